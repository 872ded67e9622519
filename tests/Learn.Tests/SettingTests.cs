/*
 * Opens FrmSetting from FrmMain, by the settings button or by double-clicking an info-grid row,
 * sets its controls and presses OK or Cancel. Each test then checks the main form, the lines of
 * setting.ini and, after a restart, the Setting the new form reads. The grid row decides which tab
 * the dialog opens on, and values read out of range or pointing at missing files come up corrected
 * in the dialog and are written back that way on OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Learn.form;
using Xunit;

namespace Learn.Tests
{
    public class SettingTests
    {
        static string Ini
        {
            get { return Path.Combine(Ui.Dir, "config", "setting.ini"); }
        }

        /// <summary>Adds a second book (first word 先生) to data/ and the [BookList].</summary>
        static void AddSecondBook()
        {
            File.WriteAllLines(Path.Combine(Ui.Dir, "data", "second.txt"),
                new[] { "先生\tせんせい\t老师\t1", "学校\tがっこう\t学校\t1" });
            // The entry goes at the end of setting.ini as name=file; the book combo then lists 第二本
            // after the shipped book.
            File.AppendAllText(Ini, "第二本=second.txt" + Environment.NewLine);
        }

        /// <summary>Opens the dialog from the info-grid row of the key, as a double click does.</summary>
        static void OpenFromRow(FrmMain main, string key, Action<FrmSetting> work)
        {
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvInfo");
            // Column 2 holds the key and column 1 the value; the handler is fired on the value
            // cell of the matching row.
            int row = Enumerable.Range(0, grid.Rows.Count).First(i => (string)grid[2, i].Value == key);
            Ui.WithDialog<FrmSetting>(() => Ui.Call(main, "dgvInfo_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, row)), work);
        }

        /// <summary>
        /// Short accessor for the dialog's private controls by name.
        /// </summary>
        static T C<T>(FrmSetting dialog, string name) where T : Control
        {
            return Ui.Get<T>(dialog, name);
        }

        [Fact]
        public void OkSwitchesBookAndSavesShowTimeAndCancelKeepsTheFile()
        {
            Ui.Reset();
            AddSecondBook();
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.WithDialog<FrmSetting>(() => Ui.Click(main, "btnSetting_Click"), d =>
                {
                    // The dialog opens showing what setting.ini holds: show time 3 and the book
                    // names in list order.
                    Assert.Equal(3, C<NumericUpDown>(d, "numShowTime").Value);
                    Assert.Equal(new[] { "日语基础词汇", "第二本" }, C<ComboBox>(d, "cmbBook").Items.Cast<string>());
                    C<NumericUpDown>(d, "numShowTime").Value = 7;
                    C<ComboBox>(d, "cmbBook").SelectedIndex = 1;
                    // OK switches to the second book at once, so the main form shows its first
                    // word, and writes ShowTime and BookIndex.
                    Ui.Click(d, "btnOK_Click");
                });
                Assert.Equal("先生", Ui.Get<TextBox>(main, "txtWords").Text.Trim());
                string[] lines = File.ReadAllLines(Ini);
                Assert.Contains("ShowTime=7", lines);
                Assert.Contains("BookIndex=1", lines);

                // Cancel leaves the file and the setting; the next opening shows the saved values, not
                // the cancelled edits.
                string before = File.ReadAllText(Ini);
                Ui.WithDialog<FrmSetting>(() => Ui.Click(main, "btnSetting_Click"), d =>
                {
                    C<NumericUpDown>(d, "numShowTime").Value = 9;
                    C<ComboBox>(d, "cmbBook").SelectedIndex = 0;
                    C<Button>(d, "btnCancel").PerformClick();
                });
                Assert.Equal(before, File.ReadAllText(Ini));
                // The cancelled 9 never reaches the Setting; the 7 saved by the earlier OK stays.
                Assert.Equal(7, Ui.Get<Setting>(main, "currentSetting").ShowTime);
                Assert.Equal("先生", Ui.Get<TextBox>(main, "txtWords").Text.Trim());
                Ui.WithDialog<FrmSetting>(() => Ui.Click(main, "btnSetting_Click"), d =>
                {
                    Assert.Equal(7, C<NumericUpDown>(d, "numShowTime").Value);
                    Assert.Equal(1, C<ComboBox>(d, "cmbBook").SelectedIndex);
                });
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void EverySettingSurvivesOkAndRestartAndGridRowsOpenTheirTabs()
        {
            Ui.Reset();
            string images = Path.Combine(Ui.Dir, "images");
            Directory.CreateDirectory(images);
            // A small bitmap in images/ gives the background combo an entry to choose.
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                bmp.Save(Path.Combine(images, "bg.png"));
            }
            // Existing folders are chosen because a directory that does not exist is read back as
            // empty, as the last test shows.
            string ebwinDir = Path.Combine(Ui.Dir, "data"), bookshelfDir = Path.Combine(Ui.Dir, "config"), nhkDir = Path.Combine(Ui.Dir, "help");
            FrmMain main = Ui.StartMain();
            try
            {
                // The DifficultyValue row opens the basic tab, AllCurve the memory tab and
                // TTSIndex the TTS tab.
                OpenFromRow(main, "DifficultyValue", d =>
                {
                    Assert.Equal("tabBasic", C<TabControl>(d, "tabSetting").SelectedTab.Name);
                    C<CheckBox>(d, "chkShowDescTogether").Checked = true;
                    C<CheckBox>(d, "chkRandom").Checked = true;
                    C<CheckBox>(d, "chkGyaku").Checked = true;
                    C<CheckBox>(d, "chkHideRembered").Checked = true;
                    C<CheckBox>(d, "chkShowBalloon").Checked = true;
                    C<ComboBox>(d, "cmbDifficultyType").SelectedIndex = 4;
                    C<ComboBox>(d, "cmbDifficultyValue").SelectedIndex = 3;
                    C<CheckBox>(d, "chkDiffAutoAdd").Checked = false;
                    C<CheckBox>(d, "chkDiffAutoMinus").Checked = false;
                    C<TextBox>(d, "txtEBWinDicDir").Text = ebwinDir;
                    C<TextBox>(d, "txtBSDicDir").Text = bookshelfDir;
                    C<ComboBox>(d, "cmbDefaultDic").SelectedIndex = 1;
                    C<ComboBox>(d, "cmbBackgroundImage").SelectedItem = "bg.png";
                    C<ComboBox>(d, "cmbBackColor").SelectedItem = "LightYellow";
                    Ui.Click(d, "btnOK_Click");
                });
                // OK applies the colour and image to the main form before any restart.
                Assert.Equal(Color.LightYellow, main.BackColor);
                Assert.NotNull(main.BackgroundImage);
                OpenFromRow(main, "AllCurve", d =>
                {
                    Assert.Equal("tabMemorySetting", C<TabControl>(d, "tabSetting").SelectedTab.Name);
                    C<RadioButton>(d, "rdoAllCurve").Checked = true;
                    C<NumericUpDown>(d, "numWordsPerDay").Value = 20;
                    // The picker's date comes back as a yyyy-MM-dd string in StartDate.
                    C<MyDateTimePicker>(d, "dtpStartDate").Value = new DateTime(2026, 11, 5);
                    C<NumericUpDown>(d, "numStartWord").Value = 5;
                    C<NumericUpDown>(d, "numShowWordCount").Value = 8;
                    C<CheckBox>(d, "chkPartCurve").Checked = true;
                    Ui.Click(d, "btnOK_Click");
                });
                OpenFromRow(main, "TTSIndex", d =>
                {
                    Assert.Equal("tabTTS", C<TabControl>(d, "tabSetting").SelectedTab.Name);
                    ComboBox tts = C<ComboBox>(d, "cmbTts");
                    Assert.Equal(4, tts.Items.Count);
                    tts.SelectedIndex = 2;
                    C<TrackBar>(d, "trbTtsRate").Value = -4;
                    C<TrackBar>(d, "trbTtsVolumn").Value = 60;
                    C<ComboBox>(d, "cmbTtsFormat").SelectedIndex = 1;
                    C<TextBox>(d, "txtNHKPronDir").Text = nhkDir;
                    C<CheckBox>(d, "chkNHKPronFirst").Checked = false;
                    Ui.Click(d, "btnOK_Click");
                });
            }
            finally
            {
                Ui.Close(main);
            }
            // A new form reads everything back from the file, so each value checked below went
            // through setting.ini.
            main = Ui.StartMain();
            try
            {
                Setting s = Ui.Get<Setting>(main, "currentSetting");
                // ShowDesc was not edited, so its true is the value the form started with.
                Assert.Equal(new object[] { true, true, true, true, true, true, 4, 3, false, false, ebwinDir, bookshelfDir, 1, "bg.png", "LightYellow" },
                    new object[] { s.ShowDesc, s.ShowDescTogether, s.Random, s.Gyaku, s.HideRembered, s.ShowBalloon, s.DifficultyType, s.DifficultyValue,
                        s.DiffAutoAdd, s.DiffAutoMinus, s.EBWinDicDir, s.BSDicDir, s.DefaultDicIndex, s.BackgroundImage, s.BackColor });
                Assert.Equal(new object[] { true, 20, "2026-11-05", 5, 8, true },
                    new object[] { s.AllCurve, s.WordsPerDay, s.StartDate, s.StartWord, s.ShowWordCount, s.PartCurve });
                Assert.Equal(new object[] { 2, -4, 60, 1, nhkDir, false },
                    new object[] { s.TtsIndex, s.TtsRate, s.TtsVolumn, s.TtsFormat, s.NHKPronDir, s.NHKPronFirst });
            }
            finally
            {
                Ui.Close(main);
                // The images folder was added by this test, so it is removed once the form is
                // closed.
                Directory.Delete(images, true);
            }
        }

        [Fact]
        public void DialogShowsWhatReadingClampsOrRejectsAndOkWritesThat()
        {
            Ui.Reset();
            // Each value is out of range or points at nothing: rate 15 shows as 10, volume -5 as
            // 0, format 9 as 5, and the folder and image do not exist.
            Ui.SetSetting("TTSRate", 15);
            Ui.SetSetting("TTSVolumn", -5);
            Ui.SetSetting("TTSFormat", 9);
            Ui.SetSetting("BookIndex", 3);
            Ui.SetSetting("EBWinDicDir", "/no/such/dir");
            Ui.SetSetting("BackgroundImage", "missing.png");
            Ui.SetSetting("ShowDesc", 0);
            Ui.SetSetting("ShowDescTogether", 1);
            FrmMain main = Ui.StartMain();
            try
            {
                OpenFromRow(main, "TTSIndex", d =>
                {
                    Assert.Equal(10, C<TrackBar>(d, "trbTtsRate").Value);
                    Assert.Equal(0, C<TrackBar>(d, "trbTtsVolumn").Value);
                    Assert.Equal(5, C<ComboBox>(d, "cmbTtsFormat").SelectedIndex);
                    // Book index 3 has no book with only one listed, so the first is chosen.
                    Assert.Equal(0, C<ComboBox>(d, "cmbBook").SelectedIndex);
                    Assert.Equal("", C<TextBox>(d, "txtEBWinDicDir").Text);
                    Assert.Equal("", C<ComboBox>(d, "cmbBackgroundImage").Text);
                    // ShowDesc off forces the together option off and disables it.
                    Assert.False(C<CheckBox>(d, "chkShowDescTogether").Checked);
                    Assert.False(C<CheckBox>(d, "chkShowDescTogether").Enabled);
                    Ui.Click(d, "btnOK_Click");
                });
                // Lines are compared in the file's own key order, since Where keeps the order they
                // are read in.
                string[] lines = File.ReadAllLines(Ini);
                Assert.Equal(new[] { "ShowDescTogether=0", "EBWinDicDir=", "BookIndex=0", "TTSRate=10", "TTSVolumn=0", "TTSFormat=5", "BackgroundImage=" },
                    lines.Where(l => new[] { "TTSRate=", "TTSVolumn=", "TTSFormat=", "BookIndex=", "EBWinDicDir=", "BackgroundImage=", "ShowDescTogether=" }
                        .Any(k => l.StartsWith(k))).ToArray());
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
