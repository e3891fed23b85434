/*
 * A fixed-size dialog that edits the server address, the server port and this console's number in
 * the program's configuration file. keys and names are parallel arrays: index i gives the
 * appSettings key loaded into boxes[i] and the label used in its messages. On OK the trimmed
 * entries are checked in index order. The first problem is shown in red and the dialog stays open;
 * otherwise all three are saved together and the dialog closes with OK. Setting returns the saved
 * values at once, but the hint tells the user that they apply at the next start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MelvoTec
{
    /// <summary>
    /// 服务器参数设定：服务器地址、端口和本呼叫台编号，下次启动时生效
    /// </summary>
    public class FrmServerSet : Form
    {
        private static readonly string[] keys = { "ServerIP", "ServerPort", "CallerID" };
        private static readonly string[] names = { "服务器地址", "端口", "呼叫台编号" };
        private TextBox[] boxes = new TextBox[3];
        private Label lblMsg = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FrmServerSet()
        {
            this.Text = "服务器参数设定";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(280, 190);
            for (int i = 0; i < 3; i++)
            {
                Label label = new Label();
                label.Text = names[i] + "：";
                label.Location = new Point(12, 18 + i * 30);
                label.Size = new Size(90, 20);
                boxes[i] = new TextBox();
                boxes[i].Location = new Point(105, 15 + i * 30);
                boxes[i].Size = new Size(160, 21);
                // A key absent from the file gives null, which the text box shows as empty.
                boxes[i].Text = Programme.Setting(keys[i]);
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            Label hint = new Label();
            hint.Text = "新的设置在下次启动程序时生效";
            hint.Location = new Point(12, 104);
            hint.Size = new Size(256, 20);
            lblMsg.Location = new Point(12, 126);
            lblMsg.Size = new Size(256, 20);
            lblMsg.ForeColor = Color.Red;
            btnOK.Text = "确定";
            btnOK.Location = new Point(105, 152);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(190, 152);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { hint, lblMsg, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            int number;
            for (int i = 0; i < 3; i++)
            {
                // Trimmed text is both checked and saved, so leading and trailing spaces never
                // reach the file.
                string text = boxes[i].Text.Trim();
                if (text.Length == 0)
                {
                    lblMsg.Text = names[i] + "不能为空";
                    return;
                }
                // Index 0, the server address, is only checked for emptiness. Port and console
                // number must parse as int, so " 8080 " passes after trimming but "80a" or a
                // number beyond int's range is refused.
                if (i > 0 && !int.TryParse(text, out number))
                {
                    lblMsg.Text = names[i] + "必须是数字";
                    return;
                }
                // Values are only collected here, so a refusal further along leaves the file
                // untouched.
                values[keys[i]] = text;
            }
            Programme.SaveSettings(values);
            this.DialogResult = DialogResult.OK;
        }
    }
}
