/*
 * Builds a three-level car tree under one caption node. The first level holds the parent units
 * keyed by noparent; the second holds the company, car group or car type chosen by the radio
 * group; the third holds the car codes. initTreeCar keeps the table and caption, so that changing
 * the radio selection rebuilds the tree from the same rows and expands the root. Before
 * initTreeCar is first called, a selection change does nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ClassUCPub
{
    /// <summary>
    /// 车辆树：单位 - 分公司 - 公司/车组/车型 - 车辆
    /// </summary>
    public class UCCar : UserControl
    {
        public TreeView treeView1 = new TreeView();
        public RadioGroup radioGroup1 = new RadioGroup();

        //第二级的编号列与名称列：公司、车组、车型
        private static readonly string[,] _groups = { { "ino_company", "ccompanyname" }, { "nocargroup", "ccargroupname" }, { "nocartype", "ccartypename" } };
        private DataTable _dtCar;
        private string _caption;

        public UCCar()
        {
            radioGroup1.Dock = DockStyle.Top;
            radioGroup1.Height = 26;
            radioGroup1.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "公司"), new RadioGroupItem(1, "车组"), new RadioGroupItem(2, "车型") });
            radioGroup1.SelectedIndex = 0;
            radioGroup1.SelectedIndexChanged += new EventHandler(radioGroup1_SelectedIndexChanged);
            treeView1.Dock = DockStyle.Fill;
            // The Fill tree is added before the Top radio group because docking places later-added
            // controls first. Added the other way round, the tree would extend under the radio
            // group.
            this.Controls.Add(treeView1);
            this.Controls.Add(radioGroup1);
        }

        /// <summary>
        /// 生成车辆树，节点的 Tag 为车辆行，车辆节点的 Name 为车牌号
        /// </summary>
        public void initTreeCar(DataTable pdtCar, string pcaption)
        {
            _dtCar = pdtCar;
            _caption = pcaption;
            // SelectedIndex must stay within 0 to 2; the constructor sets it to 0.
            string code = _groups[radioGroup1.SelectedIndex, 0];
            string name = _groups[radioGroup1.SelectedIndex, 1];

            // BeginUpdate and EndUpdate suspend repainting while every node is cleared and
            // re-added.
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            TreeNode root = treeView1.Nodes.Add(pcaption, pcaption);
            // Sorting by parent name, then group name, then car code makes the nodes appear in
            // that order. The key lookups below return null for a key not added yet, which is how
            // each parent and group is created once.
            foreach (DataRow dr in pdtCar.Select("", "cparentname," + name + ",ccarcode"))
            {
                TreeNode parent = root.Nodes[dr["noparent"].ToString()];
                if (parent == null)
                {
                    parent = root.Nodes.Add(dr["noparent"].ToString(), dr["cparentname"].ToString());
                    // Parent and group nodes keep the first row sorted under them, so their Tag
                    // carries noparent and the group columns but otherwise an arbitrary car.
                    parent.Tag = dr;
                }
                // Group keys are looked up within the parent only, so the same group code under
                // two parents gives two separate nodes.
                TreeNode group = parent.Nodes[dr[code].ToString()];
                if (group == null)
                {
                    group = parent.Nodes.Add(dr[code].ToString(), dr[name].ToString());
                    group.Tag = dr;
                }
                // Car nodes get the car code as both key and text, and no Tag.
                group.Nodes.Add(dr["ccarcode"].ToString(), dr["ccarcode"].ToString());
            }
            treeView1.EndUpdate();
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_dtCar != null)
            {
                initTreeCar(_dtCar, _caption);
                // The rebuild leaves every node collapsed; expanding Nodes[0], the root, shows the
                // parent level again.
                treeView1.Nodes[0].Expand();
            }
        }
    }
}
