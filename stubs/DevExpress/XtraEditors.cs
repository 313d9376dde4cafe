// Stand-in for DevExpress XtraEditors (DevExpress is not served by any registry): thin WinForms controls
// with only the types and members that elvarenAdmin uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup
    {
        public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitGroupPanel : Panel
    {
        public new BorderStyles BorderStyle { get; set; }
    }

    /// <summary>Two panels side by side (Horizontal) or one above the other; Panel1 is SplitterPosition wide or high.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        public SplitContainerControl()
        {
            Panel2.Dock = DockStyle.Fill;
            Controls.Add(Panel2);
            Controls.Add(Panel1);
        }

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Horizontal { get; set; } = true;
        public int SplitterPosition { get; set; } = 100;

        public void BeginInit() { }

        /// <summary>
        /// Docking and the splitter position are applied only here, so later changes to Horizontal
        /// or SplitterPosition have no effect, and there is no draggable splitter, unlike
        /// DevExpress.
        /// </summary>
        public void EndInit()
        {
            Panel1.Dock = Horizontal ? DockStyle.Left : DockStyle.Top;
            if (Horizontal) Panel1.Width = SplitterPosition; else Panel1.Height = SplitterPosition;
        }
    }

    /// <summary>One radio button per item of Properties.Items; SelectedIndex is the checked one.</summary>
    public class RadioGroup : Panel
    {
        private int selectedIndex = -1;

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The radio buttons are built once, when the control is created, so items added afterwards
        /// are not shown, unlike DevExpress, which shows the current Items.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioButton button = new RadioButton { Text = Properties.Items[i].Description, Tag = i, Left = 4 + i * 64, Width = 60, Checked = i == selectedIndex };
                button.CheckedChanged += (sender, e) => { if (((RadioButton)sender).Checked) SelectedIndex = (int)((RadioButton)sender).Tag; };
                Controls.Add(button);
            }
        }
    }
}
