/*
 * Charts vehicle mileage for a year, a month or a day range, over all vehicles, one vehicle, or a
 * branch of the vehicle tree. Selecting a tree node records the scope in noparents, drparent,
 * drcompany, names and the plate text box. The query button reads that state together with the
 * mode combo and calls one of the cl query methods. It binds the returned table to the grid and
 * passes the same table to showChar, which binds it to all four chart tabs. The load handler must
 * run first: it fills the tree from the shared vehicle table, wires the selection handler, loads
 * the years and empties the charts.
 */
using System;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ClassGps;
using ClassBasic;
using ClassCS;

namespace ClassStat
{
	/// <summary>
	/// frmCar_mile 的摘要说明。
	/// </summary>
	public class frmCarMile : System.Windows.Forms.Form
	{
		/// <summary>
		/// Helper used here only to export the grid contents in btnexport_Click.
		/// </summary>
		csStat _mycs = new csStat();

		/// <summary>
		/// Supplies the system parameter array whose third element is handed to the tree control at
		/// load.
		/// </summary>
		ClassGps.csGPS_cm cs_cm = new ClassGps.csGPS_cm();
		/// <summary>
		/// Scope code written by the tree handler: -99 for the root or a vehicle node, 1 for a
		/// first-level node, 2 for a second-level node; butselect_Click branches on it.
		/// </summary>
		int noparents=-99;

		/// <summary>
		/// 获取选中的用户父节点
		/// </summary>
		public DataRow drparent = null;
		/// <summary>
		/// Row of the selected second-level node. It is read only in branches where noparents is 2,
		/// and only a level-2 selection sets that value, so a value left over from an earlier
		/// selection is never used.
		/// </summary>
		public DataRow drcompany = null;

		int carCount = 0;

		/// <summary>
		/// Name of the root node, set by a level-0 selection and used in titles and the grid
		/// caption for whole-fleet queries; it stays empty until the root is selected.
		/// </summary>
		string names = "";
		StringBuilder strBuilder = new StringBuilder();

		frmSelectCar frmselectcar = new frmSelectCar();

		/// <summary>
		/// Query object behind every mileage table and the year list.
		/// </summary>
		cs_lbj cl = new cs_lbj();
		//存放信息表DataTable
		DataTable _tDictCar_du = new DataTable();



		private System.Windows.Forms.ComboBox comboBox1;
        private Panel panel1;
        private SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dtendtime;
		private System.Windows.Forms.DateTimePicker dtbegintime;
		private System.Windows.Forms.ComboBox commonth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private System.Windows.Forms.ComboBox comyear;
		private DevExpress.XtraTab.XtraTabControl xTC1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraCharts.ChartControl cC1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraCharts.ChartControl cC2;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private DevExpress.XtraCharts.ChartControl cC3;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		private DevExpress.XtraCharts.ChartControl cC4;
		private Label label6;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private SimpleButton btnclose;
        private SimpleButton butselect;
        private SimpleButton btnclean;
        private SimpleButton btnexport;
        private Panel panel2;
        public ClassUCPub.UCCar ucCar1;
        private Panel panel3;
        private Label label5;
        private TextBox btnselectCar;
        private SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmCarMile()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}


