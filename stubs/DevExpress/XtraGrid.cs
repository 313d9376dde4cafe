// Stand-in for DevExpress XtraGrid (DevExpress is not served by any registry): the grid shows the DataSource
// rows in the view's visible columns by FieldName, with a footer of the Sum summaries, and exports them to .xls
// through NPOI. Only the types and members that elvarenAdmin uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, None }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
    }

    public class GridSummaryItem
    {
        public string DisplayFormat { get; set; } = "{0}";
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
    }

    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class OptionsBehavior
    {
        public bool Editable { get; set; }
    }

    public class OptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class OptionsView
    {
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public OptionsView OptionsView { get; } = new OptionsView();

        internal List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        internal IEnumerable<DataRow> Rows
        {
            get
            {
                // Only a DataTable source yields rows here; a DataView or a list shows nothing,
                // unlike DevExpress, which binds those as well.
                DataTable dt = GridControl == null ? null : GridControl.DataSource as DataTable;
                return dt == null ? Enumerable.Empty<DataRow>() : dt.Rows.Cast<DataRow>();
            }
        }

        /// <summary>The row's value in the column's field (any case), or null where the row has no such field.</summary>
        internal static object Value(DataRow row, GridColumn column)
        {
            return row.Table.Columns.Contains(column.FieldName) ? row[column.FieldName] : null;
        }

        /// <summary>Writes the visible columns' captions and the rows to an Excel 97-2003 workbook.</summary>
        public void ExportToXls(string path)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(Name ?? "Sheet1");
            List<GridColumn> columns = VisibleColumns;
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < columns.Count; i++) header.CreateCell(i).SetCellValue(columns[i].Caption);
            int r = 1;
            foreach (DataRow row in Rows)
            {
                IRow line = sheet.CreateRow(r++);
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = Value(row, columns[i]);
                    if (value is IConvertible && !(value is string) && !(value is DBNull)) line.CreateCell(i).SetCellValue(Convert.ToDouble(value));
                    else line.CreateCell(i).SetCellValue(Convert.ToString(value));
                }
            }
            using (FileStream file = File.Create(path)) book.Write(file);
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private readonly Label footer = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private object dataSource;

        public GridControl()
        {
            Controls.Add(grid);
            Controls.Add(footer);
        }

        public Control EmbeddedNavigator { get; } = new Control();
        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return dataSource; }
            // Columns, rows and sums are copied only when DataSource is set, so later edits to the
            // table or to the columns are not shown until it is set again. DevExpress instead
            // follows changes in the bound source.
            set { dataSource = value; ShowRows(); }
        }

        private void ShowRows()
        {
            GridView view = (GridView)MainView;
            List<GridColumn> columns = view.VisibleColumns;
            grid.Columns.Clear();
            foreach (GridColumn column in columns) grid.Columns.Add(column.FieldName, column.Caption);
            List<string> sums = new List<string>();
            foreach (GridColumn column in columns.Where(c => c.SummaryItem.SummaryType == SummaryItemType.Sum))
            {
                decimal sum = view.Rows.Select(row => GridView.Value(row, column)).Where(v => v != null && v != DBNull.Value).Sum(v => Convert.ToDecimal(v));
                sums.Add(string.Format(column.SummaryItem.DisplayFormat, sum));
            }
            foreach (DataRow row in view.Rows) grid.Rows.Add(columns.Select(c => GridView.Value(row, c)).ToArray());
            // All Sum summaries are joined into one label text, unlike DevExpress, which shows
            // each summary in the footer under its own column.
            footer.Text = string.Join("  ", sums);
            footer.Visible = view.OptionsView.ShowFooter;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
