/*
 * Checks the query and update calls of csStat and cs_yj against a live database reset by DbTest.
 * DbTest seeds four cars over two parents, companies, departments, groups and types, and gives
 * user 1 cars 1 to 3 and user 2 cars 1 and 4. Each test inserts its own rows and then runs the
 * calls inside Modal.NoBox, so any MessageBox a call shows fails the test and any exception is
 * rethrown afterwards. Where a call is passed "1" or an ino_user=1 condition, the expected rows
 * leave out SIM S4, car 4, which only user 2 has.
 */
using System;
using System.Data;
using System.Linq;
using ClassStat;
using Xunit;

namespace elvarenAdmin.Tests
{
    /// <summary>
    /// The data calls of csStat and cs_yj against the database, on rows each test puts in.
    /// </summary>
    public class DataTests : DbTest
    {
        /// <summary>
        /// xUnit builds the class once per test, so these are fresh for each test. Day1 and Day2
        /// span one whole day as yyyyMMddHHmmss text, the form most calls take for their time
        /// bounds.
        /// </summary>
        private readonly csStat stat = new csStat();
        private readonly cs_yj yj = new cs_yj();
        private const string Day1 = "20260105000000", Day2 = "20260105235959";

        [Fact]
        public void Dictionaries()
        {
            // The area link rows go in with 粤A10002 first, so the order expected later is not the
            // insertion order. GPS_ALARM and GPS_CAR_ACC carry repeated values for the
            // distinct-value checks.
            Sql("insert into DICTDELIVERYMAN values (1,'王五')", "insert into DICTDRIVER (NODRIVER,CDRIVERNAME) values (7,'张三')",
                "insert into DICTGPSVT values (1,'GT06')", "insert into DICTROUTE values (1,'东线')", "insert into DICTSP values (1,'大专')",
                "insert into DICTCOLOR values (1,'白')", "insert into DICTCOMMTOUP values (20401,'开始配送')", "insert into 区域报警 (MI_PRINX,NAME) values (1,'仓库')",
                "insert into RELA_GPSCAR_AREA values (1,'粤A10002'),(1,'粤A10001')",
                "insert into GPS_ALARM (CSIMCODE,CCOMMINFO) values ('S1','超速报警'),('S2','超速报警'),('S1','进区域报警')",
                "insert into GPS_CAR_ACC (CSIMCODE,IRUNFLAG) values ('S1',1),('S1',0),('S2',0)");
            Modal.NoBox(() =>
            {
                DataTable parents = stat.getCompanyParent().Tables[0];
                Assert.Equal(new[] { "城区分公司", "郊县分公司" }, Col(parents, "CPARENTNAME"));
                Assert.Equal("NOPARENT", parents.PrimaryKey.Single().ColumnName);
                // With 0 and 0 no company or department filter applies, so all five tables keep
                // two rows each. Compare FiltersAreAddedOnlyWhenGiven, where ids narrow two of
                // them to one row.
                Assert.Equal(new[] { 2, 2, 2, 2, 2 }, stat.getCompanyDept(0, 0).Tables.Cast<DataTable>().Select(t => t.Rows.Count));
                Assert.Equal(4, stat.getDictCar(0).Rows.Count);
                // Equivalent with strict set compares the codes as collections, without regard to
                // order.
                Assert.Equivalent(new[] { "粤A10001", "粤A10002" }, Col(stat.getDictCar(1), "CCARCODE"), true);
                Assert.Equal(new[] { "张三" }, Col(stat.getCarMan().Tables["DICTDRIVER"], "CDRIVERNAME"));
                Assert.Equal(new[] { "王五" }, Col(stat.getCarMan().Tables["DICTDELIVERYMAN"], "CDELIVERYMANNAME"));
                Assert.Equal(new[] { 2, 2, 1, 1 }, stat.getCarOther().Tables.Cast<DataTable>().Select(t => t.Rows.Count));
                Assert.Equal(new[] { "东线" }, Col(stat.getDictRoute().Tables[0], "CROUTENAME"));
                Assert.Equal(new[] { "大专" }, Col(stat.getdictsp(), "CSPNAME"));
                Assert.Equal(new[] { "开始配送" }, Col(stat.getcommtoup().Tables[0], "CCOMMTOUPNAME"));
                Assert.Equal(new[] { "仓库" }, Col(stat.getAlar().Tables[0], "NAME"));
                Assert.Equivalent(new[] { "一组", "二组" }, Col(stat.getcargroup().Tables[0], "CCARGROUPNAME"));
                Assert.Equal(2, stat.getcparent().Tables[0].Rows.Count);
                Assert.Equivalent(new[] { "厢式货车", "轿车" }, Col(stat.getcartype().Tables[0], "CCARTYPENAME"));
                Assert.Equivalent(new[] { "配送部", "综合部" }, Col(stat.getDictdept().Tables[0], "CDEPTNAME"));
                Assert.Equal(new[] { "白" }, Col(stat.getdictcolor(), "CCOLORNAME"));
                Assert.Equal(new[] { "柴油" }, Col(stat.getdictfuel(), "CFUELNAME"));
                // Here the order matters: 粤A10001 is expected first, though it was inserted
                // second.
                Assert.Equal(new[] { "粤A10001", "粤A10002" }, Col(stat.getRELA_GPSCAR_AREA(), "CCARCODE"));
                // The two 超速报警 rows collapse into one value, and the 进区域报警 row is not expected at
                // all.
                Assert.Equal(new[] { "超速报警" }, Col(yj.getcomminfo().Tables[0], "CCOMMINFO"));
                // Flags 1, 0 and 0 come back as two texts, one each. RunStopRecords shows that 1
                // reads 行车 and 0 reads 停车.
                Assert.Equivalent(new[] { "行车", "停车" }, Col(yj.getstatus().Tables[0], "IRUNFLAG"));
            });
        }

