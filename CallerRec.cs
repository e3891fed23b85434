/*
 * A plain record filled by DB_GetPlayer from one row of the caller table, with its fields in the
 * query's column order.
 */
namespace MelvoTec
{
    /// <summary>
    /// 呼叫台在服务器数据库中的记录
    /// </summary>
    public class CallerRec
    {
        /// <summary>记录的主键</summary>
        public int CallerID;
        public string Name;
        /// <summary>组播地址</summary>
        public string Remark;
        /// <summary>组播端口，也是会话编号</summary>
        public int SessionID;
        /// <summary>1：会话已开启；0：已关闭</summary>
        public int Status;
    }
}
