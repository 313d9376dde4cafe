/*
 * Builds SQL queries over GPS alarm, area-overrun, run/stop and login tables and returns the
 * results through the query routines inherited from ClassCS.csOperation. Each public method builds
 * one statement and passes it with a table name to GetDt or GetDtKey, adding positional ? values
 * for the run/stop, area and login-history queries. Text values concatenated into statements go
 * through SqlText, which doubles single quotes; integers go in as their decimal text; the str
 * arguments of the alarm queries go in as raw SQL conditions. Several queries read the current
 * user's number from the shared ClassCS.csPublic.pdsUser DataSet, so that DataSet must be loaded
 * before they run. On an exception a method shows the error in a message box and returns the empty
 * table or DataSet it created first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
namespace ClassStat
{
	/// <summary>
	/// Holds no state of its own: every public method is an independent query that relies only on
	/// the inherited GetDt/GetDtKey and the private SqlText helper.
	/// </summary>
	public class cs_yj:ClassCS.csOperation 
	{
		/// <summary>
		/// Returns alarms in the d1..d2 range whose text contains comminfo and that satisfy the
		/// caller's raw condition str, one row per car, alarm text, address, speed, direction and
		/// 12-character time prefix.
		/// </summary>
		public System.Data.DataTable getGpsAlarmFind(int iflag,int d1,int d2,string str,string comminfo)
		{ 
			// dt starts as an empty table, so a failed query still hands the caller a table rather
			// than null.
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				// Grouping on substr(b.isystime,1,12) with count(b.ccomminfo) collapses alarms of
				// the same car, text, address, speed and direction whose isystime shares its first
				// 12 characters; three such alarms give one row with alarmcount 3.
				string strsql = "select b.alarmaddress,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,count(b.ccomminfo) alarmcount,substr(b.isystime,1,12) disystime,b.fspeed,getgpsdir(b.idirection) as idirection ";
				// Comma joins are inner joins, so an alarm appears only if its SIM code matches a
				// uv_gps_dictcar row and that car has at least one gps_usercar row.
				strsql += " from uv_gps_dictcar a,gps_alarm b ,gps_usercar c";
				// d1 and d2 are compared with the first eight characters of isystime. str goes in
				// verbatim inside parentheses so that an OR within it stays bound before the
				// following AND terms, and it must be a complete condition on aliases a, b or c. A
				// null or empty comminfo becomes like '%%' and matches every non-null alarm text.
				strsql += " where substr(b.isystime,1,8) between "+d1+" and "+d2+" and ("+str+") and b.ccomminfo like '%"+SqlText(comminfo)+"%'";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				// The group by names every non-aggregate source column, and
				// getgpsdir(b.idirection) is allowed because b.idirection itself is grouped.
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,substr(b.isystime,1,12),b.alarmaddress,b.fspeed,b.idirection ";
				// Rows come out by time prefix, then by car code within the same prefix.
				strsql += " order by substr(b.isystime,1,12) ,a.ccarcode";
				dt = base.GetDtKey("gps_alarm", strsql);
			} 
			catch (Exception ex)
			{
				// The exception is reported here and not rethrown, so a caller sees a failed query
				// only as this message plus an empty table.
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Same alarm query as getGpsAlarmFind without the str condition, limited instead to cars
		/// linked in gps_usercar to the logged-in user.
		/// </summary>
		public System.Data.DataTable getGpsAlarmFind4(int iflag,int d1,int d2,string comminfo)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select b.alarmaddress,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,count(b.ccomminfo) alarmcount,substr(b.isystime,1,12) disystime,b.fspeed,getgpsdir(b.idirection) as idirection ";
				strsql += " from uv_gps_dictcar a,gps_alarm b ,gps_usercar c";
				strsql += " where substr(b.isystime,1,8) between "+d1+" and "+d2+"  and b.ccomminfo like '%"+SqlText(comminfo)+"%'";
				// The user number comes from row 0 of the DictUser table in csPublic.pdsUser and
				// is inserted as text; if that table is missing or has no rows the lookup throws,
				// and the catch below shows the message and returns an empty table.
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and c.ino_user = "+ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"].ToString()+"";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,substr(b.isystime,1,12),b.alarmaddress,b.fspeed,b.idirection ";
				strsql += " order by substr(b.isystime,1,12) ,a.ccarcode";
				dt = base.GetDtKey("gps_alarm", strsql);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}

		/// <summary>
		/// Same as getGpsAlarmFind without the alarm-text filter: only the date range and the
		/// caller's raw condition apply.
		/// </summary>
		public System.Data.DataTable getGpsAlarmFind3(int iflag,int d1,int d2,string str)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select b.alarmaddress,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,count(b.ccomminfo) alarmcount,substr(b.isystime,1,12) disystime,b.fspeed,getgpsdir(b.idirection) as idirection ";
				strsql += " from uv_gps_dictcar a,gps_alarm b ,gps_usercar c";
				// An empty str leaves "and ()" in the statement, which the database rejects, so
				// the call ends in the catch with an empty table.
				strsql += " where substr(b.isystime,1,8) between "+d1+" and "+d2+" and ("+str+") ";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,substr(b.isystime,1,12),b.alarmaddress,b.fspeed,b.idirection ";
				strsql += " order by substr(b.isystime,1,12) ,a.ccarcode";
				dt = base.GetDtKey("gps_alarm", strsql);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Only the date range and the logged-in user filter this query, so alarms of every text
		/// are included.
		/// </summary>
		public System.Data.DataTable getGpsAlarmFind2(int iflag,int d1,int d2)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select b.alarmaddress,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,count(b.ccomminfo) alarmcount, substr(b.isystime,1,12) disystime,b.fspeed,getgpsdir(b.idirection) as idirection ";
				strsql += " from uv_gps_dictcar a,gps_alarm b ,gps_usercar c";
				strsql += " where substr(b.isystime,1,8) between "+d1+" and "+d2+" ";
				// Same pdsUser precondition as getGpsAlarmFind4: DictUser must hold at least one
				// row.
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and c.ino_user ="+ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"].ToString()+"" ;
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.ccomminfo,substr(b.isystime,1,12),b.alarmaddress,b.fspeed,b.idirection ";
				strsql += " order by substr(b.isystime,1,12) ,a.ccarcode";
				dt = base.GetDtKey("gps_alarm", strsql);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
	
		
		/// <summary>
		/// Lists area overrun records between td1 and td2 that also satisfy the raw condition str,
		/// adding car code, overrun-type, company, group, type and parent names.
		/// </summary>
		public System.Data.DataTable getAreaAlarmSelect(string td1,string td2,string str)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.alarmaddress, a.noover,c.ccarcode,a.careaname,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME,GETGPSDIR (a.FDIR)direction,a.fspeed";
				strsql += " from gps_car_areaover a  ";
				// Every lookup is a left join, so an overrun record stays even when a code has no
				// dictionary row; the matching name columns then come back null.
				strsql += " left join 区域报警 b on b.mi_prinx=a.noarea  ";
				strsql += " left join dictcar c on c.csimcode=a.csimcode  ";
				strsql += " left join dictiflagover d on d.iflagover=a.iflagover  ";
				strsql += " left join DICTCOMPANY e on e.ino_company=c.NOCOMPANY  ";
				strsql += " left join DICTCARGROUP f on f.nocargroup=c.nocargroup ";
				strsql += " left join dictcartype g on g.NOCARTYPE=c.NOCARTYPE ";
				strsql += " left join dictcompanyparent j on j.noparent=c.noparent ";
				// A null iflagover is excluded too, because null != 0 does not evaluate to true.
				strsql += " where a.iflagover != 0 ";
				// td1 and td2 are quoted after SqlText and compared with ivtcommtime; str again
				// goes in raw inside parentheses and must be a full condition.
				strsql += "and a.ivtcommtime  between '"+SqlText(td1)+"' and '"+SqlText(td2)+"'and("+str+") ";
				// Grouping on every selected expression acts like DISTINCT, collapsing rows that a
				// join matching more than one row would repeat.
				strsql += " group by a.alarmaddress, a.noover,c.ccarcode,a.careaname,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME,GETGPSDIR (a.FDIR),a.fspeed";
				strsql += " order by ccarcode,a.ivtcommtime  ";
				// Uses GetDt with the name AreaAlarmSelect, where the alarm queries above use
				// GetDtKey.
				dt = base.GetDt("AreaAlarmSelect",strsql);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询区域报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Area overruns for the logged-in user's cars between td1 and td2, with no caller
		/// condition and no join to the area table.
		/// </summary>
		public System.Data.DataTable getAreaAlarmSelect2(string td1,string td2)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.alarmaddress, a.noover,c.ccarcode,a.careaname,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME,GETGPSDIR (a.FDIR)direction,a.fspeed " ;
				strsql += " from gps_car_areaover a  ";
				strsql += " left join dictcar c on c.csimcode=a.csimcode  ";
				strsql += " left join dictiflagover d on d.iflagover=a.iflagover  ";
				strsql += " left join DICTCOMPANY e on e.ino_company=c.NOCOMPANY  ";
				strsql += " left join DICTCARGROUP f on f.nocargroup=c.nocargroup ";
				strsql += " left join dictcartype g on g.NOCARTYPE=c.NOCARTYPE ";
				strsql += " left join dictcompanyparent j on j.noparent=c.noparent ";
				// gps_usercar is added with a comma after the ANSI joins and tied in the WHERE
				// clause; because h.nocar = c.nocar must hold, records whose SIM code found no
				// dictcar row are dropped, so the dictcar left join acts as an inner join here.
				strsql += ",gps_usercar h where a.iflagover != 0 ";
				// Reads the user number from pdsUser's DictUser row 0, with the same precondition
				// as the alarm queries.
				strsql += "and a.ivtcommtime  between '"+SqlText(td1)+"' and '"+SqlText(td2)+"' and h.nocar = c.nocar and h.ino_user = "+ClassCS.csPublic.pdsUser.Tables["DictUser"].Rows[0]["INO_USER"].ToString()+"";
				strsql += " group by  a.alarmaddress, a.noover,c.ccarcode,a.careaname,a.csimcode,a.ivtcommtime,d.iflagovername,j.cparentname,e.ccompanyname,f.ccargroupname,g.CCARTYPENAME,GETGPSDIR (a.FDIR),a.fspeed ";
				strsql += " order by ccarcode,a.ivtcommtime  ";
				dt = base.GetDt("AreaAlarmSelect",strsql);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询区域报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Returns a DataSet holding one table of the distinct alarm texts, among the four listed
		/// literals, that actually occur in gps_alarm; listed texts with no rows are absent.
		/// </summary>
		public System.Data.DataSet getcomminfo()
		{ 
			System.Data.DataSet ds = new System.Data.DataSet();
			try
			{
				// If the query throws, the DataSet comes back with no tables, so a caller reading
				// Tables[0] must check Tables.Count first.
				ds.Tables.Add(base.GetDtKey("gps_alarm ", "select distinct ccomminfo from gps_alarm where ccomminfo='抢劫报警'or ccomminfo='欠压报警'or ccomminfo='超速报警' or ccomminfo='断路报警'"));
				
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警类型失败..."+ex.Message);
			}
			return ds;
		}
		/// <summary>
		/// Returns the distinct run-state labels present in gps_car_acc. irunflag 1 maps to the
		/// first label and every other value, null included, to the second, so the table has at
		/// most two rows.
		/// </summary>
		public System.Data.DataSet getstatus()
		{ 
			System.Data.DataSet ds = new System.Data.DataSet();
			try
			{
				ds.Tables.Add(base.GetDtKey("gps_car_acc ", "select distinct (case when irunflag=1 then '行车' else '停车' end)as irunflag from gps_car_acc "));
				
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警类型失败..."+ex.Message);
			}
			return ds;
		}

		/// <summary>
		/// Run/stop records from gps_car_acc between dt1 and dt2 for cars linked to user noUser,
		/// with irunflag turned into one of the two labels and car details joined from
		/// uv_gps_dictcar.
		/// </summary>
		public System.Data.DataTable getmotionstop(int iflag,string dt1,string dt2,string noUser)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				// fspeed and cdirection come from the uv_gps_dictcar row, not from the gps_car_acc
				// record.
				string strsql = "select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c";
				// The three ? markers are positional, so the values passed to GetDtKey must stay
				// in the order start, end, user.
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? ";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				// Grouping on each selected source column, plus b.irunflag from which the label is
				// computed, acts like DISTINCT over the joined rows.
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime ,a.ccarcode";
				dt = base.GetDtKey("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getmotionstop, restricted to the one car whose code equals str.
		/// </summary>
		public System.Data.DataTable getmotionstop2(int iflag,string dt1,string dt2,string noUser,string str)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c";
				// str is matched with =, so no wildcards apply; a null str is inserted as ''.
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and a.ccarcode='"+SqlText(str)+"'";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime ,a.ccarcode";
				dt = base.GetDtKey("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getmotionstop, keeping only rows whose run-state label equals status1.
		/// </summary>
		public System.Data.DataTable getmotionstop3(int iflag,string dt1,string dt2,string noUser,string status1)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				// The query is wrapped as subquery d because the irunflag label is a select alias
				// that the inner WHERE cannot reference; the outer WHERE filters on it.
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=?";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime ,a.ccarcode)d";
				// status1 must equal one of the two CASE labels exactly, such as a value from
				// getstatus's table; any other text yields no rows.
				strsql += " where d.irunflag='"+SqlText(status1)+"'";
				// Calls GetDt rather than GetDtKey, still binding start, end and user to the
				// markers in that order.
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Combines getmotionstop2 and getmotionstop3: one car code and one run-state label.
		/// </summary>
		public System.Data.DataTable getmotionstop4(int iflag,string dt1,string dt2,string noUser,string str,string status1)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and a.ccarcode='"+SqlText(str)+"'";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime ,a.ccarcode) d";
				strsql += " where d.irunflag='"+SqlText(status1)+"'";
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Run/stop rows for the user's cars whose dictcar record has parent number noparent; the
		/// outer select has no label filter, so both labels come back.
		/// </summary>
		public System.Data.DataTable getmotionstop5(int iflag,string dt1,string dt2,string noUser,string status1,int noparent)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				// dictcar is joined by SIM code only to reach noparent. Inside the parentheses d
				// means dictcar, and the d after the closing parenthesis names the subquery; the
				// two scopes do not clash.
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				// noparent is inserted as decimal text, so 12 gives "d.noparent = 12"; the ?
				// markers keep their order.
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and  d.noparent = "+noparent+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime,a.ccarcode) d";
				
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getmotionstop5, plus the run-state filter on status1.
		/// </summary>
		public System.Data.DataTable getmotionstop6(int iflag,string dt1,string dt2,string noUser,string status1,int noparent)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and  d.noparent = "+noparent+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime ,a.ccarcode) d";
				strsql += " where d.irunflag='"+SqlText(status1)+"'";
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getmotionstop6, also requiring a.ccompanycode to equal nodept.
		/// </summary>
		public System.Data.DataTable getmotionstop7(int iflag,string dt1,string dt2,string noUser,string status1,int noparent,int nodept)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				// nodept goes in unquoted, so 3 gives "a.ccompanycode =3".
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and d.noparent = "+noparent+" and a.ccompanycode ="+nodept+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime,a.ccarcode) d";
				strsql += " where d.irunflag='"+SqlText(status1)+"'";
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getmotionstop6, also requiring car group a.NOCARGROUP to equal nogroup.
		/// </summary>
		public System.Data.DataTable getmotionstop8(int iflag,string dt1,string dt2,string noUser,string status1,int noparent,int nogroup)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and d.noparent = "+noparent+" and a.NOCARGROUP ="+nogroup+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime,a.ccarcode) d";
				strsql += " where d.irunflag='"+SqlText(status1)+"'";
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getmotionstop6, also requiring car type a.NOCARTYPE to equal notype.
		/// </summary>
		public System.Data.DataTable getmotionstop9(int iflag,string dt1,string dt2,string noUser,string status1,int noparent,int notype)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and d.noparent = "+noparent+" and a.NOCARTYPE ="+notype+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime,a.ccarcode) d";
				strsql += " where d.irunflag='"+SqlText(status1)+"'";
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Same filters as getmotionstop7 but with no run-state filter, so both labels come back.
		/// </summary>
		public System.Data.DataTable getmotionstop10(int iflag,string dt1,string dt2,string noUser,string status1,int noparent,int nodept)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and d.noparent = "+noparent+" and a.ccompanycode ="+nodept+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime,a.ccarcode) d";
				
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Same filters as getmotionstop8 but with no run-state filter.
		/// </summary>
		public System.Data.DataTable getmotionstop11(int iflag,string dt1,string dt2,string noUser,string status1,int noparent,int nogroup)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and d.noparent = "+noparent+" and a.NOCARGROUP ="+nogroup+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime,a.ccarcode) d";
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Same filters as getmotionstop9 but with no run-state filter.
		/// </summary>
		public System.Data.DataTable getmotionstop12(int iflag,string dt1,string dt2,string noUser,string status1,int noparent,int notype)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select * from(select (case when b.irunflag=1 then '行车' else '停车' end)as irunflag,a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile ";
				strsql += " from uv_gps_dictcar a,gps_car_acc b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and d.noparent = "+noparent+" and a.NOCARTYPE ="+notype+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2";
				strsql += " order by b.ivtcommtime,a.ccarcode) d";
				dt = base.GetDt("gps_car_acc", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Area records from gps_car_area for the user's cars between dt1 and dt2, each with the
		/// area names careaname1 and careaname2.
		/// </summary>
		public System.Data.DataTable getoverarea(int iflag,string dt1,string dt2,string noUser)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.careaname1,b.careaname2 ";
				strsql += " from uv_gps_dictcar a,gps_car_area b ,gps_usercar c";
				// Rows whose ivtcommtime2 is null are left out, so only records with a second time
				// are listed.
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and b.ivtcommtime2 is not null";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				// b.irunflag is grouped on but not selected, so two records that differ only in
				// irunflag appear as two identical-looking rows.
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2,b.careaname1,b.careaname2";
				strsql += " order by b.ivtcommtime,a.ccarcode";
				dt = base.GetDt("gps_car_area", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getoverarea, for the single car whose code equals str.
		/// </summary>
		public System.Data.DataTable getoverarea2(int iflag,string dt1,string dt2,string noUser,string str)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.careaname1,b.careaname2 ";
				strsql += " from uv_gps_dictcar a,gps_car_area b ,gps_usercar c";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and a.ccarcode='"+SqlText(str)+"' and b.ivtcommtime2 is not null";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2,b.careaname1,b.careaname2";
				strsql += " order by b.ivtcommtime,a.ccarcode";
				dt = base.GetDt("gps_car_area", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getoverarea, for cars whose dictcar parent number is noparent.
		/// </summary>
		public System.Data.DataTable getoverarea3(int iflag,string dt1,string dt2,string noUser,int noparent)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.careaname1,b.careaname2 ";
				strsql += " from uv_gps_dictcar a,gps_car_area b ,gps_usercar c,dictcar d";
				// noparent is appended last with no trailing text, which works because the next
				// fragment begins with a space.
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and b.ivtcommtime2 is not null and  d.noparent = "+noparent;
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2,b.careaname1,b.careaname2";
				strsql += " order by b.ivtcommtime,a.ccarcode";
				dt = base.GetDt("gps_car_area", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getoverarea3, also requiring a.ccompanycode to equal nodept.
		/// </summary>
		public System.Data.DataTable getoverarea4(int iflag,string dt1,string dt2,string noUser,int noparent,int nodept)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.careaname1,b.careaname2 ";
				strsql += " from uv_gps_dictcar a,gps_car_area b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and c.ino_user=? and b.ivtcommtime2 is not null and d.noparent = "+noparent+" and a.ccompanycode ="+nodept+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2,b.careaname1,b.careaname2";
				strsql += " order by b.ivtcommtime,a.ccarcode";
				dt = base.GetDt("gps_car_area", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getoverarea3, also requiring car group nogroup.
		/// </summary>
		public System.Data.DataTable getoverarea5(int iflag,string dt1,string dt2,string noUser,int noparent,int nogroup)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.careaname1,b.careaname2 ";
				strsql += " from uv_gps_dictcar a,gps_car_area b ,gps_usercar c,dictcar d";
				// The ivtcommtime2 test sits between the range and the user marker here; only the
				// textual order of the ? markers matters, so the values stay start, end, user.
				strsql += " where b.ivtcommtime between ? and ? and b.ivtcommtime2 is not null and c.ino_user=? and d.noparent = "+noparent+" and a.NOCARGROUP ="+nogroup+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2,b.careaname1,b.careaname2";
				strsql += " order by b.ivtcommtime,a.ccarcode";
				dt = base.GetDt("gps_car_area", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// As getoverarea3, also requiring car type notype.
		/// </summary>
		public System.Data.DataTable getoverarea6(int iflag,string dt1,string dt2,string noUser,int noparent,int notype)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				string strsql = "select a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.careaname1,b.careaname2 ";
				strsql += " from uv_gps_dictcar a,gps_car_area b ,gps_usercar c,dictcar d";
				strsql += " where b.ivtcommtime between ? and ? and b.ivtcommtime2 is not null and c.ino_user=? and d.noparent = "+noparent+" and a.NOCARTYPE ="+notype+"";
				strsql += " and a.csimcode=b.csimcode and c.nocar=a.nocar and b.csimcode=d.csimcode";
				strsql +=" group by a.ccarcode,a.csimcode,a.cCompany,a.cCarGroup,a.cCarType,a.cparentname,b.irunflag,a.fspeed,a.cdirection,b.ivtcommtime,b.ivtcommtime2,b.isystime,b.iruntime,b.irunmile,b.isystime,b.ivtcommtime2,b.careaname1,b.careaname2";
				strsql += " order by b.ivtcommtime,a.ccarcode";
				dt = base.GetDt("gps_car_area", strsql, dt1, dt2, noUser);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("查询报警信息失败..."+ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Login history from gps_userlogin whose isystime prefix falls between td1 and td2.
		/// istatus 1 shows as the first label and any other value as the second.
		/// </summary>
		public System.Data.DataTable getLoginOnLine(string td1,string td2)
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				// td1 and td2 bind to the two ? markers in order and are compared with the first
				// eight characters of isystime, so they need that same eight-character form.
				dt = base.GetDtKey("gps_userlogin", "select (case when istatus=1 then '登录' else '退出' end)as istatus,CCLIENTIPADD,CUSERLOGINNAME,ILOGINTIME,ILOGOUTTIME from gps_userlogin where substr(isystime,1,8) between ? and ?", td1, td2);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("获取GPS历史登录日志失败..."+ex.Message);
			}
			return dt;
		}

		/// <summary>
		/// Returns every row and column of the uv_gps_userlogin view, unfiltered.
		/// </summary>
		public System.Data.DataTable getGpsLoginOnLine()
		{ 
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				dt = base.GetDtKey("uv_gps_userlogin", "select * from uv_gps_userlogin");
			} 
			catch (Exception ex)
			{
				MessageBox.Show("获取GPS登录日志失败..."+ex.Message);
			}
			return dt;
		}

		/// <summary>
		/// Doubles each single quote so that a value can sit inside a quoted SQL literal; a'b
		/// becomes a''b. Null is returned as null, which C# concatenation then inserts as nothing.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		

	}
}
