/*
 * Static helpers for the broadcast server's MySQL database. Each public method opens a new
 * connection from the current settings and runs one parameterised command. It then disposes the
 * reader, command and connection before returning, so no connection is shared between calls.
 * Connection and query errors are not caught here and reach the caller as exceptions.
 */
using System;
using System.Collections.Generic;
using MelvoTec;
using MySql.Data.MySqlClient;

namespace MysqlAccess
{
    /// <summary>
    /// 广播服务器数据库的读写，连接参数取自 appSettings
    /// </summary>
    public static class MySql
    {
        /// <summary>
        /// Server and port come from the same ServerIP and ServerPort settings that the server
        /// dialog edits. uint.Parse throws if the port setting is missing or is not a non-negative
        /// number. The 5-second connect timeout limits how long a call blocks when the server
        /// cannot be reached.
        /// </summary>
        private static MySqlConnection Open()
        {
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
            csb.Server = Programme.Setting("ServerIP");
            csb.Port = uint.Parse(Programme.Setting("ServerPort"));
            csb.Database = Programme.Setting("Database");
            csb.UserID = Programme.Setting("DbUser");
            csb.Password = Programme.Setting("DbPassword");
            csb.SslMode = MySqlSslMode.Disabled;
            csb.CharacterSet = "utf8mb4";
            csb.ConnectionTimeout = 5;
            MySqlConnection conn = new MySqlConnection(csb.ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 读取呼叫台记录，没有该呼叫台时返回 null
        /// </summary>
        public static CallerRec DB_GetPlayer(int callerId)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand("SELECT CallerID, Name, Remark, SessionID, Status FROM caller WHERE CallerID = @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", callerId);
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first matching row is read. No row gives null, which Verify reports
                    // as code 2.
                    if (!reader.Read())
                        return null;
                    CallerRec rec = new CallerRec();
                    rec.CallerID = reader.GetInt32(0);
                    // GetString throws on a NULL column, so Name and Remark must hold values in
                    // the row.
                    rec.Name = reader.GetString(1);
                    rec.Remark = reader.GetString(2);
                    rec.SessionID = reader.GetInt32(3);
                    rec.Status = reader.GetInt32(4);
                    return rec;
                }
            }
        }

        /// <summary>
        /// 心跳：写入呼叫台的状态和本次调用的时间
        /// </summary>
        public static void DB_PlayerKeepAlive(CallerRec rec)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand("UPDATE caller SET Status = @status, AliveTime = @time WHERE CallerID = @id", conn))
            {
                cmd.Parameters.AddWithValue("@status", rec.Status);
                // The alive time comes from this machine's clock, not from the server's.
                cmd.Parameters.AddWithValue("@time", DateTime.Now);
                cmd.Parameters.AddWithValue("@id", rec.CallerID);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 读取会话中的设备名称
        /// </summary>
        public static List<string> DB_GetSessionDevs(int sessionId)
        {
            List<string> devs = new List<string>();
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand("SELECT Name FROM device WHERE SessionID = @sid ORDER BY DeviceID", conn))
            {
                cmd.Parameters.AddWithValue("@sid", sessionId);
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // Names arrive in DeviceID order, and a session with no devices yields an
                    // empty list rather than null.
                    while (reader.Read())
                        devs.Add(reader.GetString(0));
                }
            }
            return devs;
        }
    }
}
