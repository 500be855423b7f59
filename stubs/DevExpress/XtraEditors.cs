// Stand-in for DevExpress.XtraEditors (DevExpress WinForms controls, which no registry serves):
// each editor is the WinForms control that does the same work, with the members that the forms use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    /// <summary>A list whose AddRange also hands each item to its owner control.</summary>
    public class OwnedItemCollection<T> : List<T>
    {
        private readonly Action<T> added;

        public OwnedItemCollection(Action<T> added)
        {
            this.added = added;
        }

        /// <summary>
        /// Only AddRange puts an item's control on the owner. An item given to the inherited Add is
        /// listed but not shown, unlike DevExpress, where each added item appears.
        /// </summary>
        public new void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
                added(item);
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// StyleController is only stored, here and on every editor in this file. DevExpress takes
        /// the editor's look from it.
        /// </summary>
        public object StyleController { get; set; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }
        public object StyleController { get; set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }
        public object StyleController { get; set; }
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button owner;
        private Image image;
        private ImageCollection imageList;
        private int imageIndex = -1;

        public SimpleButtonImageOptions(Button owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Show(); }
        }

        public ImageCollection ImageList
        {
            get { return imageList; }
            set { imageList = value; Show(); }
        }

        /// <summary>With an ImageList, the button shows that image of the collection.</summary>
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; Show(); }
        }

        private void Show()
        {
            if (imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count)
                owner.Image = imageList.Images[imageIndex];
            else
                owner.Image = image;
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            ImageOptions = new SimpleButtonImageOptions(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; }
        public SimpleButtonImageOptions ImageOptions { get; }
        public object StyleController { get; set; }
    }

    /// <summary>A value set between BeginInit and EndInit waits there for the range to be set.</summary>
    public class TrackBarControl : TrackBar, ISupportInitialize
    {
        private bool initializing;
        private int? pending;

        public TrackBarControl()
        {
            Properties = new RepositoryItemTrackBar(this);
        }

        public RepositoryItemTrackBar Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToInt32(value); }
        }

        public new int Value
        {
            get { return pending ?? base.Value; }
            set { if (initializing) pending = value; else base.Value = value; }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            if (pending.HasValue) base.Value = pending.Value;
            pending = null;
        }
    }

    /// <summary>A time box: EditValue takes a DateTime or a time text and shows it in DisplayFormat.</summary>
    public class TimeEdit : TextBox
    {
        public TimeEdit()
        {
            Properties = new RepositoryItemTimeEdit(this);
        }

        public RepositoryItemTimeEdit Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { DateTime value; return DateTime.TryParse(Text, out value) ? (object)value : null; }
            set { Text = value == null ? "" : Convert.ToDateTime(value).ToString(Properties.DisplayFormat.FormatString); }
        }
    }

    /// <summary>A date box: EditValue takes a DateTime, a date text or null; it shows the short date.</summary>
    public class DateEdit : TextBox
    {
        public DateEdit()
        {
            // These Properties have no owner, so an appearance set on them does not show on the
            // box. This is unlike the other editors' Properties in this file, and unlike
            // DevExpress.
            Properties = new RepositoryItemDateEdit();
        }

        public RepositoryItemDateEdit Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return Text.Length == 0 ? null : (object)DateTime; }
            set { Text = value == null || value.ToString().Length == 0 ? "" : Convert.ToDateTime(value).ToShortDateString(); }
        }

        /// <summary>
        /// DateTime can only be read here, while DevExpress also lets it be set. Text that is empty
        /// or not a date gives DateTime.MinValue.
        /// </summary>
        public DateTime DateTime
        {
            get { DateTime value; return DateTime.TryParse(Text, out value) ? value : DateTime.MinValue; }
        }
    }

    /// <summary>One radio button a Properties.Items entry; EditValue is the checked item's value.</summary>
    public class RadioGroup : FlowLayoutPanel
    {
        private object editValue;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        public RepositoryItemRadioGroup Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler SelectedIndexChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                int old = SelectedIndex;
                editValue = value;
                ShowSelection();
                if (SelectedIndex != old && SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.FindIndex(item => Equals(item.Value, editValue)); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        /// <summary>The description of the selected item.</summary>
        public override string Text
        {
            get { return SelectedIndex < 0 ? "" : Properties.Items[SelectedIndex].Description; }
            set { base.Text = value; }
        }

        internal void AddButton(RadioGroupItem item)
        {
            item.Button.CheckedChanged += (s, e) => { if (item.Button.Checked) EditValue = item.Value; };
            Controls.Add(item.Button);
            ShowSelection();
        }

        private void ShowSelection()
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                Properties.Items[i].Button.Checked = i == SelectedIndex;
        }
    }

    /// <summary>One check box an item; each item's CheckState is that box's.</summary>
    public class CheckedListBoxControl : FlowLayoutPanel, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            Appearance = new AppearanceObject(this);
            Items = new OwnedItemCollection<CheckedListBoxItem>(item => Controls.Add(item.Box));
        }

        public AppearanceObject Appearance { get; }
        public OwnedItemCollection<CheckedListBoxItem> Items { get; }
        public object StyleController { get; set; }
        /// <summary>
        /// CheckOnClick and MultiColumn are only stored. A box toggles on its first click, and the
        /// boxes flow as the panel lays them out. DevExpress uses these settings to choose click
        /// behaviour and to set items in columns.
        /// </summary>
        public bool CheckOnClick { get; set; }
        public bool MultiColumn { get; set; }

        public List<CheckedListBoxItem> CheckedItems
        {
            get { return Items.Where(item => item.CheckState == CheckState.Checked).ToList(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Plus, Minus }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
            Button = new RadioButton { Text = description, AutoSize = true };
        }

        public object Value { get; }
        public string Description { get; }
        internal RadioButton Button { get; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState = CheckState.Unchecked)
        {
            Value = value;
            Box = new CheckBox { Text = description, AutoSize = true, CheckState = checkState };
        }

        public object Value { get; }
        internal CheckBox Box { get; }

        public CheckState CheckState
        {
            get { return Box.CheckState; }
            set { Box.CheckState = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum TimeEditStyle { SpinButtons, TouchUI }

    /// <summary>An editor's Properties; the appearance set here shows on the editor.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public RepositoryItem(Control owner = null)
        {
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }

        public void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit(Control owner = null) : base(owner)
        {
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly Control owner;

        public RepositoryItemCheckEdit(Control owner) : base(owner)
        {
            this.owner = owner;
        }

        /// <summary>The text shown beside the box.</summary>
        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItem
    {
        private readonly TimeEdit owner;

        public RepositoryItemTimeEdit(TimeEdit owner = null) : base(owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Buttons, EditFormat, Mask and TimeEditStyle are only stored, so the text can be typed
        /// freely. DevExpress applies the mask to typing and shows the buttons.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public TimeEditStyle TimeEditStyle { get; set; }

        /// <summary>The value set before the display format is shown again in that format.</summary>
        public override void EndInit()
        {
            if (owner != null)
                owner.EditValue = owner.EditValue;
        }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup(RadioGroup owner) : base(owner)
        {
            Items = new OwnedItemCollection<RadioGroupItem>(owner.AddButton);
        }

        public OwnedItemCollection<RadioGroupItem> Items { get; }
        /// <summary>
        /// Columns is only stored: the radio buttons flow in the panel, where DevExpress sets them
        /// in that many columns.
        /// </summary>
        public int Columns { get; set; }
    }

    public class TrackBarLabel
    {
        public string Label { get; set; }
        public int Value { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private readonly TrackBar owner;

        public RepositoryItemTrackBar(TrackBar owner) : base(owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Labels, LabelAppearance, ShowLabels and ShowValueToolTip are only stored. No labels or
        /// value tooltip are drawn, unlike DevExpress.
        /// </summary>
        public List<TrackBarLabel> Labels { get; } = new List<TrackBarLabel>();
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public bool ShowLabels { get; set; }
        public bool ShowValueToolTip { get; set; }

        public int Maximum
        {
            get { return owner.Maximum; }
            set { owner.Maximum = value; }
        }

        public int LargeChange
        {
            get { return owner.LargeChange; }
            set { owner.LargeChange = value; }
        }

        public int TickFrequency
        {
            get { return owner.TickFrequency; }
            set { owner.TickFrequency = value; }
        }

        public TickStyle TickStyle
        {
            get { return owner.TickStyle; }
            set { owner.TickStyle = value; }
        }
    }
}
