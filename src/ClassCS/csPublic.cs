using System.Data;

namespace ClassCS
{
    /// <summary>
    /// 全局信息
    /// </summary>
    public class csPublic
    {
        /// <summary>
        /// 登录用户（表 DictUser）
        /// </summary>
        public static DataSet pdsUser = new DataSet();

        /// <summary>
        /// 登录用户的车辆（表 UV_GPS_DICTCAR）
        /// </summary>
        public static DataSet pdsGps = new DataSet();
    }
}
