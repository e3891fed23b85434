/*
 * A user control that shows the devices of one session as a flat list of root nodes in a single
 * borderless tree docked to fill it. LoadSessionDevs reads the device names for a session from the
 * server database and rebuilds the tree from them. BackColor is passed through to the tree so that
 * both keep the same colour. Nodes hands out the tree's own collection, so callers see and change
 * the displayed nodes directly.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelvoTec
{
    /// <summary>
    /// 显示呼叫台会话中的设备
    /// </summary>
    public class BrowseSessionDevs : UserControl
    {
        private readonly TreeView tree = new TreeView();

        public bool AllowNodeDrag { get; set; }
        public bool AllowNodeDrop { get; set; }
        public bool BrowserMode { get; set; }
        public bool CheckBoxDisabled { get; set; }
        public bool CompactedMode { get; set; }
        public bool LoadSubNode { get; set; }
        public bool MultiSelect { get; set; }
        public bool SelectAllColumn { get; set; }

        public BrowseSessionDevs()
        {
            tree.Dock = DockStyle.Fill;
            tree.BorderStyle = BorderStyle.None;
            tree.ShowLines = false;
            tree.ShowRootLines = false;
            tree.ForeColor = System.Drawing.Color.FromArgb(177, 181, 188);
            Controls.Add(tree);
        }

        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            // The tree covers the whole control, so the control's own colour shows only if the
            // tree's colour follows it.
            set { base.BackColor = value; tree.BackColor = value; }
        }

        /// <summary>
        /// 显示的设备节点
        /// </summary>
        public TreeNodeCollection Nodes
        {
            get { return tree.Nodes; }
        }

        /// <summary>
        /// 从服务器数据库读出会话中的设备并显示，每个设备用图片列表中的设备图片（第 3 张）
        /// </summary>
        public void LoadSessionDevs(CallerRec session, ImageList images)
        {
            // The database read happens first and synchronously, so a connection or query
            // exception reaches the caller before anything is cleared, and the tree keeps its old
            // nodes.
            List<string> devs = MysqlAccess.MySql.DB_GetSessionDevs(session.SessionID);
            tree.ImageList = images;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (string name in devs)
            {
                // Each name is both the node key and its text, with image index 2 for both the
                // normal and the selected state. Duplicate names give duplicate nodes, and a
                // lookup by key finds the first of them.
                tree.Nodes.Add(name, name, 2, 2);
            }
            tree.EndUpdate();
        }
    }
}
