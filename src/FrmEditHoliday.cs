/*
 * Shows a small form for entering a holiday's title and date range and saving it to tb_Holiday as
 * either an insert or an update. Clicking the button runs GetContent, which copies the editors
 * into Holiday and validates them. The button caption then picks AddHoliday or EditHoliday. Each
 * one builds SQL text from Holiday and, on success, calls FrmMain.Instance.InitHoliday.
 * InitHoliday fills the editors from a grid row beforehand.
 */
namespace Avatar
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FrmEditHoliday : XtraForm
    {
        private LayoutControl layoutControl1;
        private LabelControl lblMsg;
        private TextEdit txtTitle;
        private DateEdit deEndDate;
        private DateEdit deBeginDate;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem2;
        public SimpleButton btnOK;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private IContainer components = null;

        public FrmEditHoliday()
        {
            this.InitializeComponent();
        }

        private void AddHoliday()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" insert into tb_Holiday (");
            builder.Append(" Id,       ");
            builder.Append(" Title,    ");
            builder.Append(" BeginDate,");
            builder.Append(" EndDate   ");
            builder.Append(" ) values (");
            // The new id is appended without quotes. The title that follows has its single quotes
            // doubled, so a title like O'Neil stays inside its SQL literal.
            builder.Append($"{GuidHelper.NewGuid(true)},'");
            builder.Append(Holiday.Title.Replace("'", "''") + "','");
            // The dates go in as the editors' display text captured by GetContent, not as DateTime
            // values.
            builder.Append(Holiday.BeginDate + "','");
            builder.Append(Holiday.EndDate + "');");
            if (DBHelper.Insert(builder))
            {
                // After an add, the form stays open and reports success in lblMsg, whereas an edit
                // closes the form.
                this.lblMsg.Text = "增加成功";
                FrmMain.Instance.InitHoliday();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.GetContent())
            {
                // The caption decides the action. btnOK is public and the designer sets its
                // caption to neither value, so no save happens unless the caption is changed
                // before the click.
                if (this.btnOK.Text == "增加")
                {
                    this.AddHoliday();
                }
                if (this.btnOK.Text == "修改")
                {
                    this.EditHoliday();
                }
            }
        }

        private void EditHoliday()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" update tb_Holiday set ");
            builder.Append(" Title     ='" + Holiday.Title.Replace("'", "''") + "',");
            builder.Append(" BeginDate ='" + Holiday.BeginDate + "',");
            builder.Append(" EndDate   ='" + Holiday.EndDate + "'");
            // Id is never assigned in this form; the update targets whatever Holiday.Id already
            // holds.
            builder.Append(" where Id  =" + Holiday.Id + ";");
            if (DBHelper.Update(builder))
            {
                MT.Ok("修改成功");
                FrmMain.Instance.InitHoliday();
                this.Close();
            }
        }

        private bool GetContent()
        {
            // Holiday is overwritten before validation runs, so a rejected entry still replaces
            // the previous values.
            Holiday.Title = this.txtTitle.Text.Trim();
            Holiday.BeginDate = this.deBeginDate.Text;
            Holiday.EndDate = this.deEndDate.Text;
            if (Holiday.Title.Length == 0)
            {
                MT.Error("请填写节假日名称");
                this.txtTitle.Focus();
                return false;
            }
            // The check compares DateTime values while the saved values are Text; equal dates are
            // accepted.
            if (this.deBeginDate.DateTime > this.deEndDate.DateTime)
            {
                MT.Error("起始日期不能大于结束日期");
                this.deBeginDate.Focus();
                return false;
            }
            return true;
        }

        public void InitHoliday(DataGridView dgvHoliday)
        {
            // Reads the Title, BeginDate and EndDate columns through DgvHelper as strings and
            // assigns the dates to EditValue.
            this.txtTitle.Text = DgvHelper.GetString(dgvHoliday, "Title");
            this.deBeginDate.EditValue = DgvHelper.GetString(dgvHoliday, "BeginDate");
            this.deEndDate.EditValue = DgvHelper.GetString(dgvHoliday, "EndDate");
        }

        private void FrmEditHoliday_KeyDown(object sender, KeyEventArgs e)
        {
            // InitializeComponent sets KeyPreview, so Escape reaches the form even while an editor
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FrmEditHoliday_Load(object sender, EventArgs e)
        {
            AHelper.SetIcon(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEditHoliday));
            this.layoutControl1 = new LayoutControl();
            this.btnOK = new SimpleButton();
            this.txtTitle = new TextEdit();
            this.deEndDate = new DateEdit();
            this.deBeginDate = new DateEdit();
            this.lblMsg = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.txtTitle.Properties.BeginInit();
            this.deEndDate.Properties.CalendarTimeProperties.BeginInit();
            this.deEndDate.Properties.BeginInit();
            this.deBeginDate.Properties.CalendarTimeProperties.BeginInit();
            this.deBeginDate.Properties.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.emptySpaceItem1.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.txtTitle);
            this.layoutControl1.Controls.Add(this.deEndDate);
            this.layoutControl1.Controls.Add(this.deBeginDate);
            this.layoutControl1.Controls.Add(this.lblMsg);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(447, 322);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.btnOK.ImageOptions.Image = (Image) resources.GetObject("btnOK.ImageOptions.Image");
            this.btnOK.Location = new Point(163, 153);
            this.btnOK.MaximumSize = new Size(120, 34);
            this.btnOK.MinimumSize = new Size(120, 34);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(120, 34);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.txtTitle.Location = new Point(112, 14);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(321, 28);
            this.txtTitle.StyleController = this.layoutControl1;
            this.txtTitle.TabIndex = 1;
            this.deEndDate.EditValue = null;
            this.deEndDate.Location = new Point(112, 86);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.deEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.deEndDate.Size = new Size(321, 28);
            this.deEndDate.StyleController = this.layoutControl1;
            this.deEndDate.TabIndex = 2;
            this.deBeginDate.EditValue = null;
            this.deBeginDate.Location = new Point(112, 50);
            this.deBeginDate.Name = "deBeginDate";
            this.deBeginDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.deBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.deBeginDate.Size = new Size(321, 28);
            this.deBeginDate.StyleController = this.layoutControl1;
            this.deBeginDate.TabIndex = 3;
            this.lblMsg.Appearance.ForeColor = Color.Red;
            this.lblMsg.Appearance.Options.UseForeColor = true;
            this.lblMsg.Location = new Point(112, 122);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(321, 23);
            this.lblMsg.StyleController = this.layoutControl1;
            this.lblMsg.TabIndex = 6;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.emptySpaceItem1, this.layoutControlItem3, this.layoutControlItem2, this.layoutControlItem4, this.layoutControlItem5 });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(447, 322);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.deBeginDate;
            this.layoutControlItem1.Location = new Point(0, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(427, 36);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Text = "起始日期";
            this.layoutControlItem1.TextSize = new Size(95, 23);
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 181);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(427, 121);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.layoutControlItem3.Control = this.txtTitle;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(427, 36);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem3.Text = "节假日名称";
            this.layoutControlItem3.TextSize = new Size(95, 23);
            this.layoutControlItem2.Control = this.deEndDate;
            this.layoutControlItem2.Location = new Point(0, 72);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(427, 36);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Text = "结束日期";
            this.layoutControlItem2.TextSize = new Size(95, 23);
            this.layoutControlItem4.Control = this.btnOK;
            this.layoutControlItem4.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem4.Location = new Point(0, 139);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(427, 42);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.lblMsg;
            this.layoutControlItem5.CustomizationFormText = "提示信息";
            this.layoutControlItem5.Location = new Point(0, 108);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(427, 31);
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem5.Text = "提示信息";
            this.layoutControlItem5.TextSize = new Size(95, 23);
            this.AutoScaleDimensions = new SizeF(10f, 22f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(447, 322);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditHoliday";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编辑节假日";
            this.Load += new EventHandler(this.FrmEditHoliday_Load);
            this.KeyDown += new KeyEventHandler(this.FrmEditHoliday_KeyDown);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.txtTitle.Properties.EndInit();
            this.deEndDate.Properties.CalendarTimeProperties.EndInit();
            this.deEndDate.Properties.EndInit();
            this.deBeginDate.Properties.CalendarTimeProperties.EndInit();
            this.deBeginDate.Properties.EndInit();
            this.layoutControlGroup1.EndInit();
            this.layoutControlItem1.EndInit();
            this.emptySpaceItem1.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem5.EndInit();
            this.ResumeLayout(false);
        }
    }
}
