/*
 * xUnit tests of the main form's playlists. playList lists the lists, Tracks shows the current
 * list's tracks, FrmMain.playlistFiles holds one ArrayList of paths per list, and FrmMain.fileList
 * holds the list names. The tests check that every add, delete, move, rename and switch keeps the
 * visible rows and the stored paths in step. They also check what is written to the soltaTroList
 * folder: listname.dat with the list names and one numbered .list file of paths per list, starting
 * at 0.list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelvoTec.Tests
{
    public class PlaylistTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Answers the open-file dialog with the given files, as typed into its name box.</summary>
        static void ChooseFiles(Console c, params string[] paths)
        {
            FileDialog dialog = c.Ctl<OpenFileDialog>("openFileDialog1");
            // Sets FileDialog's non-public name box and invokes its open-button handler when the
            // dialog appears. The dialog thus accepts the paths as if typed in the form "p1" "p2".
            Console.OnDialog(f =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = "\"" + string.Join("\" \"", paths) + "\"";
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });
        }

        static string[] Paths(int list)
        {
            // Reduces the stored paths of list number list to bare file names so that they compare
            // with the track names.
            return ((ArrayList)FrmMain.playlistFiles[list]).Cast<string>().Select(p => Path.GetFileNameWithoutExtension(p)).ToArray();
        }

        static string[] Saved(Console c, string file)
        {
            // Reads a saved file line by line from the soltaTroList folder in the test directory.
            return File.ReadAllLines(Path.Combine(c.Dir, "soltaTroList", file));
        }

        [Fact]
        public void ListsSavedOnCloseComeBackAtTheNextStart()
        {
            // Not wrapped in using, because pBox_close must dispose the form itself. The second
            // Console is built from this one and must show the same lists.
            Console before = new Console("a", "b");
            before.Call("list_AddToolStripMenuItem_Click", null, EventArgs.Empty);
            before.Call("pBox_close_MouseClick", null, Console.Left(5, 5));
            Assert.True(before.Form.IsDisposed);
            // The added list is named 新建列表2 and its 1.list file is empty. After the restart the
            // first list is highlighted white, its tracks return in order and the second list has
            // no paths.
            Assert.Equal(new[] { "默认列表", "新建列表2" }, Saved(before, "listname.dat"));
            Assert.Empty(Saved(before, "1.list"));

            using (Console c = new Console(before))
            {
                Assert.Equal(new[] { "默认列表", "新建列表2" }, c.Rows(c.Ctl<ListView>("playList")));
                Assert.Equal(new[] { "a", "b" }, c.Rows(c.Tracks));
                Assert.Equal(Color.White, c.Ctl<ListView>("playList").Items[0].ForeColor);
                Assert.Empty((ArrayList)FrmMain.playlistFiles[1]);
            }
        }

        [Fact]
        public void AddsChosenFilesAndSavesTheList()
        {
            using (Console c = new Console())
            {
                // Both files are copies placed on the program's drive, so 0.list holds each path
                // with its first three characters replaced by .\, for example C:\dir\x.mp3 becomes
                // .\dir\x.mp3.
                string x = c.Copy("plain.mp3", "x.mp3"), tagged = c.Copy("tagged.mp3", "t.mp3");
                ChooseFiles(c, x, tagged);
                // This menu handler opens the dialog that ChooseFiles answers, so the call returns
                // with both files added in the order chosen.
                c.Call("wenjianToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "x", "Morning Song - Li Lei" }, c.Rows(c.Tracks));
                Assert.True(c.Tracks.Columns[0].Width > 0, "the added tracks are drawn");
                // Files on the program's drive are kept relative to it.
                Assert.Equal(new[] { ".\\" + x.Substring(3), ".\\" + tagged.Substring(3) }, Saved(c, "0.list"));
            }
        }

        [Fact]
        public void AMissingLastTrackIsDroppedWhenTheListLoads()
        {
            using (Console c = new Console(false, "a", "b"))
            {
                File.Delete(Path.Combine(c.Dir, "b.mp3"));
                // The form is shown only after b.mp3 is removed, so the missing row is dropped
                // while the list loads, from both the rows and the stored paths.
                c.Show();
                Assert.Equal(new[] { "a" }, c.Rows(c.Tracks));
                Assert.Equal(new[] { "a" }, Paths(0));
            }
        }

        [Fact]
        public void DeletesTheSelectedTrackAndClearsTheList()
        {
            using (Console c = new Console("a", "b", "c"))
            {
                c.Tracks.Items[1].Selected = true;
                // Deleting the selected row removes the same index from playlistFiles[0]. Clearing
                // the list then empties both the view and the paths.
                c.Call("cheFile_delToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "a", "c" }, c.Rows(c.Tracks));
                Assert.Equal(new[] { "a", "c" }, Paths(0));

                c.Call("all_DelToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(c.Tracks.Items);
                Assert.Empty((ArrayList)FrmMain.playlistFiles[0]);
            }
        }

        [Fact]
        public void MovesTheSelectedTrackWithItsPath()
        {
            using (Console c = new Console("a", "b", "c", "d"))
            {
                c.Set("lastIndex", 2);                  // "c" is the playing row
                // Row b is moved while c plays. Each step checks the rows, the stored paths, that
                // b stays selected and that lastIndex still points at c. Moving down from the
                // bottom or up from the top changes nothing.
                c.Tracks.Items[1].Selected = true;
                string[][] steps =
                {
                    new[] { "moveDownToolStripMenuItem1_Click", "a c b d" },
                    new[] { "moveToBottToolStripMenuItem1_Click", "a c d b" },
                    new[] { "moveDownToolStripMenuItem1_Click", "a c d b" },
                    new[] { "moveToTopToolStripMenuItem1_Click", "b a c d" },
                    new[] { "moveUpToolStripMenuItem1_Click", "b a c d" },
                };
                foreach (string[] step in steps)
                {
                    c.Call(step[0], null, EventArgs.Empty);
                    Assert.Equal(step[1].Split(' '), c.Rows(c.Tracks));
                    Assert.Equal(step[1].Split(' '), Paths(0));
                    Assert.Equal("b", c.Tracks.SelectedItems[0].Text);
                    Assert.Equal("c", c.Tracks.Items[(int)c.Get("lastIndex")].Text);
                }
            }
        }

        [Fact]
        public void MakesRenamesSwitchesAndDeletesLists()
        {
            using (Console c = new Console("a"))
            {
                ListView lists = c.Ctl<ListView>("playList");
                c.Call("list_AddToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "默认列表", "新建列表2" }, c.Rows(lists));
                Assert.Equal(2, FrmMain.playlistFiles.Count);

                // An empty name, a null name and the name of an existing list are each refused by
                // cancelling the edit.
                foreach (string refused in new[] { "", null, "默认列表" })
                {
                    LabelEditEventArgs edit = new LabelEditEventArgs(1, refused);
                    c.Call("playList_AfterLabelEdit", lists, edit);
                    Assert.True(edit.CancelEdit);
                }
                LabelEditEventArgs rename = new LabelEditEventArgs(1, "晨间");
                c.Call("playList_AfterLabelEdit", lists, rename);
                Assert.False(rename.CancelEdit);
                Assert.Equal(new object[] { "默认列表", "晨间" }, FrmMain.fileList.ToArray());
                // The handler only records the name in fileList, so the test sets the item text
                // itself.
                lists.Items[1].Text = "晨间";

                Rectangle second = lists.Items[1].Bounds;
                // A click inside an item's bounds switches lists. The new list shows no tracks and
                // playlistIndex becomes 1, and switching back reloads track a.
                c.Call("playList_MouseClick", lists, Console.Left(second.X + 5, second.Y + 3));
                Assert.Empty(c.Tracks.Items);
                Assert.Equal(1, c.Get("playlistIndex"));
                Rectangle first = lists.Items[0].Bounds;
                c.Call("playList_MouseClick", lists, Console.Left(first.X + 5, first.Y + 3));
                Assert.Equal(new[] { "a" }, c.Rows(c.Tracks));

                lists.Items[1].Selected = true;
                // DoEvents lets the selection change be handled so that the delete-list menu item
                // is enabled before it is used.
                Application.DoEvents();
                Assert.True(c.Ctl<ToolStripMenuItem>("删除列表ToolStripMenuItem").Enabled);
                c.Call("list_DelToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "默认列表" }, c.Rows(lists));
                lists.Items[0].Selected = true;
                // Deleting the first, default list is refused, and that list stays in place.
                c.Call("list_DelToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "默认列表" }, c.Rows(lists));

                // Closing saves the list names, so listname.dat now holds only the default list.
                c.Call("pBox_close_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(new[] { "默认列表" }, Saved(c, "listname.dat"));
            }
        }
    }
}
