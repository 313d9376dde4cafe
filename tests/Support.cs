using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace elvarenAdmin.Tests
{
    /// <summary>
    /// Each test starts from the schema's own rows plus these: cars 1 and 2 of 城区分公司, 3 and 4 of 郊县分公司;
    /// user 1 (admin, signed in as the start signs in) has cars 1, 2 and 3, user 2 has cars 1 and 4.
    /// </summary>
    public abstract class DbTest
    {
        /// <summary>
        /// All tests share one csBasic and wipe the same tables, which is why the assembly
        /// attribute turns off parallel runs.
        /// </summary>
        private static readonly ClassBasic.csBasic db = new ClassBasic.csBasic();
        private static readonly string[] tables = {
            "DICTCOMPANYPARENT", "DICTCOMPANY", "DICTDEPT", "DICTCARGROUP", "DICTCARTYPE", "DICTDELIVERYMAN", "DICTGPSVT", "DICTFUEL",
            "DICTROUTE", "DICTSP", "DICTCOLOR", "DICTCOMMTOUP", "DICTIFLAGOVER", "DICTCAR", "DICTDRIVER", "区域报警", "面县界", "车辆线路",
            "零售户地址", "RELA_GPSCAR_AREA", "GPS_USERCAR", "GPS_CARMILEAGE", "GPS_TOUP", "GPS_CAR_AREAOVER", "GPS_ALARM", "GPS_CAR_ACC",
            "GPS_CAR_AREA", "GPS_USERLOGIN", "GPS_CARCOMMLOG" };

        protected DbTest()
        {
            // Every listed table is emptied before the seed rows below go in.
            foreach (string table in tables) db.RunSql("delete from " + table);
            // User 1 (admin) is kept because the start signs in as that user.
            Sql("delete from DICTUSER where INO_USER<>1",
                "insert into DICTUSER values (2,'other',11)",
                "insert into DICTCOMPANYPARENT values (1,'城区分公司',1),(2,'郊县分公司',2)",
                "insert into DICTCOMPANY values (10,'营销一部'),(11,'营销二部')",
                "insert into DICTDEPT values (5,'配送部'),(6,'综合部')",
                "insert into DICTCARGROUP values (20,'一组'),(21,'二组')",
                "insert into DICTCARTYPE values (30,'厢式货车'),(31,'轿车')",
                "insert into DICTFUEL values (40,'柴油')",
                "insert into DICTCAR (NOCAR,CCARCODE,CSIMCODE,NOPARENT,NOCOMPANY,CCOMPANYCODE,NODEPT,NOCARGROUP,NOCARTYPE,NOFUEL,ILK) values "
                    + "(1,'粤A10001','S1',1,10,'10',5,20,30,40,10),(2,'粤A10002','S2',1,11,'11',6,20,31,40,10),"
                    + "(3,'粤B20001','S3',2,10,'10',5,21,30,40,10),(4,'粤C30001','S4',2,11,'11',6,21,31,40,10)",
                "insert into GPS_USERCAR values (1,1,'粤A10001'),(1,2,'粤A10002'),(1,3,'粤B20001'),(2,1,'粤A10001'),(2,4,'粤C30001')");
            Program.SignIn();
        }

        protected static void Sql(params string[] statements)
        {
            foreach (string sql in statements) db.RunSql(sql);
        }

        protected static DataTable Rows(string sql)
        {
            return db.GetDt("t", sql);
        }

        /// <summary>The column's values as text, row by row.</summary>
        protected static string[] Col(DataTable dt, string column)
        {
            // Convert.ToString turns DBNull into an empty string, so a null column reads as "".
            return dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();
        }
    }

    /// <summary>
    /// Modal boxes under test: a timer on the test's own thread answers the MessageBox or file dialog that a call opens.
    /// </summary>
    public static class Modal
    {
        private static object Field(object target, string name)
        {
            // The loop walks up the base types because GetField with NonPublic does not find
            // private fields declared on a base class.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        private static void Answer(Action call, string boxType, Action<Form> answer)
        {
            HashSet<Form> answered = new HashSet<Form>();
            // A WinForms timer ticks through the thread's message loop. A modal box keeps that
            // loop running while call() blocks, so the timer still fires on this thread.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // ToArray takes a snapshot because closing a form changes OpenForms. The set keeps
                // a box that is still listed on a later tick from being answered twice.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == boxType && answered.Add(f)).ToArray()) answer(box);
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Runs the call and returns the text of the MessageBoxes it showed (closed), or null.</summary>
        public static string MessageOf(Action call)
        {
            string text = null;
            // Text from several boxes is joined with newlines. Null means no box was shown.
            Answer(call, "MessageBoxForm", box => { text = (text == null ? "" : text + "\n") + Field(box, "msgbox_text"); box.Close(); });
            return text;
        }

        /// <summary>Runs the body, which must show no MessageBox (a failed query's catch shows one).</summary>
        public static void NoBox(Action body)
        {
            Exception error = null;
            // The body's exception is held until the box check has run, then rethrown with its
            // original stack.
            Assert.Null(MessageOf(() => { try { body(); } catch (Exception ex) { error = ex; } }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Runs the call and answers its save dialog with the path.</summary>
        public static void SaveAs(Action call, string path)
        {
            Answer(call, "DialogForm", box =>
            {
                object dialog = Field(box, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            });
        }
    }
}
