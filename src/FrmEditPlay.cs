/*
 * Edits one scheduled playback entry. InitPlay copies the selected grid row into the shared PlayX
 * fields and then into the controls. The OK button runs GetContent, which reads the controls back
 * into PlayX and validates them, then either inserts a new entry or updates row PlayX.Id. The mode
 * comes from the button caption: "增加" (add) or "修改" (modify). With the designer's default caption
 * neither branch saves anything. After a successful save the main form's list is reloaded.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.IO;
using System.Windows.Forms;

namespace Avatar
{
    public partial class FrmEditPlay : DevExpress.XtraEditors.XtraForm
    {
        public FrmEditPlay()
        {
            InitializeComponent();
        }

        private void FrmEditPlay_Load(object sender, EventArgs e)
        {
            AHelper.SetIcon(this);
            chklistWeek.CheckOnClick = true;
            // Restores the keep-content choice, defaulting to true. If this changes the box,
            // CheckedChanged fires and writes the same value back to the ini file.
            chkUnClean.Checked = IniHelper.GetBoolean("Main", "UnClean", true);
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Index 0 is single-track mode, so a file is picked; indexes 1 and 2 are folder modes
            // and pick a directory. Cancelling either dialog leaves the current path untouched.
            if(rgrpPlayMode.SelectedIndex==0)
            {
                openFileDialog1.Filter = BASSHelper.SUPPORT_EXT;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    txtFilePath.Text = openFileDialog1.FileName;
            }
            else
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    txtFilePath.Text = folderBrowserDialog1.SelectedPath; 
            }
        }
        /// <summary>
        /// Fills PlayX from the current row of dgvPlay and then the controls from PlayX. PlayX.Id
        /// is not set here, so it must already hold the row's id before EditPlay runs.
        /// </summary>
        public void InitPlay(DataGridView dgvPlay)
        {
            PlayX.Title            = DgvHelper.GetString(dgvPlay, "Title");
            PlayX.BeginTime        = DgvHelper.GetString(dgvPlay, "BeginTime");
            PlayX.EndTime          = DgvHelper.GetString(dgvPlay, "EndTime");
            PlayX.Week1            = DgvHelper.GetString(dgvPlay, "Week1");
            PlayX.Week2            = DgvHelper.GetString(dgvPlay, "Week2");
            PlayX.Week3            = DgvHelper.GetString(dgvPlay, "Week3");
            PlayX.Week4            = DgvHelper.GetString(dgvPlay, "Week4");
            PlayX.Week5            = DgvHelper.GetString(dgvPlay, "Week5");
            PlayX.Week6            = DgvHelper.GetString(dgvPlay, "Week6");
            PlayX.Week0            = DgvHelper.GetString(dgvPlay, "Week0");
            PlayX.FilePath         = DgvHelper.GetString(dgvPlay, "FilePath");
            PlayX.PlayMode         = DgvHelper.GetString(dgvPlay, "PlayMode");
            PlayX.LoopPlay         = DgvHelper.GetString(dgvPlay, "LoopPlay");
            PlayX.Volume           = DgvHelper.GetInt(dgvPlay, "Volume");
            txtTitle.Text          = PlayX.Title;
            teBeginTime.EditValue  = PlayX.BeginTime;
            teEndTime.EditValue    = PlayX.EndTime;
            // Any non-empty stored flag ticks its day. Items 0 to 5 are Monday to Saturday, and
            // item 6 (Week0) is Sunday.
            if (PlayX.Week1.Length > 0) chklistWeek.Items[0].CheckState = CheckState.Checked; else chklistWeek.Items[0].CheckState = CheckState.Unchecked;
            if (PlayX.Week2.Length > 0) chklistWeek.Items[1].CheckState = CheckState.Checked; else chklistWeek.Items[1].CheckState = CheckState.Unchecked;
            if (PlayX.Week3.Length > 0) chklistWeek.Items[2].CheckState = CheckState.Checked; else chklistWeek.Items[2].CheckState = CheckState.Unchecked;
            if (PlayX.Week4.Length > 0) chklistWeek.Items[3].CheckState = CheckState.Checked; else chklistWeek.Items[3].CheckState = CheckState.Unchecked;
            if (PlayX.Week5.Length > 0) chklistWeek.Items[4].CheckState = CheckState.Checked; else chklistWeek.Items[4].CheckState = CheckState.Unchecked;
            if (PlayX.Week6.Length > 0) chklistWeek.Items[5].CheckState = CheckState.Checked; else chklistWeek.Items[5].CheckState = CheckState.Unchecked;
            if (PlayX.Week0.Length > 0) chklistWeek.Items[6].CheckState = CheckState.Checked; else chklistWeek.Items[6].CheckState = CheckState.Unchecked;
            txtFilePath.Text = PlayX.FilePath;
            // An unrecognised mode string leaves the radio group on whatever it last showed.
            if (PlayX.PlayMode == "单曲播放") rgrpPlayMode.SelectedIndex = 0;
            else if (PlayX.PlayMode == "文件夹顺序播放") rgrpPlayMode.SelectedIndex = 1;
            else if (PlayX.PlayMode == "文件夹随机播放") rgrpPlayMode.SelectedIndex = 2;
            // Any value other than "是" (yes) selects "否" (no).
            if (PlayX.LoopPlay == "是") rgrpLoopPlay.SelectedIndex = 0; else rgrpLoopPlay.SelectedIndex = 1;
            tbVolume.Value          = PlayX.Volume;
        }
        /// <summary>
        /// PlayX is overwritten from the controls before any check, so it changes even when this
        /// returns false. Checks stop at the first failure and focus the offending control where
        /// there is one.
        /// </summary>
        private bool GetContent()
        {
            PlayX.Title       = txtTitle.Text.Trim();
            // Times round-trip through DateTime to normalise them to HH:mm:ss, e.g. "8:05" becomes
            // "08:05:00". Text that cannot be parsed throws here.
            PlayX.BeginTime   = Convert.ToDateTime(teBeginTime.Text).ToString("HH:mm:ss");
            PlayX.EndTime     = Convert.ToDateTime(teEndTime.Text).ToString("HH:mm:ss");
            PlayX.Week1       = chklistWeek.Items[0].CheckState == CheckState.Checked ? "√" : "";
            PlayX.Week2       = chklistWeek.Items[1].CheckState == CheckState.Checked ? "√" : "";
            PlayX.Week3       = chklistWeek.Items[2].CheckState == CheckState.Checked ? "√" : "";
            PlayX.Week4       = chklistWeek.Items[3].CheckState == CheckState.Checked ? "√" : "";
            PlayX.Week5       = chklistWeek.Items[4].CheckState == CheckState.Checked ? "√" : "";
            PlayX.Week6       = chklistWeek.Items[5].CheckState == CheckState.Checked ? "√" : "";
            PlayX.Week0       = chklistWeek.Items[6].CheckState == CheckState.Checked ? "√" : "";
            PlayX.FilePath    = txtFilePath.Text;
            PlayX.PlayMode    = rgrpPlayMode.Text;
            PlayX.LoopPlay    = rgrpLoopPlay.Text;
            PlayX.Volume      = tbVolume.Value;
            if (PlayX.Title.Length == 0)
            {
                MT.Error("请填写" + itemTitle.Text);
                txtTitle.Focus();
                return false;
            }
            // Both strings parse to the same date, so only time of day is compared. Equal times,
            // or a span such as 22:00 to 01:00, are rejected.
            if (Convert.ToDateTime(PlayX.BeginTime) >= Convert.ToDateTime(PlayX.EndTime))
            {
                MT.Error("结束时间必须大于开始时间");
                teEndTime.Focus();
                return false;
            }
            if (chklistWeek.CheckedItems.Count == 0)
            {
                MT.Error("必须选择播放日期");
                return false;
            }
            if (txtFilePath.Text.Length == 0)
            {
                MT.Error("请选择播放内容");
                btnSelect.Focus();
                return false;
            }
            // The quote and file-existence checks apply only in single-track mode; folder modes
            // are checked separately below.
            if (rgrpPlayMode.SelectedIndex == 0 && txtFilePath.Text.Contains("'"))
            {
                MT.Error("音乐文件名称不能有单引号，请重新命名");
                return false;
            }
            if (rgrpPlayMode.SelectedIndex == 0 && !File.Exists(txtFilePath.Text))
            {
                MT.Error("音乐文件不存在");
                return false;
            }
            if ((rgrpPlayMode.SelectedIndex == 1 || rgrpPlayMode.SelectedIndex == 2) && !Directory.Exists( txtFilePath.Text))
            {
                MT.Error("文件夹不存在");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Only title and path are cleared, so times, modes and volume carry over to the next
        /// entry.
        /// </summary>
        private void CleanContent()
        {
            txtTitle.Text = "";
            chklistWeek.Text = "";
            txtFilePath.Text = "";
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null is returned as is.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Builds one UPDATE for tb_Play from the values GetContent stored. Week values are always
        /// "√" or empty after GetContent. Volume is written as a quoted number. On failure the form
        /// stays open with its input.
        /// </summary>
        private void EditPlay()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(" update tb_Play set ");
            sb.Append(" Title     ='" + SqlText(PlayX.Title) + "',");
            sb.Append(" BeginTime ='" + SqlText(PlayX.BeginTime) + "',");
            sb.Append(" EndTime   ='" + SqlText(PlayX.EndTime) + "',");
            sb.Append(" Week1     ='" + PlayX.Week1 + "',");
            sb.Append(" Week2     ='" + PlayX.Week2 + "',");
            sb.Append(" Week3     ='" + PlayX.Week3 + "',");
            sb.Append(" Week4     ='" + PlayX.Week4 + "',");
            sb.Append(" Week5     ='" + PlayX.Week5 + "',");
            sb.Append(" Week6     ='" + PlayX.Week6 + "',");
            sb.Append(" Week0     ='" + PlayX.Week0 + "',");
            sb.Append(" FilePath  ='" + SqlText(PlayX.FilePath) + "',");
            sb.Append(" PlayMode  ='" + SqlText(PlayX.PlayMode) + "',");
            sb.Append(" LoopPlay  ='" + SqlText(PlayX.LoopPlay) + "',");
            sb.Append(" Volume    ='" + PlayX.Volume.ToString() + "'");
            sb.Append(" where Id  =" + PlayX.Id + ";");
            if (DBHelper.Update(sb))
            {
                MT.Ok("修改成功");
                FrmMain.Instance.InitPlay();
                this.Close();
            }
        }
        /// <summary>
        /// When adding, the per-timetable limit is checked before GetContent. If
        /// ALLHelper.IsLoveDollars is false and the timetable named in lblPlan already has 2
        /// entries, a third is refused.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (btnOK.Text == "增加")
            {
                if (!ALLHelper.IsLoveDollars)
                {
                    int Count= AHelper.GetPlayCount(lblPlan.Text);
                    if (Count >= 2)
                    {
                        MT.Error(string.Format("未注册每个时间表只能保存 2 个主题 \n该时间表的主题数量是：{0}", Count));
                        return;
                    }
                }
            }

            if (!GetContent()) return;

            // A successful add reports in lblMsg instead of closing, so several entries can be
            // added in a row. The fields are cleared only if the keep-content box is unticked.
            if (btnOK.Text == "增加")
            {
                if (DBHelper.Insert(AHelper.AddPlay()))
                {
                    lblMsg.Text = "增加成功";
                    FrmMain.Instance.InitPlay();
                    if (!chkUnClean.Checked)
                    {
                        CleanContent();
                    }
                }
            }
            // This check is separate from the add branch: editing always goes through EditPlay,
            // which closes the form on success.
            if (btnOK.Text == "修改")
            {
                EditPlay();
            }
        }

        /// <summary>
        /// Each toggle is persisted immediately, so the next opening of the form restores it in
        /// FrmEditPlay_Load.
        /// </summary>
        private void chkUnClean_CheckedChanged(object sender, EventArgs e)
        {
            IniHelper.WriteBoolean("Main", "UnClean", chkUnClean.Checked);
        }

        /// <summary>
        /// Keeps the icon and caption in step with what btnSelect_Click will open: a file for index
        /// 0, a folder otherwise.
        /// </summary>
        private void rgrpPlayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgrpPlayMode.SelectedIndex == 0)
            {
                btnSelect.ImageOptions.ImageIndex = 0;
                btnSelect.Text = "选择音乐";
            }
            else
            {
                btnSelect.ImageOptions.ImageIndex = 1;
                btnSelect.Text = "选择文件夹";
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form without saving, whichever control has focus.
        /// </summary>
        private void FrmEditPlay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
