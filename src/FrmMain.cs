/*
 * Plays tracks from several named playlists into a broadcast session, and manages those playlists,
 * the play-mode menus and the window position. The button handlers share a few pieces of state.
 * playStatus is 0 while playing, 1 while paused and 2 while stopped. lastIndex is the row of
 * playListFiles being played, playlistIndex selects the active list, and PLAY_WAY holds the play
 * mode. Each path list in playlistFiles runs parallel to the rows shown for it. Next, previous and
 * list double-click all end by stopping and calling pBox_play_MouseClick, which starts a track
 * only from the stopped state. A file that has gone missing is either found again on a removable
 * drive or has its row deleted. The engine's end-of-track callback only sets a flag, which
 * timer_playMusic_Tick turns into a stop or a next.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using MelvoTec.Properties;

namespace MelvoTec
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Puts back the normal previous-button image. The code also calls this after clicking the
        /// button from code, so the pressed or hover image does not stay on screen.
        /// </summary>
        private void pBox_preview_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_preview.Image = global::MelvoTec.Properties.Resources.快退;
        }

        /// <summary>
        /// 单机播放下一首音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_next_MouseClick(object sender, MouseEventArgs e)
        {
            // Moves playback to the row after lastIndex, as PLAY_WAY decides. A pending deleteType
            // is handled first, and each of its branches recurses or stops. In the normal branch,
            // the code selects the next row and checks that its file exists, relocating or
            // deleting it if not. It then stops the current track, recolors the rows and calls
            // pBox_play_MouseClick to start whatever row is now selected.
            if (Programme.verify != 0) return;

            //再次点击下一首,不响应
            if (playStatus == 2)
                return;

            // With no rows there is nothing to move to. This return also keeps the modulo in the
            // loop-play case below from dividing by a count of zero.
            if (playListFiles.Items.Count == 0)
            {
                return;
            }

            // The playlist drawn in white is the active one. playlistIndex selects its ArrayList of
            // paths, which runs parallel to the rows of playListFiles. If no row is white,
            // playlistIndex keeps its earlier value.
            for (int i = 0; i < playlistFiles.Count; i++)
            {
                // playList is indexed by i here, so it must have at least as many rows as
                // playlistFiles has lists, or this throws.
                if (this.playList.Items[i].ForeColor == Color.White)
                {
                    playlistIndex = i;
                }
            }

            //单曲删除
            if (deleteType == 1)
            {
                // deleteType is cleared before any nested call. The nested pBox_next_MouseClick
                // then takes the normal path below instead of this branch again.
                deleteType = 0;
                //判断是否循环
                if (TSMItem2.Checked == true)
                {
                    // TSMItem2 is the loop-play menu item, and its menu handler also sets PLAY_WAY
                    // to 2. Putting lastIndex on the last row lets the nested call wrap to row 0:
                    // with 5 rows, lastIndex becomes 4 and (4 + 1) % 5 = 0.
                    lastIndex = playListFiles.Items.Count - 1;
                    pBox_next_MouseClick(null, null);
                    pBox_next_MouseLeave(null, null);
                }
                else
                {
                    // Outside loop play, lastIndex only steps back one row. If it stays at 0 or
                    // above, nothing more happens here and no track is started. Only when it falls
                    // below zero is row 0 played, through pBox_preview_MouseClick, which keeps row
                    // 0 outside loop play.
                    lastIndex--;
                    if (lastIndex < 0)
                    {
                        lastIndex = 0;
                        pBox_preview_MouseClick(null, null);
                        pBox_preview_MouseLeave(null, null);
                        return;
                    }
                }
            }
            else if (deleteType == 2)
            {
                // Stepping back one makes the nested call's lastIndex + 1 land on the same index
                // again. For example, lastIndex 3 becomes 2 and the nested call selects row 3,
                // which is whatever row now sits there.
                deleteType = 0;
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (TSMItem2.Checked == true && deleteType == 3)
            {
                // This is the same step back as for deleteType 2, but it is taken only while loop
                // play is checked. Without loop play, deleteType 3 is left as it is and the normal
                // next-track path below runs.
                deleteType = 0;
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (deleteType == 4)
            {
                // deleteType 4 puts lastIndex back on row 0 and stops playback instead of moving
                // on.
                deleteType = 0;
                lastIndex = 0;
                pBox_stop_MouseClick(null, null);
                pBox_stop_MouseLeave(null, null);
                return;
            }
            else
            {
                // count is read once here. The deletion paths below change
                // playListFiles.Items.Count, so their later checks read the live count, not this
                // value.
                int count = playListFiles.Items.Count;
                string path = "";
                //播放下一首
                switch (PLAY_WAY)
                {
                    // Sequential play: the next row is lastIndex + 1, and playback ends after the
                    // last row instead of wrapping.
                    case 1:
                        // On the last row (for example lastIndex 4 of 5 rows) there is no next
                        // track, so playback stops here.
                        if (lastIndex == count - 1)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        //选定下一首播放项
                        if (lastIndex < playListFiles.Items.Count - 1)
                        {
                            // Selecting the row is what decides which track plays. lastIndex is
                            // read back from SelectedItems, and pBox_play_MouseClick also starts
                            // the selected row.
                            int index = lastIndex + 1;
                            playListFiles.Items[index].Selected = true;
                            playListFiles.Items[index].Focused = true;
                            playListFiles.Items[index].EnsureVisible();
                        }

                        try
                        {
                            // SelectedItems[0] throws when no row is selected. The catch turns
                            // that case into a stop.
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        // Resolves the stored entry. A path starting with ".\" is relative to the
                        // drive root of strpath: ".\music\a.mp3" with strpath "D:\player\" becomes
                        // "D:\music\a.mp3". Stored paths are assumed to be at least two characters
                        // long.
                        path = ((ArrayList)playlistFiles[playlistIndex])[lastIndex].ToString();
                        if (path.Substring(0, 2) == ".\\")
                            path = strpath.Substring(0, 3) + path.Substring(2, path.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(path))
                        {
                            //路径无效
                            int onFixedDrive;
                            // rootlessPath is the path without its drive root, and root is the root:
                            // "E:\music\a.mp3" gives "music\a.mp3" and "E:\". Both assume a path
                            // of at least three characters.
                            String rootlessPath=path.Substring(3,path.Length-3);
                            // The two cases below are told apart by the file's drive root. A
                            // missing file on a fixed drive has its row deleted. Any other root,
                            // such as a removable drive whose letter changed, is searched for on
                            // the drives in UsbDri.
                            String root = path.Substring(0, 3);
                            //查询是否是硬盘出错
                            onFixedDrive = 0;
                            // Drives are listed anew on each miss, so a fixed drive that is
                            // unplugged or offline at that moment no longer counts as fixed.
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            foreach (DriveInfo item in drives)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    // root is compared exactly with DriveInfo.Name, which has the
                                    // form "C:\", so letter case must match.
                                    if (root == item.Name)
                                    {
                                        //删除项
                                        if (lastIndex == playListFiles.Items.Count - 1)
                                        {
                                            // A missing file on the last row has nothing after it.
                                            // The row is deleted through pBox_delete_MouseClick
                                            // and playback stops instead of starting anything.
                                            pBox_delete_MouseClick(null, null);
                                            pBox_delete_MouseLeave(null, null);
                                            pBox_stop_MouseClick(null, null);
                                            pBox_stop_MouseLeave(null, null);
                                            return;
                                        }

                                        // For any other row, pBox_delete_MouseClick is called for
                                        // the selected row. The code below expects that row to be
                                        // gone, so the row after it now sits at lastIndex and is
                                        // the one played.
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        // onFixedDrive = 1 marks the entry as already handled and
                                        // skips the removable-drive search below.
                                        onFixedDrive = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (onFixedDrive == 0)
                            {
                                // The same rootless path is tried under each removable root, in
                                // UsbDri order. For example, "G:\music\a.mp3" with UsbDri holding
                                // "F:\" tries "F:\music\a.mp3". The first hit replaces the stored
                                // entry, so later plays and ListWrite use the new path.
                                int usb;
                                for (usb = 0; usb < UsbDri.Count; usb++)
                                {
                                    path = UsbDri[usb].ToString() + rootlessPath;
                                    if (IsFileExisted(path))
                                    {
                                        ((ArrayList)playlistFiles[playlistIndex])[lastIndex] = path;
                                        break;
                                    }
                                }

                                // usb only equals UsbDri.Count when the loop ran to the end
                                // without a match, including when UsbDri is empty.
                                if (usb == UsbDri.Count)
                                {
                                    //删除项
                                    if (lastIndex == playListFiles.Items.Count - 1)
                                    {
                                        // Same end-of-list rule as on a fixed drive: the last row
                                        // is deleted and playback stops.
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        pBox_stop_MouseClick(null, null);
                                        pBox_stop_MouseLeave(null, null);
                                        return;
                                    }

                                    // Not found on any removable drive and not on the last row:
                                    // the row is deleted, and the next row moves up into
                                    // lastIndex.
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // If a deletion left lastIndex one past the end, it is moved back onto
                            // the last row. The row selected here is the one pBox_play_MouseClick
                            // starts below.
                            if (lastIndex == playListFiles.Items.Count)
                                lastIndex--;
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

                    // Loop play: the row after lastIndex wraps to the first, for example lastIndex
                    // 4 with 5 rows gives (4 + 1) % 5 = 0. Missing files are deleted without
                    // stopping, since this mode has no end of list.
                    case 2:
                        //选定下一首播放项
                        int pindex = (lastIndex + 1) % count;
                        playListFiles.Items[pindex].Selected = true;
                        playListFiles.Items[pindex].Focused = true;
                        playListFiles.Items[pindex].EnsureVisible();

                        // pindex was just selected, so lastIndex is normally pindex here.
                        lastIndex = playListFiles.SelectedItems[0].Index;

                        // Same ".\" resolution against the drive of strpath as in sequential play.
                        String loopPath = ((ArrayList)playlistFiles[playlistIndex])[lastIndex].ToString();
                        if (loopPath.Substring(0, 2) == ".\\")
                            loopPath = strpath.Substring(0, 3) + loopPath.Substring(2, loopPath.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(loopPath))
                        {
                            //路径无效
                            int onFixedDrive;
                            // Splits the path into its three-character root and the rest, for
                            // example "E:\" and "music\a.mp3".
                            String rootlessPath = loopPath.Substring(3, loopPath.Length - 3);
                            String root = loopPath.Substring(0, 3);
                            //查询是否是硬盘出错
                            onFixedDrive = 0;
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            foreach (DriveInfo item in drives)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    // A root matching a fixed drive means the row is deleted. In
                                    // this mode, even the last row is deleted without stopping.
                                    if (root == item.Name)
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        onFixedDrive = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (onFixedDrive == 0)
                            {
                                // The removable-drive search is the same as in sequential play; a
                                // hit rewrites the stored entry in place.
                                int usb;
                                for (usb = 0; usb < UsbDri.Count; usb++)
                                {
                                    loopPath = UsbDri[usb].ToString() + rootlessPath;
                                    if (IsFileExisted(loopPath))
                                    {
                                        ((ArrayList)playlistFiles[playlistIndex])[lastIndex] = loopPath;
                                        break;
                                    }
                                }

                                // No removable drive had the file, including when UsbDri is empty,
                                // so the row is deleted.
                                if (usb == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // Deleting the only row leaves nothing to play, so playback stops.
                            if (playListFiles.Items.Count == 0)
                            {
                                pBox_stop_MouseClick(null, null);
                                pBox_stop_MouseLeave(null, null);
                                return;
                            }
                            // Wraps an index left one past the end back to row 0. For example,
                            // deleting row 3 of 4 leaves 3 rows and (3 + 3) % 3 = 0. Any index
                            // already inside the list stays as it is.
                            lastIndex = (lastIndex + playListFiles.Items.Count) % playListFiles.Items.Count;
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

                    // Case 0 steps through the list like case 1 and stops after the last row. It
                    // also focuses the list, and a deleted last row is handled after the deletion
                    // rather than before it.
                    case 0:
                        //顺序播放
                        playListFiles.Focus();
                        // At the last row (count - 1) there is no next track, so playback stops.
                        if (lastIndex == count - 1)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        //选定下一首播放项
                        if (lastIndex < playListFiles.Items.Count - 1)
                        {
                            int index = lastIndex + 1;
                            playListFiles.Items[index].Selected = true;
                            playListFiles.Items[index].Focused = true;
                            playListFiles.Items[index].EnsureVisible();
                        }

                        try
                        {
                            // As in case 1, a missing selection throws here and is turned into a
                            // stop.
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        // Same ".\" resolution: entries relative to the program's drive get the
                        // root of strpath put back.
                        path = ((ArrayList)playlistFiles[playlistIndex])[lastIndex].ToString();
                        if (path.Substring(0, 2) == ".\\")
                            path = strpath.Substring(0, 3) + path.Substring(2, path.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(path))
                        {
                            //路径无效
                            int onFixedDrive;
                            String rootlessPath = path.Substring(3, path.Length - 3);
                            String root = path.Substring(0, 3);
                            //查询是否是硬盘出错
                            onFixedDrive = 0;
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            foreach (DriveInfo item in drives)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    // On a fixed drive the row is deleted straight away, and the
                                    // last-row case is detected below from the new count.
                                    if (root == item.Name)
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        onFixedDrive = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (onFixedDrive == 0)
                            {
                                // Same search of removable roots as in case 1. The first existing
                                // file replaces the stored path.
                                int usb;
                                for (usb = 0; usb < UsbDri.Count; usb++)
                                {
                                    path = UsbDri[usb].ToString() + rootlessPath;
                                    if (IsFileExisted(path))
                                    {
                                        ((ArrayList)playlistFiles[playlistIndex])[lastIndex] = path;
                                        break;
                                    }
                                }

                                // The search ran out without a match, so the row is deleted.
                                if (usb == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // The last row was deleted, so nothing follows it and playback stops.
                            if (lastIndex == playListFiles.Items.Count)
                            {
                                // lastIndex is put back on the new last row, so later previous or
                                // next arithmetic stays inside the list.
                                lastIndex--;
                                pBox_stop_MouseClick(null, null);
                                pBox_stop_MouseLeave(null, null);
                                return;
                            }

                            // The row that moved up into lastIndex is selected, and that is the
                            // row played next.
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;
                }

                //停止当前播放
                stop_mp3_playing(this.sesHandle);
                // The old track is stopped and the whole display reset before the new one starts.
                // Both time counters go back to 0 so the clock restarts at 00:00:00.
                musicPlayedTime = 0;
                mp3playedTime = 0;
                // The bar returns to zero width and the knob to x 5, the same positions
                // setSliderStart sets.
                this.pBox_progress.Size = new Size(0, 3);
                this.pBox_progressAdjust.Location = new Point(5, 119);
                this.timer_progress.Enabled = false;
                this.timer_playMusic.Enabled = false;
                this.timer_musicNameRoll.Enabled = false;       //滚动停止
                // stop_scoll 0 restarts the 12-tick wait before the song name scrolls.
                stop_scoll = 0;
                this.lblMusicName.Location = new Point(0, 4);
                this.lblMusicName.Visible = false;              //隐藏歌曲名称
                this.lblMtime.Text = "00:00:00";
                mp3playedTime = 0;

                pBox_play.Image = global::MelvoTec.Properties.Resources.播放;
                // playStatus must be 2 at this point. pBox_play_MouseClick only starts a track
                // from the stopped state; otherwise it would pause or resume the old one.
                playStatus = 2;
                setSliderStart();

                //播放下一首
                this.playListFiles.Items[lastIndex].ForeColor = Color.White;//设置播放项字体颜色
                // Marks the row about to play with white text and image 0. Every other row goes
                // back to grey with no image, so exactly one row shows as playing.
                this.playListFiles.Items[lastIndex].ImageIndex = 0;  //Imagel列表中第一张图片
                foreach (ListViewItem item in playListFiles.Items)
                {
                    if (item.Index != lastIndex)
                    {
                        item.ForeColor = Color.FromArgb(177,181,188);
                        item.ImageKey = null;
                    }
                }

                // Starts the selected row. sender and e are passed on as they came, which may be
                // null when the call comes from code.
                pBox_play_MouseClick(sender, e);
                pBox_play_MouseLeave(null, null);
                pBox_next_MouseEnter(null, null);
            }
        }

        /// <summary>
        /// 双击播放下一首音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_next_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Runs the single-click next logic for a double click, with two differences. The list
            // is focused in every mode, and BeginUpdate/EndUpdate wrap the row changes. Each
            // return after BeginUpdate calls EndUpdate first.
            if (Programme.verify != 0) return;

            //再次点击下一首,不响应
            if (playStatus == 2)
                return;

            if (playListFiles.Items.Count == 0)
            {
                return;
            }

            for (int i = 0; i < playlistFiles.Count; i++)
            {
                if (this.playList.Items[i].ForeColor == Color.White)
                {
                    playlistIndex = i;
                }
            }

            //单曲删除
            if (deleteType == 1)
            {
                // As in the single-click handler, deleteType is cleared before any nested call.
                // The nested calls go to pBox_next_MouseClick, not to this handler.
                deleteType = 0;
                //判断是否循环
                if (TSMItem2.Checked == true)
                {
                    // Loop play: lastIndex is put on the last row so the nested call wraps to row
                    // 0.
                    lastIndex = playListFiles.Items.Count - 1;
                    pBox_next_MouseClick(null, null);
                    pBox_next_MouseLeave(null, null);
                }
                else
                {
                    // Outside loop play, lastIndex only steps back one row. Row 0 is replayed
                    // through pBox_preview_MouseClick only if lastIndex falls below zero.
                    lastIndex--;
                    if (lastIndex < 0)
                    {
                        lastIndex = 0;
                        pBox_preview_MouseClick(null, null);
                        pBox_preview_MouseLeave(null, null);
                        return;
                    }
                }
            }
            else if (deleteType == 2)
            {
                deleteType = 0;
                // The step back makes the nested call land on the index just vacated, which now
                // holds the following row.
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (TSMItem2.Checked == true && deleteType == 3)
            {
                deleteType = 0;
                // Same as deleteType 2, but only while loop play is checked. Otherwise deleteType
                // 3 stays set and the path below runs.
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (deleteType == 4)
            {
                // deleteType 4 returns to row 0 and stops.
                deleteType = 0;
                lastIndex = 0;
                pBox_stop_MouseClick(null, null);
                pBox_stop_MouseLeave(null, null);
                return;
            }
            else
            {
                // Repainting of the file list is suspended while rows are selected and deleted. It
                // resumes before the rows are recolored, or before any early return.
                playListFiles.BeginUpdate();
                int count = playListFiles.Items.Count;
                string path = "";
                //播放下一首
                switch (PLAY_WAY)
                {
                    // Sequential play, as in the single-click handler: stop at the end, otherwise
                    // select lastIndex + 1.
                    case 1:
                        playListFiles.Focus();
                        if (lastIndex == count - 1)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        //选定下一首播放项
                        if (lastIndex < playListFiles.Items.Count - 1)
                        {
                            int index = lastIndex + 1;
                            playListFiles.Items[index].Selected = true;
                            playListFiles.Items[index].Focused = true;
                            playListFiles.Items[index].EnsureVisible();
                        }

                        try
                        {
                            // A missing selection makes SelectedItems[0] throw; the catch ends the
                            // update and stops.
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        // Entries starting with ".\" get the drive root of strpath.
                        path = ((ArrayList)playlistFiles[playlistIndex])[lastIndex].ToString();
                        if (path.Substring(0, 2) == ".\\")
                            path = strpath.Substring(0, 3) + path.Substring(2, path.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(path))
                        {
                            //路径无效
                            int onFixedDrive;
                            // Root and rootless path, for example "E:\" and "music\a.mp3". The
                            // code assumes paths are at least three characters long.
                            String rootlessPath = path.Substring(3, path.Length - 3);
                            String root = path.Substring(0, 3);
                            //查询是否是硬盘出错
                            onFixedDrive = 0;
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            foreach (DriveInfo item in drives)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    // Fixed drive: the row is deleted. On the last row playback
                                    // stops as well, after the list update ends.
                                    if (root == item.Name)
                                    {
                                        //删除项
                                        if (lastIndex == playListFiles.Items.Count - 1)
                                        {
                                            pBox_delete_MouseClick(null, null);
                                            pBox_delete_MouseLeave(null, null);
                                            playListFiles.EndUpdate();
                                            pBox_stop_MouseClick(null, null);
                                            pBox_stop_MouseLeave(null, null);
                                            return;
                                        }

                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        onFixedDrive = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (onFixedDrive == 0)
                            {
                                // Each removable root is tried with the rootless path. The first
                                // existing file rewrites the stored entry.
                                int usb;
                                for (usb = 0; usb < UsbDri.Count; usb++)
                                {
                                    path = UsbDri[usb].ToString() + rootlessPath;
                                    if (IsFileExisted(path))
                                    {
                                        ((ArrayList)playlistFiles[playlistIndex])[lastIndex] = path;
                                        break;
                                    }
                                }

                                // No removable drive had the file, so the row is deleted. On the
                                // last row playback stops too.
                                if (usb == UsbDri.Count)
                                {
                                    //删除项
                                    if (lastIndex == playListFiles.Items.Count - 1)
                                    {
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        playListFiles.EndUpdate();
                                        pBox_stop_MouseClick(null, null);
                                        pBox_stop_MouseLeave(null, null);
                                        return;
                                    }

                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // Keeps lastIndex inside the list before reselecting it for
                            // pBox_play_MouseClick.
                            if (lastIndex == playListFiles.Items.Count)
                                lastIndex--;
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

                    // Loop play: (lastIndex + 1) % count wraps after the last row, for example 4
                    // with 5 rows gives 0.
                    case 2:
                        playListFiles.Focus();
                        //选定下一首播放项
                        int pindex = (lastIndex + 1) % count;
                        playListFiles.Items[pindex].Selected = true;
                        playListFiles.Items[pindex].Focused = true;
                        playListFiles.Items[pindex].EnsureVisible();

                        lastIndex = playListFiles.SelectedItems[0].Index;

                        // Same ".\" resolution as the other modes.
                        String loopPath = ((ArrayList)playlistFiles[playlistIndex])[lastIndex].ToString();
                        if (loopPath.Substring(0, 2) == ".\\")
                            loopPath = strpath.Substring(0, 3) + loopPath.Substring(2, loopPath.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(loopPath))
                        {
                            //路径无效
                            int onFixedDrive;
                            String rootlessPath = loopPath.Substring(3, loopPath.Length - 3);
                            String root = loopPath.Substring(0, 3);
                            //查询是否是硬盘出错
                            onFixedDrive = 0;
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            foreach (DriveInfo item in drives)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    // Fixed drive: the row is deleted without stopping, even at
                                    // the end of the list.
                                    if (root == item.Name)
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        onFixedDrive = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (onFixedDrive == 0)
                            {
                                int usb;
                                // Same removable-drive search as above; a hit rewrites the stored
                                // path for this row.
                                for (usb = 0; usb < UsbDri.Count; usb++)
                                {
                                    loopPath = UsbDri[usb].ToString() + rootlessPath;
                                    if (IsFileExisted(loopPath))
                                    {
                                        ((ArrayList)playlistFiles[playlistIndex])[lastIndex] = loopPath;
                                        break;
                                    }
                                }

                                if (usb == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // Deleting the only row leaves nothing to play, so playback stops.
                            if (playListFiles.Items.Count == 0)
                            {
                                playListFiles.EndUpdate();
                                pBox_stop_MouseClick(null, null);
                                pBox_stop_MouseLeave(null, null);
                                return;
                            }
                            // An index equal to the new count wraps to 0: after deleting row 2 of
                            // 3, (2 + 2) % 2 = 0.
                            lastIndex = (lastIndex + playListFiles.Items.Count) % playListFiles.Items.Count;
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

                    // Case 0 steps forward like case 1 and stops after the last row.
                    case 0:
                        playListFiles.Focus();
                        //顺序播放
                        if (lastIndex == count - 1)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        //选定时播放项
                        if (lastIndex < playListFiles.Items.Count - 1)
                        {
                            int index = lastIndex + 1;
                            playListFiles.Items[index].Selected = true;
                            playListFiles.Items[index].Focused = true;
                            playListFiles.Items[index].EnsureVisible();
                        }

                        try
                        {
                            // No selection makes this throw, and the catch turns it into a stop.
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        // Same ".\" resolution against strpath.
                        path = ((ArrayList)playlistFiles[playlistIndex])[lastIndex].ToString();
                        if (path.Substring(0, 2) == ".\\")
                            path = strpath.Substring(0, 3) + path.Substring(2, path.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(path))
                        {
                            //路径无效
                            int onFixedDrive;
                            String rootlessPath = path.Substring(3, path.Length - 3);
                            String root = path.Substring(0, 3);
                            //查询是否是硬盘出错
                            onFixedDrive = 0;
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            foreach (DriveInfo item in drives)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    // Fixed drive: the row is deleted, and the last-row case is
                                    // caught below from the new count.
                                    if (root == item.Name)
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        onFixedDrive = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (onFixedDrive == 0)
                            {
                                int usb;
                                // The removable roots are tried in turn, and a hit replaces the
                                // stored entry.
                                for (usb = 0; usb < UsbDri.Count; usb++)
                                {
                                    path = UsbDri[usb].ToString() + rootlessPath;
                                    if (IsFileExisted(path))
                                    {
                                        ((ArrayList)playlistFiles[playlistIndex])[lastIndex] = path;
                                        break;
                                    }
                                }

                                if (usb == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // The last row was deleted, so nothing follows it and playback stops.
                            if (lastIndex == playListFiles.Items.Count)
                            {
                                // lastIndex goes back onto the new last row before playback stops.
                                lastIndex--;
                                playListFiles.EndUpdate();
                                pBox_stop_MouseClick(null, null);
                                pBox_stop_MouseLeave(null, null);
                                return;
                            }

                            // The row that slid into lastIndex after the deletion is selected and
                            // played.
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;
                }

                //停止当前播放
                stop_mp3_playing(this.sesHandle);
                // Same reset as in the single-click handler. The old track stops, and the
                // counters, progress bar, timers and name label return to their start.
                musicPlayedTime = 0;
                mp3playedTime = 0;
                this.pBox_progress.Size = new Size(0, 3);
                this.pBox_progressAdjust.Location = new Point(5, 119);
                this.timer_progress.Enabled = false;
                this.timer_playMusic.Enabled = false;
                this.timer_musicNameRoll.Enabled = false;       //滚动停止
                stop_scoll = 0;
                this.lblMusicName.Location = new Point(0, 4);
                this.lblMusicName.Visible = false;              //隐藏歌曲名称
                this.lblMtime.Text = "00:00:00";
                mp3playedTime = 0;

                pBox_play.Image = global::MelvoTec.Properties.Resources.播放;
                // playStatus 2 makes the pBox_play_MouseClick call below take its start branch.
                playStatus = 2;
                setSliderStart();

                //播放下一首
                playListFiles.EndUpdate();
                // The playing row turns white with image 0, and every other row turns grey with no
                // image.
                this.playListFiles.Items[lastIndex].ForeColor = Color.White;//设置播放项字体颜色
                this.playListFiles.Items[lastIndex].ImageIndex = 0;  //Imagel列表中第一张图片
                foreach (ListViewItem item in playListFiles.Items)
                {
                    if (item.Index != lastIndex)
                    {
                        item.ForeColor = Color.FromArgb(177,181,188);
                        item.ImageKey = null;
                    }
                }

                pBox_play_MouseClick(sender, e);
                pBox_play_MouseLeave(null, null);
                pBox_next_MouseEnter(null, null);
            }
        }

        /// <summary>
        /// Shows the pressed next image while the button is held.
        /// </summary>
        private void pBox_next_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_next.Image = Resources.快进_按下;
        }

        /// <summary>
        /// Hover image for the next button. The next handlers also call this after a programmatic
        /// click.
        /// </summary>
        private void pBox_next_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_next.Image = Resources.快进_滑过;
        }

        /// <summary>
        /// Normal next image once the pointer leaves.
        /// </summary>
        private void pBox_next_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_next.Image = Resources.快进;
        }

        //播放按钮鼠标单击响应
        private void pBox_play_MouseClick(object sender, MouseEventArgs e)
        {
            // Acts on playStatus: 2 starts the selected row, or row 0 if none is selected; 0
            // pauses; 1 resumes. Without a running broadcast session (sessionRun false) it only
            // shows a message box.
            if (Programme.verify != 0) return;

            if (sessionRun.Equals(false))
            {
                MessageBox.Show("请先启动广播会话!");
            }
            else
            {
                // An empty file list gives nothing to start. This return also ends the chain of
                // retries below once every unplayable row has been deleted.
                if (playListFiles.Items.Count == 0)
                    return;
                if (playStatus == 2)        //停止状态
                {
                    //开始播放
                    String filePath;
                    int index;
                    // The first selected row wins, and with no selection playback starts at row 0.
                    // Either path resolves ".\" entries against the drive of strpath.
                    if (playListFiles.SelectedItems.Count > 0)
                    {
                        index = playListFiles.SelectedItems[0].Index;
                        filePath = ((ArrayList)playlistFiles[playlistIndex])[index].ToString();
                        if (filePath.Substring(0, 2) == ".\\")
                            filePath = strpath.Substring(0, 3) + filePath.Substring(2, filePath.Length - 2);
                    }
                    else
                    {
                        index = 0;
                        filePath = ((ArrayList)playlistFiles[playlistIndex])[index].ToString();
                        if (filePath.Substring(0, 2) == ".\\")
                            filePath = strpath.Substring(0, 3) + filePath.Substring(2, filePath.Length - 2);
                    }
                    // From here on lastIndex names the playing row for the next, previous and move
                    // handlers.
                    lastIndex = index;

                    this.playListFiles.Items[lastIndex].Selected = true;
                    this.playListFiles.Items[lastIndex].Focused = true;

                    // Only the started row is white with image 0; the loop greys all the others.
                    this.playListFiles.Items[lastIndex].ForeColor = Color.White;//设置播放项字体颜色
                    this.playListFiles.Items[lastIndex].ImageIndex = 0;  //Imagel列表中第一张图片
                    foreach (ListViewItem item in playListFiles.Items)
                    {
                        if (item.Index != lastIndex)
                        {
                            item.ForeColor = Color.FromArgb(177,181,188);
                            item.ImageKey = null;
                        }
                    }

                    //回调函数
                    playmp3 = new CodecCallBack(call);

                    // The delegate is kept in the playmp3 field so it stays referenced after this
                    // call returns, while the engine can still invoke call() when the track ends.
                    // A negative result means the track could not be played; otherwise it is the
                    // length stored in mp3Time.
                    int length = play_mp3_file(this.sesHandle, filePath, playmp3, 0);
                    if (length < 0)
                    {
                        // In modes 0 and 1, a failed last row stops playback and is deleted.
                        // Otherwise the row is deleted and HandleIndex puts lastIndex on a valid
                        // row. In modes 1 and 2 this handler then calls itself; playStatus is
                        // still 2, so the nested call tries that row. Repeated failures remove
                        // rows one at a time until one plays or the list is empty.
                        if ((PLAY_WAY == 1 || PLAY_WAY == 0) && playListFiles.Items.Count - 1 == lastIndex)
                        {
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            pBox_delete_MouseClick(null, null);
                            pBox_delete_MouseLeave(null, null);
                            return;
                        }
                        else
                        {
                            pBox_delete_MouseClick(null, null);
                            HandleIndex();

                            //顺序播放
                            if (PLAY_WAY == 0)
                            {
                                // Mode 0 does not go on to another row after a failure; the
                                // handler returns with playback stopped.
                                return;
                            }
                            pBox_play_MouseClick(null, null);
                            pBox_play_MouseLeave(null, null);
                            return;
                        }
                    }
                    else
                    {
                        // The progress bar is 314 pixels wide, and mp3Time sets how fast it fills.
                        mp3Time = length;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.暂停;
                        playStatus = 0;
                        timer_progress.Interval = 1000;

                        // For short tracks, the bar moves several pixels per second. For example,
                        // 100 s gives moveStep 3 with 14 pixels left over in moveInAccuracy. A
                        // length of 0 (under a second, or not known) leaves both as they are.
                        if (0 < mp3Time && mp3Time <= 314)
                        {
                            moveStep = 314 / mp3Time;
                            moveInAccuracy = 314 % mp3Time;
                        }
                        else if (mp3Time > 314)
                        {
                            // For long tracks the tick interval is lengthened so that 314 ticks
                            // last about as long as the track. For example, 471 s gives 1.5 and an
                            // interval of 1500 ms; the cast drops fractions of a millisecond.
                            float steps = (mp3Time * 1.0f) / 314;
                            timer_progress.Interval = (int)(steps * 1000);
                        }
                        timer_progress.Enabled = true;
                        timer_strength.Enabled = true;
                        //动态波幅
                        timer_playMusic.Enabled = true;
                        this.lblMusicName.Visible = true;//显示歌曲名称
                        // The name shown is the text of the row selected above.
                        this.lblMusicName.Text = playListFiles.SelectedItems[0].Text;
                        this.lblMtime.Visible = true;        //显示播放所用时间
                        this.lblMtime.Text = "00:00:00";
                        musicPlayedTime = 0;
                        // The clock and name label are reset at the start of each track, so the
                        // time shown always counts from 00:00:00.
                        move(null, null);
                    }
                }
                else
                    if (playStatus == 0)//播放状态
                    {
                        // Pausing stops the three timers so the clock, progress bar and level
                        // meters freeze. Both meters are shown at level 0. playStatus 1 makes the
                        // next click resume.
                        pause_mp3_playing(this.sesHandle);
                        //暂停处理
                        timer_progress.Enabled = false;
                        timer_strength.Enabled = false;
                        timer_playMusic.Enabled = false;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.播放;
                        playStatus = 1;
                        pBox_audioStrength.Image = Resources.麦克风波幅0;
                        pBox_micStrength.Image = Resources.麦克风波幅0;
                    }
                    else                       
                    {
                        //继续播放
                        pause_mp3_playing(this.sesHandle);
                        // Resuming calls the same pause_mp3_playing as pausing, turns the three
                        // timers back on and returns to playStatus 0.
                        timer_progress.Enabled = true;
                        timer_strength.Enabled = true;
                        timer_playMusic.Enabled = true;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.暂停;
                        playStatus = 0;
                    }
            }
        }

        //播放按钮鼠标双击响应
        private void pBox_play_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as pBox_play_MouseClick except after a failed start. It returns when playList
            // has no rows, and stops and deletes only in mode 1 on the last row. Otherwise it
            // deletes the row and retries through pBox_play_MouseClick without calling HandleIndex
            // first.
            if (Programme.verify != 0) return;

            if (sessionRun.Equals(false))
            {
                MessageBox.Show("请先启动广播会话!");
            }
            else
            {
                if (playListFiles.Items.Count == 0)
                    return;
                if (playStatus == 2)        //停止状态
                {
                    //开始播放
                    String filePath;
                    int index;
                    // Selected row first, row 0 otherwise; ".\" entries are resolved against
                    // strpath.
                    if (playListFiles.SelectedItems.Count > 0)
                    {
                        index = playListFiles.SelectedItems[0].Index;
                        filePath = ((ArrayList)playlistFiles[playlistIndex])[index].ToString();
                        if (filePath.Substring(0, 2) == ".\\")
                            filePath = strpath.Substring(0, 3) + filePath.Substring(2, filePath.Length - 2);
                    }
                    else
                    {
                        index = 0;
                        filePath = ((ArrayList)playlistFiles[playlistIndex])[index].ToString();
                        if (filePath.Substring(0, 2) == ".\\")
                            filePath = strpath.Substring(0, 3) + filePath.Substring(2, filePath.Length - 2);
                    }
                    lastIndex = index;

                    this.playListFiles.Items[lastIndex].Selected = true;
                    this.playListFiles.Items[lastIndex].Focused = true;
                    this.playListFiles.Items[lastIndex].ForeColor = Color.White;//设置播放项字体颜色
                    this.playListFiles.Items[lastIndex].ImageIndex = 0;  //Imagel列表中第一张图片
                    foreach (ListViewItem item in playListFiles.Items)
                    {
                        if (item.Index != lastIndex)
                        {
                            item.ForeColor = Color.FromArgb(177,181,188);
                            item.ImageKey = null;
                        }
                    }

                    //回调函数
                    playmp3 = new CodecCallBack(call);

                    // playmp3 keeps the delegate referenced for the engine, and a negative length
                    // means the start failed.
                    int length = play_mp3_file(this.sesHandle, filePath, playmp3, 0);
                    if (length < 0)
                    {
                        if (playList.Items.Count == 0)
                            return;
                        // Only mode 1 on the last row stops. Every other failure deletes the row
                        // and tries again through the single-click handler.
                        if (PLAY_WAY == 1 && playListFiles.Items.Count - 1 == lastIndex)
                        {
                            pBox_stop_MouseClick(null, null);
                            pBox_delete_MouseClick(null, null);
                            return;
                        }
                        else
                        {
                            pBox_delete_MouseClick(null, null);
                            pBox_play_MouseClick(null, null);
                            pBox_play_MouseLeave(null, null);
                            return;
                        }
                    }
                    else
                    {
                        mp3Time = length;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.暂停;
                        playStatus = 0;
                        timer_progress.Interval = 1000;

                        // Short tracks move the bar several whole pixels per second, for example
                        // 50 s gives 6 with 14 left over. Long tracks lengthen the tick interval
                        // instead.
                        if (0 < mp3Time && mp3Time <= 314)
                        {
                            moveStep = 314 / mp3Time;
                            moveInAccuracy = 314 % mp3Time;
                        }
                        else if (mp3Time > 314)
                        {
                            float steps = (mp3Time * 1.0f) / 314;
                            timer_progress.Interval = (int)(steps * 1000);
                        }
                        timer_progress.Enabled = true;
                        timer_strength.Enabled = true;
                        //动态波幅
                        timer_playMusic.Enabled = true;
                        this.lblMusicName.Visible = true;//显示歌曲名称
                        this.lblMusicName.Text = playListFiles.SelectedItems[0].Text;
                        this.lblMtime.Visible = true;        //显示播放所用时间
                        this.lblMtime.Text = "00:00:00";
                        musicPlayedTime = 0;
                        move(null, null);
                    }
                }
                else
                    if (playStatus == 0)//播放状态
                    {
                        // Pause: timers off, play image shown, playStatus 1, meters at level 0.
                        pause_mp3_playing(this.sesHandle);
                        //暂停处理
                        timer_progress.Enabled = false;
                        timer_strength.Enabled = false;
                        timer_playMusic.Enabled = false;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.播放;
                        playStatus = 1;
                        pBox_audioStrength.Image = Resources.麦克风波幅0;
                        pBox_micStrength.Image = Resources.麦克风波幅0;
                    }
                    else                       
                    {
                        //继续播放
                        pause_mp3_playing(this.sesHandle);
                        // Resume: same engine call as pause, timers back on, playStatus 0.
                        timer_progress.Enabled = true;
                        timer_strength.Enabled = true;
                        timer_playMusic.Enabled = true;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.暂停;
                        playStatus = 0;
                    }
            }
        }

        /// <summary>
        /// The pressed image matches what a click will do: the pause image while a track is
        /// playing, the play image otherwise.
        /// </summary>
        private void pBox_play_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            if (playStatus != 0)
            {
                this.pBox_play.Image = Resources.播放_按下;     //播放项
            }
            else
            {
                this.pBox_play.Image = Resources.暂停_按下;     //暂停项
            }
        }

        /// <summary>
        /// Hover image chosen the same way from playStatus.
        /// </summary>
        private void pBox_play_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            if (playStatus != 0)
            {
                this.pBox_play.Image = Resources.播放_滑过;
            }
            else
            {
                this.pBox_play.Image = Resources.暂停_滑过;
            }
        }

        /// <summary>
        /// Normal image chosen from playStatus. This is called after programmatic clicks so the
        /// button shows the current state.
        /// </summary>
        private void pBox_play_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            if (playStatus != 0)
            {
                this.pBox_play.Image = Resources.播放;
            }
            else
            {
                this.pBox_play.Image = Resources.暂停;
            }
        }

        #region 窗体、字段和辅助方法

        /// <summary>
        /// 0：单曲播放；1：顺序播放；2：循环播放
        /// </summary>
        private static int PLAY_WAY = 0;
        /// <summary>
        /// 当前显示的播放列表在 playList、fileList 和 playlistFiles 中的序号
        /// </summary>
        private static int playlistIndex;
        /// <summary>
        /// 可移动磁盘的根目录，如 "F:\"
        /// </summary>
        private ArrayList UsbDri = new ArrayList();
        /// <summary>
        /// 当前曲目的长度（秒）和已播放的时间（秒，lblMtime 显示）
        /// </summary>
        private int mp3Time;
        /// <summary>
        /// Seconds shown in lblMtime. timer_playMusic_Tick adds one per tick, and stop or next
        /// resets it to 0.
        /// </summary>
        private int musicPlayedTime;
        /// <summary>
        /// Whole pixels per second for tracks of 1 to 314 s, 314 / mp3Time; moveInAccuracy keeps
        /// 314 % mp3Time. Both are set only when a track in that range starts.
        /// </summary>
        private int moveStep;
        private int moveInAccuracy;
        /// <summary>
        /// 歌曲名称开始滚动前停留的节拍数
        /// </summary>
        private int stop_scoll;
        /// <summary>
        /// 正在拖动播放进度调节珠
        /// </summary>
        private bool progressAdjust = false;
        private int _xmove = 0;
        private int xmove = 0;
        private int _deviate = 5;
        private int deviate = 0;
        /// <summary>
        /// 拖动进度调节珠得到的跳转时间（秒），没有待跳转时为 -1
        /// </summary>
        private int adjusttime = -1;
        /// <summary>
        /// Holds the callback delegate passed to play_mp3_file so it stays referenced while the
        /// engine may still call it.
        /// </summary>
        private CodecCallBack playmp3;
        /// <summary>
        /// 音频引擎已报告曲目播放结束
        /// </summary>
        private volatile bool musicEnd = false;

        private int volmove = 0;
        private int voldeviate = 0;
        private int micmove = 0;
        private int micdeviate = 0;
        private int micStrength;
        private int audioStrength;

        /// <summary>
        /// 拖动标题栏时鼠标按下的位置
        /// </summary>
        private Point mouseDownPoint;

        /// <summary>
        /// The form starts stopped, so the first play click takes the start branch.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            playStatus = 2;          //停止状态
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // When verification failed, only contextMenuStrip3 is installed and the reason is
            // shown. No drives, playlists or devices are loaded, and the handlers stay inert
            // through their own Programme.verify checks.
            if (Programme.verify != 0)
            {
                this.ContextMenuStrip = contextMenuStrip3;
                MessageBox.Show("呼叫台验证失败：" + Programme.verifyError);
                return;
            }
            PlayerSession = Programme.PlayerRec;

            // The roots of removable drives present now, such as "F:\", become the places searched
            // when a playlist file is missing.
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Removable)
                    UsbDri.Add(drive.Name);
            }

            //读取播放列表
            string strdbpath = strpath + secondPath.Substring(1, secondPath.Length - 1) + "\\";
            // listname.dat holds one list name per line. The list on line k, counting from 0,
            // keeps its track paths one per line in k.list in the same folder. All three
            // collections are cleared and refilled in step, so index k means the same list in
            // each.
            fileList.Clear();
            playlistFiles.Clear();
            playList.Items.Clear();
            if (File.Exists(strdbpath + "listname.dat"))
            {
                foreach (string name in File.ReadAllLines(strdbpath + "listname.dat"))
                {
                    ArrayList files = new ArrayList();
                    // playlistFiles.Count is the 0-based number of the name being read. A missing
                    // .list file gives an empty list rather than an error.
                    string listFile = strdbpath + playlistFiles.Count.ToString() + ".list";
                    if (File.Exists(listFile))
                        files.AddRange(File.ReadAllLines(listFile));
                    playlistFiles.Add(files);
                    fileList.Add(name);
                    playList.Items.Add(name);
                }
            }
            // The first list is shown when at least one exists.
            if (playList.Items.Count > 0)
                loadplayListFiles(0);

            PlayerDevList.LoadSessionDevs(PlayerSession, imageList1);
        }

        /// <summary>
        /// 心跳：每 5 秒向服务器报告呼叫台状态，并刷新会话设备列表
        /// </summary>
        private void timer_refreshTime_Tick(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;
            try
            {
                // Reports to the server, then reloads the session's devices into the list. Any
                // exception from either call ends this tick quietly.
                MysqlAccess.MySql.DB_PlayerKeepAlive(PlayerSession);
                PlayerDevList.LoadSessionDevs(PlayerSession, imageList1);
            }
            catch (Exception)
            {
                // 服务器暂时连不上时，下一次心跳再试
            }
        }

        private bool IsFileExisted(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 文件与程序在同一个盘上（前三个字符，即盘符根目录相同）
        /// </summary>
        private bool IsCurrentDriFile(string path)
        {
            // Length over 3 leaves a bare root such as "D:\" alone. The comparison is exact, so
            // "d:\a.mp3" does not match a strpath starting "D:\".
            return path.Length > 3 && path.Substring(0, 3) == strpath.Substring(0, 3);
        }

        /// <summary>
        /// 进度调节珠和进度条回到起点
        /// </summary>
        private void setSliderStart()
        {
            this.pBox_progressAdjust.Location = new Point(5, 119);
            this.pBox_progress.Size = new Size(0, 3);
        }

        /// <summary>
        /// 播放失败的曲目删除后，把 lastIndex 放到仍然存在的一项上并选中它
        /// </summary>
        private void HandleIndex()
        {
            // An empty list resets lastIndex to 0 and selects nothing. An index past the end, as
            // after deleting the last row, goes to row 0 rather than to the new last row: deleting
            // row 4 of 5 leaves lastIndex 4, which becomes 0.
            if (playListFiles.Items.Count == 0)
            {
                lastIndex = 0;
                return;
            }
            if (lastIndex >= playListFiles.Items.Count)
                lastIndex = 0;
            playListFiles.Items[lastIndex].Selected = true;
            playListFiles.Items[lastIndex].Focused = true;
        }

        /// <summary>
        /// 音频引擎的回调：曲目已播放完（在引擎的线程上调用，由 timer_playMusic_Tick 处理）
        /// </summary>
        private void call()
        {
            // Only sets the volatile flag and touches no control, because the call comes from
            // outside the UI thread. timer_playMusic_Tick reads and clears the flag.
            musicEnd = true;
        }

        /// <summary>
        /// 写播放列表文件：type 0 写当前列表的曲目路径，type 1 写列表名称，每行一项
        /// </summary>
        private void ListWrite(string path, int type)
        {
            // Overwrites the file. For type 0, paths on the program's drive are written as ".\"
            // plus the rest, the reverse of the resolution used when playing: "D:\music\a.mp3"
            // with strpath on D: becomes ".\music\a.mp3". The loop stops at the first null entry.
            StreamWriter sw = new StreamWriter(path, false);
            if (type == 0)
            {
                ArrayList files = (ArrayList)playlistFiles[playlistIndex];
                for (int k = 0; k < files.Count && files[k] != null; k++)
                {
                    string str = files[k].ToString();
                    if (IsCurrentDriFile(str))
                        str = ".\\" + str.Substring(3, str.Length - 3);
                    sw.WriteLine(str);
                }
            }
            else
            {
                foreach (object name in fileList)
                    sw.WriteLine(name.ToString());
            }
            sw.Close();
        }

        #endregion
        #region 播放

        //单曲播放
        private void SingleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TSMItem3, TSMItem1 and TSMItem2 show modes 0, 1 and 2, and each handler checks
            // exactly one of them. The next handlers read TSMItem2.Checked as the loop setting, so
            // the checks must stay in line with PLAY_WAY.
            PLAY_WAY = 0;
            TSMItem3.Checked = true;
            TSMItem1.Checked = false;
            TSMItem2.Checked = false;
        }

        //顺序播放
        private void TSMItem1_Click_1(object sender, EventArgs e)
        {
            // Mode 1: the next handlers step forward and stop after the last row.
            PLAY_WAY = 1;
            TSMItem3.Checked = false;
            TSMItem1.Checked = true;
            TSMItem2.Checked = false;
        }

        //循环播放
        private void TSMItem2_Click(object sender, EventArgs e)
        {
            // Mode 2: the next handlers wrap from the last row to row 0, and the previous handler
            // from row 0 to the last.
            PLAY_WAY = 2;
            TSMItem3.Checked = false;
            TSMItem1.Checked = false;
            TSMItem2.Checked = true;
        }

        /// <summary>
        /// 每秒显示已播放时间；曲目播放完后按播放方式停止或播放下一首
        /// </summary>
        private void timer_playMusic_Tick(object sender, EventArgs e)
        {
            // The flag is cleared before acting, so one end report causes one stop or one next.
            // Mode 0 stops after each track. Other modes call pBox_next_MouseClick, which acts
            // only while playStatus is not 2.
            if (musicEnd)
            {
                musicEnd = false;
                if (PLAY_WAY == 0)
                {
                    pBox_stop_MouseClick(null, null);
                    pBox_stop_MouseLeave(null, null);
                }
                else
                {
                    pBox_next_MouseClick(null, null);
                    pBox_next_MouseLeave(null, null);
                }
                return;
            }
            // 拖动进度调节珠时 lblMtime 显示的是跳转时间
            if (progressAdjust)
                return;
            // Each tick adds one second, for example 3725 shows as 01:02:05. While the knob is
            // being dragged the count is skipped, so lblMtime keeps the jump time.
            musicPlayedTime++;
            lblMtime.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", musicPlayedTime / 3600, (musicPlayedTime % 3600) / 60, musicPlayedTime % 60);
            // Scrolling is switched on only for names wider than panel2.
            if (lblMusicName.Width > panel2.Width)
                timer_musicNameRoll.Enabled = true;
        }

        /// <summary>
        /// 歌曲名称比显示区宽时，在 panel2 中向左滚动，移出后从右边重新进入
        /// </summary>
        private void timer_musicNameRoll_Tick(object sender, EventArgs e)
        {
            // Scrolls only while playing and while the name is too wide. For the first 12 ticks
            // after a reset it holds still. Then it moves one pixel left per tick, and once its
            // right edge passes 0 the label reenters at panel2's right edge.
            if (playStatus != 0 || lblMusicName.Width <= panel2.Width)
                return;
            if (stop_scoll < 12)
            {
                stop_scoll++;
                return;
            }
            if (lblMusicName.Right <= 0)
                lblMusicName.Location = new Point(panel2.Width, 4);
            else
                lblMusicName.Location = new Point(lblMusicName.Left - 1, 4);
        }

        //停止
        private void pBox_stop_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            // Stops the engine and returns every playback display to its start. musicEnd is
            // cleared so that an end report arriving before the stop does not start the next track
            // once the timer runs again.
            stop_mp3_playing(this.sesHandle);
            musicEnd = false;
            this.timer_progress.Enabled = false;
            this.timer_strength.Enabled = false;
            this.timer_playMusic.Enabled = false;
            this.timer_musicNameRoll.Enabled = false;
            mp3playedTime = 0;
            musicPlayedTime = 0;
            stop_scoll = 0;
            setSliderStart();
            this.lblMtime.Text = "00:00:00";
            this.lblMusicName.Location = new Point(0, 4);
            this.lblMusicName.Visible = false;
            // playStatus 2 lets the next play click start a track, and it makes next and previous
            // ignore clicks.
            playStatus = 2;
            pBox_play.Image = Resources.播放;
            pBox_audioStrength.Image = Resources.麦克风波幅0;
            pBox_micStrength.Image = Resources.麦克风波幅0;
        }

        private void pBox_stop_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click runs the same stop.
            pBox_stop_MouseClick(sender, e);
        }

        private void pBox_stop_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            // Pressed stop image while the button is held.
            this.pBox_stop.Image = Resources.停止_按下;
        }

        private void pBox_stop_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_stop.Image = Resources.停止_滑过;
        }

        private void pBox_stop_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_stop.Image = Resources.停止;
        }

        /// <summary>
        /// 播放上一首；在第一首时，循环播放转到最后一首，其他方式重新播放第一首
        /// </summary>
        private void pBox_preview_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            //再次点击上一首,不响应
            if (playStatus == 2)
                return;

            if (playListFiles.Items.Count == 0)
                return;

            // lastIndex 3 goes to 2. At row 0, loop play jumps to the last row (4 with 5 rows) and
            // other modes stay on 0. The clamp after it covers a lastIndex left past the end by
            // deletions.
            if (lastIndex > 0)
                lastIndex--;
            else if (PLAY_WAY == 2)
                lastIndex = playListFiles.Items.Count - 1;
            else
                lastIndex = 0;
            if (lastIndex >= playListFiles.Items.Count)
                lastIndex = playListFiles.Items.Count - 1;

            // Stopping first sets playStatus 2, so pBox_play_MouseClick starts the newly selected
            // row instead of pausing.
            pBox_stop_MouseClick(null, null);
            playListFiles.Items[lastIndex].Selected = true;
            playListFiles.Items[lastIndex].Focused = true;
            playListFiles.Items[lastIndex].EnsureVisible();
            pBox_play_MouseClick(null, null);
            pBox_play_MouseLeave(null, null);
        }

        private void pBox_preview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click runs the same previous-track step.
            pBox_preview_MouseClick(sender, e);
        }

        private void pBox_preview_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_preview.Image = Resources.快退_按下;
        }

        private void pBox_preview_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_preview.Image = Resources.快退_滑过;
        }

        /// <summary>
        /// 双击播放列表中的曲目，从头播放
        /// </summary>
        private void playListFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Stop then play, so the double-clicked (selected) row starts from the beginning even
            // while another track is playing.
            if (Programme.verify != 0) return;

            if (playListFiles.SelectedItems.Count == 0)
                return;
            pBox_stop_MouseClick(null, null);
            pBox_play_MouseClick(null, null);
            pBox_play_MouseLeave(null, null);
        }

        /// <summary>
        /// 把进度调节珠移到 x（panel_player 中的横坐标）并跳转播放进度
        /// </summary>
        private void ProgressSeek(int x)
        {
            // Seeking applies only while playing. x is clamped to the bar, 5 to 319: x 200 gives
            // offset 195 with the knob at 200, x 400 gives 314 and x 0 gives 0. The bar and knob
            // are moved before MusicPlayAdjust is called.
            if (playStatus != 0)
                return;
            int offset = Math.Max(0, Math.Min(314, x - 5));
            pBox_progressAdjust.Location = new Point(5 + offset, 119);
            pBox_progress.Size = new Size(offset, 3);
            MusicPlayAdjust();
            pBox_progressAdjust_MouseLeave(null, null);
        }

        //单击已播放的进度条
        private void pBox_progress_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            // e.X is relative to the filled bar, so its Left is added to get the position in
            // panel_player that ProgressSeek expects.
            ProgressSeek(pBox_progress.Left + e.X);
        }

        //单击进度条未播放的部分
        private void panel_player_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            // Only clicks inside the bar's strip count, x 5 to 319 and y 119 to 130; clicks
            // elsewhere on the panel are ignored.
            if (e.X >= 5 && e.X <= 319 && e.Y >= 119 && e.Y <= 130)
                ProgressSeek(e.X);
        }

        private void FrmMain_MouseClick(object sender, MouseEventArgs e)
        {
            // 窗体只露出一个像素的边框，单击它不做任何事
        }

        #endregion
        #region 背景音乐衰减值

        /// <summary>
        /// 打开麦克风时背景音乐降低的级数取菜单项上的数字，只勾选该项
        /// </summary>
        private void SetMinus(ToolStripMenuItem menuItem)
        {
            // int.Parse takes the menu text as the number, so every item in this submenu must show
            // an integer, or a FormatException is thrown. Every drop-down item is unchecked except
            // the chosen one.
            minus = int.Parse(menuItem.Text);
            foreach (ToolStripMenuItem item in 背景音乐衰减值ToolStripMenuItem.DropDownItems)
                item.Checked = item == menuItem;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem3);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem4);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem5);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem6);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem7);
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem14);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem8);
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem9);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem10);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem11);
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            SetMinus(toolStripMenuItem12);
        }

        #endregion
        #region 播放列表

        //添加 → 媒体文件
        private void wenjianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pBox_add_MouseClick(null, null);
        }

        //删除 → 所选文件
        private void cheFile_delToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pBox_delete_MouseClick(null, null);
        }

        //删除 → 清空列表
        private void all_DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            清空列表ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// 把第 from 项连同它的路径移到第 to 项，保持选中；lastIndex 仍指向正在播放的曲目
        /// </summary>
        private void MoveTrack(int from, int to)
        {
            // Targets outside the list, or equal to from, do nothing. That is why moving the top
            // row up or the bottom row down has no effect.
            if (to < 0 || to >= playListFiles.Items.Count || to == from)
                return;
            // The path and the row move the same way, so the path list stays parallel to the rows.
            ArrayList files = (ArrayList)playlistFiles[playlistIndex];
            object path = files[from];
            files.RemoveAt(from);
            files.Insert(to, path);
            ListViewItem item = playListFiles.Items[from];
            playListFiles.Items.RemoveAt(from);
            playListFiles.Items.Insert(to, item);

            // lastIndex follows the playing track: moving row 1 to 4 with lastIndex 3 gives 2, and
            // moving row 4 to 1 with lastIndex 2 gives 3. The white color belongs to the moved
            // item itself, so it travels with it.
            if (lastIndex == from)
                lastIndex = to;
            else if (from < lastIndex && lastIndex <= to)
                lastIndex--;
            else if (to <= lastIndex && lastIndex < from)
                lastIndex++;

            item.Selected = true;
            item.Focused = true;
            item.EnsureVisible();
        }

        //上移
        private void moveUpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only the first selected row moves.
            if (playListFiles.SelectedItems.Count == 0) return;
            int index = playListFiles.SelectedItems[0].Index;
            MoveTrack(index, index - 1);
        }

        //下移
        private void moveDownToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (playListFiles.SelectedItems.Count == 0) return;
            int index = playListFiles.SelectedItems[0].Index;
            MoveTrack(index, index + 1);
        }

        //上移至顶部
        private void moveToTopToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (playListFiles.SelectedItems.Count == 0) return;
            MoveTrack(playListFiles.SelectedItems[0].Index, 0);
        }

        //下移至底部
        private void moveToBottToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (playListFiles.SelectedItems.Count == 0) return;
            MoveTrack(playListFiles.SelectedItems[0].Index, playListFiles.Items.Count - 1);
        }

        //新建列表
        private void list_AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The default name uses the list count plus one and counts up while that name is
            // taken: with 2 lists it tries 新建列表3, then 新建列表4 if that one exists.
            int n = fileList.Count + 1;
            string name = "新建列表" + n;
            while (fileList.Contains(name))
            {
                n++;
                name = "新建列表" + n;
            }
            // The name and an empty path list are added at the same index in all three
            // collections. The label editor then opens, and its result is checked in
            // playList_AfterLabelEdit.
            fileList.Add(name);
            playlistFiles.Add(new ArrayList());
            ListViewItem item = playList.Items.Add(name);
            item.BeginEdit();
        }

        //删除列表
        private void list_DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 最后一个列表不能删除
            if (playList.SelectedItems.Count == 0 || playList.Items.Count <= 1)
                return;
            // The list is removed at the same index from all three collections, and list 0 is
            // shown afterwards.
            int index = playList.SelectedItems[0].Index;
            fileList.RemoveAt(index);
            playlistFiles.RemoveAt(index);
            playList.Items.RemoveAt(index);
            loadplayListFiles(0);
        }

        private void playList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The delete-list item is usable only while a list is selected.
            删除列表ToolStripMenuItem.Enabled = playList.SelectedItems.Count > 0;
        }

        /// <summary>
        /// 重命名列表：取消、空名称和与其他列表重名都不接受
        /// </summary>
        private void playList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Cancels when editing was aborted (Label null), when the name is blank, or when any
            // list already has that name, including the item's own current name. Only fileList
            // changes here; the ListView updates its own text when the edit is not cancelled.
            if (e.Label == null || e.Label.Trim().Length == 0 || fileList.Contains(e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            fileList[e.Item] = e.Label;
        }

        //显示单击的列表
        private void playList_MouseClick(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null over empty space, and such clicks are ignored.
            ListViewItem item = playList.GetItemAt(e.X, e.Y);
            if (item != null)
                loadplayListFiles(item.Index);
        }

        private void playList_MouseEnter(object sender, EventArgs e)
        {
            // Gives the list of playlists focus as soon as the pointer enters it.
            playList.Focus();
        }

        private void playListFiles_MouseEnter(object sender, EventArgs e)
        {
            // Same for the track list.
            playListFiles.Focus();
        }

        #endregion
        #region 设置和移动窗口

        //管理员密码设置
        private void SOPINToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes.
            using (FrmPassword frm = new FrmPassword())
                frm.ShowDialog(this);
        }

        private void SOPINsetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SOPINToolStripMenuItem_Click(sender, e);
        }

        //服务器参数设定
        private void ServerSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal server-settings dialog, disposed when it closes.
            using (FrmServerSet frm = new FrmServerSet())
                frm.ShowDialog(this);
        }

        private void ServerSetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ServerSetToolStripMenuItem_Click(sender, e);
        }

        //按住左键拖动标题栏移动窗口
        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Remembers the press point in client coordinates.
            if (e.Button == MouseButtons.Left)
                mouseDownPoint = e.Location;
        }

        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Each move shifts the form by the cursor's offset from the press point, which brings
            // the cursor back to the same spot on the form. For example, pressing at (10, 10) and
            // moving to (15, 12) shifts the form 5 right and 2 down.
            if (e.Button == MouseButtons.Left)
                this.Location = new Point(this.Left + e.X - mouseDownPoint.X, this.Top + e.Y - mouseDownPoint.Y);
        }

        #endregion
    }
}
