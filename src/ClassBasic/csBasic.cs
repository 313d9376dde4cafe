/*
 * Turns the connection string named elvaren into query and command helpers. Each query or command
 * opens its own connection from that config entry, runs the statement and disposes the connection,
 * so calls share no state. Queries go through Fill, which binds the values by position and loads
 * the rows into a new DataTable with the given name. exportToFile writes a grid view to a file the
 * user picks.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace ClassBasic
{
    /// <summary>
    /// 数据访问基类（连接串见 App.config 的 elvaren）
    /// </summary>
    public class csBasic
    {
        private static MySqlConnection Connection()
        {
            return new MySqlConnection(ConfigurationManager.ConnectionStrings["elvaren"].ConnectionString);
        }

        /// <summary>
        /// The values bind in array order to the ? placeholders, so their count and order must
        /// match the SQL; an empty array sends no parameters.
        /// </summary>
        private DataTable Fill(string name, string sql, MissingSchemaAction action, object[] values)
        {
            DataTable dt = new DataTable(name);
            using (MySqlConnection conn = Connection())
            {
                MySqlDataAdapter da = new MySqlDataAdapter(sql, conn);
                foreach (object value in values)
                {
                    da.SelectCommand.Parameters.Add(new MySqlParameter { Value = value });
                }
                da.MissingSchemaAction = action;
                // The adapter opens and closes the connection itself here, so no Open call is
                // needed, unlike in RunSql.
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 查询，保留基表的主键；values 依次为 SQL 中 ? 的参数值
        /// </summary>
        public DataTable GetDtKey(string name, string sql, params object[] values)
        {
            // AddWithKey also reads the key columns, so the returned table has its PrimaryKey set.
            return Fill(name, sql, MissingSchemaAction.AddWithKey, values);
        }

        /// <summary>
        /// 查询；values 依次为 SQL 中 ? 的参数值
        /// </summary>
        public DataTable GetDt(string name, string sql, params object[] values)
        {
            return Fill(name, sql, MissingSchemaAction.Add, values);
        }

        public DataTable GetTable(string name, string sql)
        {
            return GetDt(name, sql);
        }

        public DataTable GetTable(string sql)
        {
            return GetDt("Table", sql);
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        public void RunSql(string sql)
        {
            using (MySqlConnection conn = Connection())
            {
                conn.Open();
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 导出表格，1：Excel文件
        /// </summary>
        public void exportToFile(int ptype, DevExpress.XtraGrid.Views.Grid.GridView pview)
        {
            // Only 1 does anything; any other value, or cancelling the dialog, writes no file.
            if (ptype == 1)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel文件(*.xls)|*.xls";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    pview.ExportToXls(dlg.FileName);
                }
            }
        }
    }
}
