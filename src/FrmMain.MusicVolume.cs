/*
 * Turns a left-button drag of the volume knob into one of twenty music volume levels, 0 to 19. The
 * move handler takes the pointer's X and picks a 4-pixel band from it. For that band it moves the
 * knob, swaps the bar image and speaker icon, passes the level to set_music_vol with sesHandle and
 * stores it in currentMusicVol. The release handler runs after the drag and derives the musicVol
 * flag from currentMusicVol; the move handler only ever clears that flag. Both handlers do nothing
 * while sessionRun is false, and the move handler keeps volmove, _volmove and voldeviate across
 * events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using MySql.Data.MySqlClient;

namespace MelvoTec
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region 音乐音量调节
        /// <summary>
        /// Fires on every pointer move over the knob, with or without a button held. The bands are
        /// tested with separate ifs rather than else-if, but their ranges do not overlap, so at
        /// most one runs per event. A position outside every band changes nothing and leaves the
        /// knob, images and level as they were.
        /// </summary>
        private void pBox_audioAdjust_MouseMove(object sender, MouseEventArgs e)
        {
            // With no running session the knob does nothing, and none of the drag fields are
            // touched.
            if (sessionRun.Equals(false))
            {
                return;
            }
            else
            {
                // The first move with _volmove at zero only records the pointer's screen X as the
                // drag anchor. Later moves set voldeviate to volmove minus that anchor. Because
                // volmove is refreshed below only while the left button is down, this offset comes
                // from the previous left-button move, not the current one. Example: anchor 520 and
                // last volmove 545 give voldeviate 25.
                if (_volmove != 0)
                    voldeviate = volmove - _volmove;
                else _volmove = Control.MousePosition.X;

                // Without the left button held, only the anchor and offset above can change;
                // nothing visible is updated.
                if (e.Button == MouseButtons.Left)
                {
                    // Control.MousePosition is in screen coordinates, so the absolute bands below
                    // compare against screen X, not a position inside the knob or the form.
                    volmove = Control.MousePosition.X;

                    // There are two mappings. With _voldeviate at zero, the absolute screen X
                    // picks the band. Otherwise the sum voldeviate + _voldeviate is treated as the
                    // knob's own X. _voldeviate is read here but never written in this code.
                    if (_voldeviate == 0)
                    {
                        // The absolute bands span screen X 498 to 578 in steps of 4 and map
                        // one-to-one onto knob X 44 to 120, so knob X is the band's top edge minus
                        // 454. Example: screen X 560 falls in (558, 562], giving knob X 104, level
                        // 15 and bar image 16. This top band excludes 578 itself, so a screen X of
                        // 578 or more matches nothing.
                        if (574 < volmove && volmove < 578)
                        {
                            // The knob keeps Y at 69; only X moves, in the same 4-pixel steps as
                            // the bands.
                            pBox_audioAdjust.Location = new Point(120, 69);
                            // Bar images are numbered one above the level, from 20 for level 19
                            // down to 01 for level 0.
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节20;
                            // Each nonzero band restores the normal speaker icon, undoing the
                            // muted icon that a pass through the zero band may have set.
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            // The level goes to set_music_vol with the session handle and is then
                            // mirrored in currentMusicVol, which the release handler reads.
                            set_music_vol(sesHandle, 19);
                            currentMusicVol = 19;
                        }
                        if (570 < volmove && volmove <= 574)
                        {
                            pBox_audioAdjust.Location = new Point(116, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节19;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 18);
                            currentMusicVol = 18;
                        }
                        // Each lower band steps everything down together: 4 pixels of screen X, 4
                        // pixels of knob X, one level and one bar image.
                        if (566 < volmove && volmove <= 570)
                        {
                            pBox_audioAdjust.Location = new Point(112, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节18;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 17);
                            currentMusicVol = 17;
                        }
                        if (562 < volmove && volmove <= 566)
                        {
                            pBox_audioAdjust.Location = new Point(108, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节17;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 16);
                            currentMusicVol = 16;
                        }
                        if (558 < volmove && volmove <= 562)
                        {
                            pBox_audioAdjust.Location = new Point(104, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节16;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 15);
                            currentMusicVol = 15;
                        }
                        if (554 < volmove && volmove <= 558)
                        {
                            pBox_audioAdjust.Location = new Point(100, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节15;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 14);
                            currentMusicVol = 14;
                        }
                        if (550 < volmove && volmove <= 554)
                        {
                            pBox_audioAdjust.Location = new Point(96, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节14;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 13);
                            currentMusicVol = 13;
                        }
                        if (546 < volmove && volmove <= 550)
                        {
                            pBox_audioAdjust.Location = new Point(92, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节13;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 12);
                            currentMusicVol = 12;
                        }
                        if (542 < volmove && volmove <= 546)
                        {
                            pBox_audioAdjust.Location = new Point(88, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节12;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 11);
                            currentMusicVol = 11;
                        }
                        if (538 < volmove && volmove <= 542)
                        {
                            pBox_audioAdjust.Location = new Point(84, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节11;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 10);
                            currentMusicVol = 10;
                        }
                        if (534 < volmove && volmove <= 538)
                        { 
                            pBox_audioAdjust.Location = new Point(80, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节10;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 9);
                            currentMusicVol = 9;
                        }
                        if (530 < volmove && volmove <= 534)
                        {
                            pBox_audioAdjust.Location = new Point(76, 69);
                            // Bar images below 10 carry a leading zero in their resource names, as
                            // with 09 here.
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节09;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 8);
                            currentMusicVol = 8;
                        }
                        if (526 < volmove && volmove <= 530)
                        {
                            pBox_audioAdjust.Location = new Point(72, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节08;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 7);
                            currentMusicVol = 7;
                        }
                        if (522 < volmove && volmove <= 526)
                        {
                            pBox_audioAdjust.Location = new Point(68, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节07;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 6);
                            currentMusicVol = 6;
                        }
                        if (518 < volmove && volmove <= 522)
                        {
                            pBox_audioAdjust.Location = new Point(64, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节06;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 5);
                            currentMusicVol = 5;
                        }
                        if (514 < volmove && volmove <= 518)
                        {
                            pBox_audioAdjust.Location = new Point(60, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节05;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 4);
                            currentMusicVol = 4;
                        }
                        if (510 < volmove && volmove <= 514)
                        {
                            pBox_audioAdjust.Location = new Point(56, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节04;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 3);
                            currentMusicVol = 3;
                        }
                        if (506 < volmove && volmove <= 510)
                        {
                            pBox_audioAdjust.Location = new Point(52, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节03;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 2);
                            currentMusicVol = 2;
                        }
                        if (502 < volmove && volmove <= 506)
                        {
                            pBox_audioAdjust.Location = new Point(48, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节02;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 1);
                            currentMusicVol = 1;
                        }
                        // The lowest band covers screen X from just above 498 up to 502, and it is
                        // the only absolute band that mutes. Besides setting level 0, it shows the
                        // muted speaker icon, clears musicVol and resets the strength image to its
                        // zero frame. Anything at or below 498 matches no band, so dragging
                        // further left leaves the last applied level in place.
                        if (498 < volmove && volmove <= 502)
                        {
                            pBox_audioAdjust.Location = new Point(44, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节01;
                            set_music_vol(sesHandle, 0);
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标禁止;
                            // musicVol is cleared during the drag, so the muted state holds before
                            // the button is released. The release handler sets it again from
                            // currentMusicVol.
                            musicVol = false;
                            currentMusicVol = 0;
                            // Only the zero bands touch pBox_audioStrength; nonzero bands leave
                            // whatever frame it last showed.
                            pBox_audioStrength.Image = global::MelvoTec.Properties.Resources.麦克风波幅0;
                        }
                    }
                    else
                    {
                        // The relative bands cover sums from 40 to 120 in steps of 4, and the knob
                        // X is set to the band's top edge directly. Example: voldeviate 30 and
                        // _voldeviate 50 sum to 80, which falls in (76, 80] and gives knob X 80,
                        // level 9 and bar image 10. As in the absolute mapping, the top band
                        // excludes 120, so a sum of 120 or more changes nothing.
                        if (116 < voldeviate + _voldeviate && voldeviate + _voldeviate < 120)
                        {
                            pBox_audioAdjust.Location = new Point(120, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节20;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 19);
                            currentMusicVol = 19;
                        }
                        // Lower bands step the sum, knob X, level and bar image down in lockstep,
                        // matching the absolute band that leads to the same knob X.
                        if (112 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 116)
                        {
                            pBox_audioAdjust.Location = new Point(116, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节19;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 18);
                            currentMusicVol = 18;
                        }
                        if (108 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 112)
                        {
                            pBox_audioAdjust.Location = new Point(112, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节18;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 17);
                            currentMusicVol = 17;
                        }
                        if (104 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 108)
                        {
                            pBox_audioAdjust.Location = new Point(108, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节17;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 16);
                            currentMusicVol = 16;
                        }
                        if (100 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 104)
                        {
                            pBox_audioAdjust.Location = new Point(104, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节16;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 15);
                            currentMusicVol = 15;
                        }
                        if (96 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 100)
                        {
                            pBox_audioAdjust.Location = new Point(100, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节15;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 14);
                            currentMusicVol = 14;
                        }
                        if (92 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 96)
                        {
                            pBox_audioAdjust.Location = new Point(96, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节14;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 13);
                            currentMusicVol = 13;
                        }
                        if (88 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 92)
                        {
                            pBox_audioAdjust.Location = new Point(92, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节13;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 12);
                            currentMusicVol = 12;
                        }
                        if (84 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 88)
                        {
                            pBox_audioAdjust.Location = new Point(88, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节12;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 11);
                            currentMusicVol = 11;
                        }
                        if (80 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 84)
                        {
                            pBox_audioAdjust.Location = new Point(84, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节11;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 10);
                            currentMusicVol = 10;
                        }
                        if (76 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 80)
                        {
                            pBox_audioAdjust.Location = new Point(80, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节10;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 9);
                            currentMusicVol = 9;
                        }
                        if (72 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 76)
                        {
                            pBox_audioAdjust.Location = new Point(76, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节09;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 8);
                            currentMusicVol = 8;
                        }
                        if (68 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 72)
                        {
                            pBox_audioAdjust.Location = new Point(72, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节08;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 7);
                            currentMusicVol = 7;
                        }
                        if (64 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 68)
                        {
                            pBox_audioAdjust.Location = new Point(68, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节07;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 6);
                            currentMusicVol = 6;
                        }
                        if (60 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 64)
                        {
                            pBox_audioAdjust.Location = new Point(64, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节06;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 5);
                            currentMusicVol = 5;
                        }
                        if (56 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 60)
                        {
                            pBox_audioAdjust.Location = new Point(60, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节05;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 4);
                            currentMusicVol = 4;
                        }
                        if (52 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 56)
                        {
                            pBox_audioAdjust.Location = new Point(56, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节04;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 3);
                            currentMusicVol = 3;
                        }
                        if (48 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 52)
                        {
                            pBox_audioAdjust.Location = new Point(52, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节03;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 2);
                            currentMusicVol = 2;
                        }
                        if (44 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 48)
                        {
                            pBox_audioAdjust.Location = new Point(48, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节02;
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
                            set_music_vol(sesHandle, 1);
                            currentMusicVol = 1;
                        }
                        // A sum from just above 40 up to 44 gives level 0, with the same muting
                        // side effects as the absolute zero band. A sum of 40 or less matches no
                        // band.
                        if (40 < voldeviate + _voldeviate && voldeviate + _voldeviate <= 44)
                        {
                            pBox_audioAdjust.Location = new Point(44, 69);
                            pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节01;
                            set_music_vol(sesHandle, 0);
                            pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标禁止;
                            musicVol = false;
                            currentMusicVol = 0;
                            pBox_audioStrength.Image = global::MelvoTec.Properties.Resources.麦克风波幅0;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Runs when the button is released over the knob and settles musicVol from the final
        /// level. The move handler clears that flag but never sets it, so leaving out this step
        /// would keep music flagged as muted after dragging back up from zero.
        /// </summary>
        private void pBox_audioAdjust_MouseUp(object sender, MouseEventArgs e)
        {
            // With no running session, a release leaves musicVol untouched, matching the guard in
            // the move handler.
            if (sessionRun.Equals(false))
                return;
            // A final level of 0 shows the muted icon and clears the flag again. Any other level,
            // 1 to 19, marks music as audible; the normal icon was already restored by the band
            // that set that level.
            if (currentMusicVol == 0)
            {
                pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标禁止;
                musicVol = false;
            }
            else musicVol = true;
        }
        #endregion
    }
}
