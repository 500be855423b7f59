namespace Avatar
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPlan = new DevExpress.XtraEditors.LabelControl();
            this.cboPlan = new System.Windows.Forms.ComboBox();
            this.btnAddPlay = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPlay = new DevExpress.XtraEditors.SimpleButton();
            this.btnChangePlanTime = new DevExpress.XtraEditors.SimpleButton();
            this.dgvPlay = new System.Windows.Forms.DataGridView();
            this.btnAddHoliday = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditHoliday = new DevExpress.XtraEditors.SimpleButton();
            this.dgvHoliday = new System.Windows.Forms.DataGridView();
            this.picSpectrum = new System.Windows.Forms.PictureBox();
            this.lblPlaying = new DevExpress.XtraEditors.LabelControl();
            this.tmrPlay = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoliday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPlan
            // 
            this.lblPlan.Location = new System.Drawing.Point(12, 15);
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Size = new System.Drawing.Size(60, 22);
            this.lblPlan.TabIndex = 0;
            this.lblPlan.Text = "时 间 表";
            // 
            // cboPlan
            // 
            this.cboPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlan.Location = new System.Drawing.Point(78, 12);
            this.cboPlan.Name = "cboPlan";
            this.cboPlan.Size = new System.Drawing.Size(240, 25);
            this.cboPlan.TabIndex = 1;
            this.cboPlan.SelectedIndexChanged += new System.EventHandler(this.cboPlan_SelectedIndexChanged);
            // 
            // btnAddPlay
            // 
            this.btnAddPlay.Location = new System.Drawing.Point(340, 8);
            this.btnAddPlay.Name = "btnAddPlay";
            this.btnAddPlay.Size = new System.Drawing.Size(120, 32);
            this.btnAddPlay.TabIndex = 2;
            this.btnAddPlay.Text = "增加主题";
            this.btnAddPlay.Click += new System.EventHandler(this.btnAddPlay_Click);
            // 
            // btnEditPlay
            // 
            this.btnEditPlay.Location = new System.Drawing.Point(470, 8);
            this.btnEditPlay.Name = "btnEditPlay";
            this.btnEditPlay.Size = new System.Drawing.Size(120, 32);
            this.btnEditPlay.TabIndex = 3;
            this.btnEditPlay.Text = "修改主题";
            this.btnEditPlay.Click += new System.EventHandler(this.btnEditPlay_Click);
            // 
            // btnChangePlanTime
            // 
            this.btnChangePlanTime.Location = new System.Drawing.Point(600, 8);
            this.btnChangePlanTime.Name = "btnChangePlanTime";
            this.btnChangePlanTime.Size = new System.Drawing.Size(140, 32);
            this.btnChangePlanTime.TabIndex = 4;
            this.btnChangePlanTime.Text = "整体调整时间";
            this.btnChangePlanTime.Click += new System.EventHandler(this.btnChangePlanTime_Click);
            // 
            // dgvPlay
            // 
            this.dgvPlay.AllowUserToAddRows = false;
            this.dgvPlay.AllowUserToDeleteRows = false;
            this.dgvPlay.Location = new System.Drawing.Point(12, 48);
            this.dgvPlay.MultiSelect = false;
            this.dgvPlay.Name = "dgvPlay";
            this.dgvPlay.ReadOnly = true;
            this.dgvPlay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPlay.Size = new System.Drawing.Size(976, 300);
            this.dgvPlay.TabIndex = 5;
            // 
            // btnAddHoliday
            // 
            this.btnAddHoliday.Location = new System.Drawing.Point(12, 358);
            this.btnAddHoliday.Name = "btnAddHoliday";
            this.btnAddHoliday.Size = new System.Drawing.Size(120, 32);
            this.btnAddHoliday.TabIndex = 6;
            this.btnAddHoliday.Text = "增加节假日";
            this.btnAddHoliday.Click += new System.EventHandler(this.btnAddHoliday_Click);
            // 
            // btnEditHoliday
            // 
            this.btnEditHoliday.Location = new System.Drawing.Point(142, 358);
            this.btnEditHoliday.Name = "btnEditHoliday";
            this.btnEditHoliday.Size = new System.Drawing.Size(120, 32);
            this.btnEditHoliday.TabIndex = 7;
            this.btnEditHoliday.Text = "修改节假日";
            this.btnEditHoliday.Click += new System.EventHandler(this.btnEditHoliday_Click);
            // 
            // dgvHoliday
            // 
            this.dgvHoliday.AllowUserToAddRows = false;
            this.dgvHoliday.AllowUserToDeleteRows = false;
            this.dgvHoliday.Location = new System.Drawing.Point(12, 398);
            this.dgvHoliday.MultiSelect = false;
            this.dgvHoliday.Name = "dgvHoliday";
            this.dgvHoliday.ReadOnly = true;
            this.dgvHoliday.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoliday.Size = new System.Drawing.Size(560, 230);
            this.dgvHoliday.TabIndex = 8;
            // 
            // picSpectrum
            // 
            this.picSpectrum.BackColor = System.Drawing.Color.Black;
            this.picSpectrum.Location = new System.Drawing.Point(588, 398);
            this.picSpectrum.Name = "picSpectrum";
            this.picSpectrum.Size = new System.Drawing.Size(400, 190);
            this.picSpectrum.TabIndex = 9;
            this.picSpectrum.TabStop = false;
            this.picSpectrum.MouseDown += new System.Windows.Forms.MouseEventHandler(BASSHelper.picSpectrum_MouseDown);
            // 
            // lblPlaying
            // 
            this.lblPlaying.Location = new System.Drawing.Point(588, 596);
            this.lblPlaying.Name = "lblPlaying";
            this.lblPlaying.Size = new System.Drawing.Size(400, 32);
            this.lblPlaying.TabIndex = 10;
            // 
            // tmrPlay
            // 
            this.tmrPlay.Interval = 1000;
            this.tmrPlay.Tick += new System.EventHandler(this.tmrPlay_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.lblPlan);
            this.Controls.Add(this.cboPlan);
            this.Controls.Add(this.btnAddPlay);
            this.Controls.Add(this.btnEditPlay);
            this.Controls.Add(this.btnChangePlanTime);
            this.Controls.Add(this.dgvPlay);
            this.Controls.Add(this.btnAddHoliday);
            this.Controls.Add(this.btnEditHoliday);
            this.Controls.Add(this.dgvHoliday);
            this.Controls.Add(this.picSpectrum);
            this.Controls.Add(this.lblPlaying);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定时播放";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoliday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPlan;
        private System.Windows.Forms.ComboBox cboPlan;
        private DevExpress.XtraEditors.SimpleButton btnAddPlay;
        private DevExpress.XtraEditors.SimpleButton btnEditPlay;
        private DevExpress.XtraEditors.SimpleButton btnChangePlanTime;
        public System.Windows.Forms.DataGridView dgvPlay;
        private DevExpress.XtraEditors.SimpleButton btnAddHoliday;
        private DevExpress.XtraEditors.SimpleButton btnEditHoliday;
        public System.Windows.Forms.DataGridView dgvHoliday;
        private System.Windows.Forms.PictureBox picSpectrum;
        private DevExpress.XtraEditors.LabelControl lblPlaying;
        private System.Windows.Forms.Timer tmrPlay;
    }
}
