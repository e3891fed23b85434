/*
 * Entry point and settings store for the program. Main records the start-up folder, runs Verify
 * once and then starts the main form whatever the result. Verify leaves verify, PlayerRec and
 * verifyError for the form to inspect. Settings live in the appSettings section of the running
 * program's configuration file. One XmlDocument loaded on first use serves both reads and saves,
 * so the next Setting call returns a saved value without reloading the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MelvoTec
{
    /// <summary>
    /// 程序入口：验证呼叫台后运行主窗体
    /// </summary>
    public static class Programme
    {
        /// <summary>
        /// 0：呼叫台已在服务器数据库中验证；1：无法连接服务器；2：服务器上没有本呼叫台。
        /// </summary>
        public static int verify = -1;
        /// <summary>
        /// 验证时读到的本呼叫台记录
        /// </summary>
        public static CallerRec PlayerRec;
        /// <summary>
        /// 验证失败的原因
        /// </summary>
        public static string verifyError = String.Empty;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmMain.strpath = Application.StartupPath;
            Verify();
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 按设置中的呼叫台编号从服务器数据库读取本呼叫台记录
        /// </summary>
        public static int Verify()
        {
            // Cleared first, so a failed attempt never leaves an earlier record behind.
            PlayerRec = null;
            try
            {
                // A missing or non-numeric CallerID makes int.Parse throw, and the catch reports
                // it as code 1 with the parse message, not as code 2.
                int id = int.Parse(Setting("CallerID"));
                PlayerRec = MysqlAccess.MySql.DB_GetPlayer(id);
                if (PlayerRec == null)
                {
                    verify = 2;
                    verifyError = "服务器上没有编号为 " + id + " 的呼叫台";
                }
                else
                {
                    verify = 0;
                    verifyError = String.Empty;
                }
            }
            catch (Exception ex)
            {
                verify = 1;
                verifyError = "无法连接服务器：" + ex.Message;
            }
            return verify;
        }

        /// <summary>
        /// 程序配置文件（App.config）的内容，第一次读取设置时载入，保存设置时一并更新
        /// </summary>
        private static XmlDocument settings;

        /// <summary>
        /// 程序配置文件 appSettings 中的一项设置；保存后即读到新值
        /// </summary>
        public static string Setting(string key)
        {
            XmlElement add = SettingNode(key);
            return add == null ? null : add.GetAttribute("value");
        }

        /// <summary>
        /// 把设置写入程序的配置文件，文件中的其他内容保持不变
        /// </summary>
        public static void SaveSettings(Dictionary<string, string> values)
        {
            foreach (KeyValuePair<string, string> value in values)
                SettingNode(value.Key).SetAttribute("value", value.Value);
            // The whole document is written back to the file, so values set earlier and not yet
            // saved go out as well.
            settings.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }

        private static XmlElement SettingNode(string key)
        {
            if (settings == null)
            {
                settings = new XmlDocument();
                // Whitespace is kept so that saving changes only the value attributes and leaves
                // the file's layout as it was.
                settings.PreserveWhitespace = true;
                settings.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            }
            // A linear search: with duplicate keys, the first add element is the one both read and
            // written.
            foreach (XmlElement add in settings.SelectNodes("/configuration/appSettings/add"))
            {
                if (add.GetAttribute("key") == key)
                    return add;
            }
            return null;
        }
    }
}
