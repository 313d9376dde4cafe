/*
 * Sums FMILEAGE from GPS_CARMILEAGE over the cars that GPS_USERCAR links to the signed-in user,
 * whose INO_USER is read from csPublic.pdsUser, so Program.SignIn must have filled that first. The
 * arithmetic treats IDAY as a yyyymmdd number: dividing by 10000 gives the year and by 100 gives
 * the month key. Each public overload picks a period and row grain (a year by month, a month by
 * day, or a day range by day) plus one filter fragment: none, one car code, one noparent, or a
 * noparent with a company, car group or car type code. It passes them to getMile, which builds and
 * runs the SQL.
 */
using System.Data;

namespace ClassStat
{
    /// <summary>
    /// 车辆里程统计：登录用户车辆的 GPS_CARMILEAGE 按月、按日汇总
    /// </summary>
    public class cs_lbj : ClassCS.csOperation
    {
        //第二级分组的 dictcar 列：公司、车组、车型
        private static readonly string[] _groupColumns = { "nocompany", "nocargroup", "nocartype" };

        /// <summary>
        /// pgroupby must repeat the non-aggregate expressions of pcolumns, and pwhere must start
        /// with " and" because it is appended straight after the user condition. Rows come back
        /// ordered by the group key.
        /// </summary>
        private DataTable getMile(string pcolumns, string pgroupby, string pwhere)
        {
            string sql = "select " + pcolumns + ",sum(a.FMILEAGE) FMILEAGES from GPS_CARMILEAGE a,dictcar c,gps_usercar h";
            sql = sql + " where c.ccarcode=a.ccarcode and h.nocar=c.nocar and h.ino_user=" + ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"];
            sql = sql + pwhere + " group by " + pgroupby + " order by " + pgroupby;
            return this.GetDt("CARMILEAGE", sql);
        }

        //一年按月
        private DataTable getYear(int year, string pwhere)
        {
            // One row per month key. For example, IDAY 12340506 gives IDAY 123405 and MONTHS 5,
            // and it passes the filter only when year is 1234.
            return getMile("floor(a.IDAY/100) IDAY,mod(floor(a.IDAY/100),100) MONTHS", "floor(a.IDAY/100),mod(floor(a.IDAY/100),100)",
                " and floor(a.IDAY/10000)=" + year + pwhere);
        }

        //一月按日
        private DataTable getMonth(int year, int month, string pwhere)
        {
            // The month key is year * 100 + month, so year 1234 with month 5 gives 123405. A month
            // outside 1 to 12 matches no rows.
            return getMile("a.IDAY IDAY,mod(a.IDAY,100) DAYS", "a.IDAY,mod(a.IDAY,100)", " and floor(a.IDAY/100)=" + (year * 100 + month) + pwhere);
        }

        //时间段按日
        private DataTable getDay(int begin, int end, string pwhere)
        {
            // begin and end are inclusive yyyymmdd keys; when begin is greater than end, BETWEEN
            // matches nothing.
            return getMile("a.IDAY IDAY", "a.IDAY", " and a.IDAY between " + begin + " and " + end + pwhere);
        }

        private static string byCar(string ccarcode)
        {
            // Doubles single quotes so that a code containing one stays inside the SQL literal.
            return " and a.ccarcode='" + ccarcode.Replace("'", "''") + "'";
        }

        private static string byParent(int noparent)
        {
            return " and c.noparent=" + noparent;
        }

        /// <summary>
        /// grouptype indexes _groupColumns, where 0 is company, 1 car group and 2 car type, the
        /// same order as UCCar's radio items. Any other value throws IndexOutOfRangeException.
        /// </summary>
        private static string byGroup(int noparent, int grouptype, int code)
        {
            return byParent(noparent) + " and c." + _groupColumns[grouptype] + "=" + code;
        }

        /// <summary>
        /// 有里程的年份
        /// </summary>
        public DataTable getyear()
        {
            // One row per year that has mileage for the user's cars, with no period filter.
            return getMile("floor(a.IDAY/10000) YEARS", "floor(a.IDAY/10000)", "");
        }

        public DataTable getCarYearMile(int year) { return getYear(year, ""); }
        public DataTable getCarYearMile(int year, string ccarcode) { return getYear(year, byCar(ccarcode)); }
        public DataTable getCarYearMile(int year, int noparent) { return getYear(year, byParent(noparent)); }
        public DataTable getCarGroupMile(int year, int noparent, int grouptype, int code) { return getYear(year, byGroup(noparent, grouptype, code)); }

        public DataTable getCarMonthMile(int year, int month) { return getMonth(year, month, ""); }
        public DataTable getCarMonthMile(int year, int month, string ccarcode) { return getMonth(year, month, byCar(ccarcode)); }
        public DataTable getCarMonthMile(int year, int noparent, int month) { return getMonth(year, month, byParent(noparent)); }
        /// <summary>
        /// The arguments arrive as code, month, grouptype, which is a different order from
        /// byGroup's, so callers must match this signature.
        /// </summary>
        public DataTable getCarMGroupMile(int year, int noparent, int code, int month, int grouptype) { return getMonth(year, month, byGroup(noparent, grouptype, code)); }

        public DataTable getCarDayMile(int begin, int end) { return getDay(begin, end, ""); }
        public DataTable getCarDayMile(int begin, int end, int noparent) { return getDay(begin, end, byParent(noparent)); }
        public DataTable getCarDayMile(int begin, int end, string ccarcode) { return getDay(begin, end, byCar(ccarcode)); }
        public DataTable getCarDGroupMile(int begin, int end, int noparent, int code, int grouptype) { return getDay(begin, end, byGroup(noparent, grouptype, code)); }
    }
}
