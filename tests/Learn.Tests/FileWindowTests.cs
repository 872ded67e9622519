/*
 * Drives FrmMain and the dialogs it opens (save, file info, about, language, help, tray, layout
 * and closing) on the data directory that Ui.Reset prepares, which holds data/sample.txt. Message
 * boxes are answered through Ui.Answer, which returns the texts shown, so tests assert both the
 * replies and the messages. Files and links the program hands to xdg-open are caught by a logging
 * script placed first on PATH. Each test closes the main window in a finally, and any change to
 * process state (the immutable flag, the culture) is undone in a finally as well.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Learn.form;
using Xunit;

namespace Learn.Tests
{
    /// <summary>FrmSave, FrmWordFileInfo, FrmAbout, language, help, tray, window and closing, driven through FrmMain.</summary>
    public class FileWindowTests
    {
        /// <summary>
        /// Answers the first message box Yes and the next one OK: a confirmation followed by a
        /// result message.
        /// </summary>
        static readonly DialogResult[] YesThenOk = { DialogResult.Yes, DialogResult.OK };

        static string Book(string ext = "")
        {
            // With an extension, gives the backup files that sit beside the book, such as .bak and
            // .original.
            return Path.Combine(Ui.Dir, "data", "sample.txt" + ext);
        }

        /// <summary>Puts an xdg-open first on PATH that logs each target it is handed; returns the log.</summary>
        static string LogOpens()
        {
            string dir = Path.Combine(Ui.Dir, "xdg");
            string log = Path.Combine(dir, "opened.log");
            Directory.CreateDirectory(dir);
            File.Delete(log);
            // Each call appends its first argument as one line, so the log lists the targets in
            // the order they were opened.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + log + "'\n");
            // The script must be executable for PATH lookup to find it.
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prevents prepending the directory again when several tests in one process call this.
            if (!path.StartsWith(dir + ":"))
            {
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            }
            return log;
        }

        /// <summary>The targets logged so far, waiting a while for the first.</summary>
        static string[] Opened(string log)
        {
            // Waits up to 100 × 50 ms = 5 s, since the opener runs as a separate process. If
            // nothing was opened, returns an empty array.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>
        /// Mono draws a row's text only when the row is 4 px higher than a measured line (the cell's
        /// border and the renderer's margin): the heights of the visible rows lower than that.
        /// </summary>
        static List<int> RowsTooLowForText(DataGridView grid)
        {
            // Measures CJK text together with Latin letters that reach above and below the line,
            // so the height covers both.
            int need = TextRenderer.MeasureText("单词Ag", grid.Font).Height + 4;
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && r.Height < need).Select(r => r.Height).ToList();
        }

        [Fact]
        public void SaveWritesLevelAndDropsMarkedWordsWithBackups()
        {
            Ui.Reset();
            string[] shipped = File.ReadAllLines(Book());
            FrmMain main = Ui.StartMain();
            try
            {
                // Sets level 4 on the shown word, the first in the book, before moving on. The
                // next word, 先生, is then marked for deletion.
                Ui.Get<TrackBar>(main, "trbDifficult").Value = 4;
                Ui.Click(main, "btnNext_Click");
                Ui.Get<CheckBox>(main, "chkDel").Checked = true;
                Ui.Click(main, "chkDel_Click");

                Ui.WithDialog<FrmSave>(() => Ui.Click(main, "miSave_Click"), save =>
                {
                    // This tick drops marked words on save; without it 先生 would remain.
                    Ui.Get<CheckBox>(save, "chkDel").Checked = true;
                    // A book that cannot be written (immutable, as root ignores the write bits) is
                    // reported as not saved and stays unchanged.
                    Process.Start("chattr", "+i " + Book()).WaitForExit();
                    try
                    {
                        // The reply is Yes to the confirmation and OK to the failure message, and
                        // the last message text is the one checked.
                        List<string> texts = Ui.Answer(YesThenOk, () => Ui.Click(save, "btnOK_Click"));
                        string error = Ui.Get<FileMan>(save, "fileMan").ErrorMsg;
                        Assert.False(string.IsNullOrEmpty(error));
                        Assert.Equal("单词保存失败:" + error, texts.Last());
                    }
                    finally
                    {
                        // The immutable flag is cleared even if the assertions fail, so later
                        // tests can write the book.
                        Process.Start("chattr", "-i " + Book()).WaitForExit();
                    }
                    Assert.Equal(shipped, File.ReadAllLines(Book()));
                    Assert.False(Ui.Get<bool>(save, "saved"));
                    // The second try runs on the writable file and succeeds.
                    Ui.Answer(YesThenOk, () => Ui.Click(save, "btnOK_Click"));
                });

                string[] lines = File.ReadAllLines(Book());
                // The line format is four tab-separated fields, with the level last.
                Assert.Equal("学生\tがくせい\t学生\t4", lines[0]);
                Assert.DoesNotContain(lines, l => l.StartsWith("先生\t"));
                // An untouched entry, ending with a quote, keeps its level 2.
                Assert.Contains("一种常见的宠物\"\t2", lines);
                // The backup and the .original copy both keep the shipped text, not the saved one.
                Assert.Equal(shipped, File.ReadAllLines(Book(".bak")));
                Assert.Equal(shipped, File.ReadAllLines(Book(".original")));
                // The book has 31 words, and dropping one marked word leaves 30.
                Assert.Equal(30, Ui.Get<List<Word>>(main, "wordsListAll").Count);
                Assert.Equal("30", Ui.Get<DataGridView>(main, "dgvInfo")[1, 1].Value.ToString());
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SaveSetsLevelForRangeOnlyAndRedoRestoresBackup()
        {
            Ui.Reset();
            // A range of 5 words, used as the "range" by the save dialog and the file info below.
            Ui.SetSetting("ShowWordCount", 5);
            string[] shipped = File.ReadAllLines(Book());
            FrmMain main = Ui.StartMain();
            try
            {
                bool infoShown = false;
                Ui.WithDialog<FrmSave>(() => Ui.Click(main, "miSave_Click"), save =>
                {
                    // Sets a level for the range only: type 0 with value index 5 gives level 5 to
                    // the first five words.
                    Ui.Get<CheckBox>(save, "chkFlg").Checked = true;
                    Ui.Get<ComboBox>(save, "cmbType").SelectedIndex = 0;
                    Ui.Get<ComboBox>(save, "cmbValue").SelectedIndex = 5;
                    Ui.Answer(YesThenOk, () => Ui.Click(save, "btnOK_Click"));
                });
                string[] lines = File.ReadAllLines(Book());
                Assert.All(lines.Take(5), l => Assert.EndsWith("\t5", l));
                // The next ten lines show that words outside the range keep their shipped text and
                // level.
                Assert.Equal(shipped.Skip(5).Take(10), lines.Skip(5).Take(10));

                Ui.WithDialog<FrmSave>(() => Ui.Click(main, "miSave_Click"), save =>
                {
                    // Redo puts the backup back, which 484 confirms against the shipped text.
                    Ui.Answer(YesThenOk, () => Ui.Click(save, "btnRedo_Click"));
                    Ui.WithDialog<FrmWordFileInfo>(() => Ui.Click(save, "btnInfo_Click"), info => infoShown = true);
                });
                Assert.Equal(shipped, File.ReadAllLines(Book()));
                Assert.True(infoShown);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void FileInfoCountsLevelsForFileAndRangeAndNameRowOpensBook()
        {
            Ui.Reset();
            Ui.SetSetting("ShowWordCount", 5);
            FrmMain main = Ui.StartMain();
            // Called after the main window starts, so PATH already holds the logging opener when
            // the dialog hands over the book.
            string log = LogOpens();
            try
            {
                List<string> values = null, found = null, missing = null;
                List<int> tooLow = null;
                string[] opened = null;
                Ui.WithDialog<FrmWordFileInfo>(() => Ui.Click(main, "miFileInfo_Click"), info =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(info, "dgvInfo");
                    tooLow = RowsTooLowForText(grid);
                    // Column 2 holds the values, read as text for every row.
                    values = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToList();
                    // Column 1, row 2 is the row holding the file name (values[2]).
                    DataGridViewCellEventArgs nameRow = new DataGridViewCellEventArgs(1, 2);
                    // While the file exists, no message names its path; instead the book is handed
                    // to xdg-open (517).
                    found = Ui.Answer(DialogResult.OK, () => Ui.Call(info, "dgvInfo_CellDoubleClick", grid, nameRow));
                    opened = Opened(log);
                    File.Delete(Book());
                    // After the file is deleted, the same double-click shows exactly one "not
                    // found" message with the full path.
                    missing = Ui.Answer(DialogResult.OK, () => Ui.Call(info, "dgvInfo_CellDoubleClick", grid, nameRow));
                });
                Assert.Empty(tooLow);
                Assert.Equal(new[] { Book() }, opened);
                Assert.Equal("sample.txt", values[2]);
                // File totals: 5 of 31 is 16.1% when rounded to one decimal, 26 = 31 − 5, and
                // 15+6+2+2+1 again makes 26.
                Assert.Equal(new[] { "31", "16.1%", "5", "26", "15", "6", "2", "2", "1" }, values.Skip(4).Take(9));
                // Range totals: 1 of 5 is 20.0%, and 4 = 5 − 1.
                Assert.Equal(new[] { "5", "20.0%", "1", "4", "2", "1", "1", "0", "0", "0" }, values.Skip(14).Take(10));
                Assert.DoesNotContain(found, t => t.Contains(Book()));
                Assert.Equal("未找到文件：" + Ui.Dir + "/data/sample.txt", Assert.Single(missing));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AboutScrollsTextOpensLinksAndTogglesPictureOnItsLine()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.WithDialog<FrmAbout>(() => Ui.Click(main, "btnAbout_Click"), about =>
                {
                    TextBox text = Ui.Get<TextBox>(about, "txtAbout");
                    Timer scroll = Ui.Get<Timer>(about, "timersScroll");
                    PictureBox girl = Ui.Get<PictureBox>(about, "picGirl");
                    Assert.True(scroll.Enabled);
                    int top = text.GetLineFromCharIndex(text.SelectionStart);
                    // One timer tick moves the caret one line down, which is how the text scrolls.
                    Ui.Click(about, "timersScroll_Tick");
                    Assert.Equal(top + 1, text.GetLineFromCharIndex(text.SelectionStart));

                    LinkLabel home = Ui.Get<LinkLabel>(about, "lnkHP");
                    // A link's Tag holds its target; for the home page it is the link text itself.
                    Assert.Equal(home.Text, home.Tag);
                    Assert.StartsWith("mailto:", (string)Ui.Get<LinkLabel>(about, "lkBug").Tag);
                    Ui.Call(about, "lnkHP_LinkClicked", home, new LinkLabelLinkClickedEventArgs(null));

                    int line = System.Array.FindIndex(text.Lines, l => l.Contains("新語"));
                    // The +1 puts the caret inside the line rather than at its boundary.
                    text.SelectionStart = text.GetFirstCharIndexFromLine(line) + 1;
                    Ui.Call(about, "txtAbout_MouseUp", text, null);
                    Assert.True(girl.Visible);
                    // A second mouse-up on the same line hides the picture again, so the line
                    // toggles it.
                    Ui.Call(about, "txtAbout_MouseUp", text, null);
                    Assert.False(girl.Visible);
                });
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void LanguageMenuListsFilesRelabelsWindowAndKeepsChoice()
        {
            Ui.Reset();
            string dir = Path.Combine(Ui.Dir, "language");
            Directory.CreateDirectory(dir);
            // Language files hold key=value lines; the menu is built from their names without the
            // extension.
            File.WriteAllText(Path.Combine(dir, "chinese.txt"), "main.gpword.title=单词\n");
            File.WriteAllText(Path.Combine(dir, "english.txt"), "main.gpword.title=Word\npopmenu.misave.text=Save\n");
            FrmMain main = Ui.StartMain();
            try
            {
                ToolStripMenuItem[] items = Ui.Get<ToolStripMenuItem>(main, "miLanguage").DropDownItems.Cast<ToolStripMenuItem>().ToArray();
                Assert.Equal(new[] { "chinese", "english" }, items.Select(i => i.Text).OrderBy(t => t));
                Assert.Equal("单词", Ui.Get<GroupBox>(main, "gpWord").Text);

                ToolStripMenuItem english = items.Single(i => i.Text == "english");
                Ui.Call(main, "miLanguageItem_Click", english, System.EventArgs.Empty);
                Assert.Equal("Word", Ui.Get<GroupBox>(main, "gpWord").Text);
                Assert.Equal("Save", Ui.Get<ToolStripMenuItem>(main, "miSave").Text);
                // Choosing one entry unchecks the others.
                Assert.Equal(new[] { "english" }, items.Where(i => i.Checked).Select(i => i.Text));
            }
            finally
            {
                Ui.Close(main);
            }
            Assert.Contains("Language=english", File.ReadAllLines(Path.Combine(Ui.Dir, "config", "setting.ini")));

            // With no language set, a Western system (ANSI code page 1252) gets the English file.
            Ui.SetSetting("Language", "");
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Makes the culture check start from a Western code page.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            main = Ui.StartMain();
            try
            {
                Assert.Equal("Word", Ui.Get<GroupBox>(main, "gpWord").Text);
            }
            finally
            {
                // Restored before closing so later tests run under the original culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Ui.Close(main);
            }
        }

        [Fact]
        public void HelpOffersDownloadWithoutFileAndOpensItWhenThere()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            string log = LogOpens();
            try
            {
                // Without help20.pdf, one box offers the download; Cancel declines it.
                Assert.Single(Ui.Answer(DialogResult.Cancel, () => Ui.Click(main, "btnHelp_Click")));
                // Writing a file is enough for it to be found; it is opened through xdg-open with
                // no box shown.
                File.WriteAllText(Path.Combine(Ui.Dir, "help", "help20.pdf"), "%PDF-1.4");
                Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Ui.Click(main, "btnHelp_Click")));
                Assert.Equal(new[] { Path.Combine(Ui.Dir, "help", "help20.pdf") }, Opened(log));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void TrayShowsRunningWordAsBalloonAndItsMenuItemsWork()
        {
            Ui.Reset();
            // The tray balloon is shown only with this setting on.
            Ui.SetSetting("ShowBalloon", 1);
            FrmMain main = Ui.StartMain();
            try
            {
                NotifyIcon tray = Ui.Get<NotifyIcon>(main, "notifiIco");
                TextBox word = Ui.Get<TextBox>(main, "txtWords");
                TrackBar level = Ui.Get<TrackBar>(main, "trbDifficult");
                Assert.False(tray.Visible);
                Ui.Click(main, "btnStart_Click");
                // Two timer ticks after Start put the running word in the balloon.
                Ui.Click(main, "timerMain_Tick");
                Ui.Click(main, "timerMain_Tick");
                Assert.True(tray.Visible);
                // The balloon uses \n where the text box uses \r\n, so the two are compared after
                // converting.
                Assert.Equal(word.Text, tray.BalloonTipText.Replace("\n", "\r\n"));

                Ui.Click(main, "miDesc_Click");
                Assert.Contains("\r\n", word.Text);
                int before = level.Value;
                // The down item raises the trackbar value by one, and the up item lowers it back.
                Ui.Click(main, "miDiffucultDown_Click");
                Assert.Equal(before + 1, level.Value);
                Ui.Click(main, "miDifficultUp_Click");
                Assert.Equal(before, level.Value);
                Assert.Single(Ui.Answer(DialogResult.Cancel, () => Ui.Click(main, "miHelp_Click")));
                // Answering No to the exit box still closes and disposes the window.
                Ui.Answer(DialogResult.No, () => Ui.Click(main, "miExit_Click"));
                Assert.True(main.IsDisposed);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void WindowSnapsToLayoutsCyclesOnDoubleClickAndWheelSetsFontAndOpacity()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                // Double-clicks step through layouts 3, 2, 1 and 4, each showing the control at its
                // right or bottom edge whole and the grid's text; the full one is the start size.
                Size start = main.Size;
                var cycle = new List<Size>();
                // The order matches the cycle 3, 2, 1, 4, naming the control at each layout's
                // right or bottom edge.
                foreach (string edge in new[] { "gpInfo", "gpPractise", "gpWord", "btnClose" })
                {
                    Ui.Click(main, "FrmMain_DoubleClick");
                    cycle.Add(main.Size);
                    Control shown = Ui.Get<Control>(main, edge);
                    // The control's bounds are mapped to screen and back into the form's client
                    // coordinates, then must lie wholly inside the client area.
                    Assert.True(main.ClientRectangle.Contains(main.RectangleToClient(shown.Parent.RectangleToScreen(shown.Bounds))), edge);
                    Assert.Empty(RowsTooLowForText(Ui.Get<DataGridView>(main, "dgvInfo")));
                }
                Assert.Equal(start, cycle[3]);
                var snaps = new List<Size>();
                foreach (SizeF part in new[] { new SizeF(0.85f, 0.6f), new SizeF(0.35f, 0.85f), new SizeF(0.5f, 0.5f), new SizeF(0.95f, 0.95f) })
                {
                    // Each odd size snaps to a layout on ResizeEnd. The four fractions are listed
                    // so that they snap, in turn, to the same sizes as the cycle.
                    main.Size = new Size((int)(start.Width * part.Width), (int)(start.Height * part.Height));
                    Ui.Click(main, "FrmMain_ResizeEnd");
                    snaps.Add(main.Size);
                }
                Assert.Equal(cycle, snaps);

                TextBox word = Ui.Get<TextBox>(main, "txtWords");
                // One wheel detent, scaled so that, for example, 3 lines per notch gives a delta
                // of 120.
                int notch = 120 * 3 / SystemInformation.MouseWheelScrollLines;
                Ui.Call(main, "txtWords_MouseWheel", word, new MouseEventArgs(MouseButtons.None, 0, 0, 0, notch));
                Assert.Equal(21, word.Font.Size);
                // A turn of 20 notches downward stops at 9, which is also stored in the settings.
                Ui.Call(main, "txtWords_MouseWheel", word, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -notch * 20));
                Assert.Equal(9, word.Font.Size);
                Assert.Equal(9, Ui.Get<Setting>(main, "currentSetting").WordFondSize);
                // The practise wheel handler changes opacity rather than font: five notches down
                // give 0.95.
                Ui.Call(main, "txtPractise_MouseWheel", word, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -notch * 5));
                Assert.Equal(0.95, main.Opacity, 2);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ClosingAsksToSaveChangedWordsKeepsWindowOnCancelAndSavesSettings()
        {
            Ui.Reset();
            string[] shipped = File.ReadAllLines(Book());
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.Get<TrackBar>(main, "trbDifficult").Value = 3;
                Ui.Click(main, "miHideMemorized_Click");

                // With a changed level and hide option, closing asks once; Cancel keeps the window
                // open and the book unchanged.
                Assert.Single(Ui.Answer(DialogResult.Cancel, () => main.Close()));
                Assert.False(main.IsDisposed);
                Assert.True(main.Visible);
                Assert.Equal(shipped, File.ReadAllLines(Book()));

                // Yes saves the words, and the OK box reports it, so two boxes appear before the
                // window closes.
                Assert.Equal(2, Ui.Answer(YesThenOk, () => main.Close()).Count);
                Assert.True(main.IsDisposed);
                Assert.Equal("学生\tがくせい\t学生\t3", File.ReadAllLines(Book())[0]);
                // Settings, including the hide option toggled above, are written on close.
                Assert.Contains("HideRembered=1", File.ReadAllLines(Path.Combine(Ui.Dir, "config", "setting.ini")));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
