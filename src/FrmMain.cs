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
        private void pBox_preview_MouseLeave(object sender, EventArgs e)
        {
            // Every handler here returns at once while Programme.verify is nonzero, so no button
            // responds until it is zero.
            if (Programme.verify != 0) return;

            // Leaving the button puts back its resting image.
            this.pBox_preview.Image = global::MelvoTec.Properties.Resources.快退;
        }

        /// <summary>
        /// 单机播放下一首音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBox_next_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            //再次点击下一首,不响应
            if (playStatus == 2)
                return;

            // With an empty list there is no next track, and indexing Items below would throw.
            if (playListFiles.Items.Count == 0)
            {
                return;
            }

            // The playlist drawn in white is the active one. lCount selects its ArrayList of
            // paths, which runs parallel to the rows of playListFiles. If no row is white, lCount
            // keeps its earlier value.
            for (int i = 0; i < playlistFiles.Count; i++)
            {
                if (this.playList.Items[i].ForeColor == Color.White)
                {
                    lCount = i;
                }
            }

            //单曲删除
            if (deleteType == 1)
            {
                // deleteType is reset before the recursive call, so that call goes down the normal
                // path in the else branch and cannot loop back into this one.
                deleteType = 0;
                //判断是否循环
                if (TSMItem2.Checked == true)
                {
                    // In loop mode, pointing at the last row lets the recursive next wrap round to
                    // row 0 through the modulo in case 2.
                    lastIndex = playListFiles.Items.Count - 1;
                    pBox_next_MouseClick(null, null);
                    pBox_next_MouseLeave(null, null);
                }
                else
                {
                    // After a single delete, the row that followed moves up into the deleted slot.
                    // Stepping back one makes the normal next land on it.
                    lastIndex--;
                    if (lastIndex < 0)
                    {
                        // If the first row was deleted, there is nothing before it to step back
                        // to. Index 0 is kept and the previous-track handler runs instead.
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
                // Stepping back one compensates for the rows shifting up, so the recursive next
                // plays the row that now fills the slot.
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (TSMItem2.Checked == true && deleteType == 3)
            {
                deleteType = 0;
                // This applies only when the loop item is checked; otherwise deleteType 3 falls
                // through to the normal path.
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (deleteType == 4)
            {
                deleteType = 0;
                // deleteType 4 resets the position to the top and stops, without choosing another
                // track.
                lastIndex = 0;
                pBox_stop_MouseClick(null, null);
                pBox_stop_MouseLeave(null, null);
                return;
            }
            else
            {
                // count is read before any deletion below, so later checks use Items.Count where
                // rows may have been removed.
                int count = playListFiles.Items.Count;
                string s = "";
                //播放下一首
                switch (PLAY_WAY)
                {
                    case 1:
                        // Mode 1 does not wrap. Reaching the last row stops playback.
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

                        // If the selection is empty, SelectedItems[0] throws. That is treated the
                        // same as reaching the end: stop.
                        try
                        {
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        // A stored path starting with ".\" is relative to the drive of strpath.
                        // For example, strpath "D:\app\" and ".\music\a.mp3" give
                        // "D:\music\a.mp3".
                        s = ((ArrayList)playlistFiles[lCount])[lastIndex].ToString();
                        String ss = s.Substring(0, 2);
                        if (ss == ".\\")
                            s = strpath.Substring(0, 3) + s.Substring(2, s.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(s))
                        {
                            //路径无效
                            int sz;
                            // fl is the path without its drive root and dp is that root:
                            // "E:\music\a.mp3" gives "music\a.mp3" and "E:\". Both assume a path
                            // of at least three characters.
                            String fl=s.Substring(3,s.Length-3);
                            String dp = s.Substring(0, 3);
                            //查询是否是硬盘出错
                            sz = 0;
                            // When the file is missing, the kind of drive it was on decides what
                            // happens. On a fixed drive the entry is removed. Otherwise the other
                            // removable drives are searched for it.
                            DriveInfo[] ss2 = DriveInfo.GetDrives();
                            foreach (DriveInfo item in ss2)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    // dp is compared exactly with DriveInfo.Name, which has the
                                    // form "C:\", so letter case must match.
                                    if (dp == item.Name.ToString())
                                    {
                                        //删除项
                                        if (lastIndex == playListFiles.Items.Count - 1)
                                        {
                                            // When the missing file is on the last row, deleting
                                            // it leaves nothing to advance to, so playback stops.
                                            pBox_delete_MouseClick(null, null);
                                            pBox_delete_MouseLeave(null, null);
                                            pBox_stop_MouseClick(null, null);
                                            pBox_stop_MouseLeave(null, null);
                                            return;
                                        }

                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        // sz = 1 marks the entry as already handled and skips the
                                        // removable-drive search below.
                                        sz = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (sz == 0)
                            {
                                int temp;
                                // Each root in UsbDri is tried with the same relative part. The
                                // first root where the file exists replaces the stored path, so
                                // later playback uses the new drive.
                                for (temp = 0; temp < UsbDri.Count; temp++)
                                {
                                    s = UsbDri[temp].ToString() + fl;
                                    if (IsFileExisted(s))
                                    {
                                        ((ArrayList)playlistFiles[lCount])[lastIndex] = s;
                                        break;
                                    }
                                }

                                // temp only equals UsbDri.Count when the loop ran to the end
                                // without a match, including when UsbDri is empty.
                                if (temp == UsbDri.Count)
                                {
                                    //删除项
                                    if (lastIndex == playListFiles.Items.Count - 1)
                                    {
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        pBox_stop_MouseClick(null, null);
                                        pBox_stop_MouseLeave(null, null);
                                        return;
                                    }

                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // A delete can leave lastIndex one past the new end. For example, 5
                            // rows with lastIndex 4 become 4 rows, so it moves back to 3.
                            if (lastIndex == playListFiles.Items.Count)
                                lastIndex--;
                            // The row now at lastIndex is reselected, because a delete shifts or
                            // clears the selection.
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

                    case 2:
                        //选定下一首播放项
                        int pindex = (lastIndex + 1) % count;
                        playListFiles.Items[pindex].Selected = true;
                        playListFiles.Items[pindex].Focused = true;
                        playListFiles.Items[pindex].EnsureVisible();

                        // This branch does not guard SelectedItems[0] with a try, so it relies on
                        // the row selected just above.
                        lastIndex = playListFiles.SelectedItems[0].Index;

                        String s4 = ((ArrayList)playlistFiles[lCount])[lastIndex].ToString();
                        String ss4 = s4.Substring(0, 2);
                        if (ss4 == ".\\")
                            s4 = strpath.Substring(0, 3) + s4.Substring(2, s4.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(s4))
                        {
                            //路径无效
                            int sz;
                            String fl = s4.Substring(3, s4.Length - 3);
                            String dp = s4.Substring(0, 3);
                            //查询是否是硬盘出错
                            sz = 0;
                            DriveInfo[] ss2 = DriveInfo.GetDrives();
                            foreach (DriveInfo item in ss2)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    if (dp == item.Name.ToString())
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        sz = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (sz == 0)
                            {
                                int temp;
                                for (temp = 0; temp < UsbDri.Count; temp++)
                                {
                                    s4 = UsbDri[temp].ToString() + fl;
                                    if (IsFileExisted(s4))
                                    {
                                        ((ArrayList)playlistFiles[lCount])[lastIndex] = s4;
                                        break;
                                    }
                                }

                                if (temp == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            // This wraps lastIndex back into range after a delete. With 4 rows
                            // left and lastIndex 4, the result is 0.
                            lastIndex = (lastIndex + playListFiles.Items.Count) % playListFiles.Items.Count;
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

                    // Mode 0 behaves like mode 1 here: play in order and stop after the last row.
                    case 0:
                        //顺序播放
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
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        s = ((ArrayList)playlistFiles[lCount])[lastIndex].ToString();
                        String ss5 = s.Substring(0, 2);
                        if (ss5 == ".\\")
                            s = strpath.Substring(0, 3) + s.Substring(2, s.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(s))
                        {
                            //路径无效
                            int sz;
                            String fl = s.Substring(3, s.Length - 3);
                            String dp = s.Substring(0, 3);
                            //查询是否是硬盘出错
                            sz = 0;
                            DriveInfo[] ss2 = DriveInfo.GetDrives();
                            foreach (DriveInfo item in ss2)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    if (dp == item.Name.ToString())
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        sz = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (sz == 0)
                            {
                                int temp;
                                for (temp = 0; temp < UsbDri.Count; temp++)
                                {
                                    s = UsbDri[temp].ToString() + fl;
                                    if (IsFileExisted(s))
                                    {
                                        ((ArrayList)playlistFiles[lCount])[lastIndex] = s;
                                        break;
                                    }
                                }

                                if (temp == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            if (lastIndex == playListFiles.Items.Count)
                                lastIndex--;

                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;
                }

                //停止当前播放
                stop_mp3_playing(this.sesHandle);
                musicPlayedTime = 0;
                mp3playedTime = 0;
                this.pBox_progress.Size = new Size(0, 3);
                // (5, 119) is the slider's start position, matching the empty progress bar of
                // width 0.
                this.pBox_progressAdjust.Location = new Point(5, 119);
                this.timer_progress.Enabled = false;
                this.timer_playMusic.Enabled = false;
                this.timer_musicNameRoll.Enabled = false;       //滚动停止
                stop_scoll = 0;
                this.lblMusicName.Location = new Point(0, 4);
                this.lblMusicName.Visible = false;              //隐藏歌曲名称
                this.lblMtime.Text = "00:00:00";
                // mp3playedTime is cleared a second time, after the timers are disabled.
                mp3playedTime = 0;

                pBox_play.Image = global::MelvoTec.Properties.Resources.播放;
                // Play only starts a new track when playStatus is 2. Setting it here makes the
                // call below load the selected row instead of pausing.
                playStatus = 2;
                setSliderStart();

                //播放下一首
                this.playListFiles.Items[lastIndex].ForeColor = Color.White;//设置播放项字体颜色
                this.playListFiles.Items[lastIndex].ImageIndex = 0;  //Imagel列表中第一张图片
                // All other rows go back to the normal grey and lose their icon, so only one row
                // is ever marked as playing.
                foreach (ListViewItem item in playListFiles.Items)
                {
                    if (item.Index != lastIndex)
                    {
                        item.ForeColor = Color.FromArgb(177,181,188);
                        item.ImageKey = null;
                    }
                }

                // The play handler reads the selected row, which the switch above has already set
                // to lastIndex.
                pBox_play_MouseClick(sender, e);
                pBox_play_MouseLeave(null, null);
                // This restores the hover image on next after the play handler changes button
                // images.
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
            // Double click repeats the single-click logic, but between BeginUpdate and EndUpdate
            // so the list redraws once.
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
                    lCount = i;
                }
            }

            //单曲删除
            if (deleteType == 1)
            {
                deleteType = 0;
                //判断是否循环
                if (TSMItem2.Checked == true)
                {
                    lastIndex = playListFiles.Items.Count - 1;
                    pBox_next_MouseClick(null, null);
                    pBox_next_MouseLeave(null, null);
                }
                else
                {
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
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (TSMItem2.Checked == true && deleteType == 3)
            {
                deleteType = 0;
                lastIndex--;
                pBox_next_MouseClick(null, null);
                pBox_next_MouseLeave(null, null);
            }
            else if (deleteType == 4)
            {
                deleteType = 0;
                lastIndex = 0;
                pBox_stop_MouseClick(null, null);
                pBox_stop_MouseLeave(null, null);
                return;
            }
            else
            {
                // Every return after this point must call EndUpdate first, or the list stays
                // frozen and never repaints.
                playListFiles.BeginUpdate();
                int count = playListFiles.Items.Count;
                string s = "";
                //播放下一首
                switch (PLAY_WAY)
                {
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
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        s = ((ArrayList)playlistFiles[lCount])[lastIndex].ToString();
                        String ss = s.Substring(0, 2);
                        if (ss == ".\\")
                            s = strpath.Substring(0, 3) + s.Substring(2, s.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(s))
                        {
                            //路径无效
                            int sz;
                            String fl = s.Substring(3, s.Length - 3);
                            String dp = s.Substring(0, 3);
                            //查询是否是硬盘出错
                            sz = 0;
                            DriveInfo[] ss2 = DriveInfo.GetDrives();
                            foreach (DriveInfo item in ss2)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    if (dp == item.Name.ToString())
                                    {
                                        //删除项
                                        if (lastIndex == playListFiles.Items.Count - 1)
                                        {
                                            pBox_delete_MouseClick(null, null);
                                            pBox_delete_MouseLeave(null, null);
                                            pBox_stop_MouseClick(null, null);
                                            pBox_stop_MouseLeave(null, null);
                                            return;
                                        }

                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        sz = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (sz == 0)
                            {
                                int temp;
                                for (temp = 0; temp < UsbDri.Count; temp++)
                                {
                                    s = UsbDri[temp].ToString() + fl;
                                    if (IsFileExisted(s))
                                    {
                                        ((ArrayList)playlistFiles[lCount])[lastIndex] = s;
                                        break;
                                    }
                                }

                                if (temp == UsbDri.Count)
                                {
                                    //删除项
                                    if (lastIndex == playListFiles.Items.Count - 1)
                                    {
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        pBox_stop_MouseClick(null, null);
                                        pBox_stop_MouseLeave(null, null);
                                        return;
                                    }

                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            if (lastIndex == playListFiles.Items.Count)
                                lastIndex--;
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

                    case 2:
                        playListFiles.Focus();
                        //选定下一首播放项
                        int pindex = (lastIndex + 1) % count;
                        playListFiles.Items[pindex].Selected = true;
                        playListFiles.Items[pindex].Focused = true;
                        playListFiles.Items[pindex].EnsureVisible();

                        lastIndex = playListFiles.SelectedItems[0].Index;

                        String s4 = ((ArrayList)playlistFiles[lCount])[lastIndex].ToString();
                        String ss4 = s4.Substring(0, 2);
                        if (ss4 == ".\\")
                            s4 = strpath.Substring(0, 3) + s4.Substring(2, s4.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(s4))
                        {
                            //路径无效
                            int sz;
                            String fl = s4.Substring(3, s4.Length - 3);
                            String dp = s4.Substring(0, 3);
                            //查询是否是硬盘出错
                            sz = 0;
                            DriveInfo[] ss2 = DriveInfo.GetDrives();
                            foreach (DriveInfo item in ss2)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    if (dp == item.Name.ToString())
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        sz = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (sz == 0)
                            {
                                int temp;
                                for (temp = 0; temp < UsbDri.Count; temp++)
                                {
                                    s4 = UsbDri[temp].ToString() + fl;
                                    if (IsFileExisted(s4))
                                    {
                                        ((ArrayList)playlistFiles[lCount])[lastIndex] = s4;
                                        break;
                                    }
                                }

                                if (temp == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            lastIndex = (lastIndex + playListFiles.Items.Count) % playListFiles.Items.Count;
                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;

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
                            lastIndex = playListFiles.SelectedItems[0].Index;
                        }
                        catch (Exception err)
                        {
                            playListFiles.EndUpdate();
                            pBox_stop_MouseClick(null, null);
                            pBox_stop_MouseLeave(null, null);
                            return;
                        }

                        s = ((ArrayList)playlistFiles[lCount])[lastIndex].ToString();
                        String ss5 = s.Substring(0, 2);
                        if (ss5 == ".\\")
                            s = strpath.Substring(0, 3) + s.Substring(2, s.Length - 2);

                        //检查路径是否有效
                        if (!IsFileExisted(s))
                        {
                            //路径无效
                            int sz;
                            String fl = s.Substring(3, s.Length - 3);
                            String dp = s.Substring(0, 3);
                            //查询是否是硬盘出错
                            sz = 0;
                            DriveInfo[] ss2 = DriveInfo.GetDrives();
                            foreach (DriveInfo item in ss2)
                            {
                                if (item.DriveType == DriveType.Fixed)
                                {
                                    if (dp == item.Name.ToString())
                                    {
                                        //删除项
                                        pBox_delete_MouseClick(null, null);
                                        pBox_delete_MouseLeave(null, null);
                                        sz = 1;
                                        break;
                                    }
                                }
                            }

                            //判断新盘出错
                            if (sz == 0)
                            {
                                int temp;
                                for (temp = 0; temp < UsbDri.Count; temp++)
                                {
                                    s = UsbDri[temp].ToString() + fl;
                                    if (IsFileExisted(s))
                                    {
                                        ((ArrayList)playlistFiles[lCount])[lastIndex] = s;
                                        break;
                                    }
                                }

                                if (temp == UsbDri.Count)
                                {
                                    //删除项
                                    pBox_delete_MouseClick(null, null);
                                    pBox_delete_MouseLeave(null, null);
                                }
                            }

                            if (lastIndex == playListFiles.Items.Count)
                                lastIndex--;

                            playListFiles.Items[lastIndex].Selected = true;
                            playListFiles.Items[lastIndex].Focused = true;
                        }

                        break;
                }

                //停止当前播放
                stop_mp3_playing(this.sesHandle);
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
                playStatus = 2;
                setSliderStart();

                //播放下一首
                playListFiles.EndUpdate();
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

        private void pBox_next_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            // The pressed image shows while the button is held down.
            this.pBox_next.Image = Resources.快进_按下;
        }

        private void pBox_next_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_next.Image = Resources.快进_滑过;
        }

        private void pBox_next_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0) return;

            this.pBox_next.Image = Resources.快进;
        }

        //播放按钮鼠标单击响应
        private void pBox_play_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            // Play requires a running broadcast session. Without one, only a prompt is shown.
            if (sessionRun.Equals(false))
            {
                MessageBox.Show("请先启动广播会话!");
            }
            else
            {
                if (playListFiles.Items.Count == 0)
                    return;
                // The stopped state starts a new file. The playing state pauses. The paused state
                // resumes.
                if (playStatus == 2)        //停止状态
                {
                    //开始播放
                    String filePath;
                    int index;
                    // The selected row plays. With no selection, the first row does.
                    if (playListFiles.SelectedItems.Count > 0)
                    {
                        index = playListFiles.SelectedItems[0].Index;
                        filePath = ((ArrayList)playlistFiles[lCount])[index].ToString();
                        if (filePath.Substring(0, 2) == ".\\")
                            filePath = strpath.Substring(0, 3) + filePath.Substring(2, filePath.Length - 2);
                    }
                    else
                    {
                        index = 0;
                        filePath = ((ArrayList)playlistFiles[lCount])[index].ToString();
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
                        }
                    }

                    //回调函数
                    playmp3 = new CodecCallBack(call);

                    // A negative result means the file could not be played. Otherwise the result
                    // is the track length in seconds, which drives the progress timer below.
                    int ss = play_mp3_file(this.sesHandle, filePath, playmp3, 0);
                    if (ss < 0)
                    {
                        // Failing on the last row in modes 0 and 1 stops playback and removes the
                        // row, since nothing follows it.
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
                            // After the failed row is removed, HandleIndex adjusts the position.
                            // In mode 0 it stays stopped; other modes retry with the row that is
                            // now selected.
                            HandleIndex();

                            //顺序播放
                            if (PLAY_WAY == 0)
                            {
                                return;
                            }
                            pBox_play_MouseClick(null, null);
                            pBox_play_MouseLeave(null, null);
                            return;
                        }
                    }
                    else
                    {
                        mp3Time = ss;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.暂停;
                        playStatus = 0;
                        // The progress bar is 314 pixels wide. The timer ticks once a second by
                        // default.
                        timer_progress.Interval = 1000;

                        // For short tracks, the bar moves several pixels per second. For example,
                        // 100 s gives moveStep 3 with 14 pixels left over in moveInAccuracy.
                        if (mp3Time <= 314)
                        {
                            moveStep = 314 / mp3Time;
                            moveInAccuracy = 314 % mp3Time;
                        }
                        else
                        {
                            // For long tracks, the bar moves one pixel per tick and the tick is
                            // lengthened. For example, 628 s gives a 2000 ms interval.
                            float steps = (mp3Time * 1.0f) / 314;
                            timer_progress.Interval = (int)(steps * 1000);
                        }
                        timer_progress.Enabled = true;
                        timer_strength.Enabled = true;
                        //动态波幅
                        timer_playMusic.Enabled = true;
                        this.lblMusicName.Visible = true;//显示歌曲名称
                        // The name shown is the text of the selected row, which was set to
                        // lastIndex above.
                        this.lblMusicName.Text = playListFiles.SelectedItems[0].Text;
                        this.lblMtime.Visible = true;        //显示播放所用时间
                        this.lblMtime.Text = "00:00:00";
                        musicPlayedTime = 0;
                        // move is called once so the display updates at once, without waiting for
                        // the first timer tick.
                        move(null, null);
                    }
                }
                else
                    if (playStatus == 0)//播放状态
                    {
                        // The same pause call is used both to pause and to resume. playStatus
                        // tracks which of the two it did.
                        pause_mp3_playing(this.sesHandle);
                        //暂停处理
                        timer_progress.Enabled = false;
                        timer_strength.Enabled = false;
                        timer_playMusic.Enabled = false;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.播放;
                        playStatus = 1;
                        // Both level meters are reset to the empty image, since their timer is now
                        // stopped.
                        pBox_audioStrength.Image = Resources.麦克风波幅0;
                        pBox_micStrength.Image = Resources.麦克风波幅0;
                    }
                    else                       
                    {
                        //继续播放
                        pause_mp3_playing(this.sesHandle);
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
                    if (playListFiles.SelectedItems.Count > 0)
                    {
                        index = playListFiles.SelectedItems[0].Index;
                        filePath = ((ArrayList)playlistFiles[lCount])[index].ToString();
                        if (filePath.Substring(0, 2) == ".\\")
                            filePath = strpath.Substring(0, 3) + filePath.Substring(2, filePath.Length - 2);
                    }
                    else
                    {
                        index = 0;
                        filePath = ((ArrayList)playlistFiles[lCount])[index].ToString();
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

                    int ss = play_mp3_file(this.sesHandle, filePath, playmp3, 0);
                    if (ss < 0)
                    {
                        // On failure in the double-click path, only mode 1 on the last row stops.
                        // Every other case deletes the row and tries play again.
                        if (playList.Items.Count == 0)
                            return;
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
                        mp3Time = ss;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.暂停;
                        playStatus = 0;
                        timer_progress.Interval = 1000;

                        if (mp3Time <= 314)
                        {
                            moveStep = 314 / mp3Time;
                            moveInAccuracy = 314 % mp3Time;
                        }
                        else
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
                        timer_progress.Enabled = true;
                        timer_strength.Enabled = true;
                        timer_playMusic.Enabled = true;
                        pBox_play.Image = global::MelvoTec.Properties.Resources.暂停;
                        playStatus = 0;
                    }
            }
        }

        private void pBox_play_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0) return;

            // The button image follows playStatus: the pause image while playing, the play image
            // when stopped or paused.
            if (playStatus != 0)
            {
                this.pBox_play.Image = Resources.播放_按下;     //播放项
            }
            else
            {
                this.pBox_play.Image = Resources.暂停_按下;     //暂停项
            }
        }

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
    }
}
