/*
 * Loads, into the shared csPublic data sets, the DICTUSER row of the user named by the User app
 * setting and that user's cars from UV_GPS_DICTCAR, then opens the mileage form.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using ClassCS;

namespace elvarenAdmin
{
    public static class Program
    {
        /// <summary>
        /// 登录 App.config 所配置的用户，读取其车辆
        /// </summary>
        public static void SignIn()
        {
            ClassBasic.csBasic db = new ClassBasic.csBasic();
            csPublic.pdsUser = new DataSet();
            // A missing User setting makes Replace throw NullReferenceException.
            csPublic.pdsUser.Tables.Add(db.GetDtKey("DictUser", "select * from DICTUSER where CUSERNAME='" + ConfigurationManager.AppSettings["User"].Replace("'", "''") + "'"));
            csPublic.pdsGps = new DataSet();
            // Rows[0] throws when no DICTUSER row matched the name.
            csPublic.pdsGps.Tables.Add(db.GetDtKey("UV_GPS_DICTCAR", "select * from UV_GPS_DICTCAR where NOCAR in (select NOCAR from GPS_USERCAR where INO_USER="
                + csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"] + ")"));
        }

        [STAThread]
        static void Main()
        {
            // Must run before the form opens, because cs_lbj reads INO_USER from csPublic.pdsUser.
            SignIn();
            Application.Run(new ClassStat.frmCarMile());
        }
    }
}
