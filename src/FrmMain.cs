/*
 * Runs a timetable player. Once a second, PlayByTime takes the first loaded play of the chosen
 * plan that is due now, unless today is a holiday, and hands its files to BASSHelper one at a
 * time. A 50 ms BASS timer redraws the spectrum and the time label. The schedule is read from the
 * two grids, not from the database, so an edit counts only after InitPlay or InitHoliday reloads
 * the grid. The fields below carry the running play from one tick to the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Un4seen.Bass;

namespace Avatar
{
    /// <summary>
    /// The main window: the plans, the plays of the chosen plan, the holidays and the player, which
    /// starts and stops the plays at their times.
    /// </summary>
    public partial class FrmMain : DevExpress.XtraEditors.XtraForm
    {
        public static FrmMain Instance;

        /// <summary>
        /// Holds the Id of the running play, or "" when none is running. PlayByTime compares it
        /// with the due row's Id to tell a new play from one that goes on.
        /// </summary>
        private string playingId = "";
        private string playingTitle = "";
        private string playMode = "";
        private bool playLoop;
        private int playVolume;
        private string[] playFiles = new string[0];
        /// <summary>
        /// Index in playFiles of the current file. It starts at -1 so that the in-order step lands
        /// on 0.
        /// </summary>
        private int playIndex;
        /// <summary>
        /// Counts the files started for this play. A play that does not loop starts no more files
        /// once this reaches the number of files.
        /// </summary>
        private int playCount;
        private readonly Random random = new Random();

        public FrmMain()
        {
            InitializeComponent();
            Instance = this;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            AHelper.SetIcon(this);
            BASSHelper.SpecIdx = IniHelper.GetInt("Main", "SpecIdx", BASSHelper.SpecIdx);
            BASSHelper.BassInit(-1, BASSHelper.DEF_SAMPLERATE, BASSInit.BASS_DEVICE_DEFAULT, this.Handle);
            BASSHelper.tmrBASS = new BASSTimer(50);
            BASSHelper.tmrBASS.Tick += new EventHandler(this.tmrBASS_Tick);
            cboPlan.DisplayMember = "Content";
            cboPlan.ValueMember = "Id";
            // DisplayMember and ValueMember are set first, so when binding selects a plan,
            // cboPlan_SelectedIndexChanged already gets its Id as SelectedValue and loads that
            // plan's plays.
            cboPlan.DataSource = DBHelper.GetDataTable(new StringBuilder(" select Id, Content from tb_Plan order by Id "));
            InitHoliday();
            // Started last, so the first tick finds BASS ready and both grids loaded.
            tmrPlay.Start();
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrPlay.Stop();
            BASSHelper.tmrBASS.Stop();
            BASSHelper.Dispose();
        }

        private void cboPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPlan.SelectedValue == null) return;
            PlanX.Id = cboPlan.SelectedValue.ToString();
            InitPlay();
        }

        /// <summary>
        /// Loads the plays of the chosen plan (PlanX.Id) into dgvPlay.
        /// </summary>
        public void InitPlay()
        {
            StringBuilder sb = new StringBuilder(" select * from tb_Play where PlanId = @PlanId order by BeginTime ");
            dgvPlay.DataSource = DBHelper.GetDataTable(sb, new SqliteParameter("@PlanId", PlanX.Id));
        }

        public void InitHoliday()
        {
            dgvHoliday.DataSource = DBHelper.GetDataTable(new StringBuilder(" select * from tb_Holiday order by BeginDate "));
        }

        private void btnAddPlay_Click(object sender, EventArgs e)
        {
            using (FrmEditPlay frm = new FrmEditPlay())
            {
                frm.btnOK.Text = "增加";
                frm.lblPlan.Text = cboPlan.Text;
                frm.ShowDialog(this);
            }
        }

        private void btnEditPlay_Click(object sender, EventArgs e)
        {
            if (dgvPlay.CurrentRow == null) return;
            PlayX.Id = DgvHelper.GetString(dgvPlay, "Id");
            using (FrmEditPlay frm = new FrmEditPlay())
            {
                frm.btnOK.Text = "修改";
                frm.lblPlan.Text = cboPlan.Text;
                frm.InitPlay(dgvPlay);
                frm.ShowDialog(this);
            }
        }

        private void btnChangePlanTime_Click(object sender, EventArgs e)
        {
            using (FrmChangePlanTime frm = new FrmChangePlanTime())
                frm.ShowDialog(this);
        }

        private void btnAddHoliday_Click(object sender, EventArgs e)
        {
            using (FrmEditHoliday frm = new FrmEditHoliday())
            {
                frm.btnOK.Text = "增加";
                frm.ShowDialog(this);
            }
        }

        private void btnEditHoliday_Click(object sender, EventArgs e)
        {
            if (dgvHoliday.CurrentRow == null) return;
            Holiday.Id = DgvHelper.GetString(dgvHoliday, "Id");
            using (FrmEditHoliday frm = new FrmEditHoliday())
            {
                frm.btnOK.Text = "修改";
                frm.InitHoliday(dgvHoliday);
                frm.ShowDialog(this);
            }
        }

        private void tmrBASS_Tick(object sender, EventArgs e)
        {
            BASSHelper.DrawSpectrum(picSpectrum);
            lblPlaying.Text = playingTitle + "  " + BASSHelper.CurrentTime + " / " + BASSHelper.TotalTime;
        }

        private void tmrPlay_Tick(object sender, EventArgs e)
        {
            // Checked once a second, so a play starts or stops up to a second after its time.
            PlayByTime(DateTime.Now);
        }

        /// <summary>
        /// Starts the first play of dgvPlay that is due at this time, goes on with it while it is
        /// due, and stops it when it no longer is. Nothing is due on a holiday.
        /// </summary>
        public void PlayByTime(DateTime now)
        {
            int due = -1;
            if (!IsHoliday(now.Date))
                due = Enumerable.Range(0, dgvPlay.RowCount).Where(row => IsDue(row, now)).DefaultIfEmpty(-1).First();
            if (due < 0)
            {
                // Reached on a holiday, between plays, and as soon as the running play's EndTime
                // passes, even in the middle of a file. The state is cleared on every idle tick.
                if (playingId.Length > 0) BASSHelper.Stop();
                playingId = playingTitle = lblPlaying.Text = "";
                picSpectrum.Image = null;
                return;
            }
            // A different Id, as when B above takes over at 09:00, resets everything from B's own
            // row. The same Id keeps the current file order and count.
            if (DgvHelper.GetString(dgvPlay, due, "Id") != playingId)
            {
                playingId = DgvHelper.GetString(dgvPlay, due, "Id");
                playingTitle = DgvHelper.GetString(dgvPlay, due, "Title");
                playMode = DgvHelper.GetString(dgvPlay, due, "PlayMode");
                playLoop = DgvHelper.GetString(dgvPlay, due, "LoopPlay") == "是";
                playVolume = Convert.ToInt32(DgvHelper.GetString(dgvPlay, due, "Volume"));
                playFiles = GetMusicFiles(DgvHelper.GetString(dgvPlay, due, "FilePath"));
                playIndex = -1;
                playCount = 0;
                // With no files, as for a missing folder, playingId is still set. The play is then
                // not tried again until another play becomes due or none is due.
                if (playFiles.Length > 0) PlayNext();
            }
            else if (BASSHelper.PlayState == PlayStates.Stopped && playFiles.Length > 0 && (playLoop || playCount < playFiles.Length))
            {
                // Runs only after the current file has stopped. For example, a non-looping folder
                // of 3 files starts them as counts 1, 2 and 3 and then stays silent until EndTime.
                // With LoopPlay "是" it wraps back and goes on.
                PlayNext();
            }
        }

        /// <summary>
        /// A play is due when the weekday's cell (Week0 for Sunday) holds any text and the time of
        /// day lies in [BeginTime, EndTime). For 08:00–08:30 that runs from 08:00:00 up to
        /// 08:29:59. Dates are dropped, so an EndTime at or before BeginTime is never due.
        /// </summary>
        private bool IsDue(int row, DateTime now)
        {
            TimeSpan time = now.TimeOfDay;
            return DgvHelper.GetString(dgvPlay, row, "Week" + (int)now.DayOfWeek).Length > 0
                && Convert.ToDateTime(DgvHelper.GetString(dgvPlay, row, "BeginTime")).TimeOfDay <= time
                && time < Convert.ToDateTime(DgvHelper.GetString(dgvPlay, row, "EndTime")).TimeOfDay;
        }

        private bool IsHoliday(DateTime date)
        {
            // Both dates count as part of the holiday. A row whose dates do not parse is passed
            // over.
            for (int row = 0; row < dgvHoliday.RowCount; row++)
            {
                DateTime begin, end;
                if (DateTime.TryParse(DgvHelper.GetString(dgvHoliday, row, "BeginDate"), out begin)
                    && DateTime.TryParse(DgvHelper.GetString(dgvHoliday, row, "EndDate"), out end)
                    && begin.Date <= date && date <= end.Date)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The file of a single play, or the music files of a folder in name order.
        /// </summary>
        private string[] GetMusicFiles(string path)
        {
            if (playMode == "单曲播放") return new[] { path };
            if (!Directory.Exists(path)) return new string[0];
            // Takes the part of SUPPORT_EXT after the first '|' and drops each '*', so
            // "*.mp3;*.wav" there gives ".mp3" and ".wav". The file's extension is lower-cased
            // before the match, so upper-case entries match nothing. Only the folder's top level
            // is searched.
            string[] extensions = BASSHelper.SUPPORT_EXT.Split('|')[1].Split(';').Select(ext => ext.TrimStart('*')).ToArray();
            return Directory.GetFiles(path)
                .Where(file => extensions.Contains(Path.GetExtension(file).ToLower()))
                .OrderBy(file => file, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        /// <summary>
        /// Plays the next file of the play: in name order, wrapping, or at random.
        /// </summary>
        private void PlayNext()
        {
            // In order with 3 files, the index runs -1, 0, 1, 2, 0. In random mode the same file
            // can come again at once.
            playIndex = playMode == "文件夹随机播放" ? random.Next(playFiles.Length) : (playIndex + 1) % playFiles.Length;
            playCount++;
            BASSHelper.FilePath = playFiles[playIndex];
            BASSHelper.Volume = playVolume;
            BASSHelper.Play(true, false);
        }
    }
}
