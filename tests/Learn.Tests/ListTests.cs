/*
 * Drives FrmMain through its private handlers and fields, which the Ui helper reaches by name, and
 * checks search, level filtering, the forgetting-curve day menu, the info grid's toggles, saving
 * setting.ini and reloading words. Each form test resets the files, adjusts setting.ini with
 * Ui.SetSetting before StartMain, and closes the form in finally so a failed assert still closes
 * it. The last three tests call MemoryCurve and FileMan directly, without the form. The sample
 * book's 31 words and their levels underlie most expected counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Learn.Tests
{
    /// <summary>
    /// Search, filter, the forgetting-curve plan, the info grid, saving settings and reloading,
    /// driven through FrmMain, and the word lists these rest on.
    /// </summary>
    public class ListTests
    {
        /// <summary>
        /// Reads the form's wordsListCurrent field and maps each word to getNo, so asserts compare
        /// the current list as word numbers.
        /// </summary>
        static List<int> Nos(FrmMain main)
        {
            return Ui.Get<List<Word>>(main, "wordsListCurrent").Select(w => w.getNo()).ToList();
        }

        /// <summary>
        /// Blank lines are dropped so the indexes the asserts use count only lines with text.
        /// </summary>
        static string[] Lines(TextBox box)
        {
            return box.Lines.Where(l => l != "").ToArray();
        }

        /// <summary>
        /// Fires the info grid's double-click handler on column 1 of the row whose column 2 holds
        /// the key, as a double click on that row's value cell would.
        /// </summary>
        static void DoubleClickRow(FrmMain main, string key)
        {
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvInfo");
            // First throws when no row has the key, so a renamed key fails the test here instead
            // of clicking a wrong row.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[2].Value == key).Index;
            Ui.Call(main, "dgvInfo_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, row));
        }

        [Fact]
        public void SearchListsSeveralJumpsToOneAndSaysNotFound()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                TextBox practise = Ui.Get<TextBox>(main, "txtPractise");
                // Selecting only the middle character makes the search use 学 rather than the whole
                // text.
                practise.Text = "x学x";
                practise.Select(1, 1);
                Ui.Click(main, "btnSearch_Click");
                // The output lists the searched text, then each hit as number, full-width space,
                // word and level in brackets.
                Assert.Equal(new[] { "学", "1　学生【1】", "3　学校【0】" }, Lines(practise));

                // The caret on a listed line searches its number.
                practise.Select(practise.Text.IndexOf("3　"), 0);
                // Word 3 of the sample's 31 becomes current, which the percent label shows as
                // 3/31.
                Ui.Click(main, "btnSearch_Click");
                Assert.StartsWith("学校", Ui.Get<TextBox>(main, "txtWords").Text);
                Assert.Equal("3/31", Ui.Get<Label>(main, "lblWordPercent").Text);

                practise.Text = "zzz";
                // With no hit, exactly one message is answered and the current word stays where
                // the previous search left it.
                Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Click(main, "btnSearch_Click")));
                Assert.StartsWith("学校", Ui.Get<TextBox>(main, "txtWords").Text);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void FilterListsLevelsWithCountOrSaysNotFound()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                TextBox practise = Ui.Get<TextBox>(main, "txtPractise");
                ComboBox level = Ui.Get<ComboBox>(main, "cmbInfo");
                ComboBox compare = Ui.Get<ComboBox>(main, "cmbInfoCompare");
                // Compare item 1 with level 5 keeps only words equal to 5; the heading line ends
                // with the count, 1.
                compare.SelectedIndex = 1;
                level.SelectedIndex = 5;
                Ui.Click(main, "btnFilter_Click");
                string[] one = Lines(practise);
                Assert.EndsWith("1", one[0]);
                Assert.Equal("15　鳥【5】", one[1]);

                // Compare item 0 with level 3 keeps the words above 3: two at level 4 and one at
                // 5, listed by number.
                compare.SelectedIndex = 0;
                level.SelectedIndex = 3;
                Ui.Click(main, "btnFilter_Click");
                string[] several = Lines(practise);
                Assert.EndsWith("3", several[0]);
                Assert.Equal(new[] { "12　海【4】", "15　鳥【5】", "29　昨日【4】" }, several.Skip(1));

                // A book just read has no modified words (猫's level comes on its second line).
                Assert.Single(Ui.Answer(DialogResult.OK, () => compare.SelectedIndex = 4));
                Assert.Equal(several, Lines(practise));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void CurvePlanMarksTodayAndGivesEachDaysWords()
        {
            Ui.Reset();
            Ui.SetSetting("AllCurve", 1);
            Ui.SetSetting("StartDate", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"));
            FrmMain main = Ui.StartMain();
            try
            {
                // 31 words at 10 a day: 4 learning days and 14 more.
                ToolStripItemCollection days = Ui.Get<ToolStripMenuItem>(main, "miTaskSelect").DropDownItems;
                Assert.Equal(18, days.Count);
                // Index 2 is today because the plan starts two days before it; today's new words
                // are lesson 3, words 21 to 30.
                ToolStripMenuItem today = (ToolStripMenuItem)days[2];
                Assert.True(today.Checked);
                Assert.Equal(System.Drawing.Color.SkyBlue, today.BackColor);
                Assert.Equal(Enumerable.Range(21, 10), Nos(main));

                // Review on day 3 gives lesson 2, words 11 to 20: today's own lesson 3 is new, not
                // review, and the four-day offset falls before day 1.
                Ui.Click(main, "miTaskTypeReview_Click");
                Assert.Equal(Enumerable.Range(11, 10), Nos(main));

                // Day 5 reviews lessons 2 and 4.
                Ui.Call(main, "miTaskItem_Click", days[4], EventArgs.Empty);
                // Lesson 4 holds only word 31, since 31 words at 10 a day leave one word for the
                // fourth day.
                Assert.Equal(Enumerable.Range(11, 10).Concat(new[] { 31 }), Nos(main));

                Ui.Click(main, "miPartCurve_Click");
                Assert.Equal(55, Ui.Get<List<int>>(main, "arrangedList").Count);
                Assert.Equal("55", Ui.Get<DataGridView>(main, "dgvInfo")[1, 3].Value.ToString());
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void PlanStartingLaterSelectsItsFirstDay()
        {
            Ui.Reset();
            Ui.SetSetting("AllCurve", 1);
            Ui.SetSetting("StartDate", DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"));
            FrmMain main = Ui.StartMain();
            try
            {
                ToolStripItemCollection days = Ui.Get<ToolStripMenuItem>(main, "miTaskSelect").DropDownItems;
                // A plan starting after today has no today item, so the first day is checked and
                // lesson 1, words 1 to 10, is current.
                Assert.True(((ToolStripMenuItem)days[0]).Checked);
                Assert.Equal(Enumerable.Range(1, 10), Nos(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void InfoGridDoubleClicksToggleAndOpenFileInfo()
        {
            Ui.Reset();
            Ui.SetSetting("AllCurve", 1);
            Ui.SetSetting("StartDate", DateTime.Today.ToString("yyyy-MM-dd"));
            FrmMain main = Ui.StartMain();
            try
            {
                Setting setting = Ui.Get<Setting>(main, "currentSetting");
                // Each double click on the TaskType row steps to the next task type and checks the
                // matching menu item; from new (0) it goes to review (1).
                DoubleClickRow(main, "TaskType");
                Assert.Equal(1, setting.TaskType);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "miTaskTypeReview").Checked);
                // After the menu's choice the row goes on from there, round to "new".
                Ui.Click(main, "miTaskTypeAll_Click");
                DoubleClickRow(main, "TaskType");
                Assert.Equal(0, setting.TaskType);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "miTaskTypeNew").Checked);

                DoubleClickRow(main, "Random");
                Assert.True(setting.Random);
                // Turning Random on reorders arrangedList, so it no longer runs 0 to 9.
                Assert.NotEqual(Enumerable.Range(0, 10), Ui.Get<List<int>>(main, "arrangedList"));
                DoubleClickRow(main, "HideRembered");
                Assert.True(setting.HideRembered && Ui.Get<ToolStripMenuItem>(main, "miHideMemorized").Checked);
                DoubleClickRow(main, "AutoRead");
                Assert.True(setting.AutoRead && Ui.Get<ToolStripMenuItem>(main, "miAutoRead").Checked);

                bool opened = false;
                // The BookIndex row opens a dialog instead of toggling; opened turns true only
                // through the callback WithDialog gets for FrmWordFileInfo.
                Ui.WithDialog<FrmWordFileInfo>(() => DoubleClickRow(main, "BookIndex"), d => opened = true);
                Assert.True(opened);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SaveConfigKeepsTheFileAndRestartReadsIt()
        {
            Ui.Reset();
            string ini = Path.Combine(Ui.Dir, "config", "setting.ini");
            string[] shipped = File.ReadAllLines(ini);
            // Filters out the save stamp line, which changes on every save, and AutoRead, which
            // the test toggles before the second save.
            Func<string, bool> kept = l => !l.StartsWith("--Last updated: ") && !l.StartsWith("AutoRead=");
            FrmMain main = Ui.StartMain();
            try
            {
                // A save with nothing changed rewrites setting.ini line for line apart from the
                // stamp, and shows exactly one message.
                Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Click(main, "btnSaveConfig_Click")));
                string[] saved = File.ReadAllLines(ini);
                Assert.Equal(shipped.Where(l => !l.StartsWith("--Last updated: ")), saved.Where(l => !l.StartsWith("--Last updated: ")));

                // Toggling AutoRead through the menu changes only that line in the next save.
                Ui.Click(main, "miAutoRead_Click");
                Ui.Answer(DialogResult.OK, () => Ui.Click(main, "btnSaveConfig_Click"));
                saved = File.ReadAllLines(ini);
                Assert.Contains("AutoRead=1", saved);
                Assert.Equal(shipped.Where(kept), saved.Where(kept));
            }
            finally
            {
                Ui.Close(main);
            }
            // A fresh form reads the saved file, so AutoRead comes back on in both the setting and
            // the menu.
            main = Ui.StartMain();
            try
            {
                Assert.True(Ui.Get<Setting>(main, "currentSetting").AutoRead);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "miAutoRead").Checked);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ReloadResetsLevelsAndShowAllBringsBackRemembered()
        {
            Ui.Reset();
            // With remembered words hidden, the five level-0 words drop out of the sample's 31,
            // leaving 26.
            Ui.SetSetting("HideRembered", 1);
            FrmMain main = Ui.StartMain();
            try
            {
                Assert.Equal(26, Nos(main).Count);
                Word first = Ui.Get<List<Word>>(main, "wordsListAll")[0];
                // Moving the difficulty bar sets NewFlg of the first word, which is the current
                // one at start.
                Ui.Get<TrackBar>(main, "trbDifficult").Value = 4;
                Assert.Equal(4, first.NewFlg);
                // Reloading from the file puts the file's level, 1, back into the same Word
                // object, so the reference taken above sees it.
                Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Click(main, "miReLoadFileWords_Click")));
                Assert.Equal(1, first.NewFlg);

                // Reloading the current words lists all 31 again and turns hiding off in both the
                // setting and its menu item.
                Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Click(main, "miReLoadCurrentWords_Click")));
                Assert.Equal(31, Nos(main).Count);
                Assert.False(Ui.Get<Setting>(main, "currentSetting").HideRembered);
                Assert.False(Ui.Get<ToolStripMenuItem>(main, "miHideMemorized").Checked);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void MemoryCurveDayLists()
        {
            MemoryCurve curve = new MemoryCurve();
            // Day 10 reviews the lessons 1, 2, 4 and 8 days back (counting day 10 itself).
            Assert.Equal(new[] { 3, 7, 9, 10 }, curve.getLearnList(10, 20));
            // With only 5 lessons, 7, 9 and 10 drop out and day 10 keeps lesson 3, the one 8 days
            // back.
            Assert.Equal(new[] { 3 }, curve.getLearnList(10, 5));
            // Day 15001 gets nothing although its offsets, lessons 15001, 15000, 14998 and 14994,
            // lie within 20000.
            Assert.Empty(curve.getLearnList(15001, 20000));

            // 105 words at 10 a day: 11 learning days and 14 more.
            Assert.Equal(25, curve.creatTask(DateTime.Today.AddDays(-1), 105, 10).Count);
            // Yesterday is index 0, so today sits at index 1.
            Assert.Equal(1, curve.TodayIndex);
            Assert.Equal(24, curve.DefaultSelectedIndex);
            // The string overload takes a yyyy-MM-dd date; a start tomorrow gives no today index
            // (-1) and selects the first day.
            curve.creatTask(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), 5, 10);
            Assert.Equal(-1, curve.TodayIndex);
            Assert.Equal(0, curve.DefaultSelectedIndex);
        }

        /// <summary>
        /// With level 2: type 0 keeps all 31, type 1 the 5 above 2, type 2 the 11 at 2 or more,
        /// type 3 the 6 at 2, type 4 the 26 at 2 or less, type 5 the 20 below 2; hiding remembered
        /// words takes the five level-0 words from type 4's 26, leaving 21.
        /// </summary>
        [Theory]
        [InlineData(0, false, 31)]
        [InlineData(1, false, 5)]
        [InlineData(2, false, 11)]
        [InlineData(3, false, 6)]
        [InlineData(4, false, 26)]
        [InlineData(5, false, 20)]
        [InlineData(4, true, 21)]
        public void LevelFilterKeepsTheChosenLevels(int type, bool hideRemembered, int count)
        {
            // Sample levels: 0 x5, 1 x15, 2 x6, 3 x2, 4 x2, 5 x1; the filter's level is 2.
            Ui.Reset();
            FileMan fileMan = new FileMan(Ui.Dir);
            fileMan.readAndsSetSetting();
            Setting setting = fileMan.currentSetting;
            setting.DifficultyType = type;
            setting.DifficultyValue = 2;
            List<Word> all = fileMan.readWords(setting);
            Assert.Equal(count, fileMan.getWordsListCurrent(setting, all, 0, hideRemembered).Count);
        }

        [Fact]
        public void WordFileJoinsQuotedDescriptionAndReadsOtherForms()
        {
            Ui.Reset();
            // The four lines cover a quoted description spanning a newline, literal <tab>
            // separators with a bracketed reading, a line with no level, and a line with only the
            // word.
            File.WriteAllText(Path.Combine(Ui.Dir, "data", "t.txt"),
                "本\tほん\t\"书；\n书籍\"\t3\n" +
                "車<tab>[くるま]<tab>车<tab>0\n" +
                "机\tつくえ\t桌子\n" +
                "窓\n");
            FileMan fileMan = new FileMan(Ui.Dir);
            fileMan.readAndsSetSetting();
            fileMan.currentSetting.BookFileName = "t.txt";
            List<Word> words = fileMan.readWords(fileMan.currentSetting);

            // Every line becomes a word, numbered 1 to 4 in file order, even the one holding only
            // the word.
            Assert.Equal(new[] { "本", "車", "机", "窓" }, words.Select(w => w.getWord()));
            Assert.Equal(new[] { 1, 2, 3, 4 }, words.Select(w => w.getNo()));
            Assert.Equal("书；\n书籍", words[0].getDes());
            // Lines without a level read as level 1, and NewFlg starts equal to the file's level.
            Assert.Equal(new[] { 3, 0, 1, 1 }, words.Select(w => w.getFlg()));
            Assert.Equal(words.Select(w => w.getFlg()), words.Select(w => w.NewFlg));
            // Square brackets around the reading are stripped.
            Assert.Equal("くるま", words[1].getRead());
        }
    }
}
