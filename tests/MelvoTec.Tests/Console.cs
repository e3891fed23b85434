using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelvoTec.Tests
{
    /// <summary>
    /// The console as the program starts it: strpath in a folder of its own with the shipped
    /// playlist, verification against the stand-in server, then the main form shown.
    /// </summary>
    public class Console : IDisposable
    {
        public static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        public readonly string Dir;
        public FrmMain Form;

        /// <summary>
        /// A console whose shipped list holds the given tracks: a copy of data/tagged.mp3 for a name
        /// that starts with "tagged", else of data/plain.mp3 (two seconds of silence each).
        /// </summary>
        public Console(params string[] tracks) : this(true, tracks)
        {
        }

        public Console(bool show, params string[] tracks)
        {
            Dir = Path.Combine(Path.GetTempPath(), "idste-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "soltaTroList"));
            File.WriteAllText(Path.Combine(Dir, "soltaTroList", "listname.dat"), "默认列表\n");
            List<string> paths = new List<string>();
            foreach (string track in tracks)
                paths.Add(Copy(track.StartsWith("tagged") ? "tagged.mp3" : "plain.mp3", track + ".mp3"));
            File.WriteAllLines(Path.Combine(Dir, "soltaTroList", "0.list"), paths);
            Start(show);
        }

        /// <summary>Starts the console again on the folder of another, as the next start of the program.</summary>
        public Console(Console before)
        {
            Dir = before.Dir;
            Start(true);
        }

        void Start(bool show)
        {
            Sql("UPDATE caller SET Status = 0, AliveTime = NULL");
            FrmMain.strpath = Dir;
            foreach (string name in new[] { "sessionRun", "musicVol", "micVol" })
                Set(name, false);
            foreach (string name in new[] { "lastIndex", "deleteType", "minus", "PLAY_WAY", "playlistIndex" })
                Set(name, 0);
            if (show)
                Show();
        }

        public ListView Tracks { get { return Ctl<ListView>("playListFiles"); } }

        public string[] Rows(ListView list)
        {
            List<string> rows = new List<string>();
            foreach (ListViewItem item in list.Items)
                rows.Add(item.Text);
            return rows.ToArray();
        }

        /// <summary>Opens the broadcast session with the red light.</summary>
        public void OpenSession()
        {
            Call("pBox_startSes_MouseClick", null, Left(10, 10));
        }

        /// <summary>Selects row index of the track list and plays it with the play button.</summary>
        public void Play(int index)
        {
            Tracks.Items[index].Selected = true;
            Call("pBox_play_MouseClick", null, Left(10, 10));
        }

        /// <summary>Moves the pointer to screen x and sends the knob a move with the left button held.</summary>
        public void Drag(string handler, int x)
        {
            Cursor.Position = new System.Drawing.Point(x, 300);
            Application.DoEvents();
            Call(handler, null, Left(3, 3));
        }

        public void Show()
        {
            Programme.Verify();
            Form = new FrmMain();
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
            {
                if ((bool)Get("sessionRun"))
                    Call("pBox_startSes_MouseClick", null, null);
                Form.Dispose();
            }
            Application.DoEvents();
        }

        public string Copy(string source, string name)
        {
            string path = Path.Combine(Dir, name);
            File.Copy(Path.Combine(Data, source), path);
            return path;
        }

        public T Ctl<T>(string name) { return (T)Get(name); }

        static FieldInfo Field(string name)
        {
            return typeof(FrmMain).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public object Get(string name)
        {
            FieldInfo f = Field(name);
            return f.GetValue(f.IsStatic ? null : Form);
        }

        public void Set(string name, object value)
        {
            FieldInfo f = Field(name);
            f.SetValue(f.IsStatic ? null : Form, value);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public static MouseEventArgs Left(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        /// <summary>Runs act on the next modal dialog once it is open.</summary>
        public static void OnDialog(Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal)
                    {
                        timer.Stop();
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void WaitUntil(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Sql(string sql)
        {
            using (MySqlConnection conn = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=idste;Uid=idste;Pwd=idste;SslMode=Disabled;CharSet=utf8mb4"))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static void SaveSetting(string key, string value)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            values[key] = value;
            Programme.SaveSettings(values);
        }
    }
}
