/*
 * Builds SQL text for a vehicle GPS tracking database and runs it through the query and command
 * helpers inherited from csBasic, returning dictionaries, vehicle lists, mileage, alarm, delivery,
 * command and login records as DataSets or DataTables. Most read methods follow one pattern. They
 * create an empty container and build a SELECT, often starting from "where 1=1" so each optional
 * filter can be appended with AND. They pass it with a table name to GetDtKey, GetDt or GetTable,
 * and on an exception they show a MessageBox and return whatever was filled so far. Quoted text
 * taken from parameters goes through SqlText first, while integer arguments are concatenated as
 * digits. Several queries limit rows to the logged-in user by reading INO_USER from the first
 * DictUser row in ClassCS.csPublic.pdsUser, so that shared DataSet must be loaded before they run;
 * ReturnDictDetCar and the update methods have no catch, so their failures reach the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassStat
{
    /// <summary>
    /// 使用ADO.net类
    /// </summary>
    public class csStat : ClassBasic.csBasic
    {

        #region SQL文本
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' literal, e.g. it's
            // becomes it''s. A null input returns null, which string concatenation then adds as
            // nothing, so the SQL gets an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        //业务方法...............................

        #region 取公司级别
        /// <summary>
        /// 取公司级别
        /// </summary>
        public DataSet getCompanyParent()
        {
            // The DataSet is created outside the try, so a failed query still returns an empty
            // DataSet rather than null.
            DataSet ds = new DataSet();
            try
            {
                // Ordered by IORDER; getcparent reads the same table under the same name but
                // without any ordering.
                ds.Tables.Add(this.GetDtKey("DICTCOMPANYPARENT","select * from DICTCOMPANYPARENT order by IORDER"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取字典信息失败getCompanyParent()..." + ex.Message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            return ds;
        }
        #endregion

        #region 取公司部门车组车型
        /// <summary>
        /// 取公司部门车组车型
        /// </summary>
        /// <param name="pnocompany">公司</param>
        /// <param name="pnodept">部门</param>
        public DataSet getCompanyDept(int pnocompany,int pnodept)
        {
            // Returns up to five tables in a fixed order: company, department, car group, car type
            // and company level.
            DataSet ds = new DataSet();
            try
            {
                //公司
                string sqlCompany = "select * from DictCompany Where 1=1";
                // A company number of zero or below means no company filter. For 3 the text
                // becomes "select * from DictCompany Where 1=1 AND INO_COMPANY=3".
                if (pnocompany>0)
                {
                    sqlCompany = sqlCompany + " AND INO_COMPANY=" + pnocompany;
                }
                // Tables are added one after another, so if a later query throws, the catch still
                // returns the DataSet holding the tables added before it.
                ds.Tables.Add(this.GetDtKey("DictCompany",sqlCompany));
                //部门
                string sqlDept = "select * from DictDept Where 1=1";
                if (pnodept>0)
                {
                    // Same rule as the company filter: a department number of zero or below
                    // returns every department.
                    sqlDept = sqlDept + " AND NoDept=" + pnodept;
                }
                // The ORDER BY is appended after the optional filter so it stays the last clause
                // of the statement.
                sqlDept = sqlDept + " order by cDeptName";
                ds.Tables.Add(this.GetDtKey("DictDept", sqlDept));
                //车组
                ds.Tables.Add(this.GetDtKey("DictCarGroup","select * from dictcargroup"));
                //车型
                ds.Tables.Add(this.GetDtKey("DictCarType", "select * from dictcartype order by cCarTypeName"));
                //公司级别
                ds.Tables.Add(this.GetDtKey("DICTCOMPANYPARENT", "select * from DICTCOMPANYPARENT order by iorder"));

            }
            catch (Exception ex)
            {
                // The message names this method; the caller receives the partly filled DataSet and
                // cannot tell from the return value that a query failed.
                MessageBox.Show("获取字典信息失败getCompanyDept()..." + ex.Message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            return ds;
        }
        #endregion

        #region 车辆
        /// <summary>
        /// 车辆
        /// </summary>
        public DataTable getDictCar(int pNoParent)
        {
            // This overload takes a level number and returns a bare DataTable, while the
            // string/int overload below returns a DataSet; both name their table "DictCar".
            DataTable dt = new DataTable();
            try
            {
                string sqlCar = "select * from UV_GPS_DICTCAR Where 1=1";
                // Only a positive level number adds the NoParent filter; zero or a negative value
                // returns every row of the view.
                if (pNoParent>0)
                {
                    sqlCar = sqlCar + " AND NoParent=" + pNoParent;
                }
                // The empty table created above is replaced by the query result, or kept if
                // GetDtKey throws.
                dt = this.GetDtKey("DictCar",sqlCar);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取分支机构车辆信息失败getDictCar()..." + ex.Message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            return dt;
        }
        #endregion

        #region 驾驶员和通知人

        #region 驾驶员和通知人
        /// <summary>
        /// 驾驶员和通知人
        /// </summary>
        public DataSet getCarMan()
        {
            DataSet ds = new DataSet();
            try
            {
                // Lists driver columns explicitly, including bphoto, so the driver photos come
                // back with the driver table.
                string sqlCarMan="select isex, nodriver,cdrivercode,cdrivername,ibirthday,cphone,cadd,cmemo,iworkdate,cidcardcode,nosa,cnp,cdriliccode," +
                    "cdricartype,idrifristdate,ilifedate,noparent,nocompany,bphoto from DICTDRIVER order by CDRIVERNAME";
                ds.Tables.Add(this.GetDtKey("DICTDRIVER", sqlCarMan));
                // Delivery people come as a second table in the same DataSet, sorted by name.
                ds.Tables.Add(this.GetDtKey("DICTDELIVERYMAN", "select * from DICTDELIVERYMAN order by CDELIVERYMANNAME"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取字典信息失败getCarMan()..." + ex.Message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            return ds;
        }
        #endregion

        #endregion

        #region 其他
        /// <summary>
        /// 其他
        /// </summary>
        public DataSet getCarOther()
        {
            DataSet ds = new DataSet();
            try
            {
                // Four unfiltered, unordered dictionary tables; a failure part way leaves the
                // earlier ones in the result.
                ds.Tables.Add(this.GetDtKey("DICTCARGROUP","select * from DICTCARGROUP"));
                ds.Tables.Add(this.GetDtKey("DICTCARTYPE","select * from DICTCARTYPE"));
                ds.Tables.Add(this.GetDtKey("DICTGPSVT","select * from DICTGPSVT"));
                ds.Tables.Add(this.GetDtKey("DICTFUEL","select * from DICTFUEL"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取字典信息失败getCarOther()..." + ex.Message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            return ds;
        }
        #endregion

        #region 线路
        /// <summary>
        /// 线路
        /// </summary>
        public DataSet getDictRoute()
        {
            DataSet ds = new DataSet();
            try
            {
                // The table is named "DICTROUTE" in upper case although the query names DictRoute.
                ds.Tables.Add(this.GetDtKey("DICTROUTE", "select * from DictRoute"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取线路字典信息失败getDictRoute()..." + ex.Message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            return ds;
        }
        #endregion

        #region 取车辆
        /// <summary>
        /// 取车辆
        /// </summary>
        /// <param name="pcompanycode">公司</param>
        /// <param name="pnodept">部门</param>
        public DataSet getDictCar(string pcompanycode,int pnodept)
        {
            DataSet ds = new DataSet();
            // The column list is built outside the try; BCARPHOTO is among the selected columns,
            // so every returned car row carries its photo.
            string sqlCar="select nocar,nodept,nocargroup,ccarcode,nocartype,nodriver,nodeliveryman,cenginecode,novt,csimcode,csimpassword,ivtinterval," +
                "icarcontent,ccardesc,ccarbuydate,ccarmemo,icarstatus,dfx,dfy,prio,noroute1,noroute2,noroute3,noroute4,noroute5,fodometer,noroute," +
                "nocompany,fspeed,idirection,ccomminfo,isystime,istatus,ivtcommtime,fspeedmax,cdirection,nocolor,iseat,fecd,nofuel,cvin,fcarweight," +
                "fload,idatemake,fpricebuy,imaintainmile,noparent,ilk,imile,iyx,iacc,isd,ikc,BCARPHOTO from dictcar";
            try
            {
                // The WHERE clause is built in a second string so the base column list stays
                // unchanged.
                string sqlCar2 = sqlCar + " Where 1=1";
                
                // Only an empty string skips the company filter. A null argument is not equal to
                // "", so it still adds cCompanyCode='' because SqlText(null) contributes nothing.
                if (pcompanycode !="")
                {
                    // cCompanyCode is filtered on but is not in the selected column list.
                    sqlCar2 = sqlCar2 + " AND cCompanyCode='" + SqlText(pcompanycode) + "'";
                }

                // A department number of zero or below adds no department filter.
                if (pnodept > 0)
                {
                    sqlCar2 = sqlCar2 + " AND NoDept=" + pnodept;
                }
                // Cars are sorted by car code after all filters have been added.
                sqlCar2 = sqlCar2 + " ORDER BY CCARCODE";
                ds.Tables.Add(this.GetDtKey("DictCar", sqlCar2));
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取字典信息失败getDictCar()..." + ex.Message, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            return ds;
        }
        #endregion

        #region 取车照片
        public DataTable getCarPhoto(Int64 nocar)
        {
            DataTable dt = new DataTable();
            // The Int64 car number is concatenated as digits; the result holds only the bcarphoto
            // column, read through GetDt rather than GetDtKey.
            string sqlCar = "select bcarphoto from dictcar where nocar = " + nocar;
            try
            {
                dt = this.GetDt("DictCarPhoto", sqlCar);
            }
            catch (Exception ex)
            {
                // Shows the exception text and returns the empty table created above.
                MessageBox.Show("获取GPS车辆.." + ex.Message);
            }
            return dt;
        }
        #endregion

        #region 取车辆预设信息
        /// <summary>
        /// 取车辆预设信息
        /// </summary>
        /// <param name="pnocompany">公司</param>
        /// <param name="pnodept">部门</param>
        public DataTable ReturnDictDetCar(int pnocompany,int pnodept)
        {
            // Unlike most methods here there is no try/catch, so a database error from GetDtKey
            // propagates to the caller.
            DataTable dt = new DataTable();
            string sqlCar = "SELECT * FROM UV_GPS_DICTCAR WHERE 1=1";
            // Filters on NoCompany in the view; zero or below returns all companies.
            if (pnocompany>0)
            {
                sqlCar = sqlCar + " AND NoCompany=" + pnocompany;
            }

            // A positive department number narrows further; the two filters combine with AND, e.g.
            // 2 and 5 give "WHERE 1=1 AND NoCompany=2 AND NoDept=5".
            if (pnodept>0)
            {
                sqlCar = sqlCar + " AND NoDept=" + pnodept;
            }

            // Sorted by car code, matching the string/int overload of getDictCar.
            sqlCar = sqlCar + " ORDER BY CCARCODE";
            dt = this.GetDtKey("DictCar", sqlCar);
            return dt;
        }
        #endregion

        #region 取学历
        /// <summary>
        /// 取学历
        /// </summary>
        public DataTable getdictsp()
        {
            DataTable dt = new DataTable();
            try
            {
                // Selects only the NOSP and CSPNAME columns.
                dt = this.GetDtKey("dictsp", "select NOSP,CSPNAME from dictsp");
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询学历信息失败..." + ex.Message);
            }
            return dt;
        }
        #endregion
      
        #region 驾驶员照片
        public DataTable getDriverPhoto(int nodriver)
        {
            DataTable dt = new DataTable();
            // Reads just the bphoto column of one driver, selected by number.
            string sqlCar = "select bphoto from dictdriver where nodriver = " + nodriver;
            try
            {
                dt = this.GetDt("DictDriverPhoto", sqlCar);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取GPS车辆.." + ex.Message);
            }
            return dt;
        }
        #endregion

        #region 获取区域下车辆
        /// <summary>
        /// 获取区域下车辆
        /// </summary>
        public DataTable getRELA_GPSCAR_AREA()
        {
            DataTable dt = new DataTable();
            try
            {
                // Sorted by area key first, then car code, so all cars of one area come back as
                // consecutive rows.
                dt = this.GetDtKey("RELA_GPSCAR_AREA","select * from RELA_GPSCAR_AREA order by areami_prinx,ccarcode");
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取区域下属车辆信息失败getRELA_GPSCAR_AREA..." + ex.Message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            return dt;
        }
        #endregion 

        #region 修改区域报警参数
        /// <summary>
        /// 修改区域报警参数
        /// </summary>
        public void UpdateAlert(string pname, string pmemo, string pcode, int pmi_prinx, DateTime beginTime, DateTime endTime, int selectedIndex)
        {
            // Each time is reduced to hour and minute text and given the trailing comma that
            // separates the next SET item. A begin of 08:05 and an end of 17:30 produce
            // CTIMEBEGIN='0805',CTIMEEND='1730',ITYPE=... in the statement.
            string timebegin = "'" + beginTime.ToString("HHmm") + "',";
            string timeend = "'" + endTime.ToString("HHmm") + "',";
            int itype = 0;
            // Maps the selection index to the stored ITYPE: 0 gives -1, 1 gives 0, 2 gives 1; any
            // other index keeps the initial 0, the same as index 1.
            switch (selectedIndex)
            {
                case 0:
                    {
                        itype = -1;
                        break;
                    }
                case 1:
                    {
                        itype = 0;
                        break;
                    }
                case 2:
                    {
                        itype = 1;
                        break;
                    }
            }
            // Also writes a fixed MI_STYLE string and iflag=1 on every row whose MI_PRINX matches;
            // RunSql is called without a catch.
            this.RunSql("UPdate 区域报警 SET Name='" + SqlText(pname) + "',memo='" + SqlText(pmemo) + 
                "',CODE='" + SqlText(pcode) +
                "',MI_STYLE='Pen (3, 24, 12432) Brush (1, 0, 16777215)',iflag=1,CTIMEBEGIN=" + 
                timebegin + "CTIMEEND=" + timeend + "ITYPE=" + itype.ToString() + " where MI_PRINX=" + pmi_prinx);
        }
        /// <summary>
        /// 修改区域报警参数
        /// </summary>
        public void UpdateAlert(string pname, string pmemo, string pcode, int pmi_prinx, DateTime beginTime, DateTime endTime,int selectedIndex,int gid)
        {
            // The second overload builds the time texts the same way, e.g. 23:00 becomes '2300',.
            string timebegin = "'" +  beginTime.ToString("HHmm") + "',";
            string timeend = "'" + endTime.ToString("HHmm") + "',";
            int itype = 0;
            // Same index-to-ITYPE mapping as the first overload.
            switch (selectedIndex)
            {
                case 0:
                    {
                        itype = -1;
                        break;
                    }
                case 1:
                    {
                        itype = 0;
                        break;
                    }
                case 2:
                    {
                        itype = 1;
                        break;
                    }
            }
            // Besides the first overload's fields, copies GEOLOC from the 面县界 row whose GID equals
            // gid. If no row matches, the scalar subquery yields null and GEOLOC is set to null.
            this.RunSql("UPdate 区域报警 SET Name='" + SqlText(pname) + "',memo='" + SqlText(pmemo) +
                "',CODE='" + SqlText(pcode) + 
                "',MI_STYLE='Pen (3, 24, 12432) Brush (1, 0, 16777215)',iflag=1,CTIMEBEGIN=" +
                timebegin + "CTIMEEND=" + timeend + "ITYPE=" + itype.ToString() + 
                ",GEOLOC=(select GEOLOC from 面县界 where GID=" + gid  + ") where MI_PRINX=" + pmi_prinx);
        }
        #endregion 

        #region 修改GPS车辆线路
        /// <summary>
        /// 修改GPS车辆线路
        /// </summary>
        public void UpdateCarRoute(string pname, string pcarcode, string pmemo, int pmi_prinx)
        {
            // Rewrites name, car code and memo of the route rows matching MI_PRINX, sets a fixed
            // MI_STYLE string and iflag=1, with no catch.
            this.RunSql("UPdate 车辆线路 SET Name='" + SqlText(pname) + 
                "',cCarCode='" + SqlText(pcarcode) + 
                "',memo='" + SqlText(pmemo) + 
                "',MI_STYLE='Pen (2, 65, 27552)',iflag=1 where MI_PRINX=" + pmi_prinx);
        }
        #endregion 

        #region 取线路最大Prinx
        /// <summary>
        /// 取线路最大Prinx
        /// </summary>
        public int getCarRoutePrinx()
        {
            // Starts at 1, which is returned unchanged when no row comes back or the parse fails.
            int ret = 1;
            try
            {
                DataTable dt = new DataTable();
                // Asks for the current maximum MI_PRINX of 车辆线路 in one aliased column; it returns
                // that maximum itself, not the next value.
                dt = this.GetDtKey("temp","select max(mi_prinx) mi_prinx from 车辆线路");
                if (dt.Rows.Count>0)
                {
                    // The value is parsed through its text form: 57 becomes "57" and then 57. A
                    // database null gives empty text, int.Parse throws, the catch shows a message
                    // and 1 is returned.
                    ret = int.Parse(dt.Rows[0]["mi_prinx"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("线路获取车辆线路最大Prinx失败..." + ex.Message);
            }
            return ret;
        }
        #endregion

        #region 日行车里程明细查询
        /// <param name="td1">日期1</param>
        /// <param name="td2">日期2</param>
        public DataTable getCARMILEAGE(string td1, string td2, string ccarcode, string cdeptname, string ccargroupname, string ccompanyname, string cparentname,string ccartypename,string noUser)
        {
            DataTable dt = new DataTable();
            try
            {
                // The last column is ROUND(FMILEAGE/100*ILK,2) with no alias. A mileage of 250 and
                // an ILK of 8 give 250/100*8 = 20.
                string sql = "SELECT E.CCARGROUPNAME,D.CCOMPANYNAME,I.CDEPTNAME,G.CCARTYPENAME,C.CCARCODE,B.CFUELNAME,C.ILK, round(FMILEAGE,2) as FMILEAGE,F.CPARENTNAME,A.IDAY,ROUND((FMILEAGE/100*ILK),2)   ";
                sql = sql + " from GPS_CARMILEAGE a    ";
                sql = sql + " left join dictcar c on c.ccarcode=a.ccarcode ";
                sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup   ";
                sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                sql = sql + " left join DICTFUEL b on b.nofuel=c.nofuel";
                sql = sql + " left join DICTCOMPANYPARENT f on c.NOPARENT=f.noparent ";
                sql = sql + " LEFT JOIN DICTDEPT I ON I.NODEPT=C.NODEPT ";
                // gps_usercar is joined on nocar here, while getcarmileageselect joins it on
                // ccarcode.
                sql = sql + " left join gps_usercar h on h.nocar=c.nocar ";
                sql = sql + " where 1=1 ";
                // Testing h.INO_USER in WHERE drops rows where the left join found no user link,
                // so only cars tied to this user appear.
                sql = sql + " and h.INO_USER = '" + SqlText(noUser) + "' ";
                // iday is compared as text, inclusive at both ends, so td1 and td2 must be written
                // the way iday is stored for the ordering to hold.
                sql = sql + " and  iday between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'  ";
                // An empty string skips a filter. A null argument is not equal to "", so it still
                // adds a comparison against ''.
                if (ccarcode != "")
                {
                    sql = sql + "and a.ccarcode= '" + SqlText(ccarcode) + "' ";
                }
                if (cdeptname != "")
                {
                    // The name filters use unqualified column names from the joined dictionary
                    // tables and match exact names, not ids.
                    sql = sql + "and cdeptname= '" + SqlText(cdeptname) + "' ";
                }
                if (ccargroupname != "")
                {
                    sql = sql + "and ccargroupname= '" + SqlText(ccargroupname) + "' ";
                }
                if (ccompanyname != "")
                {
                    sql = sql + "and ccompanyname= '" + SqlText(ccompanyname) + "' ";
                }
                if (cparentname != "")
                {
                    sql = sql + "and cparentname= '" + SqlText(cparentname) + "' ";
                }
                if (ccartypename != "")
                {
                    sql = sql + "and ccartypename= '" + SqlText(ccartypename) + "' ";
                }
                // Largest daily mileage first.
                sql = sql + " order by a.FMILEAGE desc";
                // Runs through GetTable under the name "CARMILEA".
                dt = this.GetTable("CARMILEA", sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show("日行车里程明细查询失败..." + ex.Message);
            }
            return dt;
        }
       
        /// <summary>
        /// 日行车里程明细查询
        /// </summary>
        /// <param name="td1">日期1</param>
        /// <param name="td2">日期2</param>
        /// <param name="liu">分类方式</param>
        /// <param name="noUser">用户</param>
        public DataTable getcarmileageselect(string td1, string td2, string liu,string noUser)
        {
            DataTable dt = new DataTable();
            try
            {
                string sql = "";
                // liu picks the grouping column. Every branch shares the same joins and user/date
                // filters and differs only in the selected name aliased AAA and the GROUP BY.
                switch (liu)
                {
                    case "部门":
                        // Each group reports its largest single mileage row, the row count, and
                        // that maximum times ILK/100. A group whose top row is 300 with ILK 7
                        // gives 300/100*7 = 21.
                        sql = "SELECT I.CDEPTNAME AS AAA,MAX(A.FMILEAGE),COUNT(1),(MAX(A.FMILEAGE)/100*ILK)   ";
                        sql = sql + " from GPS_CARMILEAGE a    ";
                        sql = sql + " left join dictcar c on c.ccarcode=a.ccarcode ";
                        sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup   ";
                        sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                        sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                        sql = sql + " left join DICTFUEL b on b.nofuel=c.nofuel";
                        sql = sql + " left join DICTCOMPANYPARENT f on c.NOPARENT=f.noparent ";
                        sql = sql + " LEFT JOIN DICTDEPT I ON I.NODEPT=C.NODEPT ";
                        // gps_usercar is joined on ccarcode here, while the detail query above
                        // joins it on nocar.
                        sql = sql + " left join gps_usercar h on h.ccarcode=c.ccarcode ";
                        sql = sql + " where 1=1 ";
                        // INO_USER is unqualified; tested in WHERE, it keeps only cars linked to
                        // this user.
                        sql = sql + " and INO_USER = '" + SqlText(noUser) + "' ";
                        sql = sql + " and  iday between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'  ";
                        // Grouping includes ILK, so one department appears once for each distinct
                        // ILK among its cars.
                        sql = sql + " group by CDEPTNAME,ILK  ";
                        break;
                    case "车组":
                        sql = "SELECT E.CCARGROUPNAME AS AAA,MAX(A.FMILEAGE),COUNT(1),(MAX(A.FMILEAGE)/100*ILK)   ";
                        sql = sql + " from GPS_CARMILEAGE a    ";
                        sql = sql + " left join dictcar c on c.ccarcode=a.ccarcode ";
                        sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup   ";
                        sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                        sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                        sql = sql + " left join DICTFUEL b on b.nofuel=c.nofuel";
                        sql = sql + " left join DICTCOMPANYPARENT f on c.NOPARENT=f.noparent ";
                        sql = sql + " LEFT JOIN DICTDEPT I ON I.NODEPT=C.NODEPT ";
                        sql = sql + " left join gps_usercar h on h.ccarcode=c.ccarcode ";
                        sql = sql + " where 1=1 ";
                        sql = sql + " and INO_USER = '" + SqlText(noUser) + "' ";
                        sql = sql + " and  iday between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'  ";
                        // Groups by car group name and ILK.
                        sql = sql + " group by ccargroupname,ILK  ";
                        break;
                    case "营销部":
                        sql = "SELECT D.CCOMPANYNAME AS AAA,MAX(A.FMILEAGE),COUNT(1),(MAX(A.FMILEAGE)/100*ILK)   ";
                        sql = sql + " from GPS_CARMILEAGE a    ";
                        sql = sql + " left join dictcar c on c.ccarcode=a.ccarcode ";
                        sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup   ";
                        sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                        sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                        sql = sql + " left join DICTFUEL b on b.nofuel=c.nofuel";
                        sql = sql + " left join DICTCOMPANYPARENT f on c.NOPARENT=f.noparent ";
                        sql = sql + " LEFT JOIN DICTDEPT I ON I.NODEPT=C.NODEPT ";
                        sql = sql + " left join gps_usercar h on h.ccarcode=c.ccarcode ";
                        sql = sql + " where 1=1 ";
                        sql = sql + " and INO_USER = '" + SqlText(noUser) + "' ";
                        sql = sql + " and  iday between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'  ";
                        // Groups by company name and ILK.
                        sql = sql + " group by ccompanyname,ILK  ";
                        break;
                    case "分公司":
                        sql = "SELECT F.CPARENTNAME AS AAA,MAX(A.FMILEAGE),COUNT(1),(MAX(A.FMILEAGE)/100*ILK)   ";
                        sql = sql + " from GPS_CARMILEAGE a    ";
                        sql = sql + " left join dictcar c on c.ccarcode=a.ccarcode ";
                        sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup   ";
                        sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                        sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                        sql = sql + " left join DICTFUEL b on b.nofuel=c.nofuel";
                        sql = sql + " left join DICTCOMPANYPARENT f on c.NOPARENT=f.noparent ";
                        sql = sql + " LEFT JOIN DICTDEPT I ON I.NODEPT=C.NODEPT ";
                        sql = sql + " left join gps_usercar h on h.ccarcode=c.ccarcode ";
                        sql = sql + " where 1=1 ";
                        sql = sql + " and INO_USER = '" + SqlText(noUser) + "' ";
                        sql = sql + " and  iday between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'  ";
                        // Groups by company level name and ILK.
                        sql = sql + " group by cparentname,ILK  ";
                        break;
                    case "车型":
                        sql = "SELECT  G.CCARTYPENAME AS AAA,MAX(A.FMILEAGE),COUNT(1),(MAX(A.FMILEAGE)/100*ILK)   ";
                        sql = sql + " from GPS_CARMILEAGE a    ";
                        sql = sql + " left join dictcar c on c.ccarcode=a.ccarcode ";
                        sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup   ";
                        sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                        sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                        sql = sql + " left join DICTFUEL b on b.nofuel=c.nofuel";
                        sql = sql + " left join DICTCOMPANYPARENT f on c.NOPARENT=f.noparent ";
                        sql = sql + " LEFT JOIN DICTDEPT I ON I.NODEPT=C.NODEPT ";
                        sql = sql + " left join gps_usercar h on h.ccarcode=c.ccarcode ";
                        sql = sql + " where 1=1 ";
                        sql = sql + " and INO_USER = '" + SqlText(noUser) + "' ";
                        sql = sql + " and  iday between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'  ";
                        // Groups by car type name and ILK.
                        sql = sql + " group by CCARTYPENAME,ILK ";
                        break;
                }
                // A liu value matching no case leaves sql empty, and that empty text is still
                // passed to GetDtKey.
                dt = this.GetDtKey("CARMILEAGE", sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show("日行车里程明细查询失败..." + ex.Message);
            }
            return dt;
        }
        #endregion 

        #region 获取GPS车辆命令状态
        /// <summary>
        /// 获取GPS车辆命令状态
        /// </summary>
        public DataTable getCarCommStatus()
        {
            DataTable dt = new DataTable();
            try
            {
                // The user number is read from the first DictUser row of the shared
                // csPublic.pdsUser and concatenated unquoted. If that table is missing or empty,
                // the lookup throws and the catch shows a message.
                string sqlCar = "select * from uv_gps_carcommstatus a left join dictcar d on a.ccarcode=d.ccarcode left join gps_usercar c on d.nocar=c.nocar where c.ino_user="
                    + ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"];
                dt = this.GetDt("uv_gps_carcommstatus", sqlCar); 
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取GPS车辆命令状态失败..." + ex.Message);
            }
            return dt;
        }
        #endregion 

        #region 获取GPS车辆命令状态日志
        /// <summary>
        /// 获取GPS车辆命令状态日志
        /// </summary>
        public DataTable getCarCommStatus(string td1,string td2)
        {
            DataTable dt = new DataTable();
            try
            {
                // Only the first eight characters of ICOMMTIME are compared, inclusive. td1 and
                // td2 must be in that same eight-character form so text ordering matches time
                // ordering.
                string sqlCar = "select a.ccarcode,a.csimcode,a.icommtime,a.cusername,a.cpcip,a.iflagcomm,a.iflagrespond"
                     + " from uv_gps_carcommlog a left join dictcar d on a.ccarcode=d.ccarcode left join gps_usercar c on d.nocar=c.nocar where c.ino_user="
                     + ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"] + " and substr(ICOMMTIME,1,8) between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'";
                // Limited to the logged-in user through the same gps_usercar join as the status
                // query above.
                dt = this.GetDtKey("GPS_CARCOMMLOG", sqlCar);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取GPS车辆命令状态日志失败..." + ex.Message);
            }
            return dt;
        }
        #endregion 

        #region 查询配送到户上报
        /// <summary>
        /// 查询配送到户上报
        /// </summary>
        public DataTable getDeliverySelect(string td1, string td2, string ccarcode, string ccommtoup,string noUser)
        {
            DataTable dt = new DataTable();
            try
            {
                // Joins reports to cars by SIM code, to the command-mark dictionary and to 零售户地址
                // by client code.
                string sql = "select b.ccarcode,c.ccommtoupname, b.ccargroup,b.ccompany,a.*,f.no,f.cadd,f.ctel,b.ccartype    ";
                sql = sql + " from gps_toup a  ";
                sql = sql + " left join Uv_gps_dictcar b on a.csimcode=b.CSIMCODE ";
                sql = sql + " left join dictcommtoup c on a.ccommtoup=c.ccommtoup  ";
                sql = sql + " left join 零售户地址 f on f.pcode=a.cclientcode  ";
                // gps_usercar is added as a comma join and tied to the car in WHERE, so reports
                // whose SIM matches no car of this user are dropped.
                sql = sql + ",gps_usercar h";
                sql = sql + " where h.nocar = b.nocar and h.ino_user= '" + SqlText(noUser) + "'";
                // Unlike the log queries, the full ivtcommtime text is compared, inclusive,
                // against td1 and td2.
                sql = sql + " and a.ivtcommtime between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'  ";
                if (ccarcode != "")
                {
                    sql = sql + "and b.ccarcode= '" + SqlText(ccarcode) + "' ";
                }
                // Filters on the command-mark name, not its code; empty skips it.
                if (ccommtoup != "")
                {
                    sql = sql + "and ccommtoupname= '" + SqlText(ccommtoup) + "' ";
                }                               
                // Sorted by notoup.
                sql = sql + " order by notoup  ";
                // Runs through GetTable under the name "DeliverySelect".
                dt = this.GetTable("DeliverySelect", sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询配送到户上报失败..." + ex.Message);
            }
            return dt;
        }
        #endregion

        #region 查询配送到户上报(按单号汇总)
        /// <summary>
        /// 查询配送到户上报(按单号汇总)
        /// </summary>
        public DataTable getDeliverySelectagg(string td1)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            try
            {
                string sqlmin = "  select csimcode from gps_toup where ivtcommtime=  ";
                sqlmin = sqlmin + " (select min(ivtcommtime)  from gps_toup  ";
                sqlmin = sqlmin + " where substr(ivtcommtime,1,8)='" + SqlText(td1) + "'   and ccommtoup=20401)  ";
                sqlmin = sqlmin + " minus  ";
                sqlmin = sqlmin + " select csimcode from gps_toup  where ivtcommtime=  ";
                sqlmin = sqlmin + " (select max(ivtcommtime)  from gps_toup  ";
                sqlmin = sqlmin + " where substr(ivtcommtime,1,8)='" + SqlText(td1) + "'  and ccommtoup=20403)  ";
                dt1 = this.GetDtKey("selectmin", sqlmin);

                string sqlmax = " select csimcode from gps_toup  where ivtcommtime=  ";
                sqlmax = sqlmax + " (select max(ivtcommtime)  from gps_toup  ";
                sqlmax = sqlmax + " where substr(ivtcommtime,1,8)='" + SqlText(td1) + "'  and ccommtoup=20403)  ";
                sqlmax = sqlmax + " minus  ";
                sqlmax = sqlmax + "  select csimcode from gps_toup where ivtcommtime=  ";
                sqlmax = sqlmax + " (select min(ivtcommtime)  from gps_toup  ";
                sqlmax = sqlmax + " where substr(ivtcommtime,1,8)='" + SqlText(td1) + "'   and ccommtoup=20401)  ";
                dt2 = this.GetDtKey("selectmax", sqlmax);

                // The outer query pairs each start row x with its end row y and derives FMILE as
                // fmileend minus fmilebegin; readings of 1480 and 1520.5 give 40.5. ALLTIME comes
                // from the database function GETTIME.
                string sql = "select x.*,y.ENDTIME,y.CDESCTOUPEND,y.fmileend,(y.fmileend-x.fmilebegin) as FMILE,GETTIME(BEGINTIME,ENDTIME) as ALLTIME  from   ";
                // Subquery x holds the start record per SIM: time as BEGINTIME, description and
                // fmile as fmilebegin.
                sql = sql + " (select c.ccarcode,d.ccompanyname,e.ccargroupname,g.ccartypename,a.csimcode,a.ivtcommtime as BEGINTIME,a.cdesctoup as CDESCTOUPBEGIN,a.fmile as fmilebegin  ";
                sql = sql + " from gps_toup a  ";
                sql = sql + " left join dictcommtoup b on b.ccommtoup=a.ccommtoup  ";
                sql = sql + " left join dictcar c on c.csimcode=a.csimcode  ";
                sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup  ";
                sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                sql = sql + " left join gps_usercar w on c.nocar=w.nocar ";
                // Restricted to the logged-in user, read from the shared pdsUser table and
                // concatenated unquoted.
                sql = sql + " where w.ino_user=" + ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"] + " and a.ivtcommtime=  ";
                // The earliest-time subquery is not tied to the outer SIM, so x holds only records
                // stamped with the single earliest ccommtoup 20401 time of day td1.
                sql = sql + " (select min(ivtcommtime)  from gps_toup  ";
                sql = sql + " where substr(ivtcommtime,1,8)='" + SqlText(td1) + "'  ";
                sql = sql + " and ccommtoup=20401)) x  ";
                sql = sql + " left join   ";
                sql = sql + " (select c.ccarcode,d.ccompanyname,e.ccargroupname,g.ccartypename,a.csimcode,a.ivtcommtime as ENDTIME,a.cdesctoup as CDESCTOUPEND,a.fmile as fmileend  ";
                sql = sql + " from gps_toup a  ";
                sql = sql + " left join dictcommtoup b on b.ccommtoup=a.ccommtoup  ";
                sql = sql + " left join dictcar c on c.csimcode=a.csimcode  ";
                sql = sql + " left join dictcargroup e on e.nocargroup=c.nocargroup  ";
                sql = sql + " left join dictcompany d on d.ino_company=c.nocompany  ";
                sql = sql + " left join DICTCARTYPE g on g.nocartype=c.nocartype  ";
                sql = sql + " left join gps_usercar w on c.nocar=w.nocar ";
                sql = sql + " where w.ino_user=" + ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"] + " and a.ivtcommtime=  ";
                // Likewise y holds only records stamped with the single latest ccommtoup 20403
                // time of day td1.
                sql = sql + " (select max(ivtcommtime)  from gps_toup  ";
                sql = sql + " where substr(ivtcommtime,1,8)='" + SqlText(td1) + "'  ";
                sql = sql + " and ccommtoup=20403)) y  ";
                // A left join on csimcode, so a start without a matching end keeps its row with
                // null ENDTIME, fmileend and FMILE.
                sql = sql + " on  x.csimcode=y.csimcode  ";
                // Uses the GetTable overload that takes only SQL text.
                dt = this.GetTable(sql);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询区域报警信息失败..." + ex.Message);
            }
            return dt;
        }
        #endregion

        #region 取指令标记
        public DataSet getcommtoup()
        {
            DataSet ds = new DataSet();
            try
            {
                // The command-mark dictionary, read in full under the name "dictcommtoup".
                ds.Tables.Add(this.GetDtKey("dictcommtoup", "select * from dictcommtoup "));
               
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询指令标记信息失败..." + ex.Message);
            }
            return ds;
        }
        #endregion

        #region 查询区域报警信息
        public DataTable getAreaAlarmSelect(string td1, string td2, string str)
        {
            DataTable dt = new DataTable();
            try
            {
                // Joins each area-crossing record to its area name, car, crossing-type name,
                // company, car group, car type and company level.
                string sql = "select a.alarmaddress, a.noover,c.ccarcode,b.name,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME ";
                sql = sql + " from gps_car_areaover a  ";
                sql = sql + " left join 区域报警 b on b.mi_prinx=a.noarea  ";
                sql = sql + " left join dictcar c on c.csimcode=a.csimcode  ";
                sql = sql + " left join dictiflagover d on d.iflagover=a.iflagover  ";
                sql = sql + " left join DICTCOMPANY e on e.ino_company=c.NOCOMPANY  ";
                sql = sql + " left join DICTCARGROUP f on f.nocargroup=c.nocargroup ";
                sql = sql + " left join dictcartype g on g.NOCARTYPE=c.NOCARTYPE ";
                sql = sql + " left join gps_usercar h on h.nocar=c.nocar ";
                sql = sql + " left join dictcompanyparent j on j.noparent=c.noparent ";
                sql = sql + " where 1=1 ";
                // str is inserted unescaped inside parentheses and ANDed with the date range, so
                // the caller must pass a complete SQL condition.
                sql = sql + "and a.ivtcommtime  between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'and  (" + str + ") ";
                // Grouping by every selected column collapses identical rows, such as those the
                // gps_usercar join yields when one car is linked to several users.
                sql = sql + " group by a.alarmaddress, a.noover,c.ccarcode,b.name,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME ";
                // Sorted by car code, then time, so each car's crossings read in order.
                sql = sql + " order by ccarcode,a.ivtcommtime  ";
                dt = this.GetDtKey("AreaAlarmSelect", sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询区域报警信息失败..." + ex.Message);
            }
            return dt;
        }

        public DataTable getAreaAlarmSelect2(string td1, string td2)
        {
            DataTable dt = new DataTable();
            try
            {
                // The same query as getAreaAlarmSelect with no extra condition, so it covers all
                // users' cars in the date range.
                string sql = "select a.alarmaddress, a.noover,c.ccarcode,b.name,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME ";
                sql = sql + " from gps_car_areaover a  ";
                sql = sql + " left join 区域报警 b on b.mi_prinx=a.noarea  ";
                sql = sql + " left join dictcar c on c.csimcode=a.csimcode  ";
                sql = sql + " left join dictiflagover d on d.iflagover=a.iflagover  ";
                sql = sql + " left join DICTCOMPANY e on e.ino_company=c.NOCOMPANY  ";
                sql = sql + " left join DICTCARGROUP f on f.nocargroup=c.nocargroup ";
                sql = sql + " left join dictcartype g on g.NOCARTYPE=c.NOCARTYPE ";
                sql = sql + " left join gps_usercar h on h.nocar=c.nocar ";
                sql = sql + " left join dictcompanyparent j on j.noparent=c.noparent ";
                sql = sql + " where 1=1 ";
                // The date range is the only filter.
                sql = sql + "and a.ivtcommtime  between '" + SqlText(td1) + "' and '" + SqlText(td2) + "' ";
                sql = sql + " group by  a.alarmaddress, a.noover,c.ccarcode,b.name,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME ";
                sql = sql + " order by ccarcode,a.ivtcommtime  ";
                dt = this.GetDtKey("AreaAlarmSelect", sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询区域报警信息失败..." + ex.Message);
            }
            return dt;
        }          

        #endregion

        #region 取区域信息
        public DataSet getAlar()
        {
            DataSet ds = new DataSet();
            try
            {
                // Only the name column of 区域报警.
                ds.Tables.Add(this.GetDtKey("Alar", "select name from 区域报警 "));

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询区域信息失败..." + ex.Message);
            }
            return ds;
        }
        #endregion

        #region 取车组信息
        public DataSet getcargroup()
        {
            DataSet ds = new DataSet();
            try
            {
                // Car groups, unfiltered and unordered.
                ds.Tables.Add(this.GetDtKey("DICTCARGROUP", "select * from DICTCARGROUP"));

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询车组信息失败..." + ex.Message);
            }
            return ds;
        }
        #endregion

        #region 取公司级别
        public DataSet getcparent()
        {
            DataSet ds = new DataSet();
            try
            {
                // Company levels without the IORDER sort used by getCompanyParent.
                ds.Tables.Add(this.GetDtKey("DICTCOMPANYPARENT", "select * from DICTCOMPANYPARENT"));

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询公司信息失败..." + ex.Message);
            }
            return ds;
        }
        #endregion

        #region 取车辆类型
        public DataSet getcartype()
        {
            DataSet ds = new DataSet();
            try
            {
                // DICTCARTYPE is named "CARTYPE" here, unlike the "DictCarType" name used in
                // getCompanyDept.
                ds.Tables.Add(this.GetDtKey("CARTYPE", "select * from DICTCARTYPE"));

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询车辆类型信息失败..." + ex.Message);
            }
            return ds;
        }
        #endregion

        #region 取部门
        public DataSet getDictdept()
        {
            DataSet ds = new DataSet();
            try
            {
                // All departments, unordered, unlike the name-sorted list in getCompanyDept.
                ds.Tables.Add(this.GetDtKey("Dictdept","select * from Dictdept"));

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询部门信息失败..." + ex.Message);
            }
            return ds;
        }
        #endregion

        #region 取颜色
        public DataTable getdictcolor()
        {
            DataTable dt = new DataTable();
            try
            {
                // The colour dictionary, returned as a bare DataTable.
                dt = this.GetDtKey("dictcolor", "select * from dictcolor");

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询颜色信息失败..." + ex.Message);
            }
            return dt;
        }
        #endregion

        #region 取燃油
        public DataTable getdictfuel()
        {
            DataTable dt = new DataTable();
            try
            {
                // The fuel dictionary, returned as a bare DataTable.
                dt = this.GetDtKey("dictfuel", "select * from dictfuel");

            }
            catch (Exception ex)
            {
                MessageBox.Show("查询燃油信息失败..." + ex.Message);
            }
            return dt;
        }
        #endregion

        #region 获取GPS登录日志

        /// <summary>
        /// 获取GPS登录日志
        /// </summary>
        public DataTable getGpsLoginOnLine()
        {
            DataTable dt = new DataTable();
            try
            {
                // Reads the view in full with no user or date filter.
                dt = this.GetDtKey("uv_gps_userlogin","select * from uv_gps_userlogin");
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取GPS登录日志失败..." + ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// 获取GPS历史登录日志
        /// </summary>
        public DataTable getGpsLoginOnLine(string td1, string td2)
        {
            DataTable dt = new DataTable();
            try
            {
                // Login rows are joined to users and their companies; the first eight characters
                // of isystime are compared, inclusive, so td1 and td2 must use that same
                // eight-character form.
                string sql = "select cuserloginname,cclientipadd,ccompanyname,istatus,ilogintime,ilogouttime,isystime from gps_userlogin left join dictuser on inouserlogin = ino_user left join dictcompany on nocompany = ino_company where substr(isystime,1,8) between '" + SqlText(td1) + "' and '" + SqlText(td2) + "'";
                dt = this.GetDtKey("gps_userlogin", sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取GPS历史登录日志失败..." + ex.Message);
            }
            return dt;
        }
        #endregion 
    }

}