        [Fact]
        public void CarListsWithFilters()
        {
            Modal.NoBox(() =>
            {
                // '10' with 5 matches cars 1 and 3, the cars of company 10 and department 5. An
                // empty code with 0 lifts both filters and returns all four cars.
                Assert.Equal(new[] { "粤A10001", "粤B20001" }, Col(stat.getDictCar("10", 5).Tables["DictCar"], "CCARCODE"));
                Assert.Equal(4, stat.getDictCar("", 0).Tables["DictCar"].Rows.Count);
                // Company 11 with department 6 gives cars 2 and 4. Company 10 with 0 ignores the
                // department, and 0 with 0 returns every car.
                Assert.Equal(new[] { "粤A10002", "粤C30001" }, Col(stat.ReturnDictDetCar(11, 6), "CCARCODE"));
                Assert.Equal(new[] { "粤A10001", "粤B20001" }, Col(stat.ReturnDictDetCar(10, 0), "CCARCODE"));
                Assert.Equal(4, stat.ReturnDictDetCar(0, 0).Rows.Count);
            });
        }

        [Fact]
        public void Photos()
        {
            // The blob columns must round-trip: the bytes read back for car 2 and driver 7 are
            // compared with exactly the literals inserted here.
            Sql("update DICTCAR set BCARPHOTO=x'FFD8FF00' where NOCAR=2", "insert into DICTDRIVER (NODRIVER,BPHOTO) values (7,x'89504E47')");
            Modal.NoBox(() =>
            {
                Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0 }, (byte[])stat.getCarPhoto(2).Rows[0]["BCARPHOTO"]);
                Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, (byte[])stat.getDriverPhoto(7).Rows[0]["BPHOTO"]);
            });
        }

        [Fact]
        public void AreaAlarmAndRouteEditing()
        {
            // Rows 3 and 4 of 区域报警 give the updates their targets. 面县界 row 9 holds the geometry
            // that the second update is expected to copy into GEOLOC.
            Sql("insert into 区域报警 (MI_PRINX,NAME) values (3,'旧'),(4,'旧')", "insert into 面县界 values (9,x'0102')",
                "insert into 车辆线路 (MI_PRINX,NAME) values (4,'旧'),(6,'旧')");
            Modal.NoBox(() =>
            {
                // Times are expected back as HHmm text, so 08:30 becomes 0830. A last argument of
                // 0 gives ITYPE -1 and no GEOLOC, while 2 followed by 9 gives ITYPE 1 and the
                // bytes of 面县界 row 9.
                stat.UpdateAlert("仓库", "夜间", "A1", 3, new DateTime(2026, 1, 1, 8, 30, 0), new DateTime(2026, 1, 1, 18, 0, 0), 0);
                stat.UpdateAlert("市区", "", "A2", 4, new DateTime(2026, 1, 1, 7, 0, 0), new DateTime(2026, 1, 1, 9, 5, 0), 2, 9);
                stat.UpdateCarRoute("送货线", "粤A10001", "备注", 4);
                // Expected 6, the larger of the two route ids, 4 and 6, present in 车辆线路.
                Assert.Equal(6, stat.getCarRoutePrinx());
            });
            // These reads run outside NoBox and go straight to the tables through DbTest.Rows, to
            // check what the update calls wrote.
            DataTable alerts = Rows("select NAME,MEMO,CODE,IFLAG,CTIMEBEGIN,CTIMEEND,ITYPE,GEOLOC from 区域报警 order by MI_PRINX");
            // A null GEOLOC joins as an empty string, hence the trailing separator. The second row
            // takes only seven items because its blob would join as a type name.
            Assert.Equal("仓库|夜间|A1|1|0830|1800|-1|", string.Join("|", alerts.Rows[0].ItemArray));
            Assert.Equal("市区||A2|1|0700|0905|1", string.Join("|", alerts.Rows[1].ItemArray.Take(7)));
            Assert.Equal(new byte[] { 1, 2 }, (byte[])alerts.Rows[1]["GEOLOC"]);
            Assert.Equal("送货线|粤A10001|备注|1", string.Join("|", Rows("select NAME,CCARCODE,MEMO,IFLAG from 车辆线路 where MI_PRINX=4").Rows[0].ItemArray));
        }

        [Fact]
        public void MileageDetailAndSummary()
        {
            // The rows include car 4's 900, which user 1 does not have, and a 5 outside the
            // queried month, so both must drop out of every result below.
            Sql("insert into GPS_CARMILEAGE values ('粤A10001',20260105,100),('粤A10002',20260105,50),('粤A10001',20260106,30),"
                + "('粤B20001',20260105,70),('粤C30001',20260105,900),('粤A10001',20260201,5)");
            Modal.NoBox(() =>
            {
                Func<DataTable, string[]> miles = dt => Col(dt, "FMILEAGE");
                // Unfiltered, the four remaining values come back largest first, with two
                // decimals: 100, 70, 50, 30.
                Assert.Equal(new[] { "100.00", "70.00", "50.00", "30.00" }, miles(stat.getCARMILEAGE("20260101", "20260131", "", "", "", "", "", "", "1")));
                Assert.Equal(new[] { "100.00", "30.00" }, miles(stat.getCARMILEAGE("20260101", "20260131", "粤A10001", "", "", "", "", "", "1")));
                // Each filter is a name. 综合部 keeps car 2 only, since car 4 is dropped. 一组 keeps
                // cars 1 and 2, 营销一部 cars 1 and 3, 郊县分公司 car 3, and 轿车 car 2.
                Assert.Equal(new[] { "50.00" }, miles(stat.getCARMILEAGE("20260101", "20260131", "", "综合部", "", "", "", "", "1")));
                Assert.Equal(new[] { "100.00", "50.00", "30.00" }, miles(stat.getCARMILEAGE("20260101", "20260131", "", "", "一组", "", "", "", "1")));
                Assert.Equal(new[] { "100.00", "70.00", "30.00" }, miles(stat.getCARMILEAGE("20260101", "20260131", "", "", "", "营销一部", "", "", "1")));
                Assert.Equal(new[] { "70.00" }, miles(stat.getCARMILEAGE("20260101", "20260131", "", "", "", "", "郊县分公司", "", "1")));
                Assert.Equal(new[] { "50.00" }, miles(stat.getCARMILEAGE("20260101", "20260131", "", "", "", "", "", "轿车", "1")));

                // The rows are sorted here because the summary's own order is not checked. Column
                // AAA is the group name, column 1 the largest single mileage and column 2 the row
                // count.
                Func<string, string[]> summary = kind => stat.getcarmileageselect("20260101", "20260131", kind, "1").Rows.Cast<DataRow>()
                    .Select(r => r["AAA"] + ":" + r[1] + ":" + r[2]).OrderBy(s => s, StringComparer.Ordinal).ToArray();
                // 配送部 covers cars 1 and 3, with rows 100, 30 and 70, so it shows 100.00 and 3: the
                // largest value, not the sum.
                Assert.Equal(new[] { "综合部:50.00:1", "配送部:100.00:3" }, summary("部门"));
                Assert.Equal(new[] { "一组:100.00:3", "二组:70.00:1" }, summary("车组"));
                Assert.Equal(new[] { "营销一部:100.00:3", "营销二部:50.00:1" }, summary("营销部"));
                Assert.Equal(new[] { "城区分公司:100.00:3", "郊县分公司:70.00:1" }, summary("分公司"));
                Assert.Equal(new[] { "厢式货车:100.00:3", "轿车:50.00:1" }, summary("车型"));
            });
        }

        [Fact]
        public void CommandStatusAndLog()
        {
            // S1 has one command row on each of two days, and S4 one on the second day.
            Sql("insert into GPS_CARCOMMLOG values ('S1','20260105080000',1,'127.0.0.1',1,0),('S1','20260106090000',1,'127.0.0.1',2,1),"
                + "('S4','20260106100000',2,'127.0.0.1',1,1)");
            Modal.NoBox(() =>
            {
                // Without a range only S1's later row is expected; S4's row does not show, since
                // car 4 is not user 1's.
                Assert.Equal(new[] { "20260106090000" }, Col(stat.getCarCommStatus(), "ICOMMTIME"));
                // Limited to the first day, S1's earlier row comes back with the user name admin.
                DataTable log = stat.getCarCommStatus("20260105", "20260105");
                Assert.Equal(new[] { "20260105080000" }, Col(log, "ICOMMTIME"));
                Assert.Equal(new[] { "admin" }, Col(log, "CUSERNAME"));
            });
        }

        [Fact]
        public void DeliveryReports()
        {
            // The address joins on P1 only. Rows 3 and 4 use P2, which has no address row, and row
            // 4 belongs to car 4.
            Sql("insert into DICTCOMMTOUP values (20401,'开始配送'),(20402,'配送中'),(20403,'配送结束')",
                "insert into 零售户地址 values ('P1','N1','中山路1号','8001')",
                "insert into GPS_TOUP values (1,'S1',20401,'P1','20260105080000','出发',1000),(2,'S1',20403,'P1','20260105113000','到达',1045.5),"
                    + "(3,'S2',20402,'P2','20260105090000','途中',500),(4,'S4',20402,'P2','20260105093000','途中',0)");
            Modal.NoBox(() =>
            {
                // The final "1" leaves out row 4, of SIM S4. The car filter keeps S1's rows 1 and
                // 2, and the status text 配送中 keeps row 3, code 20402.
                DataTable all = stat.getDeliverySelect(Day1, Day2, "", "", "1");
                Assert.Equal(new[] { "1", "2", "3" }, Col(all, "NOTOUP"));
                Assert.Equal("中山路1号", all.Rows[0]["CADD"]);
                Assert.Equal(new[] { "1", "2" }, Col(stat.getDeliverySelect(Day1, Day2, "粤A10001", "", "1"), "NOTOUP"));
                Assert.Equal(new[] { "3" }, Col(stat.getDeliverySelect(Day1, Day2, "", "配送中", "1"), "NOTOUP"));

                // The aggregate pairs S1's start and end rows: 1045.5 minus 1000 gives 45.50, and
                // 08:00 to 11:30 gives 3:30:00. Single requires this to be the only row.
                DataTable agg = stat.getDeliverySelectagg("20260105");
                Assert.Equal("粤A10001|20260105080000|20260105113000|45.50|3:30:00",
                    string.Join("|", new[] { "CCARCODE", "BEGINTIME", "ENDTIME", "FMILE", "ALLTIME" }.Select(c => agg.Rows.Cast<DataRow>().Single()[c])));
            });
        }

        [Fact]
        public void AreaAlarms()
        {
            // Across the area and GPS alarm tests, directions 0, 90, 180 and 270 are expected back
            // as 北, 东, 南 and 西. Flag 2 reads 出区域 through DICTIFLAGOVER.
            Sql("insert into DICTIFLAGOVER values (1,'进区域'),(2,'出区域')", "insert into 区域报警 (MI_PRINX,NAME) values (3,'仓库')",
                "insert into GPS_CAR_AREAOVER values (1,'S1',3,'仓库',1,'20260105080000','中山路',90,30),(2,'S2',3,'仓库',0,'20260105090000','中山路',180,0),"
                    + "(3,'S4',3,'仓库',2,'20260105100000','人民路',270,10)");
            Modal.NoBox(() =>
            {
                // The third argument is SQL condition text that uses the query's alias h.
                // ino_user=1 keeps rows 1 and 2 and drops row 3, of SIM S4, while
                // getAreaAlarmSelect2 returns all three.
                DataTable mine = stat.getAreaAlarmSelect(Day1, Day2, "h.ino_user=1");
                Assert.Equal(new[] { "1", "2" }, Col(mine, "NOOVER"));
                Assert.Equal(new[] { "仓库", "仓库" }, Col(mine, "NAME"));
                Assert.Equal(new[] { "1", "2", "3" }, Col(stat.getAreaAlarmSelect2(Day1, Day2), "NOOVER"));
                // Row 3, picked by car code, has flag 2 and direction 270, read back as 出区域 and 西.
                DataTable theirs = yj.getAreaAlarmSelect(Day1, Day2, "c.ccarcode='粤C30001'");
                Assert.Equal("出区域|西", theirs.Rows[0]["IFLAGOVERNAME"] + "|" + theirs.Rows[0]["DIRECTION"]);
                Assert.Equal(new[] { "东" }, Col(yj.getAreaAlarmSelect2(Day1, Day2), "DIRECTION"));
            });
        }

        [Fact]
        public void GpsAlarms()
        {
            // The two S1 speeding rows are ten seconds apart within the same minute, both with
            // direction 0.
            Sql("insert into GPS_ALARM values ('S1','超速报警','20260105080000','中山路',80,0),('S1','超速报警','20260105080010','中山路',80,0),"
                + "('S2','断路报警','20260106120000','人民路',0,180),('S4','超速报警','20260105090000','人民路',60,90)");
            Modal.NoBox(() =>
            {
                // DISYSTIME is expected at minute precision, so both S1 rows merge into one with
                // ALARMCOUNT 2. S4's speeding row is dropped by the ino_user=1 condition.
                DataTable speeding = yj.getGpsAlarmFind(0, 20260105, 20260106, "c.ino_user=1", "超速");
                Assert.Equal("粤A10001|2|202601050800|北", string.Join("|", new[] { "CCARCODE", "ALARMCOUNT", "DISYSTIME", "IDIRECTION" }
                    .Select(c => speeding.Rows.Cast<DataRow>().Single()[c])));
                // Without a condition, the cars expected are those of S1 and S2; S4 is absent.
                Assert.Equal(new[] { "粤A10001", "粤A10002" }, Col(yj.getGpsAlarmFind2(0, 20260105, 20260106), "CCARCODE"));
                Assert.Equal(new[] { "东" }, Col(yj.getGpsAlarmFind3(0, 20260105, 20260106, "a.ccarcode='粤C30001'"), "IDIRECTION"));
                Assert.Equal(new[] { "南" }, Col(yj.getGpsAlarmFind4(0, 20260105, 20260106, "断路"), "IDIRECTION"));
            });
        }

        [Fact]
        public void RunStopRecords()
        {
            // S1 drives and then stops, S2 and S3 have one record each, and S4 drives. The start
            // times 08:00, 08:30, 08:40 and 09:00 set the order expected below.
            Sql("insert into GPS_CAR_ACC values ('S1',1,'20260105080000','20260105090000','20260105090000',3600,40),"
                + "('S1',0,'20260105090000','20260105100000','20260105100000',3600,0),('S2',0,'20260105083000','20260105093000','20260105093000',3600,0),"
                + "('S3',1,'20260105084000','20260105094000','20260105094000',3600,25),('S4',1,'20260105080000','20260105090000','20260105090000',3600,30)");
            Modal.NoBox(() =>
            {
                // The four rows of user 1's cars come back in start order, with S4's row left out.
                DataTable all = yj.getmotionstop(0, Day1, Day2, "1");
                Assert.Equal(new[] { "粤A10001", "粤A10002", "粤B20001", "粤A10001" }, Col(all, "CCARCODE"));
                Assert.Equal(new[] { "行车", "停车", "行车", "停车" }, Col(all, "IRUNFLAG"));
                Assert.Equal(new[] { "停车", "停车" }, Col(yj.getmotionstop3(0, Day1, Day2, "1", "停车"), "IRUNFLAG"));
                // The counts agree with reading the later numbers as the seeded parent id and then
                // a company, group or type id. For example, parent 1 with group 20 covers cars 1
                // and 2, whose 停车 rows number two, and parent 2 with type 30 covers car 3, with
                // one 行车 row.
                Assert.Equal(new[] { 2, 1, 3, 1, 1, 2, 1, 2, 3, 1 }, new[] {
                    yj.getmotionstop2(0, Day1, Day2, "1", "粤A10001"), yj.getmotionstop4(0, Day1, Day2, "1", "粤A10001", "停车"),
                    yj.getmotionstop5(0, Day1, Day2, "1", "", 1), yj.getmotionstop6(0, Day1, Day2, "1", "行车", 1),
                    yj.getmotionstop7(0, Day1, Day2, "1", "停车", 1, 11), yj.getmotionstop8(0, Day1, Day2, "1", "停车", 1, 20),
                    yj.getmotionstop9(0, Day1, Day2, "1", "行车", 2, 30), yj.getmotionstop10(0, Day1, Day2, "1", "", 1, 10),
                    yj.getmotionstop11(0, Day1, Day2, "1", "", 1, 20), yj.getmotionstop12(0, Day1, Day2, "1", "", 2, 30) }.Select(t => t.Rows.Count));
                // Empty time bounds are expected to give zero rows rather than an error box.
                Assert.Equal(new[] { 0, 0, 0 }, new[] { yj.getmotionstop(0, "", "", "1"), yj.getmotionstop2(0, "", "", "1", "粤A10001"),
                    yj.getmotionstop3(0, "", "", "1", "停车") }.Select(t => t.Rows.Count));
            });
        }

        [Fact]
        public void AreaInOutRecords()
        {
            // The second S1 row has no end time and no second area name.
            Sql("insert into GPS_CAR_AREA values ('S1',1,'20260105080000','20260105090000','20260105090000',3600,40,'仓库','门店'),"
                + "('S1',1,'20260105100000',null,'20260105100000',0,0,'门店',null),('S2',0,'20260105083000','20260105093000','20260105093000',3600,10,'门店','仓库'),"
                + "('S3',1,'20260105084000','20260105094000','20260105094000',3600,25,'仓库','车站'),('S4',1,'20260105080000','20260105090000','20260105090000',3600,30,'仓库','车站')");
            Modal.NoBox(() =>
            {
                // CAREANAME2 comes back in start order for S1's first row, S2 and S3. S1's open
                // row and car 4's row are not expected.
                Assert.Equal(new[] { "门店", "仓库", "车站" }, Col(yj.getoverarea(0, Day1, Day2, "1"), "CAREANAME2"));
                // As with the run-stop counts, parent 1 covers S1's closed row and S2, for a count
                // of 2. Company 11, group 21 under parent 2, or type 30 each narrow the result to
                // one car.
                Assert.Equal(new[] { 1, 2, 1, 1, 1 }, new[] {
                    yj.getoverarea2(0, Day1, Day2, "1", "粤A10002"), yj.getoverarea3(0, Day1, Day2, "1", 1), yj.getoverarea4(0, Day1, Day2, "1", 1, 11),
                    yj.getoverarea5(0, Day1, Day2, "1", 2, 21), yj.getoverarea6(0, Day1, Day2, "1", 1, 30) }.Select(t => t.Rows.Count));
                Assert.Equal(new[] { 0, 0 }, new[] { yj.getoverarea(0, "", "", "1"), yj.getoverarea2(0, "", "", "1", "粤A10002") }.Select(t => t.Rows.Count));
            });
        }

        [Fact]
        public void LoginLogs()
        {
            // admin's session closed on one day; other's, with status 1 and no end, is still open
            // on the next.
            Sql("insert into GPS_USERLOGIN values (1,'admin','127.0.0.1',0,'20260104080000','20260104180000','20260104180000'),"
                + "(2,'other','127.0.0.1',1,'20260105080000',null,'20260105080000')");
            Modal.NoBox(() =>
            {
                // The open session is expected to carry 营销二部, the company id 11 seeded for user
                // other.
                DataTable online = stat.getGpsLoginOnLine();
                Assert.Equal("other|营销二部", online.Rows.Cast<DataRow>().Single()["CUSERLOGINNAME"] + "|" + online.Rows[0]["CCOMPANYNAME"]);
                Assert.Equal(new[] { "admin" }, Col(stat.getGpsLoginOnLine("20260104", "20260104"), "CUSERLOGINNAME"));
                DataTable day = yj.getLoginOnLine("20260105", "20260105");
                // Status 1 reads 登录, and empty bounds return no rows.
                Assert.Equal("other|登录", day.Rows.Cast<DataRow>().Single()["CUSERLOGINNAME"] + "|" + day.Rows[0]["ISTATUS"]);
                Assert.Empty(yj.getLoginOnLine("", "").Rows);
                Assert.Equal(new[] { "other" }, Col(yj.getGpsLoginOnLine(), "CUSERLOGINNAME"));
            });
        }

        [Fact]
        public void FiltersAreAddedOnlyWhenGiven()
        {
            Modal.NoBox(() =>
            {
                // Company 10 and department 6 each narrow their own table to one row, unlike the 0
                // and 0 call in Dictionaries, which keeps two rows in each.
                DataSet some = stat.getCompanyDept(10, 6);
                Assert.Equal(new[] { "营销一部" }, Col(some.Tables["DictCompany"], "CCOMPANYNAME"));
                Assert.Equal(new[] { "综合部" }, Col(some.Tables["DictDept"], "CDEPTNAME"));
            });
        }

        [Fact]
        public void QuotesInTextValuesAreKeptAsText()
        {
            // Route row 1 exists so that the update with a quoted name has a target.
            Sql("insert into 车辆线路 (MI_PRINX,NAME) values (1,'旧')");
            Modal.NoBox(() =>
            {
                // A single quote inside a value must reach the database as data: the queries find
                // no match and show no error box, and the quoted route name is stored unchanged.
                Assert.Empty(stat.getDictCar("1'0", 0).Tables["DictCar"].Rows);
                Assert.Empty(stat.getCARMILEAGE("20260101", "20260131", "粤'A", "", "", "", "", "", "1").Rows);
                Assert.Empty(yj.getmotionstop2(0, Day1, Day2, "1", "粤'A").Rows);
                stat.UpdateCarRoute("王'线", "粤A10001", "", 1);
            });
            Assert.Equal("王'线", Rows("select NAME from 车辆线路").Rows[0][0]);
        }
    }
}