		private void simpleButton1_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Rearranges the criteria row for the chosen mode; text other than the three designer
		/// items leaves the layout unchanged.
		/// </summary>
		private void comboBox1_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Year mode shows the year combo and a disabled end picker, and relabels label4 as
				// the year unit.
				if(comboBox1.Text == "年")
				{
					dtbegintime.Visible = false;
					dtendtime.Visible = true;
					commonth.Visible = false;
					dtendtime.Enabled = false;
					comyear.Visible = true;
					label4.Text = "年";
					label6.Visible = false;
				}
				else if(comboBox1.Text == "月")
				{
					// Month mode hides both pickers and shows the year and month combos, with
					// label6 as the month unit after the month combo.
					dtbegintime.Visible = false;
					dtendtime.Visible = false;
					commonth.Visible = true;
					comyear.Visible = true;
					label4.Text = "年";
					label6.Visible = true;
				}
				else if(comboBox1.Text == "日")
				{
					// Day mode shows both pickers, and label4 reads "to" between them.
					dtendtime.Visible = true;
					dtendtime.Enabled = true;
					commonth.Visible = false;
					comyear.Visible = false;
					dtbegintime.Visible = true;
					label4.Text = "至";
					label6.Visible = false;
				}
			}
			catch(Exception ek)
			{
				MessageBox.Show(ek.Message);
			}
		}

		/// <summary>
		/// 获取车辆信息
		/// </summary>
		private void initDictCar()
		{
			try
			{
				_tDictCar_du = csPublic.pdsGps.Tables["UV_GPS_DICTCAR"];
			}
			catch(Exception err)
			{
				MessageBox.Show("获取车辆信息失败initDictCar..." + err.ToString());
			}
		}

		private void frmCarMile_Load(object sender, System.EventArgs e)
		{
			noparents = -99;
			// Must precede initTreeCar, which receives the table loaded here into _tDictCar_du.
			this.initDictCar();

			// The tree is built from the vehicle table plus the third entry of a parameter array
			// from cs_cm.
			ucCar1.initTreeCar(_tDictCar_du, cs_cm.returnSysParaValues(9001)[2]);

			// Checkboxes are off because the scope comes from the single node reported by
			// AfterSelect, not from checked nodes.
			ucCar1.treeView1.CheckBoxes = false;
			ucCar1.treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
			// Nodes[0] needs at least one root node; an empty tree throws here.
			ucCar1.treeView1.Nodes[0].Expand();
			ucCar1.treeView1.Focus();

			// Both pickers start at the current date, so an unchanged day query has begintime
			// equal to endtime and uses the single-date title.
			dtbegintime.Value = dtendtime.Value = System.DateTime.Now;
			// bindyear replaces the designer's fixed year items, and clearChar then empties every
			// chart before any query.
			this.bindyear();
            this.clearChar();
		}

		/// <summary>
		/// Tree depth decides the query scope. Every level except 3 clears the plate box, so the
		/// next query uses the node instead of a previously chosen vehicle.
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if(ucCar1.treeView1.SelectedNode.Level == 0)
			{
				this.noparents = -99;
				drparent=null;
				drcompany=null;
				this.btnselectCar.Text="";
				// The root node's Name becomes the label for whole-fleet titles and the grid
				// caption.
				this.names = ucCar1.treeView1.SelectedNode.Name;
			}
			else if(ucCar1.treeView1.SelectedNode.Level == 1)
			{
				this.noparents = 1;
				// Node Tag is expected to hold a DataRow; anything else makes the cast throw.
				this.drparent = (DataRow)ucCar1.treeView1.SelectedNode.Tag;
				this.btnselectCar.Text="";
			}
			else if(ucCar1.treeView1.SelectedNode.Level == 2)
			{
				this.noparents = 2;
				// For a level-2 node, both the parent's row and the node's own row are kept,
				// because group queries need the parent number and the group code.
				this.drparent = (DataRow)ucCar1.treeView1.SelectedNode.Parent.Tag;
				this.drcompany = (DataRow)ucCar1.treeView1.SelectedNode.Tag;
				this.btnselectCar.Text="";
			}
			else if(ucCar1.treeView1.SelectedNode.Level == 3)
			{
				// A vehicle node puts its Name in the plate box and resets noparents to -99;
				// drparent is left as it was, but the plate queries do not pass it.
				this.btnselectCar.Text = ucCar1.treeView1.SelectedNode.Name;
				this.noparents = -99;
			}
		}

        /// <summary>
        /// Writes the same title to all four charts; each chart gets exactly one title in
        /// InitializeComponent, so Titles[0] exists.
        /// </summary>
        public void showTopic(string strTopic)
        { 
            cC1.Titles[0].Text = strTopic;
            cC2.Titles[0].Text = strTopic;
            cC3.Titles[0].Text = strTopic;
            cC4.Titles[0].Text = strTopic;
        }

        /// <summary>
        /// Detaches data and removes points from series 0 and 1 of each chart; the designer gives
        /// each chart exactly two series.
        /// </summary>
        public void clearChar()
        { 
            cC1.Series[0].DataSource = null;
            cC2.Series[0].DataSource = null;
            cC3.Series[0].DataSource = null;
            cC4.Series[0].DataSource = null;

            this.cC1.Series[0].Points.Clear();
            this.cC2.Series[0].Points.Clear();
            this.cC3.Series[0].Points.Clear();
            this.cC4.Series[0].Points.Clear();

            cC1.Series[1].DataSource = null;
            cC2.Series[1].DataSource = null;
            cC3.Series[1].DataSource = null;
            cC4.Series[1].DataSource = null;

            this.cC1.Series[1].Points.Clear();
            this.cC2.Series[1].Points.Clear();
            this.cC3.Series[1].Points.Clear();
            this.cC4.Series[1].Points.Clear();
        }

		/// <summary>
		/// 绑定图表数据
		/// </summary>
		public void showChar(int pflag, int pcharttype, int pcharindex, DataTable pdt, string padm, string[] pvdm, DataRow pdr, string[] pstrfield)
		{
			try
			{
				// Only pflag 1 binds anything. Every call in this form passes 1, chart type 0 and
				// series 0, so the bar tab is selected and only the first series of each chart is
				// filled.
				if(pflag == 1)
				{
					DataTable dtchar = new DataTable();
					DataView dv = new DataView();

					// Trims to the top ten only when the table has more than 10 rows and its first
					// column is captioned ROWNUM. For example, 25 rows yield a new table holding
					// the rows with rownum 1 to 10, while 8 rows are charted as they are.
					if(pdt.Rows.Count > 10 && pdt.Columns[0].Caption == "ROWNUM")
					{
						dv = pdt.DefaultView;
						dv.RowFilter = "rownum<=10";
						dtchar = dv.ToTable();
						// A bound DataTable is shown through its DefaultView, and the grid is
						// bound to this same table before showChar runs. Clearing the filter right
						// after copying keeps all rows visible in the grid.
						dv.RowFilter = "";
					}
					else
					{
						// Without trimming, the charts share the very table object the grid shows.
						dtchar = pdt;
					}

					cC1.Series[pcharindex].DataSource = dtchar;
					cC1.Series[pcharindex].ArgumentDataMember = padm;
					// Value members are column names; every caller passes FMILEAGES, while the
					// argument column varies with mode and scope.
					cC1.Series[pcharindex].ValueDataMembers.AddRange(pvdm);

					cC2.Series[pcharindex].DataSource = dtchar;
					cC2.Series[pcharindex].ArgumentDataMember = padm;
					cC2.Series[pcharindex].ValueDataMembers.AddRange(pvdm);

					cC3.Series[pcharindex].DataSource = dtchar;
					cC3.Series[pcharindex].ArgumentDataMember = padm;
					cC3.Series[pcharindex].ValueDataMembers.AddRange(pvdm);

					cC4.Series[pcharindex].DataSource = dtchar;
					cC4.Series[pcharindex].ArgumentDataMember = padm;
					cC4.Series[pcharindex].ValueDataMembers.AddRange(pvdm);

					// Tab order from the designer: 0 bar, 1 pie, 2 radar, 3 line.
					xTC1.SelectedTabPageIndex = pcharttype;
				}
			}
			catch(Exception ek)
			{
				MessageBox.Show("意想不到的事: " + ek.Message);
			}
		}

		/// <summary>
		/// 绑定年份
		/// </summary>
		public void bindyear()
		{
			try
			{
				DataTable dtyear = new DataTable();

				// YEARS is both display and value, because butselect_Click parses comyear.Text as
				// an integer.
				dtyear = cl.getyear();
				comyear.DataSource = dtyear;
				comyear.DisplayMember = "YEARS";
				comyear.ValueMember = "YEARS";
			}
			catch(Exception ek)
			{
				MessageBox.Show(ek.Message);
			}
		}

		private void butselect_Click(object sender, System.EventArgs e)
		{
			// Radio index chooses which column of the level-2 row identifies the group: 0 company,
			// 1 car group, 2 car type; it is also passed to the query.
			int pgrouptype = ucCar1.radioGroup1.SelectedIndex;

			// Parent number for branch queries; it stays -99 when no first-level row has been
			// selected.
			int npno_parent=-99;
			if(drparent!=null)
				npno_parent = Convert.ToInt32(drparent["noparent"]);

			// An empty mode combo stops the query before any table is touched.
			if(comboBox1.Text.Length<1)
			{
				MessageBox.Show("请选择查询方式");
			}
			else
			{
				try
				{
					if(comboBox1.Text == "年")
					{
						gridColumn3.Visible = true;

						if(comyear.Text.Length<1)
						{
							MessageBox.Show("请选择年份");
							return;
						}
						// Convert throws FormatException for typed non-numeric text; the catch
						// below shows its message and leaves grid and charts as they were.
						int year = Convert.ToInt32(comyear.Text);
						// Scope checks run in order: whole fleet, typed or selected plate,
						// first-level branch, then second-level group. A plate longer than one
						// character therefore wins over a level-2 selection.
						if(noparents == -99 && btnselectCar.Text.Length<1)
						{
							DataTable dt = new DataTable();
							dt = cl.getCarYearMile(year);
							string strtopic = year + names + "车辆里程图";
							showTopic(strtopic);  

							this.groupControl2.Text = names;

							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            // Whole-fleet year results chart against the MONTHS column; the other
                            // year scopes use IDAY.
                            showChar(1, 0, 0, dt, "MONTHS", vdm, null, null);
                        }
						else if(btnselectCar.Text.Length>1)
						{
							DataTable dt = new DataTable();
							dt = cl.getCarYearMile(year,btnselectCar.Text);
							string strtopic = year+"年"+btnselectCar.Text + "车辆里程图";
							showTopic(strtopic);  

							this.groupControl2.Text = btnselectCar.Text;

							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "IDAY", vdm, null, null);
                        }
						else if(noparents == 1 && btnselectCar.Text.Length<1)
						{
							DataTable dt = new DataTable();
							dt = cl.getCarYearMile(year, npno_parent);
							string strtopic = year+"年"+drparent["cparentname"].ToString() + "车辆里程图";
							showTopic(strtopic);  

							this.groupControl2.Text = drparent["cparentname"].ToString();

							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "IDAY", vdm, null, null);

						}
						else if(noparents == 2)
						{
							DataTable dt = new DataTable();
							string chars="";
							// A radio index outside 0 to 2 leaves dt as the new empty table and
							// the title empty.
							int codevalue=-99;

							if(pgrouptype==0)
							{
								codevalue = Convert.ToInt32(drcompany["ino_company"]);
								dt = cl.getCarGroupMile(year, npno_parent, pgrouptype, codevalue);
								this.groupControl2.Text = drparent["cparentname"].ToString() + drcompany["ccompanyname"].ToString();
								chars = year+"年"+drparent["cparentname"].ToString() + drcompany["ccompanyname"].ToString() + "车辆里程图";
							}
							else if(pgrouptype==1)
							{
								codevalue = Convert.ToInt32(drcompany["nocargroup"]);
								dt = cl.getCarGroupMile(year, npno_parent, pgrouptype, codevalue);
								this.groupControl2.Text = drparent["cparentname"].ToString() + drcompany["ccargroupname"].ToString();
								chars = year+"年"+drparent["cparentname"].ToString() + drcompany["ccargroupname"].ToString() + "车辆里程图";
							}
							else if(pgrouptype==2)
							{
								codevalue = Convert.ToInt32(drcompany["nocartype"]);
								dt = cl.getCarGroupMile(year, npno_parent, pgrouptype, codevalue);
								this.groupControl2.Text = drparent["cparentname"].ToString()+drcompany["ccartypename"].ToString();
								chars = year+"年"+drparent["cparentname"].ToString() + drcompany["ccartypename"].ToString() + "车辆里程图";
							}
							showTopic(chars);  

							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "IDAY", vdm, null, null);
                        }
					}
					else if(comboBox1.Text == "月")
					{
						if(commonth.Text.Length<1)
						{
							MessageBox.Show("请选择月份");
							return;
						}
						if(comyear.Text.Length<1)
						{
							MessageBox.Show("请选择年份");
							return;
						}

						// Both values come from combo text; typed text that is not numeric throws
						// and is reported by the catch.
						int year = Convert.ToInt32(comyear.Text);
						int month = Convert.ToInt32(commonth.Text);

						if(noparents == -99 && btnselectCar.Text.Length<1)
						{
							DataTable dt = new DataTable();
							dt = cl.getCarMonthMile(year,month);
							this.groupControl2.Text = names;

							string strtopic = year + "年"+ month+"月" + names + "车辆里程图";
							showTopic(strtopic);  
							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            // Every month scope charts against the DAYS column.
                            showChar(1, 0, 0, dt, "DAYS", vdm, null,null);
                        }
						else if(btnselectCar.Text.Length>1)
						{
							DataTable dt = new DataTable();
							dt = cl.getCarMonthMile(year,month,btnselectCar.Text);
							this.groupControl2.Text = btnselectCar.Text;
							string strtopic = year+"年"+month+"月"+btnselectCar.Text + "车辆里程图";
							showTopic(strtopic);  
							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "DAYS", vdm, null,null);
                        }
						else if(noparents == 1 && btnselectCar.Text.Length<1)
						{
							DataTable dt = new DataTable();
							dt = cl.getCarMonthMile(year,npno_parent,month);
							this.groupControl2.Text = drparent["cparentname"].ToString();
							string strtopic = year + "年"+ month + "月" + drparent["cparentname"].ToString() + "车辆里程图";
							showTopic(strtopic);  

							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "DAYS", vdm, null, null);
                        }
						else if(noparents == 2)
						{
							DataTable dt = new DataTable();
							string chars="";
							int codevalue=-99;

							if(pgrouptype==0)
							{
								codevalue = Convert.ToInt32(drcompany["ino_company"]);
							    dt = cl.getCarMGroupMile(year, npno_parent, codevalue, month,pgrouptype);
							    this.groupControl2.Text = drparent["cparentname"].ToString() + drcompany["ccompanyname"].ToString();
								chars = year+"年"+month+"月"+drparent["cparentname"].ToString() + drcompany["ccompanyname"].ToString() + "车辆里程图";
							}
							else if(pgrouptype==1)
							{
								codevalue = Convert.ToInt32(drcompany["nocargroup"]);
								dt = cl.getCarMGroupMile(year, npno_parent, codevalue, month,pgrouptype);
								this.groupControl2.Text = drparent["cparentname"].ToString() + drcompany["ccargroupname"].ToString();
								chars = year+"年"+month+"月"+drparent["cparentname"].ToString() + drcompany["ccargroupname"].ToString() + "车辆里程图";
							}
							else if(pgrouptype==2)
							{
								codevalue = Convert.ToInt32(drcompany["nocartype"]);
								dt = cl.getCarMGroupMile(year, npno_parent, codevalue, month,pgrouptype);
								this.groupControl2.Text = drparent["cparentname"].ToString()+drcompany["ccartypename"].ToString();
								chars = year+"年"+month+"月"+drparent["cparentname"].ToString() + drcompany["ccartypename"].ToString() + "车辆里程图";
							}
							showTopic(chars);  

							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "DAYS", vdm, null, null);
                        }
					}
					else if(comboBox1.Text=="日")
					{
						// Dates become yyyyMMdd integers, for example 28 Feb 2011 gives 20110228.
						// Such integers order the same way as the dates, so 20110301 > 20110228
						// correctly flags a reversed range.
						int begintime = Convert.ToInt32(string.Format("{0:yyyyMMdd}",dtbegintime.Value));
						int endtime = Convert.ToInt32(string.Format("{0:yyyyMMdd}",dtendtime.Value));
						DataTable dt = new DataTable();
						dt.Clear();

						if(begintime>endtime)
						{
							MessageBox.Show("选择时间有误，请重新选择！");
							return;
						}

						if(noparents==-99 && btnselectCar.Text.Length<1)
						{
							dt = cl.getCarDayMile(begintime,endtime);

							string strtopic = "";
							// Equal begin and end values produce a single-date title; otherwise
							// the title shows the range joined by "to".
							if(begintime==endtime)
							{
								strtopic = dtbegintime.Text+names+" 车辆里程图";
							}
							else
							{
								strtopic = dtbegintime.Text+"至"+dtendtime.Text+names+"车辆里程图";
							}
							showTopic(strtopic);  
							this.groupControl2.Text = names;
							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "IDAY", vdm, null, null);
                        }
						else if(noparents==1 && btnselectCar.Text.Length<1)
						{
							dt = cl.getCarDayMile(begintime,endtime,npno_parent);
							string strtopic = "";
							this.groupControl2.Text = drparent["cparentname"].ToString();
							if(begintime==endtime)
							{
								strtopic = dtbegintime.Text+drparent["cparentname"].ToString()+"车辆里程图";
							}
							else
							{
								strtopic = dtbegintime.Text+"至"+dtendtime.Text+drparent["cparentname"].ToString()+"车辆里程图";
							}
							showTopic(strtopic);
							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };
                            showChar(1, 0, 0, dt, "IDAY", vdm, null, null);
                        }
						else if(noparents==2 && btnselectCar.Text.Length<1)
						{
							// Same column choice by radio index as in year and month mode, with
							// the date range passed in place of year and month.
							string chars="";
							int codevalue=-99;

							if(pgrouptype==0)
							{
								codevalue = Convert.ToInt32(drcompany["ino_company"]);
								dt = cl.getCarDGroupMile(begintime,endtime,npno_parent,codevalue,pgrouptype);
								this.groupControl2.Text = drparent["cparentname"].ToString()+drcompany["ccompanyname"].ToString();
								if(begintime==endtime)
								{
									chars = dtbegintime.Text+drparent["cparentname"].ToString()+drcompany["ccompanyname"].ToString()+"车辆里程图";
								}
								else
								{
									chars =dtbegintime.Text+"至"+dtendtime.Text+drparent["cparentname"].ToString()+drcompany["ccompanyname"].ToString()+"车辆里程图";
								}
							}
							else if(pgrouptype==1)
							{
								codevalue = Convert.ToInt32(drcompany["nocargroup"]);
								dt = cl.getCarDGroupMile(begintime,endtime,npno_parent,codevalue,pgrouptype);
								this.groupControl2.Text = drparent["cparentname"].ToString()+drcompany["ccargroupname"].ToString();
								if(begintime==endtime)
								{
									chars = dtbegintime.Text+drparent["cparentname"].ToString()+drcompany["ccargroupname"].ToString()+"车辆里程图";
								}
								else
								{
									chars =dtbegintime.Text+"至"+dtendtime.Text+drparent["cparentname"].ToString()+drcompany["ccargroupname"].ToString()+"车辆里程图";
								}
							}
							else if(pgrouptype==2)
							{
								codevalue = Convert.ToInt32(drcompany["nocartype"]);
								dt = cl.getCarDGroupMile(begintime,endtime,npno_parent,codevalue,pgrouptype);
								this.groupControl2.Text = drparent["cparentname"].ToString()+drcompany["ccartypename"].ToString();
								if(begintime==endtime)
								{
									chars = dtbegintime.Text+drparent["cparentname"].ToString()+drcompany["ccartypename"].ToString()+"车辆里程图";
								}
								else
								{
									chars =dtbegintime.Text+"至"+dtendtime.Text+drparent["cparentname"].ToString()+drcompany["ccartypename"].ToString()+"车辆里程图";
								}
							}

							showTopic(chars);
							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };
                            showChar(1, 0, 0, dt, "IDAY", vdm, null, null);

                        
						}
						else if(btnselectCar.Text.Length>1)
						{
							// A plate query passes the typed text straight to cl with the two date
							// integers.
							dt = cl.getCarDayMile(begintime,endtime,btnselectCar.Text);
							string strtopic = "";
							this.groupControl2.Text= btnselectCar.Text;
							if(begintime==endtime)
							{
								strtopic = dtbegintime.Text+btnselectCar.Text+"车辆里程图";
							}
							else
							{
								strtopic = dtbegintime.Text+"至"+dtendtime.Text+btnselectCar.Text+"车辆里程图";
							}
							showTopic(strtopic);
							this.gridControl1.DataSource = dt;
							string[] vdm = new string[] { "FMILEAGES" };

                            showChar(1, 0, 0, dt, "IDAY", vdm, null, null);
                        }
					}
				}
				catch(Exception ek)
				{
					MessageBox.Show(ek.Message);
				}
			}

		}

		private void btnclean_Click(object sender, System.EventArgs e)
		{
				// Clears only the plate; the next query falls back to the scope in noparents,
				// which after a vehicle node is -99, the whole-fleet query.
				this.btnselectCar.Text="";
		}

		private void btnexport_Click(object sender, System.EventArgs e)
		{
			// Exports what gridView1 currently shows, including the full table when the charts
			// were trimmed to ten rows.
			_mycs.exportToFile(1,gridView1);
		}


		private void btnclose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; the controls themselves are disposed
            // by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The mode combo's three items are the exact strings the handlers compare against. Each of
        /// the four charts gets two series and one title, which clearChar, showTopic and showChar
        /// index into. The date column binds IDAY with a numeric "####-##-##" mask, so 20110228
        /// shows as 2011-02-28. The mileage column binds FMILEAGES with a footer sum.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.PaletteEntry paletteEntry1 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(153, 232, 157), System.Drawing.Color.FromArgb(153, 232, 157));
            DevExpress.XtraCharts.PaletteEntry paletteEntry2 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(255, 128, 64), System.Drawing.Color.FromArgb(255, 128, 64));
            DevExpress.XtraCharts.Palette palette1 = new DevExpress.XtraCharts.Palette("Palette 1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            paletteEntry1, paletteEntry2});
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.SimpleDiagram3D simpleDiagram3D1 = new DevExpress.XtraCharts.SimpleDiagram3D();
            DevExpress.XtraCharts.HatchFillOptions hatchFillOptions1 = new DevExpress.XtraCharts.HatchFillOptions();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Pie3DSeriesView pie3DSeriesView1 = new DevExpress.XtraCharts.Pie3DSeriesView();
            DevExpress.XtraCharts.PolygonGradientFillOptions polygonGradientFillOptions1 = new DevExpress.XtraCharts.PolygonGradientFillOptions();
            DevExpress.XtraCharts.Pie3DSeriesLabel pie3DSeriesLabel1 = new DevExpress.XtraCharts.Pie3DSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Pie3DSeriesView pie3DSeriesView2 = new DevExpress.XtraCharts.Pie3DSeriesView();
            DevExpress.XtraCharts.Pie3DSeriesLabel pie3DSeriesLabel2 = new DevExpress.XtraCharts.Pie3DSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions2 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.Pie3DSeriesView pie3DSeriesView3 = new DevExpress.XtraCharts.Pie3DSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.RadarDiagram radarDiagram1 = new DevExpress.XtraCharts.RadarDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.RadarAreaSeriesView radarAreaSeriesView1 = new DevExpress.XtraCharts.RadarAreaSeriesView();
            DevExpress.XtraCharts.RadarPointSeriesLabel radarPointSeriesLabel1 = new DevExpress.XtraCharts.RadarPointSeriesLabel();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.RadarLineSeriesView radarLineSeriesView1 = new DevExpress.XtraCharts.RadarLineSeriesView();
            DevExpress.XtraCharts.RadarPointSeriesLabel radarPointSeriesLabel2 = new DevExpress.XtraCharts.RadarPointSeriesLabel();
            DevExpress.XtraCharts.RadarLineSeriesView radarLineSeriesView2 = new DevExpress.XtraCharts.RadarLineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView1 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView2 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtendtime = new System.Windows.Forms.DateTimePicker();
            this.commonth = new System.Windows.Forms.ComboBox();
            this.comyear = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtbegintime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.butselect = new DevExpress.XtraEditors.SimpleButton();
            this.btnclean = new DevExpress.XtraEditors.SimpleButton();
            this.btnexport = new DevExpress.XtraEditors.SimpleButton();
            this.btnclose = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ucCar1 = new ClassUCPub.UCCar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnselectCar = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xTC1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.cC1 = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.cC2 = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.cC3 = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.cC4 = new DevExpress.XtraCharts.ChartControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTC1)).BeginInit();
            this.xTC1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram3D1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView3)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radarDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radarAreaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radarPointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radarLineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radarPointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radarLineSeriesView2)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "年",
            "月",
            "日"});
            this.comboBox1.Location = new System.Drawing.Point(442, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(51, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.butselect);
            this.panel1.Controls.Add(this.btnclean);
            this.panel1.Controls.Add(this.btnexport);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 28);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.dtendtime);
            this.panel2.Controls.Add(this.commonth);
            this.panel2.Controls.Add(this.comyear);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.dtbegintime);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(-291, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(854, 28);
            this.panel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(360, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "查询方式：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(831, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "月";
            this.label6.Visible = false;
            // 
            // dtendtime
            // 
            this.dtendtime.Location = new System.Drawing.Point(719, 4);
            this.dtendtime.Name = "dtendtime";
            this.dtendtime.Size = new System.Drawing.Size(106, 21);
            this.dtendtime.TabIndex = 12;
            this.dtendtime.Value = new System.DateTime(2011, 2, 28, 0, 0, 0, 0);
            // 
            // commonth
            // 
            this.commonth.FormattingEnabled = true;
            this.commonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.commonth.Location = new System.Drawing.Point(719, 5);
            this.commonth.Name = "commonth";
            this.commonth.Size = new System.Drawing.Size(106, 20);
            this.commonth.TabIndex = 13;
            this.commonth.Visible = false;
            // 
            // comyear
            // 
            this.comyear.FormattingEnabled = true;
            this.comyear.Items.AddRange(new object[] {
            "2010",
            "2011"});
            this.comyear.Location = new System.Drawing.Point(584, 4);
            this.comyear.Name = "comyear";
            this.comyear.Size = new System.Drawing.Size(106, 20);
            this.comyear.TabIndex = 14;
            this.comyear.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(513, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "查询时间：";
            // 
            // dtbegintime
            // 
            this.dtbegintime.Location = new System.Drawing.Point(584, 5);
            this.dtbegintime.Name = "dtbegintime";
            this.dtbegintime.Size = new System.Drawing.Size(106, 21);
            this.dtbegintime.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(696, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "至";
            // 
            // butselect
            // 
            this.butselect.Dock = System.Windows.Forms.DockStyle.Right;
            this.butselect.Location = new System.Drawing.Point(563, 0);
            this.butselect.Name = "butselect";
            this.butselect.Size = new System.Drawing.Size(58, 28);
            this.butselect.TabIndex = 84;
            this.butselect.Text = "查询";
            this.butselect.Click += new System.EventHandler(this.butselect_Click);
            // 
            // btnclean
            // 
            this.btnclean.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnclean.Location = new System.Drawing.Point(621, 0);
            this.btnclean.Name = "btnclean";
            this.btnclean.Size = new System.Drawing.Size(55, 28);
            this.btnclean.TabIndex = 83;
            this.btnclean.Text = "清空";
            this.btnclean.Click += new System.EventHandler(this.btnclean_Click);
            // 
            // btnexport
            // 
            this.btnexport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnexport.Location = new System.Drawing.Point(676, 0);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(49, 28);
            this.btnexport.TabIndex = 82;
            this.btnexport.Text = "导出(&X)";
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // btnclose
            // 
            this.btnclose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnclose.Location = new System.Drawing.Point(725, 0);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(55, 28);
            this.btnclose.TabIndex = 79;
            this.btnclose.Text = "退出(&X)";
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 49);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xTC1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(780, 508);
            this.splitContainerControl1.SplitterPosition = 258;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl2.Panel1.Controls.Add(this.ucCar1);
            this.splitContainerControl2.Panel1.Controls.Add(this.panel3);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(254, 504);
            this.splitContainerControl2.SplitterPosition = 390;
            this.splitContainerControl2.TabIndex = 66;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // ucCar1
            // 
            this.ucCar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCar1.Location = new System.Drawing.Point(0, 0);
            this.ucCar1.Margin = new System.Windows.Forms.Padding(4);
            this.ucCar1.Name = "ucCar1";
            this.ucCar1.Size = new System.Drawing.Size(254, 362);
            this.ucCar1.TabIndex = 62;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnselectCar);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 362);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(254, 28);
            this.panel3.TabIndex = 65;
            // 
            // btnselectCar
            // 
            this.btnselectCar.Location = new System.Drawing.Point(67, 3);
            this.btnselectCar.Name = "btnselectCar";
            this.btnselectCar.Size = new System.Drawing.Size(135, 21);
            this.btnselectCar.TabIndex = 65;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 63;
            this.label5.Text = "车牌号：";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControl1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(254, 108);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "显示类型";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(2, 21);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(250, 85);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn2});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "里程数";
            this.gridColumn2.FieldName = "FMILEAGES";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.SummaryItem.DisplayFormat = "小计：{0}";
            this.gridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 117;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "日期/月份";
            this.gridColumn3.DisplayFormat.FormatString = "####-##-##";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "IDAY";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 108;
            // 
            // xTC1
            // 
            this.xTC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTC1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xTC1.Location = new System.Drawing.Point(0, 0);
            this.xTC1.Name = "xTC1";
            this.xTC1.SelectedTabPage = this.xtraTabPage1;
            this.xTC1.Size = new System.Drawing.Size(512, 504);
            this.xTC1.TabIndex = 1;
            this.xTC1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.cC1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(503, 472);
            this.xtraTabPage1.Text = "条型";
            // 
            // cC1
            // 
            this.cC1.AppearanceName = "The Trees";
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            this.cC1.Diagram = xyDiagram1;
            this.cC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cC1.Legend.Visible = false;
            this.cC1.Legend.EquallySpacedItems = false;
            this.cC1.Legend.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cC1.Legend.Shadow.Visible = true;
            this.cC1.Legend.Antialiasing = true;
            this.cC1.Location = new System.Drawing.Point(0, 0);
            this.cC1.Name = "cC1";
            this.cC1.PaletteRepository.Add("Palette 1", palette1);
            this.cC1.RuntimeSelection = true;
            series1.Name = "车辆总数";
            sideBySideBarSeriesLabel1.HiddenSerializableString = "to be serialized";
            sideBySideBarSeriesLabel1.TextColor = System.Drawing.Color.Blue;
            sideBySideBarSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
            sideBySideBarSeriesLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            sideBySideBarSeriesLabel1.Border.Visible = false;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.PointOptionsTypeName = "PointOptions";
            series2.Name = "在线车辆数";
            series2.PointOptionsTypeName = "PointOptions";
            this.cC1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.cC1.SeriesTemplate.PointOptionsTypeName = "PointOptions";
            this.cC1.Size = new System.Drawing.Size(503, 472);
            this.cC1.TabIndex = 1;
            chartTitle1.Text = "车辆里程图";
            this.cC1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.cC2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(503, 472);
            this.xtraTabPage2.Text = "饼型";
            // 
            // cC2
            // 
            this.cC2.AppearanceName = "Pastel Kit";
            simpleDiagram3D1.RuntimeRotation = true;
            simpleDiagram3D1.RuntimeZooming = true;
            simpleDiagram3D1.RuntimeScrolling = true;
            simpleDiagram3D1.RotationMatrixSerializable = "1;0;0;0;0;1;0;0;0;0;1;0;0;0;0;1";
            this.cC2.Diagram = simpleDiagram3D1;
            this.cC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cC2.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            this.cC2.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
            this.cC2.Legend.MarkerSize = new System.Drawing.Size(15, 10);
            this.cC2.Legend.EquallySpacedItems = false;
            this.cC2.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.cC2.Legend.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
            hatchFillOptions1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;
            this.cC2.Legend.FillStyle.Options = hatchFillOptions1;
            this.cC2.Legend.Shadow.Visible = true;
            this.cC2.Location = new System.Drawing.Point(0, 0);
            this.cC2.Name = "cC2";
            this.cC2.PaletteName = "Oriel";
            this.cC2.RuntimeSelection = true;
            series3.Name = "Series 2";
            pie3DSeriesView1.PieFillStyle.FillMode = DevExpress.XtraCharts.FillMode3D.Gradient;
            pie3DSeriesView1.PieFillStyle.Options = polygonGradientFillOptions1;
            series3.View = pie3DSeriesView1;
            pie3DSeriesLabel1.HiddenSerializableString = "to be serialized";
            pie3DSeriesLabel1.Visible = false;
            pie3DSeriesLabel1.TextColor = System.Drawing.Color.Yellow;
            pie3DSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
            series3.Label = pie3DSeriesLabel1;
            piePointOptions1.PercentOptions.ValueAsPercent = false;
            piePointOptions1.HiddenSerializableString = "to be serialized";
            piePointOptions1.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            piePointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            piePointOptions1.ValueNumericOptions.Precision = 1;
            series3.PointOptions = piePointOptions1;
            series3.PointOptionsTypeName = "PiePointOptions";
            series4.Name = "Series 1";
            series4.View = pie3DSeriesView2;
            pie3DSeriesLabel2.HiddenSerializableString = "to be serialized";
            pie3DSeriesLabel2.Visible = false;
            series4.Label = pie3DSeriesLabel2;
            piePointOptions2.HiddenSerializableString = "to be serialized";
            piePointOptions2.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            series4.PointOptions = piePointOptions2;
            series4.PointOptionsTypeName = "PiePointOptions";
            this.cC2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3,
        series4};
            this.cC2.SeriesTemplate.View = pie3DSeriesView3;
            this.cC2.SeriesTemplate.PointOptionsTypeName = "PiePointOptions";
            this.cC2.Size = new System.Drawing.Size(503, 472);
            this.cC2.TabIndex = 2;
            chartTitle2.Text = "车辆在线情况图";
            this.cC2.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.cC3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(503, 472);
            this.xtraTabPage3.Text = "雷达";
            // 
            // cC3
            // 
            this.cC3.AppearanceName = "Gray";
            radarDiagram1.AxisY.Range.SideMarginsEnabled = true;
            this.cC3.Diagram = radarDiagram1;
            this.cC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cC3.Legend.Visible = false;
            this.cC3.Location = new System.Drawing.Point(0, 0);
            this.cC3.Name = "cC3";
            this.cC3.PaletteBaseColorNumber = 3;
            this.cC3.PaletteName = "Aspect";
            this.cC3.RuntimeSelection = true;
            series5.Name = "总车辆数";
            radarAreaSeriesView1.MarkerOptions.Color = System.Drawing.Color.Blue;
            radarAreaSeriesView1.MarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Hexagon;
            radarAreaSeriesView1.Transparency = ((byte)(220));
            radarAreaSeriesView1.Shadow.Color = System.Drawing.Color.Blue;
            radarAreaSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            series5.View = radarAreaSeriesView1;
            radarPointSeriesLabel1.HiddenSerializableString = "to be serialized";
            radarPointSeriesLabel1.TextColor = System.Drawing.Color.Blue;
            series5.Label = radarPointSeriesLabel1;
            series5.PointOptionsTypeName = "PointOptions";
            series6.Name = "在线车辆数";
            series6.View = radarLineSeriesView1;
            radarPointSeriesLabel2.HiddenSerializableString = "to be serialized";
            radarPointSeriesLabel2.TextColor = System.Drawing.Color.Blue;
            series6.Label = radarPointSeriesLabel2;
            series6.PointOptionsTypeName = "PointOptions";
            this.cC3.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5,
        series6};
            this.cC3.SeriesTemplate.View = radarLineSeriesView2;
            this.cC3.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            this.cC3.SeriesTemplate.PointOptionsTypeName = "PointOptions";
            this.cC3.Size = new System.Drawing.Size(503, 472);
            this.cC3.TabIndex = 3;
            chartTitle3.Text = "车辆里程图";
            this.cC3.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle3});
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.cC4);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(503, 472);
            this.xtraTabPage4.Text = "折线";
            // 
            // cC4
            // 
            this.cC4.AppearanceName = "Light";
            xyDiagram2.AxisX.Alignment = DevExpress.XtraCharts.AxisAlignment.Zero;
            xyDiagram2.AxisX.Label.Staggered = true;
            xyDiagram2.AxisX.Label.Font = new System.Drawing.Font("Tahoma", 9F);
            xyDiagram2.AxisX.Label.TextColor = System.Drawing.Color.Blue;
            xyDiagram2.AxisX.Interlaced = true;
            xyDiagram2.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisX.GridLines.Visible = true;
            xyDiagram2.AxisX.GridLines.MinorVisible = true;
            xyDiagram2.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram2.Shadow.Visible = true;
            this.cC4.Diagram = xyDiagram2;
            this.cC4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cC4.Legend.Visible = false;
            this.cC4.Location = new System.Drawing.Point(0, 0);
            this.cC4.Name = "cC4";
            this.cC4.PaletteBaseColorNumber = 6;
            this.cC4.PaletteName = "Module";
            this.cC4.RuntimeSelection = true;
            series7.Name = "总车辆数";
            lineSeriesView1.LineStyle.Thickness = 3;
            lineSeriesView1.LineMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Hexagon;
            lineSeriesView1.LineMarkerOptions.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            lineSeriesView1.ColorEach = true;
            lineSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            series7.View = lineSeriesView1;
            series7.PointOptionsTypeName = "PointOptions";
            series8.Name = "在线车辆数";
            series8.View = areaSeriesView1;
            series8.PointOptionsTypeName = "PointOptions";
            this.cC4.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series7,
        series8};
            this.cC4.SeriesTemplate.View = areaSeriesView2;
            this.cC4.SeriesTemplate.PointOptionsTypeName = "PointOptions";
            this.cC4.Size = new System.Drawing.Size(503, 472);
            this.cC4.TabIndex = 4;
            chartTitle4.Text = "车辆里程图";
            this.cC4.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle4});
            //
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.splitContainerControl1);
            this.groupControl1.Controls.Add(this.panel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(784, 559);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "条件查询";
            // 
            // frmCarMile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 559);
            this.Controls.Add(this.groupControl1);
            this.Name = "frmCarMile";
            this.Text = "frmCarMile";
            this.Load += new System.EventHandler(this.frmCarMile_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTC1)).EndInit();
            this.xTC1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cC1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram3D1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cC2)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radarDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radarAreaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radarPointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radarLineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radarPointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radarLineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cC3)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
 
        }
        #endregion
	}
}
