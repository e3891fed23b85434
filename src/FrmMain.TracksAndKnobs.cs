/*
 * Event handlers for the main form's mic icon, the playlist add and delete buttons, and three
 * draggable knobs for playback progress, music volume and mic volume. Most handlers return at once
 * when Programme.verify is nonzero; otherwise they swap icon images for press, hover and normal
 * states. Double-clicking the mic toggles it through set_mic_vol and resets music volume through
 * set_music_vol, placing pBox_audioAdjust on a scale where level n sits at x = 44 + 4n. Adding and
 * deleting keep the visible list playListFiles in step with the path list
 * playlistFiles[playlistIndex], and adding also saves that list through ListWrite. Dragging the
 * progress knob needs revision or move to reset the drag origin first; MouseMove then computes
 * adjusttime through MusicPlayAdjust, and MouseLeave seeks to it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;

namespace MelvoTec

{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 双击mic图标，切换麦克风开关，并相应调整音乐音量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_mic_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Nothing happens while Programme.verify is nonzero; the same guard opens most
            // handlers below.
            if (Programme.verify != 0)
                return;
            // Without a running session there is no sesHandle to adjust, so the double-click is
            // ignored.
            if (sessionRun == false)
            { return; }
            // micVol true means the mic is open: this branch closes it and restores the saved
            // music level; the else branch reopens it and lowers music by minus.
            if (micVol == true)
            {
                // The mic is closed by setting its volume to 0 rather than through a separate
                // switch, so currentMicVol keeps the level to restore later.
                set_mic_vol(sesHandle, 0);
                pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标禁止;
                micVol = false;

                // With musicVol false the music channel is left alone and only the mic is
                // switched.
                if (musicVol.Equals(false))
                {
                    return;
                }

                // Music returns to the saved level currentMusicVol now that the mic no longer
                // lowers it.
                set_music_vol(sesHandle, currentMusicVol);

                // Each level n from 1 to 19 puts the knob at x = 44 + 4n and shows image number n
                // + 1; for example level 10 gives x 84 and image 11.
                if (currentMusicVol == 19)
                {
                    pBox_audioAdjust.Location = new Point(120, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节20;
                }
                else if (currentMusicVol == 18)
                {
                    pBox_audioAdjust.Location = new Point(116, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节19;
                }
                else if (currentMusicVol == 17)
                {
                    pBox_audioAdjust.Location = new Point(112, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节18;
                }
                else if (currentMusicVol == 16)
                {
                    pBox_audioAdjust.Location = new Point(108, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节17;
                }
                else if (currentMusicVol == 15)
                {
                    pBox_audioAdjust.Location = new Point(104, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节16;
                }
                else if (currentMusicVol == 14)
                {
                    pBox_audioAdjust.Location = new Point(100, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节15;
                }
                else if (currentMusicVol == 13)
                {
                    pBox_audioAdjust.Location = new Point(96, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节14;
                }
                else if (currentMusicVol == 12)
                {
                    pBox_audioAdjust.Location = new Point(92, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节13;
                }
                else if (currentMusicVol == 11)
                {
                    pBox_audioAdjust.Location = new Point(88, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节12;
                }
                else if (currentMusicVol == 10)
                {
                    pBox_audioAdjust.Location = new Point(84, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节11;
                }
                else if (currentMusicVol == 9)
                {
                    pBox_audioAdjust.Location = new Point(80, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节10;
                }
                else if (currentMusicVol == 8)
                {
                    pBox_audioAdjust.Location = new Point(76, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节09;
                }
                else if (currentMusicVol == 7)
                {
                    pBox_audioAdjust.Location = new Point(72, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节08;
                }
                else if (currentMusicVol == 6)
                {
                    pBox_audioAdjust.Location = new Point(68, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节07;
                }
                else if (currentMusicVol == 5)
                {
                    pBox_audioAdjust.Location = new Point(64, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节06;
                }
                else if (currentMusicVol == 4)
                {
                    pBox_audioAdjust.Location = new Point(60, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节05;
                }
                else if (currentMusicVol == 3)
                {
                    pBox_audioAdjust.Location = new Point(56, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节04;
                }
                else if (currentMusicVol == 2)
                {
                    pBox_audioAdjust.Location = new Point(52, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节03;
                }
                else if (currentMusicVol == 1)
                {
                    pBox_audioAdjust.Location = new Point(48, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节02;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // The mic reopens only when a nonzero level is stored; with level 0 it stays
                // closed and micVol stays false.
                if (currentMicVol != 0)
                {
                    set_mic_vol(sesHandle, currentMicVol);
                    pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标;
                    micVol = true;
                }
                else
                {
                    // A stored mic level of 0 keeps the closed icon, since opening at zero volume
                    // would have no effect.
                    pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标禁止;
                }

                // With musicVol false, the mic icon shows whether the mic opened and nothing else
                // is done.
                if (musicVol.Equals(false))
                {
                    pBox_mic.Image = micVol ? MelvoTec.Properties.Resources.麦克风图标 : MelvoTec.Properties.Resources.麦克风图标禁止;
                    return;
                }
                // While the mic is open, music plays minus levels below the saved one; for example
                // currentMusicVol 12 and minus 4 give aa 8, so the knob goes to x 76, image 09 is
                // shown and volume 8 is set.
                int aa = currentMusicVol - minus;
                // Any result at or below zero is clamped to volume 0, with the knob at the left
                // end, x 44, and image 01.
                if (aa <= 0)
                {
                    pBox_audioAdjust.Location = new Point(44, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节01;
                    set_music_vol(sesHandle, 0);
                }
                else if (aa == 19)
                {
                    pBox_audioAdjust.Location = new Point(120, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节20;
                    set_music_vol(sesHandle, 19);
                }
                else if (aa == 18)
                {
                    pBox_audioAdjust.Location = new Point(116, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节19;
                    set_music_vol(sesHandle, 18);
                }
                else if (aa == 17)
                {
                    pBox_audioAdjust.Location = new Point(112, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节18;
                    set_music_vol(sesHandle, 17);
                }
                else if (aa == 16)
                {
                    pBox_audioAdjust.Location = new Point(108, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节17;
                    set_music_vol(sesHandle, 16);
                }
                else if (aa == 15)
                {
                    pBox_audioAdjust.Location = new Point(104, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节16;
                    set_music_vol(sesHandle, 15);
                }
                else if (aa == 14)
                {
                    pBox_audioAdjust.Location = new Point(100, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节15;
                    set_music_vol(sesHandle, 14);
                }
                else if (aa == 13)
                {
                    pBox_audioAdjust.Location = new Point(96, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节14;
                    set_music_vol(sesHandle, 13);
                }
                else if (aa == 12)
                {
                    pBox_audioAdjust.Location = new Point(92, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节13;
                    set_music_vol(sesHandle, 12);
                }
                else if (aa == 11)
                {
                    pBox_audioAdjust.Location = new Point(88, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节12;
                    set_music_vol(sesHandle, 11);
                }
                else if (aa == 10)
                {
                    pBox_audioAdjust.Location = new Point(84, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节11;
                    set_music_vol(sesHandle, 10);
                }
                else if (aa == 9)
                {
                    pBox_audioAdjust.Location = new Point(80, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节10;
                    set_music_vol(sesHandle, 9);
                }
                else if (aa == 8)
                {
                    pBox_audioAdjust.Location = new Point(76, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节09;
                    set_music_vol(sesHandle, 8);
                }
                else if (aa == 7)
                {
                    pBox_audioAdjust.Location = new Point(72, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节08;
                    set_music_vol(sesHandle, 7);
                }
                else if (aa == 6)
                {
                    pBox_audioAdjust.Location = new Point(68, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节07;
                    set_music_vol(sesHandle, 6);
                }
                else if (aa == 5)
                {
                    pBox_audioAdjust.Location = new Point(64, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节06;
                    set_music_vol(sesHandle, 5);
                }
                else if (aa == 4)
                {
                    pBox_audioAdjust.Location = new Point(60, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节05;
                    set_music_vol(sesHandle, 4);
                }
                else if (aa == 3)
                {
                    pBox_audioAdjust.Location = new Point(56, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节04;
                    set_music_vol(sesHandle, 3);
                }
                else if (aa == 2)
                {
                    pBox_audioAdjust.Location = new Point(52, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节03;
                    set_music_vol(sesHandle, 2);
                }
                else if (aa == 1)
                {
                    pBox_audioAdjust.Location = new Point(48, 69);
                    pBox_audioVolume.Image = MelvoTec.Properties.Resources.音乐音量调节02;
                    set_music_vol(sesHandle, 1);
                }
                else
                {
                    // An aa above 19 changes neither the volume nor the knob.
                    return;
                }

            }


        }

        /// <summary>
        /// 在mic图标上左键按下，更换图标为按下状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_mic_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The pressed image follows the current mic state, so an open and a closed mic each
            // have their own pressed look.
            if (micVol == true)
            {
                pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标_按下;
            }
            else
            {
                pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标禁止_按下;
            }

        }
        /// <summary>
        /// 光标放到mic图标上时，更换图片状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_mic_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The hover image also depends on micVol, so hovering never shows the wrong on/off
            // state.
            if (micVol == true)
            {
                pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标_滑过;
            }
            else
            {
                pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标禁止_滑过;
            }
        }
        /// <summary>
        /// 光标离开mic图标后，图标更改为正常状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_mic_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // Leaving restores the plain icon for the current mic state, undoing the hover or
            // pressed image.
            if (micVol == true)
            {
                pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标;
            }
            else
            {
                pBox_mic.Image = MelvoTec.Properties.Resources.麦克风图标禁止;
            }
        }
        /// <summary>
        /// 增加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_add_MouseClick(object sender, MouseEventArgs e)
        {

            // Every file picked in the dialog is added in order; cancelling the dialog changes
            // nothing and writes nothing.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path;
                // Index starts at the current item count and rises by one per added file, so it is
                // the position the new item will take.
                int Index = playListFiles.Items.Count;
                string[] strFileNames = openFileDialog1.FileNames;
                foreach (string strFileName in strFileNames)
                {
                    // When the item being added is the 16th or later, the first column is narrowed
                    // to 229 pixels; clearing the list sets it back to 246.
                    if (Index >= 15)
                    {
                        playListFiles.Columns[0].Width = 229;
                    }

                    // For files where IsCurrentDriFile holds, the first three characters are
                    // replaced with .\ so the stored path becomes relative; for example
                    // D:\music\a.mp3 is stored as .\music\a.mp3.
                    if (IsCurrentDriFile(strFileName))
                    {
                        path = "." + "\\" + strFileName.Substring(3, strFileName.Length - 3);
                    }
                    else
                    {
                        // Other files keep their full path as picked.
                        path = strFileName;
                    }

                    // The list shows text built by getMp3Info from the full path, while the path
                    // list stores the possibly relative path, so the two lists share positions but
                    // not contents.
                    System.Windows.Forms.ListViewItem item = new ListViewItem();
                    // 解析出 MP3 文件的若干信息字段
                    item.Text = getMp3Info(strFileName);
                    playListFiles.Items.Add(item);
                    // The first item is selected after each add, not the one just added.
                    playListFiles.Items[0].Selected = true;

                    ((ArrayList)playlistFiles[playlistIndex]).Add(path);
                    Index++;
                }
                // secondPath loses its first character before being joined to strpath, and a
                // trailing backslash marks the folder that holds the list files.
                string strdbpath = strpath + secondPath.Substring(1, secondPath.Length - 1) + "\\";
                // The playlist is saved to a file named after its index, for example 2.list for
                // playlistIndex 2, so the added paths persist.
                ListWrite(strdbpath + playlistIndex.ToString() + ".list", 0);
            }

        }
        /// <summary>
        /// 在增加图标上按左键，图标显示按下状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_add_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_add.Image = MelvoTec.Properties.Resources.增加_按下;
        }
        /// <summary>
        /// 光标到增加图标上时图标显示高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_add_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_add.Image = MelvoTec.Properties.Resources.增加_滑过;
        }
        /// <summary>
        /// 光标离开时图标状态改为正常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_add_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_add.Image = MelvoTec.Properties.Resources.增加;
        }

        /// <summary>
        /// 右键弹出菜单，清空列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 清空列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the view and the path list of the current playlist are cleared, keeping them
            // the same length; nothing is written to the list file here.
            playListFiles.Items.Clear();
            ((ArrayList)playlistFiles[playlistIndex]).Clear();
            // With the list empty the column goes back to its full width of 246 pixels.
            playListFiles.Columns[0].Width = 246;
        }

        /// <summary>
        /// 播放列表右下角删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_delete_MouseClick(object sender, MouseEventArgs e)
        {
            // With nothing selected there is nothing to delete.
            if (playListFiles.SelectedItems.Count == 0)
                return;

            // 删除掉的项的前一项
            int dx = 0;
            // 播放列表有多少项
            int lastRow = playListFiles.Items.Count - 1;
            // 此次删除项的索引
            int row = 0;
            // Assigned only in the branch below; it tracks whether any remaining item still
            // carries the white marker.
            bool noneWhite;
            // The current playlist is the one whose entry in playList is drawn in white. If
            // several are white, the last one found wins. If none are, playlistIndex keeps its old
            // value.
            for (int i = 0; i < playList.Items.Count; i++)
            {
                // White text marks the current playlist in playList, so playlistIndex is taken
                // from the display before any paths are removed.
                if (playList.Items[i].ForeColor == Color.White)
                {
                    playlistIndex = i;
                }
            }

            // Selected items are removed from the highest index down, so each removal leaves the
            // lower indices of the items still to be removed unchanged.
            for (int i = playListFiles.SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem item = playListFiles.SelectedItems[i];
                // row ends up as the index of the last item handled, which is the lowest selected
                // index.
                row = item.Index;
                // lastRow is the item count before any removal, minus one, so this check applies
                // when the list started with 16 entries.
                if (lastRow == 15)
                {
                    // The column is widened to 245 pixels because the list shrinks below the count
                    // that made it narrower.
                    playListFiles.Columns[0].Width = 245;
                }
                // Deleting the last entry removes it directly. Any other entry is removed by
                // shifting the later paths down one slot and dropping the final slot, which gives
                // the same result as removing at row.
                if (row == lastRow)
                {
                    ((ArrayList)playlistFiles[playlistIndex]).RemoveAt(lastRow);
                    // The view item is removed only after its path, so both lists stay aligned by
                    // position.
                    playListFiles.Items.Remove(item);
                }
                else
                {
                    // For example with paths A B C D and row 1, the loop gives A C D D and the
                    // RemoveAt below drops the last slot, leaving A C D.
                    for (dx = row; dx < ((ArrayList)playlistFiles[playlistIndex]).Count - 1; dx++)
                    {
                        ((ArrayList)playlistFiles[playlistIndex])[dx] = ((ArrayList)playlistFiles[playlistIndex])[dx + 1];
                        ((ArrayList)playlistFiles[playlistIndex])[dx + 1] = null;
                    }
                    ((ArrayList)playlistFiles[playlistIndex]).RemoveAt(((ArrayList)playlistFiles[playlistIndex]).Count - 1);
                    // Removing the item from the view keeps it the same length as the path list
                    // just shortened.
                    playListFiles.Items.Remove(item);
                }

            }

            // After the loop, row is the index of the first selected item. deleteType 3 means a
            // non-paused list lost its final entry.
            if (playStatus != 2 && row == lastRow)
            {
                // No further handling of lastIndex happens in this case.
                deleteType = 3;
            }
            else
            {
                // noneWhite ends up false only if a remaining item is drawn in white.
                noneWhite = true;
                // Scans the items left after deletion for a white entry, the marker of the next
                // file to play.
                for (int i = 0; i < playListFiles.Items.Count; i++)
                {
                    if (playListFiles.Items[i].ForeColor == Color.White)
                    {
                        noneWhite = false;
                    }
                }
                //如果当前播放的音频被删除
                try
                {
                    // The deleted row was the tracked file lastIndex in a non-paused state:
                    // deleteType records whether it was the first row, 1, or a later one, 2, and
                    // the handler stops here.
                    if (playStatus != 2 && row == lastIndex)
                    {
                        noneWhite = true;
                        // lastIndex already equals row here, so this assignment leaves it
                        // unchanged.
                        lastIndex = row;
                        if (row == 0)
                        {
                            deleteType = 1;
                        }
                        else
                        {
                            deleteType = 2;
                        }

                        return;
                    }

                    // Deleting rows before the tracked file moves it up one place; for example
                    // lastIndex 5 and row 2 give lastIndex 4.
                    if (playStatus != 2 && row <= lastIndex - 1)
                    {
                        lastIndex--;
                        // The tracked item is marked, selected and focused again only when a white
                        // marker survived the deletion.
                        if (!noneWhite)
                        {
                            playListFiles.Items[lastIndex].ForeColor = Color.White;// 将删除的前一项设置位白色（表明它是播放列表下次定位播放的文件）
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }
                        // Returns so the fallback in the catch block is not reached on this path.
                        return;
                    }
                }
                catch (Exception)
                {
                    // If an index lookup fails, lastIndex falls back to the last remaining item,
                    // or to 0 when the list is empty.
                    lastIndex = playListFiles.Items.Count - 1;
                    if (lastIndex < 0)
                    {
                        lastIndex = 0;
                    }

                }
            }
        }


        /// <summary>
        /// 在删除图标上按左键，图标显示按下状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_delete_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_delete.Image = MelvoTec.Properties.Resources.删除_按下;
        }
        /// <summary>
        /// 光标到删除图标上时图标显示高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_delete_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_delete.Image = MelvoTec.Properties.Resources.删除_滑过;
        }
        /// <summary>
        /// 光标离开时图标状态改为正常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_delete_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_delete.Image = MelvoTec.Properties.Resources.删除;
        }

        /// <summary>
        /// 点击播放列表右下角增加按钮，播放列表增加下效果如滑过效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_add_Click(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_add.Image = MelvoTec.Properties.Resources.增加_滑过;
        }

        /// <summary>
        /// 点击播放列表右下角删除按钮，删除按钮下效果如滑过效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_delete_Click(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_delete.Image = MelvoTec.Properties.Resources.删除_滑过;
        }

        /// <summary>
        /// 播放进度调节珠左键按下效果，图标改为高亮状态，设置进度动态调节为可选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_progressAdjust_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The pressed image and the progressAdjust flag mark that the user is holding the
            // progress knob.
            pBox_progressAdjust.Image = MelvoTec.Properties.Resources.播放进度调节珠_按下;
            // The flag stays true until the pointer leaves the knob, where the seek is made and
            // the flag is cleared.
            progressAdjust = true;
        }

        /// <summary>
        /// Resets only the progress knob's drag origin: clearing _xmove makes the next move record
        /// a new starting mouse position, and _deviate takes the knob's current x.
        /// </summary>
        private void move(object sender, MouseEventArgs e)
        {
            // A zero _xmove makes the next move event take the current mouse x as the drag start.
            _xmove = 0;
            _deviate = pBox_progressAdjust.Location.X;
        }
        /// <summary>
        /// 根据进度调节珠的位置计算跳转时间，并显示在播放页面上
        /// </summary>
        private void MusicPlayAdjust()
        {

            // The track runs from x 5 to x 323, 318 pixels wide; multiplying before dividing keeps
            // integer precision, so mp3Time 240 and knob x 164 give 240 * 159 / 318 = 120 seconds.
            adjusttime = mp3Time * (pBox_progressAdjust.Location.X - 5) / 318;//转化时间为秒
            int hours = adjusttime / 3600;    // 调整时间格式 hh:mm:ss
            int minutes = (adjusttime % 3600) / 60;
            int seconds = adjusttime % 60;
            // Each part is padded to two digits, so 120 seconds shows as 00:02:00.
            lblMtime.Text = string.Format("{0:D2}", hours) + ":" + string.Format("{0:D2}", minutes) + ":" + string.Format("{0:D2}", seconds);
        }
        /// <summary>
        /// 对播放进度调节珠左键移动事件做出反应，仅在停止状态下生效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_progressAdjust_MouseMove(object sender, MouseEventArgs e)
        {
            // The knob can be dragged only while playStatus is 0; in any other state moves are
            // ignored.
            if (playStatus != 0)
            {
                return;
            }
            // The time label is shown once dragging starts, so MusicPlayAdjust's output is
            // visible.
            lblSTime.Visible = true;
            // The first move event after a reset only records the start x; later events take the
            // offset from xmove, which holds the mouse x saved on the previous event, so the knob
            // trails the pointer by one event.
            if (_xmove != 0)
            {
                deviate = xmove - _xmove;
            }
            else
            {
                _xmove = Control.MousePosition.X;
            }

            // The knob is moved only while the left button is held; plain hovering only records
            // positions.
            if (e.Button == MouseButtons.Left)
            {
                // xmove is saved for the next event's offset.
                xmove = Control.MousePosition.X;
                // The new offset must lie between 0 and 314; moves beyond either end are dropped
                // and the knob stays where it was.
                if (deviate + _deviate < 0 || deviate + _deviate > 314) return;

                // At zero offset from x 0 the knob snaps to the start at x 5 and the progress bar
                // is given width -1.
                if (deviate == 0 && _deviate == 0)
                {
                    pBox_progressAdjust.Location = new Point(5, 119);
                    pBox_progress.Size = new Size(-1, 3);

                    MusicPlayAdjust();
                }
                else
                {
                    // The knob is placed at offset plus 5 and the bar at offset minus 1; for
                    // example _deviate 100 and deviate 20 give knob x 125 and bar width 119.
                    pBox_progressAdjust.Location = new Point(deviate + _deviate + 5, 119);
                    pBox_progress.Size = new Size(deviate + _deviate - 1, 3);
                    // The target time is recalculated after every move so the label follows the
                    // knob.
                    MusicPlayAdjust();
                }
            }
        }

        /// <summary>
        /// 再次对调节珠进行调节的时候需要对坐标和偏移量重置
        /// </summary>
        private void revision()
        {
            // Clears all three saved mouse starts and takes each knob's current x as its base, so
            // a new drag measures from where the knob now sits.
            _xmove = 0;
            _volmove = 0;
            _micmove = 0;
            _deviate = pBox_progressAdjust.Location.X;
            _voldeviate = pBox_audioAdjust.Location.X;
            _micdeviate = pBox_micAdjust.Location.X;
        }
        /// <summary>
        /// 光标靠近进度条图标时由正常图标变为高亮部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_progressAdjust_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The hover image is set and drag origins reset on entry, so a drag that starts here
            // begins from the knob's current place.
            pBox_progressAdjust.Image = MelvoTec.Properties.Resources.播放进度调节珠_滑过;
            // revision resets the volume and mic knob origins as well as the progress one.
            revision();
        }
        //设置进度条跳转
        private void pBox_progressAdjust_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_progressAdjust.Image = MelvoTec.Properties.Resources.播放进度调节珠;
            // adjusttime is -1 when no drag has computed a target, so merely passing over the knob
            // does not seek.
            if (adjusttime >= 0)
            {
                // 动态跳转播放进度
                if (seek_mp3_playing(sesHandle, adjusttime + 1) == 0)
                {
                    // Only a result of 0 counts as success; the played-time counters are then set
                    // to the target plus one second, matching the seek.
                    mp3playedTime = adjusttime + 1;
                    musicPlayedTime = mp3playedTime;
                }
                // The target is cleared whether or not the seek succeeded, so the next leave does
                // not repeat it.
                adjusttime = -1;
            }

            // The knob is no longer marked as held.
            progressAdjust = false;
        }
        /// <summary>
        /// 播放进度调节珠左键点击，图标显示高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_progressAdjust_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // After a click the knob shows its hover image rather than staying in the pressed
            // state.
            pBox_progressAdjust.Image = MelvoTec.Properties.Resources.播放进度调节珠_滑过;
        }
        /// <summary>
        /// 音量调节珠左键点击，图标显示高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_audioAdjust_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // After a click the music volume knob goes back to its hover image.
            pBox_audioAdjust.Image = MelvoTec.Properties.Resources.音乐音量调节珠_滑过;
        }
        /// <summary>
        /// 音量调节珠左键按下效果，图标改为高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_audioAdjust_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The pressed image marks the start of a volume drag; revision resets the drag origins
            // from the knobs' current positions.
            pBox_audioAdjust.Image = MelvoTec.Properties.Resources.音乐音量调节珠_按下;
            revision();
        }
        /// <summary>
        /// 光标到音乐音量调节珠上，图标显示高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_audioAdjust_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The hover image is shown while the pointer is on the music volume knob.
            pBox_audioAdjust.Image = MelvoTec.Properties.Resources.音乐音量调节珠_滑过;
        }

        /// <summary>
        /// Restores the plain music volume knob image when the pointer leaves.
        /// </summary>
        private void pBox_audioAdjust_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            pBox_audioAdjust.Image = MelvoTec.Properties.Resources.音乐音量调节珠;
        }
        /// <summary>
        /// 麦克风调节珠左键点击，图标显示高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_micAdjust_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // After a click the mic knob shows its hover image rather than the pressed one.
            pBox_micAdjust.Image = MelvoTec.Properties.Resources.麦克风调节珠_滑过;
        }

        /// <summary>
        /// 麦克风调节珠左键按下效果，图标改为高亮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_micAdjust_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The pressed image marks the start of a mic drag; revision resets the drag origins so
            // the move is measured from the knob's current x.
            pBox_micAdjust.Image = MelvoTec.Properties.Resources.麦克风调节珠_按下;
            revision();
        }

        /// <summary>
        /// 光标靠近麦克风调节珠时由正常图标变为高亮部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_micAdjust_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // The hover image is shown while the pointer is over the mic knob.
            pBox_micAdjust.Image = MelvoTec.Properties.Resources.麦克风调节珠_滑过;
        }

        /// <summary>
        ///光标离开麦克风调节珠时由高亮部分变为正常图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_micAdjust_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
                return;
            // Leaving restores the normal mic knob image, undoing the hover or pressed state.
            pBox_micAdjust.Image = MelvoTec.Properties.Resources.麦克风调节珠;
        }

    }
}
