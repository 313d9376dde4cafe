/*
 * Drives frmCarMile as a user would. After seeding mileage rows it opens the form, picks a node in
 * the car tree of ucCar1, picks a mode of 年, 月 or 日 with the matching time pickers, clicks 查询, and
 * checks the grid's DataTable and the four charts bound to it. Private controls are reached by
 * reflection through their field names. xUnit builds a fresh instance, and with it a fresh form
 * and reseeded database, for each test, and Dispose closes the form afterwards. Message boxes and
 * the save dialog are answered by Modal on the test thread.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassStat;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using NPOI.HSSF.UserModel;
using Xunit;

namespace elvarenAdmin.Tests
{
    /// <summary>
    /// frmCarMile opened as the start opens it, driven through its controls.
    /// </summary>
    public class WindowTests : DbTest, IDisposable
    {
        private readonly frmCarMile form;

        public WindowTests()
        {
            // Besides the DataTests mileage rows, car 2 has 8 on the last day of the prior year.
            // Only the day-range query reaches that row, and it adds a second year to the year
            // list.
            Sql("insert into GPS_CARMILEAGE values ('粤A10001',20260105,100),('粤A10002',20260105,50),('粤A10001',20260106,30),"
                + "('粤B20001',20260105,70),('粤C30001',20260105,900),('粤A10001',20260201,5),('粤A10002',20251231,8)");
            form = new frmCarMile();
            // Showing the form runs its loading, which must raise no message box.
            Modal.NoBox(() => form.Show());
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Field<T>(string name)
        {
            // Looks up only private instance fields declared on frmCarMile itself.
            return (T)typeof(frmCarMile).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private TreeNode Root
        {
            get { return form.ucCar1.treeView1.Nodes[0]; }
        }

        private ChartControl[] Charts
        {
            get { return new[] { "cC1", "cC2", "cC3", "cC4" }.Select(Field<ChartControl>).ToArray(); }
        }

        /// <summary>Chooses the node and the mode, sets the time, clicks 查询 and returns the grid's rows as IDAY:FMILEAGES.</summary>
        private string[] Query(TreeNode node, string mode, Action setTime)
        {
            // The mode is set before the time because changing the mode switches which pickers are
            // visible. The grid's DataSource is read back as the DataTable the query produced.
            form.ucCar1.treeView1.SelectedNode = node;
            Field<ComboBox>("comboBox1").SelectedItem = mode;
            setTime();
            Modal.NoBox(() => Field<SimpleButton>("butselect").PerformClick());
            DataTable dt = (DataTable)Field<GridControl>("gridControl1").DataSource;
            return dt.Rows.Cast<DataRow>().Select(r => r["IDAY"] + ":" + r["FMILEAGES"]).ToArray();
        }

        private void AssertCharts(string argument, string title)
        {
            foreach (ChartControl chart in Charts)
            {
                // Same checks reference equality: every chart must be bound to the very table the
                // grid shows, with FMILEAGES as its last value member.
                Assert.Same(Field<GridControl>("gridControl1").DataSource, chart.Series[0].DataSource);
                Assert.Equal(argument, chart.Series[0].ArgumentDataMember);
                Assert.Equal("FMILEAGES", chart.Series[0].ValueDataMembers.Last());
                Assert.Equal(title, chart.Titles[0].Text);
            }
        }

        private string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private void Year()
        {
            ComboBox years = Field<ComboBox>("comyear");
            // The year combo is bound to a table, so the item is found by its displayed text
            // rather than set as a string.
            years.SelectedIndex = years.FindStringExact("2026");
        }

        private void Month()
        {
            Year();
            // The month items are plain strings, so the text 1 selects the first month.
            Field<ComboBox>("commonth").SelectedItem = "1";
        }

        private void Days(DateTime begin, DateTime end)
        {
            Field<DateTimePicker>("dtbegintime").Value = begin;
            Field<DateTimePicker>("dtendtime").Value = end;
        }

        [Fact]
        public void OpenShowsTheUsersCarsTheYearsAndEmptyCharts()
        {
            // The tree lists only user 1's cars, under parent and then company. 营销一部 of 城区分公司
            // holds car 1, 郊县分公司's first company holds car 3, and car 4 is absent. The charts stay
            // unbound until a query runs.
            Assert.Equal("车辆管理中心", Root.Text);
            Assert.Equal(new[] { "城区分公司", "郊县分公司" }, Texts(Root.Nodes));
            Assert.Equal(new[] { "营销一部", "营销二部" }, Texts(Root.Nodes[0].Nodes));
            Assert.Equal(new[] { "粤A10001" }, Texts(Root.Nodes[0].Nodes[0].Nodes));
            Assert.Equal(new[] { "粤B20001" }, Texts(Root.Nodes[1].Nodes[0].Nodes));
            Assert.Equal(new[] { "2025", "2026" }, Col((DataTable)Field<ComboBox>("comyear").DataSource, "YEARS"));
            Assert.All(Charts, chart => Assert.Null(chart.Series[0].DataSource));
        }

        [Fact]
        public void QueryModeShowsItsPickers()
        {
            // Visibility is read in the order comyear, commonth, dtbegintime, dtendtime.
            Func<string, bool[]> pickers = mode =>
            {
                Field<ComboBox>("comboBox1").SelectedItem = mode;
                return new[] { "comyear", "commonth" }.Select(n => Field<ComboBox>(n).Visible)
                    .Concat(new[] { "dtbegintime", "dtendtime" }.Select(n => Field<DateTimePicker>(n).Visible)).ToArray();
            };
            Assert.Equal(new[] { true, false, false, true }, pickers("年"));
            Assert.Equal(new[] { true, true, false, false }, pickers("月"));
            Assert.Equal(new[] { false, false, true, true }, pickers("日"));
        }

        [Fact]
        public void QueryByYearForEachScope()
        {
            // The whole tree in 年 mode sums by month: 100 + 50 + 30 + 70 = 250 in the first month
            // and 5 in the second. Car 4's 900 and the prior-year 8 drop out.
            Assert.Equal(new[] { "202601:250.00", "202602:5.00" }, Query(Root, "年", Year));
            Assert.Equal(new[] { "1", "2" }, Col((DataTable)Field<GridControl>("gridControl1").DataSource, "MONTHS"));
            // At the root the charts plot MONTHS; at the other nodes they plot IDAY, and the
            // titles differ to match.
            AssertCharts("MONTHS", "2026车辆管理中心车辆里程图");
            // 城区分公司 covers cars 1 and 2, for 180. Its 营销一部 covers car 1 alone, for 130, and car
            // 2's node gives 50.
            Assert.Equal(new[] { "202601:180.00", "202602:5.00" }, Query(Root.Nodes[0], "年", Year));
            AssertCharts("IDAY", "2026年城区分公司车辆里程图");
            Assert.Equal(new[] { "202601:130.00", "202602:5.00" }, Query(Root.Nodes[0].Nodes[0], "年", Year));
            AssertCharts("IDAY", "2026年城区分公司营销一部车辆里程图");
            Assert.Equal(new[] { "202601:50.00" }, Query(Root.Nodes[0].Nodes[1].Nodes[0], "年", Year));
            AssertCharts("IDAY", "2026年粤A10002车辆里程图");
        }

        [Fact]
        public void QueryByMonthForEachScope()
        {
            // 月 mode sums by day: 100 + 50 + 70 = 220 on the first day and 30 on the next.
            Assert.Equal(new[] { "20260105:220.00", "20260106:30.00" }, Query(Root, "月", Month));
            AssertCharts("DAYS", "2026年1月车辆管理中心车辆里程图");
            Assert.Equal(new[] { "20260105:70.00" }, Query(Root.Nodes[1], "月", Month));
            Assert.Equal(new[] { "20260105:50.00" }, Query(Root.Nodes[0].Nodes[1], "月", Month));
            Assert.Equal(new[] { "20260105:100.00", "20260106:30.00" }, Query(Root.Nodes[0].Nodes[0].Nodes[0], "月", Month));
            AssertCharts("DAYS", "2026年1月粤A10001车辆里程图");
        }

        [Fact]
        public void QueryByDaysForEachScope()
        {
            Action days = () => Days(new DateTime(2025, 12, 31), new DateTime(2026, 1, 5));
            // The range starts on the prior year's last day, so car 2's 8 appears. 城区分公司 then has
            // 100 + 50 = 150 on the later day.
            Assert.Equal(new[] { "20251231:8.00", "20260105:220.00" }, Query(Root, "日", days));
            // The title is built from the pickers' displayed texts joined by 至.
            AssertCharts("IDAY", Field<DateTimePicker>("dtbegintime").Text + "至" + Field<DateTimePicker>("dtendtime").Text + "车辆管理中心车辆里程图");
            Assert.Equal(new[] { "20251231:8.00", "20260105:150.00" }, Query(Root.Nodes[0], "日", days));
            Assert.Equal(new[] { "20260105:70.00" }, Query(Root.Nodes[1].Nodes[0], "日", days));
            Assert.Equal(new[] { "20251231:8.00", "20260105:50.00" }, Query(Root.Nodes[0].Nodes[1].Nodes[0], "日", days));
        }

        [Fact]
        public void ExportWritesTheGridRowsToXls()
        {
            // A query must fill the grid before the export. The unique file name keeps repeated
            // runs apart, and the sheet is read back with NPOI.
            Query(Root, "年", Year);
            string path = Path.Combine(Path.GetTempPath(), "elvaren-mile-" + Guid.NewGuid() + ".xls");
            Modal.SaveAs(() => Field<SimpleButton>("btnexport").PerformClick(), path);
            using (FileStream file = File.OpenRead(path))
            {
                var sheet = new HSSFWorkbook(file).GetSheetAt(0);
                // The sheet is expected to hold 250 and 5, without the two decimals the grid
                // shows.
                Assert.Equal(new[] { "日期/月份|里程数", "202601|250", "202602|5" }, Enumerable.Range(0, sheet.LastRowNum + 1)
                    .Select(i => string.Join("|", sheet.GetRow(i).Cells.Select(c => c.ToString()))));
            }
            File.Delete(path);
        }

        [Fact]
        public void CleanEmptiesTheCarAndExitCloses()
        {
            // Selecting a car node fills btnselectCar with its code; btnclean empties it and
            // btnclose disposes the form.
            form.ucCar1.treeView1.SelectedNode = Root.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("粤A10001", Field<TextBox>("btnselectCar").Text);
            Field<SimpleButton>("btnclean").PerformClick();
            Assert.Equal("", Field<TextBox>("btnselectCar").Text);
            Field<SimpleButton>("btnclose").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void RadioGroupRegroupsTheSecondLevelAndTheQueryFollows()
        {
            // Index 1 regroups the second level by car group. Cars 1 and 2 share 一组, so 城区分公司
            // holds one group and the query sums to 180. Index 2 groups by car type, where 轿车
            // holds car 2 alone, for 50.
            form.ucCar1.radioGroup1.SelectedIndex = 1;
            Assert.Equal(new[] { "一组" }, Texts(Root.Nodes[0].Nodes));
            Assert.Equal(new[] { "粤A10001", "粤A10002" }, Texts(Root.Nodes[0].Nodes[0].Nodes));
            Assert.Equal(new[] { "202601:180.00", "202602:5.00" }, Query(Root.Nodes[0].Nodes[0], "年", Year));
            AssertCharts("IDAY", "2026年城区分公司一组车辆里程图");
            form.ucCar1.radioGroup1.SelectedIndex = 2;
            Assert.Equal(new[] { "厢式货车", "轿车" }, Texts(Root.Nodes[0].Nodes));
            Assert.Equal(new[] { "20260105:50.00" }, Query(Root.Nodes[0].Nodes[1], "日", () => Days(new DateTime(2026, 1, 1), new DateTime(2026, 1, 31))));
        }

        [Fact]
        public void QueryRefusesBadInput()
        {
            // With no mode chosen, the click only shows 请选择查询方式. A begin day after the end day
            // shows the time error and leaves the grid without a data source.
            Assert.Equal("请选择查询方式", Modal.MessageOf(() => Field<SimpleButton>("butselect").PerformClick()));
            form.ucCar1.treeView1.SelectedNode = Root;
            Field<ComboBox>("comboBox1").SelectedItem = "日";
            Days(new DateTime(2026, 1, 6), new DateTime(2026, 1, 5));
            Assert.Equal("选择时间有误，请重新选择！", Modal.MessageOf(() => Field<SimpleButton>("butselect").PerformClick()));
            Assert.Null(Field<GridControl>("gridControl1").DataSource);
        }
    }
}
