/*
 * Drives the main form's microphone volume slider, session clock, two playlist views, playback
 * progress bar and two signal meters. The slider's mouse handlers map the pointer's screen X into
 * one of twenty 4-pixel bands. Each band fixes a knob position, a slider image and a level from 0
 * to 19, which goes to set_mic_vol and is kept in currentMicVol. MouseUp then sets micVol from
 * that level, and timer_strength_Tick reads currentMicVol and currentMusicVol to decide which
 * meters it refreshes. The playlist loaders fill ListViews from the ArrayLists in playlistFiles,
 * and loadplayListFiles also repairs or drops stored paths whose files are missing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MelvoTec.Properties;

namespace MelvoTec {
    public partial class FrmMain : Form {

        /// <summary>
        /// Does nothing while sessionRun is false, and changes no volume unless the left button is
        /// held. Positions come from the screen-based MousePosition, not from e, so the bands below
        /// are screen coordinates.
        /// </summary>
        private void pBox_micAdjust_MouseMove(object sender, MouseEventArgs e) {
            if (sessionRun.Equals(false)) return;
            // While _micmove is 0, the first move records the current screen X as the start point.
            // Later moves set micdeviate to the micmove stored by the previous event minus that
            // start, because micdeviate is computed before micmove is refreshed below.
            if (_micmove != 0) {
                micdeviate = micmove - _micmove;
            } else {
                _micmove = MousePosition.X;
            }
            if (e.Button == MouseButtons.Left) {
                micmove = MousePosition.X;
                // With _micdeviate at 0, the band is picked from the absolute screen X in micmove,
                // in 4-pixel steps from 498 to 578. Otherwise it is picked from micdeviate +
                // _micdeviate, in steps from 40 to 120. For level v the knob moves to X = 44 + 4v
                // and slider image number v + 1 is shown. Example: micmove 560 falls in 558 < x <=
                // 562, so v is 15, the knob goes to X 104 and image 16 is shown. The bands do not
                // overlap, so at most one test matches. A value outside every band changes
                // nothing.
                if (_micdeviate == 0) {
                    // The top band, level 19, has a strict upper bound, so micmove equal to 578
                    // matches no band.
                    if (574 < micmove && micmove < 578) {
                        pBox_micAdjust.Location = new Point(120, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节20;
                        pBox_mic.Image = Resources.麦克风图标;
                        // set_mic_vol gets the level along with the session handle. currentMicVol
                        // mirrors that level so MouseUp and timer_strength_Tick can read the last
                        // level applied.
                        set_mic_vol(sesHandle, 19);
                        currentMicVol = 19;
                    }
                    if (570 < micmove && micmove <= 574) {
                        pBox_micAdjust.Location = new Point(116, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节19;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 18);
                        currentMicVol = 18;
                    }
                    if (566 < micmove && micmove <= 570) {
                        pBox_micAdjust.Location = new Point(112, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节18;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 17);
                        currentMicVol = 17;
                    }
                    if (562 < micmove && micmove <= 566) {
                        pBox_micAdjust.Location = new Point(108, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节17;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 16);
                        currentMicVol = 16;
                    }
                    if (558 < micmove && micmove <= 562) {
                        pBox_micAdjust.Location = new Point(104, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节16;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 15);
                        currentMicVol = 15;
                    }
                    if (554 < micmove && micmove <= 558) {
                        pBox_micAdjust.Location = new Point(100, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节15;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 14);
                        currentMicVol = 14;
                    }
                    if (550 < micmove && micmove <= 554) {
                        pBox_micAdjust.Location = new Point(96, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节14;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 13);
                        currentMicVol = 13;
                    }
                    if (546 < micmove && micmove <= 550) {
                        pBox_micAdjust.Location = new Point(92, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节13;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 12);
                        currentMicVol = 12;
                    }
                    if (542 < micmove && micmove <= 546) {
                        pBox_micAdjust.Location = new Point(88, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节12;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 11);
                        currentMicVol = 11;
                    }
                    if (538 < micmove && micmove <= 542) {
                        pBox_micAdjust.Location = new Point(84, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节11;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 10);
                        currentMicVol = 10;
                    }
                    if (534 < micmove && micmove <= 538) {
                        pBox_micAdjust.Location = new Point(80, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节10;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 9);
                        currentMicVol = 9;
                    }
                    if (530 < micmove && micmove <= 534) {
                        pBox_micAdjust.Location = new Point(76, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节09;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 8);
                        currentMicVol = 8;
                    }
                    if (526 < micmove && micmove <= 530) {
                        pBox_micAdjust.Location = new Point(72, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节08;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 7);
                        currentMicVol = 7;
                    }
                    if (522 < micmove && micmove <= 526) {
                        pBox_micAdjust.Location = new Point(68, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节07;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 6);
                        currentMicVol = 6;
                    }
                    if (518 < micmove && micmove <= 522) {
                        pBox_micAdjust.Location = new Point(64, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节06;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 5);
                        currentMicVol = 5;
                    }
                    if (514 < micmove && micmove <= 518) {
                        pBox_micAdjust.Location = new Point(60, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节05;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 4);
                        currentMicVol = 4;
                    }
                    if (510 < micmove && micmove <= 514) {
                        pBox_micAdjust.Location = new Point(56, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节04;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 3);
                        currentMicVol = 3;
                    }
                    if (506 < micmove && micmove <= 510) {
                        pBox_micAdjust.Location = new Point(52, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节03;
                        set_mic_vol(sesHandle, 2);
                        currentMicVol = 2;
                        pBox_mic.Image = Resources.麦克风图标;
                    }
                    // Level 1 is the quietest unmuted step. Like every unmuted band, it restores
                    // the normal microphone icon, but micVol becomes true again only in MouseUp.
                    if (502 < micmove && micmove <= 506) {
                        pBox_micAdjust.Location = new Point(48, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节02;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 1);
                        currentMicVol = 1;
                    }
                    // The lowest band mutes the microphone. It swaps in the muted icon, clears
                    // micVol and resets the microphone meter image, because timer_strength_Tick
                    // stops updating that meter once currentMicVol is 0.
                    if (498 < micmove && micmove <= 502) {
                        pBox_micAdjust.Location = new Point(44, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节01;
                        pBox_mic.Image = Resources.麦克风图标禁止;
                        micVol = false;
                        set_mic_vol(sesHandle, 0);
                        currentMicVol = 0;
                        pBox_micStrength.Image = Resources.麦克风波幅0;
                    }
                } else {
                    // This branch has the same twenty levels, with every band 458 lower than its
                    // absolute counterpart, so the knob X lands near the combined offset. Example:
                    // an offset of 110 falls in 108 < x <= 112, giving level 17, knob X 112 and
                    // image 18. The top band again excludes its upper bound of 120.
                    if (116 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) < 120) {
                        pBox_micAdjust.Location = new Point(120, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节20;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 19);
                        currentMicVol = 19;
                    }
                    if (112 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 116) {
                        pBox_micAdjust.Location = new Point(116, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节19;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 18);
                        currentMicVol = 18;
                    }
                    if (108 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 112) {
                        pBox_micAdjust.Location = new Point(112, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节18;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 17);
                        currentMicVol = 17;
                    }
                    if (104 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 108) {
                        pBox_micAdjust.Location = new Point(108, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节17;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 16);
                        currentMicVol = 16;
                    }
                    if (100 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 104) {
                        pBox_micAdjust.Location = new Point(104, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节16;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 15);
                        currentMicVol = 15;
                    }
                    if (96 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 100) {
                        pBox_micAdjust.Location = new Point(100, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节15;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 14);
                        currentMicVol = 14;
                    }
                    if (92 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 96) {
                        pBox_micAdjust.Location = new Point(96, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节14;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 13);
                        currentMicVol = 13;
                    }
                    if (88 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 92) {
                        pBox_micAdjust.Location = new Point(92, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节13;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 12);
                        currentMicVol = 12;
                    }
                    if (84 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 88) {
                        pBox_micAdjust.Location = new Point(88, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节12;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 11);
                        currentMicVol = 11;
                    }
                    if (80 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 84) {
                        pBox_micAdjust.Location = new Point(84, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节11;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 10);
                        currentMicVol = 10;
                    }
                    if (76 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 80) {
                        pBox_micAdjust.Location = new Point(80, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节10;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 9);
                        currentMicVol = 9;
                    }
                    if (72 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 76) {
                        pBox_micAdjust.Location = new Point(76, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节09;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 8);
                        currentMicVol = 8;
                    }
                    if (68 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 72) {
                        pBox_micAdjust.Location = new Point(72, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节08;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 7);
                        currentMicVol = 7;
                    }
                    if (64 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 68) {
                        pBox_micAdjust.Location = new Point(68, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节07;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 6);
                        currentMicVol = 6;
                    }
                    if (60 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 64) {
                        pBox_micAdjust.Location = new Point(64, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节06;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 5);
                        currentMicVol = 5;
                    }
                    if (56 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 60) {
                        pBox_micAdjust.Location = new Point(60, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节05;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 4);
                        currentMicVol = 4;
                    }
                    if (52 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 56) {
                        pBox_micAdjust.Location = new Point(56, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节04;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 3);
                        currentMicVol = 3;
                    }
                    if (48 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 52) {
                        pBox_micAdjust.Location = new Point(52, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节03;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 2);
                        currentMicVol = 2;
                    }
                    if (44 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 48) {
                        pBox_micAdjust.Location = new Point(48, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节02;
                        pBox_mic.Image = Resources.麦克风图标;
                        set_mic_vol(sesHandle, 1);
                        currentMicVol = 1;
                    }
                    // The same mute step as the absolute branch, microphone meter included. It
                    // applies when the combined offset lands in 40 < x <= 44.
                    if (40 < (micdeviate + _micdeviate) && (micdeviate + _micdeviate) <= 44) {
                        pBox_micAdjust.Location = new Point(44, 91);
                        pBox_micVolume.Image = Resources.麦克风大小调节01;
                        pBox_mic.Image = Resources.麦克风图标禁止;
                        micVol = false;
                        set_mic_vol(sesHandle, 0);
                        currentMicVol = 0;
                        pBox_micStrength.Image = Resources.麦克风波幅0;
                    }
                }

            }
        }

        /// <summary>
        /// Settles the mute flag when a drag ends. Level 0 keeps the muted icon and clears micVol,
        /// and any other level sets micVol true. Like MouseMove, it is ignored while sessionRun is
        /// false.
        /// </summary>
        private void pBox_micAdjust_MouseUp(object sender, MouseEventArgs e) {
            if (sessionRun.Equals(false)) return;
            if (currentMicVol == 0) {
                pBox_mic.Image = Resources.麦克风图标禁止;
                micVol = false;
            } else {
                micVol = true;
            }
        }

        /// <summary>
        /// Counts ticks in time and shows them as hours, minutes and seconds. Example: time 3725
        /// gives h 1, m 2 and s 5, which displays as 01:02:05. Each part below 10 gets a leading
        /// zero. The eight branches cover every combination of the three tests, so exactly one
        /// runs. Hours are not capped, so 100 hours or more print all their digits.
        /// </summary>
        private void timer_ses_Tick(object sender, EventArgs e) {
            time++;
            h = time / 3600;
            m = (time % 3600) / 60;
            s = time % 60;
            if (h >= 10 && m >= 10 && s >= 10) {
                lblSTime.Text = h + ":" + m + ":" + s;
            } else if (h >= 10 && m >= 10 && s < 10) {
                lblSTime.Text = h + ":" + m + ":0" + s;
            } else if (h >= 10 && m < 10 && s >= 10) {
                lblSTime.Text = h + ":0" + m + ":" + s;
            } else if (h < 10 && m >= 10 && s >= 10) {
                lblSTime.Text = "0" + h + ":" + m + ":" + s;
            } else if (h >= 10 && m < 10 && s < 10) {
                lblSTime.Text = h + ":0" + m + ":0" + s;
            } else if (h < 10 && m >= 10 && s < 10) {
                lblSTime.Text = "0" + h + ":" + m + ":0" + s;
            } else if (h < 10 && m < 10 && s >= 10) {
                lblSTime.Text = "0" + h + ":0" + m + ":" + s;
            } else if (h < 10 && m < 10 && s < 10) {
                lblSTime.Text = "0" + h + ":0" + m + ":0" + s;
            }
        }

        /// <summary>
        /// Fills playList with one row per stored path in the ArrayList at playlistFiles[index],
        /// after clearing it.
        /// </summary>
        private void LoadplayListFiles(int index) {
            playList.Items.Clear();
            try {
                // Any exception while reading the entry, such as an index outside playlistFiles,
                // is handled like an empty list: the cleared view is left empty.
                if (((ArrayList)playlistFiles[index]).Count == 0) {
                    return;
                }
            } catch (Exception) {
                return;
            }
            // A null entry ends the load, so entries after it are not shown.
            for (int i = 0; i < ((ArrayList)playlistFiles[index]).Count; i++) {
                if (((ArrayList)playlistFiles[index])[i] == null) {
                    return;
                } else {
                    ListViewItem item = new ListViewItem();
                    string songPath = ((ArrayList)playlistFiles[index])[i].ToString();
                    // For a missing file, the label is the name after the last backslash with its
                    // last four characters cut, so a path ending in \song.mp3 gives song. Existing
                    // files take their label from getMp3Info.
                    if (!IsFileExisted(songPath)) {
                        songPath = songPath.Substring(songPath.LastIndexOf(@"\") + 1);
                        item.Text = songPath.Substring(0, songPath.Length - 4);
                    } else {
                        item.Text = getMp3Info(songPath);
                    }
                    playList.Items.Add(item);
                    // The first row is selected again after every add, so it ends up selected
                    // whenever at least one row was added.
                    playList.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Shows the songs of the playlist named by row _index of playList in playListFiles, then
        /// highlights that row. The row text is compared against each fileList entry's ToString,
        /// and the matching position i picks the ArrayList in playlistFiles. playListFiles is
        /// cleared only once, so if several fileList entries share the name, each match appends its
        /// songs. If none matches, playListFiles stays empty but the highlight still runs.
        /// </summary>
        private void loadplayListFiles(int _index) {
            playListFiles.Items.Clear();
            string listName = playList.Items[_index].Text;
            for (int i = 0; i < fileList.Count; i++) {
                if (listName.Equals(fileList[i].ToString())) {
                    // playlistIndex takes _index, not i, and the loop below reads and rewrites
                    // entries through playlistIndex.
                    playlistIndex = _index;
                    try {
                        // An empty list still applies the highlight before returning. An exception
                        // while reading the list returns with no highlight at all.
                        if (((ArrayList)playlistFiles[i]).Count == 0) {
                            playList.Items[_index].ForeColor = Color.White;
                            foreach (ListViewItem item in playList.Items) {
                                if (item.Index != _index) {
                                    item.ForeColor = Color.FromArgb(177, 181, 188);
                                }
                            }
                            return;
                        }
                    } catch (Exception) {
                        return;
                    }
                    // The count is read again on each pass, because missing entries are removed
                    // from the ArrayList during this loop. A null entry stops the loop early.
                    for (int j = 0; j < ((ArrayList)playlistFiles[i]).Count; j++) {
                        if (((ArrayList)playlistFiles[i])[j] == null) {
                            break;
                        }
                        ListViewItem item = new ListViewItem();
                        string songPath = ((ArrayList)playlistFiles[playlistIndex])[j].ToString();
                        // A path beginning with .\ is made absolute by putting the first three
                        // characters of strpath in front of the rest. Example: with strpath
                        // D:\app\ and .\music\a.mp3, the result is D:\music\a.mp3.
                        if (songPath.Substring(0, 2) == @".\") songPath = strpath.Substring(0, 3) + songPath.Substring(2, songPath.Length - 2);
                        if (!IsFileExisted(songPath)) {
                            // For a missing file, its first three characters are cut. The rest is
                            // tried under the root of each fixed drive in the order GetDrives
                            // returns them, and removable and network drives are skipped. The
                            // first match is written back into the stored list, so later loads use
                            // the repaired path.
                            string rootlessPath = songPath.Substring(3, songPath.Length - 3);
                            int found = 0;
                            DriveInfo[] drives = DriveInfo.GetDrives();
                            foreach (DriveInfo drive in drives) {
                                if (drive.DriveType == DriveType.Fixed) {
                                    songPath = drive.Name + rootlessPath;
                                    if (IsFileExisted(songPath)) {
                                        ((ArrayList)playlistFiles[playlistIndex])[j] = songPath;
                                        found = -1;
                                        break;
                                    }
                                }
                            }
                            // When no drive has the file, the entry is removed. The last entry is
                            // simply removed, and nothing follows it. Otherwise the later entries
                            // are shifted down one place, and then the last slot is removed. j is
                            // stepped back so that the entry which moved into slot j is checked on
                            // the next pass.
                            if (found == 0) {
                                int q;
                                if (j == ((ArrayList)playlistFiles[playlistIndex]).Count - 1) {
                                    ((ArrayList)playlistFiles[playlistIndex]).RemoveAt(j);
                                    break;
                                }
                                // Example: [a, b, c] with b missing at j = 1 becomes [a, c, null]
                                // after the shift, and removing the last slot leaves [a, c].
                                for (q = j; q < ((ArrayList)playlistFiles[playlistIndex]).Count - 1; q++) {
                                    ((ArrayList)playlistFiles[playlistIndex])[q] = ((ArrayList)playlistFiles[playlistIndex])[q + 1];
                                    ((ArrayList)playlistFiles[playlistIndex])[q + 1] = null;
                                }
                                ((ArrayList)playlistFiles[playlistIndex]).RemoveAt(((ArrayList)playlistFiles[playlistIndex]).Count - 1);
                                j--;
                                continue;
                            }
                        }
                        // The label comes from getMp3Info on the path as possibly rewritten above.
                        item.Text = getMp3Info(songPath);
                        playListFiles.Items.Add(item);
                        // j equals the number of rows already added, because removed entries add
                        // no row and step j back. Every added row sets the column width, so the
                        // last row decides it: 245 when the list ends within its first fourteen
                        // rows, and 229 otherwise.
                        if (j < 14) {
                            playListFiles.Columns[0].Width = 245;
                        } else {
                            playListFiles.Columns[0].Width = 229;
                        }
                    }
                    // lastIndex returns to 0 whether or not any row was added. The first row is
                    // selected and focused only when one exists.
                    if (playListFiles.Items.Count > 0) {
                        playListFiles.Items[0].Selected = true;
                        playListFiles.Items[0].Focused = true;
                        lastIndex = 0;
                    } else {
                        lastIndex = 0;
                    }
                }
            }
            // The chosen playlist row turns white, and every other row gets the gray 177, 181,
            // 188.
            playList.Items[_index].ForeColor = Color.White;
            foreach (ListViewItem item in playList.Items) {
                if (item.Index != _index) {
                    item.ForeColor = Color.FromArgb(177, 181, 188);
                }
            }
        }

        /// <summary>
        /// Adds one to mp3playedTime per tick until it equals mp3Time, after which ticks do
        /// nothing. With both values at 0, the equality holds at once and no division is reached.
        /// </summary>
        private void timer_progress_Tick(object sender, EventArgs e) {
            if (mp3playedTime != mp3Time) {
                mp3playedTime++;
                // While progressAdjust is true, the counter still advances but the bar and knob
                // are not redrawn.
                if (!progressAdjust) {
                    // The track is 313 pixels long. Multiplying before dividing keeps the integer
                    // result from truncating to 0. Example: 60 of 240 gives x = 78, so the bar
                    // becomes 78 wide and the knob moves to X 83.
                    int x = mp3playedTime * 313 / mp3Time;
                    // The knob's X minus 5 is the bar's current end, so the bar only grows. A knob
                    // placed ahead of the played time stays put until playback catches up with it.
                    if (x > pBox_progressAdjust.Location.X - 5) {
                        pBox_progress.Size = new Size(x, 3);
                        pBox_progressAdjust.Location = new Point(5 + x, 119);
                    }
                }
            } else {
                return;
            }
        }

        /// <summary>
        /// Polls both signal levels through the session handle on each tick and shows each as one
        /// of six images for levels 0 to 5; both meters use the same image set. A level outside 0
        /// to 5 leaves the image as it was.
        /// </summary>
        private void timer_strength_Tick(object sender, EventArgs e) {
            micStrength = get_mic_stregth(sesHandle);
            audioStrength = get_audio_stregth(sesHandle);
            // The music meter is refreshed only while currentMusicVol is nonzero, so at volume 0
            // it keeps its last image.
            if (currentMusicVol != 0) {
                if (audioStrength == 0) {
                    pBox_audioStrength.Image = Resources.麦克风波幅0;
                }
                if (audioStrength == 1) {
                    pBox_audioStrength.Image = Resources.麦克风波幅1;
                }
                if (audioStrength == 2) {
                    pBox_audioStrength.Image = Resources.麦克风波幅2;
                }
                if (audioStrength == 3) {
                    pBox_audioStrength.Image = Resources.麦克风波幅3;
                }
                if (audioStrength == 4) {
                    pBox_audioStrength.Image = Resources.麦克风波幅4;
                }
                if (audioStrength == 5) {
                    pBox_audioStrength.Image = Resources.麦克风波幅5;
                }
            }
            // The microphone meter is skipped at level 0 and would freeze on its last image, which
            // is why the mute bands in MouseMove reset it to level 0 themselves.
            if (currentMicVol != 0) {
                if (micStrength == 0) {
                    pBox_micStrength.Image = Resources.麦克风波幅0;
                }
                if (micStrength == 1) {
                    pBox_micStrength.Image = Resources.麦克风波幅1;
                }
                if (micStrength == 2) {
                    pBox_micStrength.Image = Resources.麦克风波幅2;
                }
                if (micStrength == 3) {
                    pBox_micStrength.Image = Resources.麦克风波幅3;
                }
                if (micStrength == 4) {
                    pBox_micStrength.Image = Resources.麦克风波幅4;
                }
                if (micStrength == 5) {
                    pBox_micStrength.Image = Resources.麦克风波幅5;
                }
            }
        }
    }
}
