/*
 * A dialog that moves every schedule row in the main window's play grid earlier or later by a
 * chosen number of minutes. On OK it reads each row's Id and times from FrmMain.Instance.dgvPlay
 * into the static PlayX fields and shifts both times. It appends one update per row to a single
 * batch, runs the batch with DBHelper.Update, and reloads the grid through InitPlay on success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Avatar
{
    public class FrmChangePlanTime : XtraForm
    {
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private NumericUpDown udMinute;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton btnOK;
        private LayoutControlItem layoutControlItem3;
        private LabelControl lblMsg;
        private LayoutControlItem layoutControlItem4;
        private RadioButton rbtnLater;
        private RadioButton rbtnEarlier;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private IContainer components = null;

        #region 构造函数
        public FrmChangePlanTime()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗口事件
        private void FrmChangePlanTime_Load(object sender, EventArgs e)
        {
            AHelper.SetIcon(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty grid, no SQL is built or run.
            if (FrmMain.Instance.dgvPlay.RowCount == 0)
            {
                MT.Error("没有主题");
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                // udMinute allows 0 to 1440 minutes and starts at 5.
                int iMinute = (int)udMinute.Value;
                for (int i = 0; i < FrmMain.Instance.dgvPlay.RowCount; i++)
                {
                    PlayX.Id = DgvHelper.GetString(FrmMain.Instance.dgvPlay, i, "Id");
                    PlayX.BeginTime = DgvHelper.GetString(FrmMain.Instance.dgvPlay, i, "BeginTime");
                    PlayX.EndTime = DgvHelper.GetString(FrmMain.Instance.dgvPlay, i, "EndTime");

                    DateTime dt;
                    // rbtnLater is checked by default, so later is the default direction.
                    if (rbtnEarlier.Checked)
                    {
                        // Only the time of day is kept, so shifts wrap past midnight: 00:02:00
                        // moved 5 minutes earlier becomes 23:57:00.
                        dt = Convert.ToDateTime(PlayX.BeginTime);
                        dt = dt.AddMinutes(-iMinute);
                        PlayX.BeginTime = dt.ToString("HH:mm:ss");

                        dt = Convert.ToDateTime(PlayX.EndTime);
                        dt = dt.AddMinutes(-iMinute);
                        PlayX.EndTime = dt.ToString("HH:mm:ss");
                    }
                    else
                    {
                        // Likewise, 23:58:00 moved 5 minutes later becomes 00:03:00. Begin and end
                        // are shifted separately, so a span can wrap on one side only.
                        dt = Convert.ToDateTime(PlayX.BeginTime);
                        dt = dt.AddMinutes(iMinute);
                        PlayX.BeginTime = dt.ToString("HH:mm:ss");

                        dt = Convert.ToDateTime(PlayX.EndTime);
                        dt = dt.AddMinutes(iMinute);
                        PlayX.EndTime = dt.ToString("HH:mm:ss");
                    }

                    // All rows go into one batch of semicolon-separated updates, which is sent in
                    // a single call below.
                    sb.Append(" update tb_Play set ");
                    sb.Append(" BeginTime ='" + PlayX.BeginTime + "',");
                    sb.Append(" EndTime   ='" + PlayX.EndTime + "'");
                    sb.Append(" where  Id ='" + PlayX.Id + "';");
                }

                // If Update returns false, the message label is left unchanged and the grid is not
                // reloaded.
                if (DBHelper.Update(sb))
                {
                    lblMsg.Text = "调整成功";
                    FrmMain.Instance.InitPlay();
                }
            }
        }
        #endregion

        private void FrmChangePlanTime_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape closes the dialog even when a child control has focus.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChangePlanTime));
            this.layoutControl1 = new LayoutControl();
            this.rbtnLater = new RadioButton();
            this.rbtnEarlier = new RadioButton();
            this.lblMsg = new LabelControl();
            this.btnOK = new SimpleButton();
            this.udMinute = new NumericUpDown();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.udMinute).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem5).BeginInit();
            ((ISupportInitialize)this.layoutControlItem6).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.rbtnLater);
            this.layoutControl1.Controls.Add(this.rbtnEarlier);
            this.layoutControl1.Controls.Add(this.lblMsg);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.udMinute);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(3, 5, 3, 5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(418, 337, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(502, 324);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // rbtnLater
            // 
            this.rbtnLater.Checked = true;
            this.rbtnLater.Location = new Point(253, 12);
            this.rbtnLater.Name = "rbtnLater";
            this.rbtnLater.Size = new Size(237, 31);
            this.rbtnLater.TabIndex = 8;
            this.rbtnLater.TabStop = true;
            this.rbtnLater.Text = "整体延迟";
            this.rbtnLater.UseVisualStyleBackColor = true;
            // 
            // rbtnEarlier
            // 
            this.rbtnEarlier.Location = new Point(91, 12);
            this.rbtnEarlier.Name = "rbtnEarlier";
            this.rbtnEarlier.Size = new Size(158, 31);
            this.rbtnEarlier.TabIndex = 7;
            this.rbtnEarlier.Text = "整体提前";
            this.rbtnEarlier.UseVisualStyleBackColor = true;
            // 
            // lblMsg
            // 
            this.lblMsg.Appearance.ForeColor = Color.Red;
            this.lblMsg.Appearance.Options.UseForeColor = true;
            this.lblMsg.Location = new Point(93, 82);
            this.lblMsg.Margin = new Padding(3, 4, 3, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(395, 23);
            this.lblMsg.StyleController = this.layoutControl1;
            this.lblMsg.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.ImageOptions.Image = (Image)resources.GetObject("btnOK.ImageOptions.Image");
            this.btnOK.Location = new Point(191, 113);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.MaximumSize = new Size(120, 34);
            this.btnOK.MinimumSize = new Size(120, 34);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(120, 34);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // udMinute
            // 
            this.udMinute.Location = new Point(93, 49);
            this.udMinute.Margin = new Padding(3, 5, 3, 5);
            this.udMinute.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.udMinute.Name = "udMinute";
            this.udMinute.Size = new Size(395, 29);
            this.udMinute.TabIndex = 5;
            this.udMinute.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.layoutControlItem6});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(502, 324);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.udMinute;
            this.layoutControlItem2.Location = new Point(0, 35);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(482, 33);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Text = "时间(分)";
            this.layoutControlItem2.TextSize = new Size(76, 23);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnOK;
            this.layoutControlItem3.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem3.Location = new Point(0, 99);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(482, 205);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblMsg;
            this.layoutControlItem4.Location = new Point(0, 68);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(482, 31);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem4.Text = "提示信息";
            this.layoutControlItem4.TextSize = new Size(76, 23);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.rbtnEarlier;
            this.layoutControlItem5.Location = new Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(241, 35);
            this.layoutControlItem5.Text = "调整操作";
            this.layoutControlItem5.TextSize = new Size(76, 23);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.rbtnLater;
            this.layoutControlItem6.Location = new Point(241, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(241, 35);
            this.layoutControlItem6.Text = "整体延迟";
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // FrmChangePlanTime
            // 
            this.AutoScaleDimensions = new SizeF(10F, 22F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(502, 324);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangePlanTime";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "整体调整时间";
            this.Load += new EventHandler(this.FrmChangePlanTime_Load);
            this.KeyDown += new KeyEventHandler(this.FrmChangePlanTime_KeyDown);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.udMinute).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem5).EndInit();
            ((ISupportInitialize)this.layoutControlItem6).EndInit();
            this.ResumeLayout(false);
        }
    }
}
