/*
 * Drives the settings dialogs and the window dragging of the main form through the Console
 * fixture. Fill registers a callback with Console.OnDialog and then calls a menu handler. The
 * callback fills the text boxes of the dialog that opens, clicks its OK button, reads the message
 * label and closes the dialog. An empty message means the input was accepted. Tests that change
 * stored settings put the defaults back in finally blocks, so later tests start from the same
 * values.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelvoTec.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Reads a private instance field by name through reflection. If the field is missing,
        /// GetField returns null and the GetValue call throws NullReferenceException; a wrong T
        /// throws InvalidCastException.
        /// </summary>
        static T Field<T>(Form dialog, string name)
        {
            return (T)dialog.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        /// <summary>Opens the dialog from the menu, types into its boxes, presses 确定 and returns its message.</summary>
        static string Fill(Console c, string menu, params string[] texts)
        {
            string message = null;
            // The callback is registered before the menu call so it is ready when the handler
            // opens its dialog; if no dialog appears, message stays null.
            Console.OnDialog(f =>
            {
                // FrmPassword keeps its three boxes (old, new, repeat) in separately named fields,
                // while the other dialogs expose theirs as a boxes array in input order.
                TextBox[] boxes = f is FrmPassword
                    ? new[] { Field<TextBox>(f, "txtOld"), Field<TextBox>(f, "txtNew"), Field<TextBox>(f, "txtNew2") }
                    : Field<TextBox[]>(f, "boxes");
                // The texts fill the boxes from the first one onward. Any extra boxes keep their
                // current text, and passing more texts than there are boxes throws
                // IndexOutOfRangeException.
                for (int i = 0; i < texts.Length; i++)
                    boxes[i].Text = texts[i];
                Field<Button>(f, "btnOK").PerformClick();
                message = Field<Label>(f, "lblMsg").Text;
                f.Close();
            });
            c.Call(menu, null, EventArgs.Empty);
            return message;
        }

        [Fact]
        public void ChangesTheAdminPasswordOnlyWhenTheOldOneMatches()
        {
            using (Console c = new Console())
            {
                try
                {
                    Assert.Equal("", Fill(c, "SOPINToolStripMenuItem_Click", "admin", "s3cret", "s3cret"));
                    Assert.Equal("s3cret", Programme.Setting("AdminPassword"));
                    // The second menu handler opens the same password check, and after the change
                    // above "admin" no longer matches.
                    Assert.Equal("原密码错误", Fill(c, "SOPINsetToolStripMenuItem1_Click", "admin", "x", "x"));
                    Assert.Equal("两次输入的新密码不一致", Fill(c, "SOPINToolStripMenuItem_Click", "s3cret", "x", "y"));
                    Assert.Equal("新密码不能为空", Fill(c, "SOPINToolStripMenuItem_Click", "s3cret", "", ""));
                    Assert.Equal("s3cret", Programme.Setting("AdminPassword"));
                }
                finally
                {
                    Console.SaveSetting("AdminPassword", "admin");
                }
            }
        }

        [Fact]
        public void SavesServerSettingsForTheNextVerification()
        {
            using (Console c = new Console())
            {
                try
                {
                    Assert.Equal("服务器地址不能为空", Fill(c, "ServerSetToolStripMenuItem_Click", ""));
                    // Both rejected inputs leave CallerID at 1, as the next assertion shows.
                    Assert.Equal("端口必须是数字", Fill(c, "ServerSetToolStripMenuItem_Click", "127.0.0.1", "x"));
                    Assert.Equal("1", Programme.Setting("CallerID"));
                    Assert.Equal("", Fill(c, "ServerSetToolStripMenuItem1_Click", "127.0.0.1", "3306", "42"));
                    Assert.Equal("42", Programme.Setting("CallerID"));
                    // A saved CallerID of 42 makes Verify return 2, the same result StartTests
                    // expects for an unregistered console.
                    Assert.Equal(2, Programme.Verify());
                }
                finally
                {
                    Console.SaveSetting("CallerID", "1");
                }
                // This runs after the finally block, so Verify returning 0 shows that the next
                // verification reads the restored CallerID.
                Assert.Equal(0, Programme.Verify());
            }
        }

        [Fact]
        public void DraggingTheTitleBarMovesTheWindow()
        {
            using (Console c = new Console())
            {
                Point start = c.Form.Location;
                // MouseDown at (10,10) records the grab point, so a left-button move to (30,25)
                // shifts the window by (20,15).
                c.Call("FrmMain_MouseDown", null, Console.Left(10, 10));
                c.Call("FrmMain_MouseMove", null, Console.Left(30, 25));
                Assert.Equal(new Point(start.X + 20, start.Y + 15), c.Form.Location);
                // A move with no button pressed leaves the window where it was.
                c.Call("FrmMain_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
                Assert.Equal(new Point(start.X + 20, start.Y + 15), c.Form.Location);
            }
        }
    }
}
