/*
 * Runs the main window's session controls: a light button opens or closes a native audio session
 * through audio_api.dll and records the player's status with MysqlAccess, while icon buttons mute
 * or restore the music and microphone channels. Opening stores the native handle in sesHandle,
 * sets music to level 10, sets the mic according to isAutoSession, resets the playlist view and
 * clock, and starts timer_ses; closing stops playback and timers, resets the display and zeroes
 * the handle. The static flags sessionRun, musicVol and micVol are shared by these handlers and
 * decide both the action a click takes and which icon image is shown on hover and press. Opening
 * the microphone lowers the music by minus steps and closing it restores currentMusicVol, with the
 * slider moving 4 pixels per step. Closing the window ends any running session first, then saves
 * each playlist and the list index file before disposing the form.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using MysqlAccess;
using Music;


namespace MelvoTec
{
    public partial class FrmMain : Form
    {
        #region 自定义声明

        /// <summary>
        /// Every native audio call in this file takes the handle returned by start_proxy_session,
        /// which is kept in sesHandle and zeroed again when the session closes.
        /// </summary>
        [DllImport("audio_api.dll")]
        public static extern IntPtr start_proxy_session(string MulAddr, int MulPort);

        [DllImport("audio_api.dll")]
        public static extern int stop_session(IntPtr sesHandle);

        [DllImport("audio_api.dll")]
        public static extern int stop_mp3_playing(IntPtr sesHandle);

        /// <summary>
        /// The code below passes levels from 0 to 19, and 0 is the value it sends to silence a
        /// channel.
        /// </summary>
        [DllImport("audio_api.dll")]
        private static extern int set_music_vol(IntPtr sesHandle, int vol);
        [DllImport("audio_api.dll")]
        private static extern int set_mic_vol(IntPtr sesHandle, int vol);

        /// <summary>
        /// 音频引擎在曲目播放结束时调用
        /// </summary>
        public delegate void CodecCallBack();

        /// <summary>
        /// The delegate instance handed to play_mp3_file must stay referenced from managed code
        /// while the engine may still call it, or the garbage collector can reclaim it.
        /// </summary>
        [DllImport("audio_api.dll")]
        public static extern int play_mp3_file(IntPtr sesHandle, string filePath, CodecCallBack callBack, int flag);

        [DllImport("audio_api.dll")]
        public static extern int pause_mp3_playing(IntPtr sesHandle);

        [DllImport("audio_api.dll")]
        public static extern int seek_mp3_playing(IntPtr sesHandle, int seconds);

        [DllImport("audio_api.dll")]
        private static extern int get_mic_stregth(IntPtr sesHandle);

        [DllImport("audio_api.dll")]
        private static extern int get_audio_stregth(IntPtr sesHandle);

        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// The close handler passes the int returned by FindWindow, which has no implicit
        /// conversion to IntPtr, so that call binds to this int and uint declaration.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern int SendMessage(int hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// Returns the window handle as an int, which is 0 when no top-level window matches.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int FindWindow(string lpclassname, string wname);
        /// <summary>
        /// Holds the open native session's handle, and is IntPtr.Zero after a close.
        /// </summary>
        private IntPtr sesHandle;
        /// <summary>
        /// These four counters are zeroed together on every session open, at the same moment the
        /// clock label is reset to 00:00:00.
        /// </summary>
        private int time;
        private int h;
        private int m;
        private int s;
        /// <summary>
        /// Reset to 0 on close, together with the progress bar.
        /// </summary>
        private int mp3playedTime;
        /// <summary>
        /// Status is written to the database through DB_PlayerKeepAlive (1 on open, 0 on close and
        /// exit), Remark and SessionID are passed to the native session as MulAddr and MulPort, and
        /// Name is shown in lblSesName.
        /// </summary>
        private CallerRec PlayerSession;
        private const string secondPath = ".\\soltaTroList";               // 就是list文件存储的目录  
        /// <summary>
        /// Base directory for the saved playlists; secondPath loses its leading '.' so that it can
        /// be appended here.
        /// </summary>
        public static string strpath;
        #endregion
        #region 系统左，上，右，下拉动边框

        /// <summary>
        /// These are the Win32 non-client hit-test codes, as returned for WM_NCHITTEST, naming the
        /// window edge or corner under the cursor.
        /// </summary>
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMRIGHT = 17;
        #endregion



        /// <summary>
        /// Remembered music level. Muting sends 0 to the engine but leaves this value as it is, so
        /// unmuting restores it, and the mic handler lowers the music from it without changing it.
        /// </summary>
        private int currentMusicVol;
        /// <summary>
        /// Set to 10 on every open, even when the mic starts muted, so the first click on the mic
        /// icon opens it at level 10.
        /// </summary>
        private int currentMicVol;

        /// <summary>
        /// All four are reset to 0 and 44 on every session open; 44 is also the slider's x position
        /// for music level 0.
        /// </summary>
        private int _volmove = 0;
        private int _voldeviate = 44;
        private int _micmove = 0;
        private int _micdeviate = 44;

        private static int playStatus;//播放状态。0：播放，1：暂停，2：停止。

        /// <summary>
        /// True only after an open has run to completion and until a close succeeds; the mute
        /// handlers do nothing while it is false, and the light button uses it to choose between
        /// open and close and between red and green images.
        /// </summary>
        private static bool sessionRun = false;
        /// <summary>
        /// When true at open, the mic starts on at level 10; close clears it, so a later manual
        /// open starts with the mic muted.
        /// </summary>
        private static bool isAutoSession = false;
        /// <summary>
        /// musicVol and micVol are true while that channel is audible, and decide both the icon
        /// shown and whether a click mutes or restores.
        /// </summary>
        private static bool musicVol = false;
        private static bool micVol = false;

        /// <summary>
        /// playlistFiles holds one ArrayList of paths per playlist, and its index becomes the saved
        /// file name on exit; both lists are emptied just before the form is disposed.
        /// </summary>
        public static ArrayList fileList = new ArrayList();
        public static ArrayList playlistFiles = new ArrayList();
        /// <summary>
        /// Set to 0 when a session opens with a non-empty playlist, matching the row selected then.
        /// </summary>
        private static int lastIndex;
        private static int deleteType;
        /// <summary>
        /// Number of steps the music drops while the mic is open; for example, music at 12 with
        /// minus 4 plays at 8 until the mic is closed again.
        /// </summary>
        private static int minus;

        private ListView playListFiles;
        private Timer timer_ses;
        private Timer timer_progress;
        private Timer timer_strength;
        private Timer timer_playMusic;
        private Timer timer_musicNameRoll;
        private PictureBox pBox_play;
        private Label lblSTime;
        private Label lblSesName;
        private Label lblMusicName;
        private PictureBox pBox_audioVolume;
        private PictureBox pBox_audio;
        private PictureBox pBox_startSes;
        private PictureBox pBox_progressAdjust;
        private PictureBox pBox_audioAdjust;
        private PictureBox pBox_audioStrength;
        private PictureBox pBox_mic;
        private PictureBox pBox_minimize;
        private PictureBox pBox_close;
        private PictureBox pBox_progress;
        private PictureBox pBox_micVolume;
        private PictureBox pBox_micStrength;
        private PictureBox pBox_micAdjust;

        #region 开台

        /// <summary>
        /// A click toggles the session: with sessionRun false it opens one, otherwise it closes it.
        /// </summary>
        private void pBox_startSes_MouseClick(object sender, MouseEventArgs e)
        {
            // While Programme.verify is nonzero the button does nothing; the same guard opens most
            // handlers in this file.
            if (Programme.verify != 0)
            {
                return;
            }
            if (sessionRun.Equals(false))
            {
                // The slider bookkeeping is reset before anything that can throw, so even a failed
                // open leaves these fields at their start values.
                _volmove = 0;
                _micmove = 0;
                _voldeviate = 44;
                _micdeviate = 44;


                //建立和取消呼叫台会话
                try
                {
                    // Status 1 reaches the database before the native session is started.
                    PlayerSession.Status = 1;   //开台
                    MysqlAccess.MySql.DB_PlayerKeepAlive(PlayerSession);
                    // Remark is passed as MulAddr and SessionID as MulPort.
                    sesHandle = start_proxy_session(PlayerSession.Remark, PlayerSession.SessionID);
                    deleteType = 0;
                    lblSesName.Visible = true;
                    lblSesName.Text = PlayerSession.Name;

                    // Music opens at level 10: the slider x is 44 + 4 × 10 = 84, and the image
                    // number is the level plus one, here 11.
                    set_music_vol(sesHandle, 10);
                    currentMusicVol = 10;
                    musicVol = true;
                    pBox_audio.Image = Properties.Resources.音乐音量图标;
                    pBox_audioVolume.Image = Properties.Resources.音乐音量调节11;
                    pBox_audioAdjust.Location = new Point(84, 69);

                    // An auto session opens the mic at level 10 too, with the slider drawn at the
                    // same x of 84.
                    if (isAutoSession)
                    {
                        set_mic_vol(sesHandle, 10);
                        currentMicVol = 10;
                        micVol = true;
                        pBox_mic.Image = Properties.Resources.麦克风图标;
                        pBox_micVolume.Image = Properties.Resources.麦克风大小调节11;
                        pBox_micAdjust.Location = new Point(84, 91);
                    }
                    else
                    {
                        // The engine gets 0 for the mic, but currentMicVol is still 10 and the
                        // slider is drawn at level 10, so a single click later opens the mic at
                        // that level.
                        set_mic_vol(sesHandle, 0);
                        currentMicVol = 10;
                        micVol = false;
                        pBox_mic.Image = Properties.Resources.麦克风图标禁止;
                        pBox_micVolume.Image = Properties.Resources.麦克风大小调节11;
                        pBox_micAdjust.Location = new Point(84, 91);
                    }

                    // With a non-empty playlist, the first row is selected and focused, lastIndex
                    // points at it, and every row's text colour is reset to the same grey.
                    if (playListFiles.Items.Count > 0)
                    {
                        playListFiles.Items[0].Selected = true;
                        playListFiles.Items[0].Focused = true;
                        lastIndex = 0;
                        foreach (ListViewItem lv in playListFiles.Items)
                        {
                            lv.ForeColor = Color.FromArgb(177, 181, 188);
                        }
                    }
                    // sessionRun becomes true only after all earlier steps succeed; any exception
                    // jumps past it, so the button stays in its closed state.
                    sessionRun = true;
                    time = 0;
                    s = 0;
                    m = 0;
                    h = 0;
                    lblSTime.Visible = true;
                    lblSTime.Text = "00:00:00";

                    // timer_ses starts last, once the counters and the label are zero.
                    timer_ses.Enabled = true;
                    pBox_startSes.Image = Properties.Resources.绿灯;
                }
                catch (Exception ee)
                {
                    // On failure only the name label is undone; sessionRun stays false, so the
                    // next click tries to open again.
                    lblSesName.Visible = false;
                    lblSesName.Text = String.Empty;
                }

            }
            else
            {
                try
                {
                    // Status 0 is written to the database first, as the open writes Status 1.
                    PlayerSession.Status = 0;   //关台
                    MysqlAccess.MySql.DB_PlayerKeepAlive(PlayerSession);
                    stop_mp3_playing(sesHandle);
                    stop_session(sesHandle);

                    // The handle is zeroed so no later call reuses the stopped session.
                    sesHandle = System.IntPtr.Zero;
                }
                catch (Exception ee)
                {
                    // If the database write or either native stop throws, the handler returns
                    // before any reset, so sessionRun stays true and the display still shows an
                    // open session.
                    return;
                }


                mp3playedTime = 0;
                // The progress bar collapses to width 0 with its handle back at x 5, and all five
                // timers stop.
                pBox_progress.Size = new Size(0, 3);
                pBox_progressAdjust.Location = new Point(5, 119);
                timer_ses.Enabled = false;
                timer_progress.Enabled = false;
                timer_strength.Enabled = false;
                timer_playMusic.Enabled = false;
                timer_musicNameRoll.Enabled = false;
                lblMusicName.Visible = false;

                mp3playedTime = 0;
                // playStatus becomes 2 and the play image is shown again.
                playStatus = 2;
                pBox_play.Image = Properties.Resources.播放;

                timer_ses.Enabled = false;
                sessionRun = false;
                lblSTime.Text = "00:00:00";
                pBox_startSes.Image = Properties.Resources.红灯;
                // Sends message 1125 to the top-level window with this title; when none exists,
                // FindWindow gives 0.
                int iHandle = FindWindow(null, "iDste呼叫台");
                SendMessage(iHandle, 1125, 0, 0);
                // Both strength meters are drawn at their zero image.
                pBox_audioStrength.Image = Properties.Resources.麦克风波幅0;
                pBox_micStrength.Image = Properties.Resources.麦克风波幅0;

                // Clearing the flag means the next open starts with the mic muted unless something
                // sets it again.
                if (isAutoSession)
                {
                    isAutoSession = false;
                }
            }
        }

        /// <summary>
        /// Shows the pressed red or green image for the current state; MouseEnter shows the hover
        /// image and MouseLeave the plain image that MouseClick also leaves in place.
        /// </summary>
        private void pBox_startSes_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (sessionRun.Equals(false))
            {
                pBox_startSes.Image = Properties.Resources.红灯_按下;
            }
            else
            {
                pBox_startSes.Image = Properties.Resources.绿灯_按下;
            }
        }

        private void pBox_startSes_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (sessionRun.Equals(false))
            {
                pBox_startSes.Image = Properties.Resources.红灯_滑过;
            }
            else
            {
                pBox_startSes.Image = Properties.Resources.绿灯_滑过;
            }
        }

        private void pBox_startSes_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (sessionRun.Equals(false))
            {
                pBox_startSes.Image = Properties.Resources.红灯;
            }
            else
            {
                pBox_startSes.Image = Properties.Resources.绿灯;
            }
        }

        #endregion
        #region 最小化

        /// <summary>
        /// Minimizing has no verify guard and works in any state.
        /// </summary>
        private void pBox_minimize_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pBox_minimize_MouseDown(object sender, MouseEventArgs e)
        {
            pBox_minimize.Image = Properties.Resources.最小化_按下;
        }

        private void pBox_minimize_MouseEnter(object sender, EventArgs e)
        {
            pBox_minimize.Image = Properties.Resources.最小化_滑过;
        }

        private void pBox_minimize_MouseLeave(object sender, EventArgs e)
        {
            pBox_minimize.Image = Properties.Resources.最小化;
        }

        #endregion
        #region 关闭

        /// <summary>
        /// Closing the window ends the session, records the exit and saves the playlists before
        /// disposing the form.
        /// </summary>
        private void pBox_close_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
            {
                // With Programme.verify nonzero the form is disposed at once, without writing the
                // status or saving any playlist.
                base.Dispose();
            }
            else
            {
                // A running session is closed first, as the red light closes it, so the native
                // session is stopped and sessionRun cleared.
                if (sessionRun)
                    pBox_startSes_MouseClick(null, null);
                // Status 0 is written on every normal exit, after the session-close call has run.
                PlayerSession.Status = 0;
                MysqlAccess.MySql.DB_PlayerKeepAlive(PlayerSession);//退出
                for (int j1 = 0; j1 < FrmMain.playlistFiles.Count; j1++)
                {
                    //记录播放列表的曲目ver1.6
                    try
                    {
                        // Substring(1) drops the leading '.' of secondPath, so the file goes under
                        // strpath rather than the working directory. Each playlist is written by
                        // its index, for example strpath + "\soltaTroList\0.list", and
                        // FileMode.Create overwrites the previous save.
                        string str = strpath + FrmMain.secondPath.Substring(1, FrmMain.secondPath.Length - 1) + "\\" + j1.ToString() + ".list";
                        FileStream fs = new FileStream(str, FileMode.Create);
                        StreamWriter sw = new StreamWriter(fs);
                        // Writing stops at the end of the playlist or at its first null entry,
                        // whichever comes first.
                        for (int k = 0; k < ((ArrayList)FrmMain.playlistFiles[j1]).Count && ((ArrayList)FrmMain.playlistFiles[j1])[k] != null; k++)
                        {
                            string str2 = ((ArrayList)FrmMain.playlistFiles[j1])[k].ToString();
                            // When IsCurrentDriFile accepts a path, its first three characters are
                            // replaced with ".\", so "D:\music\a.mp3" is saved as ".\music\a.mp3".
                            if (IsCurrentDriFile(str2))
                            {
                                str2 = ".\\" + str2.Substring(3, (str2.Length - 3));
                            }
                            sw.WriteLine(str2);
                        }
                        // Closing the writer flushes the lines and closes the underlying
                        // FileStream.
                        sw.Close();
                    }
                    catch (Exception ee)
                    {
                        base.Dispose();
                    }
                }
                // After all the .list files, listname.dat in the same directory is written by
                // ListWrite with the value 1.
                ListWrite(strpath + FrmMain.secondPath.Substring(1, FrmMain.secondPath.Length - 1) + "\\listname.dat", 1);
                // Both static lists are emptied only after everything has been saved from them.
                FrmMain.playlistFiles.Clear();
                FrmMain.fileList.Clear();
                base.Dispose();
                
            }
        }

        private void pBox_close_MouseDown(object sender, MouseEventArgs e)
        {
            pBox_close.Image = Properties.Resources.关闭窗口_按下;
        }

        private void pBox_close_MouseEnter(object sender, EventArgs e)
        {
            pBox_close.Image = Properties.Resources.关闭窗口_滑过;
        }

        private void pBox_close_MouseLeave(object sender, EventArgs e)
        {
            pBox_close.Image = Properties.Resources.关闭窗口;
        }

        #endregion
        #region 音乐开启

        /// <summary>
        /// A click toggles music mute, and only while a session is running.
        /// </summary>
        private void pBox_audio_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (sessionRun)
            {
                if (musicVol)
                {
                    // The engine gets 0, but currentMusicVol is kept so the next click can restore
                    // it.
                    set_music_vol(sesHandle, 0);
                    this.pBox_audio.Image = Properties.Resources.音乐音量图标禁止;
                    musicVol = false;
                }
                else
                {
                    // Music is restored only when the remembered level is nonzero; at 0 it stays
                    // muted and shows the disabled hover image, since the pointer is still over
                    // the icon.
                    if (this.currentMusicVol != 0)
                    {
                        set_music_vol(sesHandle, this.currentMusicVol);
                        this.pBox_audio.Image = Properties.Resources.音乐音量图标;
                        musicVol = true;
                    }
                    else
                        this.pBox_audio.Image = Properties.Resources.音乐音量图标禁止_滑过;
                }
            }   
        }

        /// <summary>
        /// A double click applies the same toggle as a single click.
        /// </summary>
        private void pBox_audio_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (sessionRun)
            {
                if (musicVol)
                {
                    set_music_vol(sesHandle, 0);
                    this.pBox_audio.Image = Properties.Resources.音乐音量图标禁止;
                    musicVol = false;
                }
                else
                {
                    if (this.currentMusicVol != 0)
                    {
                        set_music_vol(sesHandle, this.currentMusicVol);
                        this.pBox_audio.Image = Properties.Resources.音乐音量图标;
                        musicVol = true;
                    }
                    else
                        this.pBox_audio.Image = Properties.Resources.音乐音量图标禁止_滑过;
                }
            }
        }

        /// <summary>
        /// The pressed image depends only on musicVol, so it changes even when no session is open.
        /// </summary>
        private void pBox_audio_MouseDown(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (musicVol)
            {
                this.pBox_audio.Image = Properties.Resources.音乐音量图标_按下;
            }
            else
            {
                this.pBox_audio.Image = Properties.Resources.音乐音量图标禁止_按下;
            }
        }

        private void pBox_audio_MouseEnter(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (musicVol)
            {
                this.pBox_audio.Image = Properties.Resources.音乐音量图标_滑过;
            }
            else
            {
                this.pBox_audio.Image = Properties.Resources.音乐音量图标禁止_滑过;
            }
        }

        private void pBox_audio_MouseLeave(object sender, EventArgs e)
        {
            if (Programme.verify != 0)
            {
                return;
            }
            if (musicVol)
            {
                this.pBox_audio.Image = Properties.Resources.音乐音量图标;
            }
            else
            {
                this.pBox_audio.Image = Properties.Resources.音乐音量图标禁止;
            }
        }
        #endregion
        #region 麦克风开启
        /// <summary>
        /// A click opens or closes the mic, and the music level follows: the music is restored when
        /// the mic closes and lowered when it opens.
        /// </summary>
        private void pBox_mic_MouseClick(object sender, MouseEventArgs e)
        {
            if (Programme.verify != 0)
                {
                    return;
                }
            if (sessionRun)
            {
                if (micVol)
                {
                    // Closing the mic sends 0 to the engine, then returns the music to
                    // currentMusicVol unless the music is muted.
                    set_mic_vol(sesHandle, 0);
                    this.pBox_mic.Image = Properties.Resources.麦克风图标禁止;
                    micVol = false;

                    if (musicVol.Equals(false))
                    {
                        return;
                    }
                    else
                    {
                        // The restored level is drawn from the table below: x = 44 + 4 × level and
                        // image = level + 1, so 15 gives x 104 and image 16; level 0 matches no
                        // branch and keeps the last drawing.
                        set_music_vol(sesHandle, this.currentMusicVol);
                        if (this.currentMusicVol == 19)
                        {
                            this.pBox_audioAdjust.Location = new Point(120, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节20;
                        }
                        else if (this.currentMusicVol == 18)
                        {
                            this.pBox_audioAdjust.Location = new Point(116, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节19;
                        }
                        else if (this.currentMusicVol == 17)
                        {
                            this.pBox_audioAdjust.Location = new Point(112, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节18;
                        }
                        else if (this.currentMusicVol == 16)
                        {
                            this.pBox_audioAdjust.Location = new Point(108, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节17;
                        }
                        else if (this.currentMusicVol == 15)
                        {
                            this.pBox_audioAdjust.Location = new Point(104, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节16;
                        }
                        else if (this.currentMusicVol == 14)
                        {
                            this.pBox_audioAdjust.Location = new Point(100, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节15;
                        }
                        else if (this.currentMusicVol == 13)
                        {
                            this.pBox_audioAdjust.Location = new Point(96, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节14;
                        }
                        else if (this.currentMusicVol == 12)
                        {
                            this.pBox_audioAdjust.Location = new Point(92, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节13;
                        }
                        else if (this.currentMusicVol == 11)
                        {
                            this.pBox_audioAdjust.Location = new Point(88, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节12;
                        }
                        else if (this.currentMusicVol == 10)
                        {
                            this.pBox_audioAdjust.Location = new Point(84, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节11;
                        }
                        else if (this.currentMusicVol == 9)
                        {
                            this.pBox_audioAdjust.Location = new Point(80, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节10;
                        }
                        else if (this.currentMusicVol == 8)
                        {
                            this.pBox_audioAdjust.Location = new Point(76, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节09;
                        }
                        else if (this.currentMusicVol == 7)
                        {
                            this.pBox_audioAdjust.Location = new Point(72, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节08;
                        }
                        else if (this.currentMusicVol == 6)
                        {
                            this.pBox_audioAdjust.Location = new Point(68, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节07;
                        }
                        else if (this.currentMusicVol == 5)
                        {
                            this.pBox_audioAdjust.Location = new Point(64, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节06;
                        }
                        else if (this.currentMusicVol == 4)
                        {
                            this.pBox_audioAdjust.Location = new Point(60, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节05;
                        }
                        else if (this.currentMusicVol == 3)
                        {
                            this.pBox_audioAdjust.Location = new Point(56, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节04;
                        }
                        else if (this.currentMusicVol == 2)
                        {
                            this.pBox_audioAdjust.Location = new Point(52, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节03;
                        }
                        else if (this.currentMusicVol == 1)
                        {
                            this.pBox_audioAdjust.Location = new Point(48, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节02;
                        }
                    }
                }
                else
                {
                    // The mic opens only when its remembered level is nonzero; otherwise micVol
                    // stays false.
                    if (currentMicVol != 0)
                    {
                        set_mic_vol(sesHandle, this.currentMicVol);
                        pBox_mic.Image = Properties.Resources.麦克风图标;
                        micVol = true;
                    }
                    else
                    {
                        pBox_mic.Image = Properties.Resources.麦克风图标禁止;
                    }

                    // With the music muted, only the mic icon is refreshed and the engine's music
                    // level is left alone.
                    if (musicVol.Equals(false))
                    {
                        pBox_mic.Image = micVol ? Properties.Resources.麦克风图标 : Properties.Resources.麦克风图标禁止;
                        return;
                    }
                    else
                    {
                        // The lowered level is computed from currentMusicVol, which itself is not
                        // changed; for example 10 − 3 = 7 gives x 72, image 08 and engine level 7.
                        // A result above 19 matches no branch, so neither the engine nor the
                        // slider changes.
                        int minusVol = this.currentMusicVol - FrmMain.minus;
                        // A result at or below 0 is clamped to level 0, which is drawn at x 44
                        // with image 01.
                        if (minusVol <= 0)
                        {
                            this.pBox_audioAdjust.Location = new Point(44, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节01;
                            set_music_vol(sesHandle, 0);
                        }
                        else if (minusVol == 19)
                        {
                            this.pBox_audioAdjust.Location = new Point(120, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节20;
                            set_music_vol(sesHandle, 19);
                        }
                        else if (minusVol == 18)
                        {
                            this.pBox_audioAdjust.Location = new Point(116, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节19;
                            set_music_vol(sesHandle, 18);
                        }
                        else if (minusVol == 17)
                        {
                            this.pBox_audioAdjust.Location = new Point(112, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节18;
                            set_music_vol(sesHandle, 17);
                        }
                        else if (minusVol == 16)
                        {
                            this.pBox_audioAdjust.Location = new Point(108, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节17;
                            set_music_vol(sesHandle, 16);
                        }
                        else if (minusVol == 15)
                        {
                            this.pBox_audioAdjust.Location = new Point(104, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节16;
                            set_music_vol(sesHandle, 15);
                        }
                        else if (minusVol == 14)
                        {
                            this.pBox_audioAdjust.Location = new Point(100, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节15;
                            set_music_vol(sesHandle, 14);
                        }
                        else if (minusVol == 13)
                        {
                            this.pBox_audioAdjust.Location = new Point(96, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节14;
                            set_music_vol(sesHandle, 13);
                        }
                        else if (minusVol == 12)
                        {
                            this.pBox_audioAdjust.Location = new Point(92, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节13;
                            set_music_vol(sesHandle, 12);
                        }
                        else if (minusVol == 11)
                        {
                            this.pBox_audioAdjust.Location = new Point(88, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节12;
                            set_music_vol(sesHandle, 11);
                        }
                        else if (minusVol == 10)
                        {
                            this.pBox_audioAdjust.Location = new Point(84, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节11;
                            set_music_vol(sesHandle, 10);
                        }
                        else if (minusVol == 9)
                        {
                            this.pBox_audioAdjust.Location = new Point(80, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节10;
                            set_music_vol(sesHandle, 9);
                        }
                        else if (minusVol == 8)
                        {
                            this.pBox_audioAdjust.Location = new Point(76, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节09;
                            set_music_vol(sesHandle, 8);
                        }
                        else if (minusVol == 7)
                        {
                            this.pBox_audioAdjust.Location = new Point(72, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节08;
                            set_music_vol(sesHandle, 7);
                        }
                        else if (minusVol == 6)
                        {
                            this.pBox_audioAdjust.Location = new Point(68, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节07;
                            set_music_vol(sesHandle, 6);
                        }
                        else if (minusVol == 5)
                        {
                            this.pBox_audioAdjust.Location = new Point(64, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节06;
                            set_music_vol(sesHandle, 5);
                        }
                        else if (minusVol == 4)
                        {
                            this.pBox_audioAdjust.Location = new Point(60, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节05;
                            set_music_vol(sesHandle, 4);
                        }
                        else if (minusVol == 3)
                        {
                            this.pBox_audioAdjust.Location = new Point(56, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节04;
                            set_music_vol(sesHandle, 3);
                        }
                        else if (minusVol == 2)
                        {
                            this.pBox_audioAdjust.Location = new Point(52, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节03;
                            set_music_vol(sesHandle, 2);
                        }
                        else if (minusVol == 1)
                        {
                            this.pBox_audioAdjust.Location = new Point(48, 69);
                            this.pBox_audioVolume.Image = Properties.Resources.音乐音量调节02;
                            set_music_vol(sesHandle, 1);
                        }
                    }
                }
            }
            
        }

        #endregion
        #region 曲目信息

        /// <summary>
        /// 播放列表中显示的曲目名：ID3 标签中的歌名和歌手，没有标签时为不带扩展名的文件名
        /// </summary>
        private string getMp3Info(string path)
        {
            // Title and Artist are compared by length, so an empty tag field leads to the
            // fallbacks below.
            Mp3Info info = Mp3Info.Read(path);
            // Without a title, the name after the last backslash loses its extension, so
            // "C:\m\song.mp3" becomes "song"; with no backslash, LastIndexOf gives −1 and the
            // whole path is used.
            if (info.Title.Length == 0)
                return Path.GetFileNameWithoutExtension(path.Substring(path.LastIndexOf('\\') + 1));
            if (info.Artist.Length == 0)
                return info.Title;
            // With both fields present the result reads "Title - Artist".
            return info.Title + " - " + info.Artist;
        }

        #endregion
    }
}
