/*
 * A fixed-size modal dialog that changes the administrator password kept in the program's
 * configuration file. The constructor lays out three masked boxes in rows 30 pixels apart, with a
 * red message label below them. Enter triggers OK and Escape cancels. The OK handler checks the
 * inputs in a fixed order and, on the first failure, shows the reason and keeps the dialog open.
 * Only when every check passes does it save through Programme.SaveSettings and close with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MelvoTec
{
    /// <summary>
    /// 管理员密码设置：原密码正确、两次输入的新密码一致且不为空时保存新密码
    /// </summary>
    public class FrmPassword : Form
    {
        private TextBox txtOld = new TextBox();
        private TextBox txtNew = new TextBox();
        private TextBox txtNew2 = new TextBox();
        private Label lblMsg = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FrmPassword()
        {
            this.Text = "管理员密码设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(280, 170);
            string[] labels = { "原密码：", "新密码：", "确认新密码：" };
            TextBox[] boxes = { txtOld, txtNew, txtNew2 };
            // Row i puts its box at y = 15 + 30·i and its label 3 pixels lower; for example, the
            // third row (i = 2) sits at 75 and 78.
            for (int i = 0; i < 3; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.Location = new Point(12, 18 + i * 30);
                label.Size = new Size(90, 20);
                boxes[i].Location = new Point(105, 15 + i * 30);
                boxes[i].Size = new Size(160, 21);
                boxes[i].PasswordChar = '*';
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            lblMsg.Location = new Point(12, 106);
            lblMsg.Size = new Size(256, 20);
            lblMsg.ForeColor = Color.Red;
            btnOK.Text = "确定";
            btnOK.Location = new Point(105, 132);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(190, 132);
            // The Cancel button closes the dialog through its DialogResult alone. btnOK has no
            // DialogResult, so the dialog stays open until the handler sets one.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lblMsg, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The typed text is compared with the currently saved value, so after a successful
            // change the new password becomes the old one. If the key is absent, Setting returns
            // null, which no box text equals.
            if (txtOld.Text != Programme.Setting("AdminPassword"))
            {
                lblMsg.Text = "原密码错误";
                return;
            }
            if (txtNew.Text.Length == 0)
            {
                lblMsg.Text = "新密码不能为空";
                return;
            }
            if (txtNew.Text != txtNew2.Text)
            {
                lblMsg.Text = "两次输入的新密码不一致";
                return;
            }
            // Nothing is written unless all three checks pass, and only the AdminPassword entry
            // changes.
            Dictionary<string, string> values = new Dictionary<string, string>();
            values["AdminPassword"] = txtNew.Text;
            Programme.SaveSettings(values);
            this.DialogResult = DialogResult.OK;
        }
    }
}
