namespace Avatar
{
    partial class FrmEditPlay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPlay));
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblTips = new DevExpress.XtraEditors.LabelControl();
            this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
            this.chkUnClean = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tbVolume = new DevExpress.XtraEditors.TrackBarControl();
            this.teEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.teBeginTime = new DevExpress.XtraEditors.TimeEdit();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.rgrpLoopPlay = new DevExpress.XtraEditors.RadioGroup();
            this.rgrpPlayMode = new DevExpress.XtraEditors.RadioGroup();
            this.chklistWeek = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.lblPlan = new DevExpress.XtraEditors.LabelControl();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemWeek = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLoopPlay = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemBeginTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemEndTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemUnClean = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemVolume = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemPlayMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemFilePath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemTips = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnClean.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBeginTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpLoopPlay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpPlayMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklistWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLoopPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUnClean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPlayMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTips)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lblTips);
            this.layoutControl1.Controls.Add(this.txtFilePath);
            this.layoutControl1.Controls.Add(this.chkUnClean);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.tbVolume);
            this.layoutControl1.Controls.Add(this.teEndTime);
            this.layoutControl1.Controls.Add(this.teBeginTime);
            this.layoutControl1.Controls.Add(this.btnSelect);
            this.layoutControl1.Controls.Add(this.rgrpLoopPlay);
            this.layoutControl1.Controls.Add(this.rgrpPlayMode);
            this.layoutControl1.Controls.Add(this.chklistWeek);
            this.layoutControl1.Controls.Add(this.lblPlan);
            this.layoutControl1.Controls.Add(this.txtTitle);
            this.layoutControl1.Controls.Add(this.lblMsg);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(887, 231, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(805, 513);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblTips
            // 
            this.lblTips.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Appearance.Options.UseForeColor = true;
            this.lblTips.Location = new System.Drawing.Point(74, 277);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(696, 18);
            this.lblTips.StyleController = this.layoutControl1;
            this.lblTips.TabIndex = 18;
            this.lblTips.Text = "可在音乐文件名称前加上序号如：001，002……100（数字要相同位数），即可实现按指定顺序播放文件夹";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(74, 303);
            this.txtFilePath.Margin = new System.Windows.Forms.Padding(2);
            this.txtFilePath.MinimumSize = new System.Drawing.Size(0, 25);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtFilePath.Properties.Appearance.Options.UseFont = true;
            this.txtFilePath.Size = new System.Drawing.Size(597, 26);
            this.txtFilePath.StyleController = this.layoutControl1;
            this.txtFilePath.TabIndex = 17;
            // 
            // chkUnClean
            // 
            this.chkUnClean.Location = new System.Drawing.Point(10, 421);
            this.chkUnClean.Margin = new System.Windows.Forms.Padding(2);
            this.chkUnClean.Name = "chkUnClean";
            this.chkUnClean.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.chkUnClean.Properties.Appearance.Options.UseFont = true;
            this.chkUnClean.Properties.Caption = "增加后不清空内容";
            this.chkUnClean.Size = new System.Drawing.Size(260, 23);
            this.chkUnClean.StyleController = this.layoutControl1;
            this.chkUnClean.TabIndex = 16;
            this.chkUnClean.CheckedChanged += new System.EventHandler(this.chkUnClean_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.ImageOptions.Image")));
            this.btnOK.Location = new System.Drawing.Point(274, 421);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.MaximumSize = new System.Drawing.Size(200, 47);
            this.btnOK.MinimumSize = new System.Drawing.Size(200, 47);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(200, 47);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbVolume
            // 
            this.tbVolume.EditValue = 90;
            this.tbVolume.Location = new System.Drawing.Point(72, 349);
            this.tbVolume.Margin = new System.Windows.Forms.Padding(0);
            this.tbVolume.MaximumSize = new System.Drawing.Size(0, 31);
            this.tbVolume.MinimumSize = new System.Drawing.Size(0, 25);
            this.tbVolume.Name = "tbVolume";
            this.tbVolume.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbVolume.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel1.Label = "0";
            trackBarLabel2.Label = "50";
            trackBarLabel2.Value = 50;
            trackBarLabel3.Label = "100";
            trackBarLabel3.Value = 100;
            this.tbVolume.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2,
            trackBarLabel3});
            this.tbVolume.Properties.LargeChange = 100;
            this.tbVolume.Properties.Maximum = 100;
            this.tbVolume.Properties.ShowLabels = true;
            this.tbVolume.Properties.ShowValueToolTip = true;
            this.tbVolume.Properties.TickFrequency = 10;
            this.tbVolume.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbVolume.Size = new System.Drawing.Size(723, 31);
            this.tbVolume.StyleController = this.layoutControl1;
            this.tbVolume.TabIndex = 14;
            this.tbVolume.Value = 90;
            // 
            // teEndTime
            // 
            this.teEndTime.EditValue = new System.DateTime(2019, 8, 14, 0, 0, 0, 0);
            this.teEndTime.Location = new System.Drawing.Point(74, 125);
            this.teEndTime.Margin = new System.Windows.Forms.Padding(2);
            this.teEndTime.MinimumSize = new System.Drawing.Size(0, 25);
            this.teEndTime.Name = "teEndTime";
            this.teEndTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teEndTime.Properties.Appearance.Options.UseFont = true;
            this.teEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teEndTime.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.teEndTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.teEndTime.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.teEndTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.teEndTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.teEndTime.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.teEndTime.Size = new System.Drawing.Size(719, 26);
            this.teEndTime.StyleController = this.layoutControl1;
            this.teEndTime.TabIndex = 13;
            // 
            // teBeginTime
            // 
            this.teBeginTime.EditValue = new System.DateTime(2019, 9, 5, 0, 0, 0, 0);
            this.teBeginTime.Location = new System.Drawing.Point(74, 87);
            this.teBeginTime.Margin = new System.Windows.Forms.Padding(2);
            this.teBeginTime.MinimumSize = new System.Drawing.Size(0, 25);
            this.teBeginTime.Name = "teBeginTime";
            this.teBeginTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teBeginTime.Properties.Appearance.Options.UseFont = true;
            this.teBeginTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teBeginTime.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.teBeginTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.teBeginTime.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.teBeginTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.teBeginTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.teBeginTime.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.teBeginTime.Size = new System.Drawing.Size(719, 26);
            this.teBeginTime.StyleController = this.layoutControl1;
            this.teBeginTime.TabIndex = 12;
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnSelect.Appearance.Options.UseFont = true;
            this.btnSelect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.ImageOptions.Image")));
            this.btnSelect.ImageOptions.ImageIndex = 0;
            this.btnSelect.ImageOptions.ImageList = this.imageCollection1;
            this.btnSelect.Location = new System.Drawing.Point(675, 303);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelect.MaximumSize = new System.Drawing.Size(120, 0);
            this.btnSelect.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 26);
            this.btnSelect.StyleController = this.layoutControl1;
            this.btnSelect.TabIndex = 11;
            this.btnSelect.Text = "选择音乐";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "music.png");
            this.imageCollection1.Images.SetKeyName(1, "loadfrom_32x32.png");
            // 
            // rgrpLoopPlay
            // 
            this.rgrpLoopPlay.EditValue = "是";
            this.rgrpLoopPlay.Location = new System.Drawing.Point(74, 201);
            this.rgrpLoopPlay.Margin = new System.Windows.Forms.Padding(2);
            this.rgrpLoopPlay.MinimumSize = new System.Drawing.Size(0, 25);
            this.rgrpLoopPlay.Name = "rgrpLoopPlay";
            this.rgrpLoopPlay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rgrpLoopPlay.Properties.Appearance.Options.UseFont = true;
            this.rgrpLoopPlay.Properties.Columns = 10;
            this.rgrpLoopPlay.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("是", "是"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("否", "否")});
            this.rgrpLoopPlay.Size = new System.Drawing.Size(719, 30);
            this.rgrpLoopPlay.StyleController = this.layoutControl1;
            this.rgrpLoopPlay.TabIndex = 10;
            // 
            // rgrpPlayMode
            // 
            this.rgrpPlayMode.EditValue = "单曲播放";
            this.rgrpPlayMode.Location = new System.Drawing.Point(74, 239);
            this.rgrpPlayMode.Margin = new System.Windows.Forms.Padding(2);
            this.rgrpPlayMode.MinimumSize = new System.Drawing.Size(0, 25);
            this.rgrpPlayMode.Name = "rgrpPlayMode";
            this.rgrpPlayMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rgrpPlayMode.Properties.Appearance.Options.UseFont = true;
            this.rgrpPlayMode.Properties.Columns = 10;
            this.rgrpPlayMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("单曲播放", "单曲播放"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("文件夹顺序播放", "文件夹顺序播放"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("文件夹随机播放", "文件夹随机播放")});
            this.rgrpPlayMode.Size = new System.Drawing.Size(719, 30);
            this.rgrpPlayMode.StyleController = this.layoutControl1;
            this.rgrpPlayMode.TabIndex = 9;
            this.rgrpPlayMode.SelectedIndexChanged += new System.EventHandler(this.rgrpPlayMode_SelectedIndexChanged);
            // 
            // chklistWeek
            // 
            this.chklistWeek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.chklistWeek.Appearance.Options.UseFont = true;
            this.chklistWeek.CheckOnClick = true;
            this.chklistWeek.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("√", "周一", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("√", "周二", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("√", "周三", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("√", "周四", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("√", "周五", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("√", "周六"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("√", "周日")});
            this.chklistWeek.Location = new System.Drawing.Point(74, 163);
            this.chklistWeek.Margin = new System.Windows.Forms.Padding(2);
            this.chklistWeek.MinimumSize = new System.Drawing.Size(0, 25);
            this.chklistWeek.MultiColumn = true;
            this.chklistWeek.Name = "chklistWeek";
            this.chklistWeek.Size = new System.Drawing.Size(719, 30);
            this.chklistWeek.StyleController = this.layoutControl1;
            this.chklistWeek.TabIndex = 6;
            // 
            // lblPlan
            // 
            this.lblPlan.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold);
            this.lblPlan.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblPlan.Appearance.Options.UseFont = true;
            this.lblPlan.Appearance.Options.UseForeColor = true;
            this.lblPlan.Location = new System.Drawing.Point(74, 12);
            this.lblPlan.Margin = new System.Windows.Forms.Padding(2);
            this.lblPlan.MaximumSize = new System.Drawing.Size(0, 25);
            this.lblPlan.MinimumSize = new System.Drawing.Size(0, 25);
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Size = new System.Drawing.Size(719, 25);
            this.lblPlan.StyleController = this.layoutControl1;
            this.lblPlan.TabIndex = 5;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(74, 49);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(2);
            this.txtTitle.MinimumSize = new System.Drawing.Size(0, 25);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtTitle.Properties.Appearance.Options.UseFont = true;
            this.txtTitle.Size = new System.Drawing.Size(719, 26);
            this.txtTitle.StyleController = this.layoutControl1;
            this.txtTitle.TabIndex = 4;
            // 
            // lblMsg
            // 
            this.lblMsg.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Appearance.Options.UseFont = true;
            this.lblMsg.Appearance.Options.UseForeColor = true;
            this.lblMsg.Location = new System.Drawing.Point(74, 385);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(719, 30);
            this.lblMsg.StyleController = this.layoutControl1;
            this.lblMsg.TabIndex = 6;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemTitle,
            this.layoutControlItem2,
            this.itemWeek,
            this.itemLoopPlay,
            this.itemBeginTime,
            this.itemEndTime,
            this.itemUnClean,
            this.itemVolume,
            this.itemPlayMode,
            this.layoutControlItem8,
            this.itemFilePath,
            this.layoutControlItem4,
            this.layoutControlItem12,
            this.emptySpaceItem1,
            this.itemTips});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(805, 513);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itemTitle
            // 
            this.itemTitle.Control = this.txtTitle;
            this.itemTitle.Location = new System.Drawing.Point(0, 37);
            this.itemTitle.MaxSize = new System.Drawing.Size(0, 38);
            this.itemTitle.MinSize = new System.Drawing.Size(1, 38);
            this.itemTitle.Name = "itemTitle";
            this.itemTitle.Size = new System.Drawing.Size(789, 38);
            this.itemTitle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemTitle.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemTitle.Text = "主题名称";
            this.itemTitle.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblPlan;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(90, 32);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(789, 37);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Text = "时 间 表";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 18);
            // 
            // itemWeek
            // 
            this.itemWeek.Control = this.chklistWeek;
            this.itemWeek.Location = new System.Drawing.Point(0, 151);
            this.itemWeek.MaxSize = new System.Drawing.Size(0, 38);
            this.itemWeek.MinSize = new System.Drawing.Size(1, 38);
            this.itemWeek.Name = "itemWeek";
            this.itemWeek.Size = new System.Drawing.Size(789, 38);
            this.itemWeek.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemWeek.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemWeek.Text = "播放日期";
            this.itemWeek.TextSize = new System.Drawing.Size(60, 18);
            // 
            // itemLoopPlay
            // 
            this.itemLoopPlay.Control = this.rgrpLoopPlay;
            this.itemLoopPlay.Location = new System.Drawing.Point(0, 189);
            this.itemLoopPlay.MaxSize = new System.Drawing.Size(0, 38);
            this.itemLoopPlay.MinSize = new System.Drawing.Size(1, 38);
            this.itemLoopPlay.Name = "itemLoopPlay";
            this.itemLoopPlay.Size = new System.Drawing.Size(789, 38);
            this.itemLoopPlay.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemLoopPlay.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemLoopPlay.Text = "循环播放";
            this.itemLoopPlay.TextSize = new System.Drawing.Size(60, 18);
            // 
            // itemBeginTime
            // 
            this.itemBeginTime.Control = this.teBeginTime;
            this.itemBeginTime.Location = new System.Drawing.Point(0, 75);
            this.itemBeginTime.MaxSize = new System.Drawing.Size(0, 38);
            this.itemBeginTime.MinSize = new System.Drawing.Size(1, 38);
            this.itemBeginTime.Name = "itemBeginTime";
            this.itemBeginTime.Size = new System.Drawing.Size(789, 38);
            this.itemBeginTime.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemBeginTime.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemBeginTime.Text = "开始时间";
            this.itemBeginTime.TextSize = new System.Drawing.Size(60, 18);
            // 
            // itemEndTime
            // 
            this.itemEndTime.Control = this.teEndTime;
            this.itemEndTime.Location = new System.Drawing.Point(0, 113);
            this.itemEndTime.MaxSize = new System.Drawing.Size(0, 38);
            this.itemEndTime.MinSize = new System.Drawing.Size(1, 38);
            this.itemEndTime.Name = "itemEndTime";
            this.itemEndTime.Size = new System.Drawing.Size(789, 38);
            this.itemEndTime.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemEndTime.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemEndTime.Text = "结束时间";
            this.itemEndTime.TextSize = new System.Drawing.Size(60, 18);
            // 
            // itemUnClean
            // 
            this.itemUnClean.Control = this.chkUnClean;
            this.itemUnClean.Location = new System.Drawing.Point(0, 411);
            this.itemUnClean.MinSize = new System.Drawing.Size(146, 25);
            this.itemUnClean.Name = "itemUnClean";
            this.itemUnClean.Size = new System.Drawing.Size(264, 86);
            this.itemUnClean.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemUnClean.Text = "增加后不清空内容";
            this.itemUnClean.TextSize = new System.Drawing.Size(0, 0);
            this.itemUnClean.TextVisible = false;
            // 
            // itemVolume
            // 
            this.itemVolume.AppearanceItemCaption.Options.UseTextOptions = true;
            this.itemVolume.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.itemVolume.Control = this.tbVolume;
            this.itemVolume.Location = new System.Drawing.Point(0, 329);
            this.itemVolume.MaxSize = new System.Drawing.Size(0, 519);
            this.itemVolume.MinSize = new System.Drawing.Size(1, 42);
            this.itemVolume.Name = "itemVolume";
            this.itemVolume.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.itemVolume.Size = new System.Drawing.Size(789, 44);
            this.itemVolume.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemVolume.Text = "播放音量";
            this.itemVolume.TextSize = new System.Drawing.Size(60, 18);
            // 
            // itemPlayMode
            // 
            this.itemPlayMode.Control = this.rgrpPlayMode;
            this.itemPlayMode.Location = new System.Drawing.Point(0, 227);
            this.itemPlayMode.MaxSize = new System.Drawing.Size(0, 38);
            this.itemPlayMode.MinSize = new System.Drawing.Size(1, 38);
            this.itemPlayMode.Name = "itemPlayMode";
            this.itemPlayMode.Size = new System.Drawing.Size(789, 38);
            this.itemPlayMode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemPlayMode.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemPlayMode.Text = "播放方式";
            this.itemPlayMode.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnSelect;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem8.Location = new System.Drawing.Point(665, 291);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(124, 38);
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem8.Text = "选择";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // itemFilePath
            // 
            this.itemFilePath.Control = this.txtFilePath;
            this.itemFilePath.Location = new System.Drawing.Point(0, 291);
            this.itemFilePath.MinSize = new System.Drawing.Size(132, 38);
            this.itemFilePath.Name = "itemFilePath";
            this.itemFilePath.Size = new System.Drawing.Size(665, 38);
            this.itemFilePath.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemFilePath.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 2, 2);
            this.itemFilePath.Text = "播放内容";
            this.itemFilePath.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblMsg;
            this.layoutControlItem4.CustomizationFormText = "提示信息";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 373);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(1, 38);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(789, 38);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem4.Text = "提示信息";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 18);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnOK;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem12.Location = new System.Drawing.Point(264, 411);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(204, 51);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(269, 86);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "确定";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(533, 411);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 22);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(256, 86);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemTips
            // 
            this.itemTips.Control = this.lblTips;
            this.itemTips.Location = new System.Drawing.Point(0, 265);
            this.itemTips.Name = "itemTips";
            this.itemTips.Size = new System.Drawing.Size(789, 26);
            this.itemTips.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemTips.Text = "温馨提示";
            this.itemTips.TextSize = new System.Drawing.Size(60, 18);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "音乐文件";
            // 
            // FrmEditPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 513);
            this.Controls.Add(this.layoutControl1);
            this.KeyPreview = true;
            this.Name = "FrmEditPlay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑主题";
            this.Load += new System.EventHandler(this.FrmEditPlay_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmEditPlay_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnClean.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBeginTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpLoopPlay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpPlayMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklistWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLoopPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUnClean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPlayMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTips)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraLayout.LayoutControlItem itemTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckedListBoxControl chklistWeek;
        private DevExpress.XtraLayout.LayoutControlItem itemWeek;
        private DevExpress.XtraEditors.RadioGroup rgrpPlayMode;
        private DevExpress.XtraLayout.LayoutControlItem itemPlayMode;
        private DevExpress.XtraEditors.RadioGroup rgrpLoopPlay;
        private DevExpress.XtraLayout.LayoutControlItem itemLoopPlay;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.TimeEdit teBeginTime;
        private DevExpress.XtraLayout.LayoutControlItem itemBeginTime;
        private DevExpress.XtraEditors.TimeEdit teEndTime;
        private DevExpress.XtraLayout.LayoutControlItem itemEndTime;
        private DevExpress.XtraEditors.TrackBarControl tbVolume;
        private DevExpress.XtraLayout.LayoutControlItem itemVolume;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit chkUnClean;
        public DevExpress.XtraEditors.LabelControl lblPlan;
        public DevExpress.XtraEditors.SimpleButton btnOK;
        public DevExpress.XtraLayout.LayoutControlItem itemUnClean;
        private DevExpress.XtraEditors.TextEdit txtFilePath;
        private DevExpress.XtraLayout.LayoutControlItem itemFilePath;
        private DevExpress.XtraEditors.LabelControl lblMsg;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl lblTips;
        private DevExpress.XtraLayout.LayoutControlItem itemTips;
    }
}
