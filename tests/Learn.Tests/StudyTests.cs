/*
 * Drives FrmMain through its private click, tick and key handlers with the reflection helpers in
 * Ui, then reads back the word box, the position label, the status field and the info grid. Each
 * form test first calls Ui.Reset, so the form starts on freshly copied config and data files. It
 * may rewrite the book or setting.ini before StartMain, and it closes the form in finally through
 * Ui.Close, which answers the closing questions No. Timer ticks are called directly, so the test,
 * not the timer interval, decides when the display advances. The last two tests call Word and
 * MyTool without a form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Learn.Tests
{
    /// <summary>
    /// Studying driven through FrmMain's own handlers and controls, then the rules
    /// they rest on.
    /// </summary>
    public class StudyTests
    {
        /// <summary>
        /// Per the assertions, after a reveal step this holds word, reading and description joined
        /// by CRLF; before it, only the word.
        /// </summary>
        static string Shown(FrmMain main)
        {
            return Ui.Get<TextBox>(main, "txtWords").Text;
        }

        /// <summary>
        /// Reads as position/total, e.g. 2/31 after one Next from the first word.
        /// </summary>
        static string Position(FrmMain main)
        {
            return Ui.Get<Label>(main, "lblWordPercent").Text;
        }

        static Word Current(FrmMain main)
        {
            return Ui.Get<Word>(main, "currentWord");
        }

        static string Status(FrmMain main)
        {
            // The field is read as object and turned to text, so the tests compare it with names
            // such as STATUS_PAUSED.
            return Ui.Get<object>(main, "iStatus").ToString();
        }

        static void Tick(FrmMain main)
        {
            // Called with the form as sender and EventArgs.Empty, the same arguments Ui.Click
            // passes to button handlers; the real timer is never waited on.
            Ui.Click(main, "timerMain_Tick");
        }

        static void Key(FrmMain main, Keys keys)
        {
            // The practice box's key-up is both the shortcut path, with Alt and an arrow OR'd into
            // one Keys value, and the path that checks typed answers.
            Ui.Call(main, "txtPractise_KeyUp", main, new KeyEventArgs(keys));
        }

        /// <summary>Types text at the end of the practice box; the last key is then released.</summary>
        static void Type(FrmMain main, string text, Keys lastKey)
        {
            TextBox box = Ui.Get<TextBox>(main, "txtPractise");
            box.Text += text;
            // Puts the caret after the new text, as real typing would leave it.
            box.SelectionStart = box.Text.Length;
            // Changing Text raises no key event, so the check runs only when this key-up is sent.
            Key(main, lastKey);
        }

        /// <summary>A mouse click on a check box: it flips its state, then raises Click.</summary>
        static void ClickBox(FrmMain main, string name)
        {
            // Setting Checked directly would raise only CheckedChanged; going through OnClick also
            // runs the form's Click handler.
            Ui.Call(Ui.Get<CheckBox>(main, name), "OnClick", EventArgs.Empty);
        }

        static bool ResultShown(FrmMain main)
        {
            // The tests take a visible result picture to mean the typed answer matched.
            return Ui.Get<PictureBox>(main, "picResult").Visible;
        }

        static string Info(FrmMain main, int row)
        {
            // Column 1 holds the values; the tests read row 2 as a word count and row 4 as text
            // starting with a position such as 6/31.
            return Ui.Get<DataGridView>(main, "dgvInfo")[1, row].Value.ToString();
        }

        static void WriteBook(params string[] lines)
        {
            // Replaces the book StartMain loads; each line is word, reading, description and
            // level, separated by tabs.
            File.WriteAllLines(Path.Combine(Ui.Dir, "data", "sample.txt"), lines);
        }

        [Fact]
        public void StartStepsWordThenDescriptionPausesContinuesAndRunTypesApply()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                Timer timer = Ui.Get<Timer>(main, "timerMain");
                Ui.Click(main, "btnStart_Click");
                Assert.True(timer.Enabled);
                // The word alone is already shown at start, so this first tick adds reading and
                // description, and the next tick moves on to 先生 alone.
                Tick(main);
                Assert.Equal("学生\r\nがくせい\r\n学生", Shown(main));
                Tick(main);
                Assert.Equal("先生", Shown(main));

                // A second Start pauses: the following tick leaves 先生 unchanged. A third Start
                // resumes, and its tick reveals the rest of the entry.
                Ui.Click(main, "btnStart_Click");
                Tick(main);
                Assert.Equal("先生", Shown(main));
                Ui.Click(main, "btnStart_Click");
                Tick(main);
                Assert.Equal("先生\r\nせんせい\r\n老师", Shown(main));

                // Ready stops the study and disables the timer, AutoPause pauses, AutoRun runs
                // again from the first word, and Typing pauses with RunType 3 stored.
                Ui.Click(main, "miTypeReady_Click");
                Assert.Equal("STATUS_STOPPED", Status(main));
                Assert.False(timer.Enabled);
                Ui.Click(main, "miTypeAutoPause_Click");
                Assert.Equal("STATUS_PAUSED", Status(main));
                Ui.Click(main, "miTypeAutoRun_Click");
                Assert.Equal("STATUS_RUNNING", Status(main));
                Assert.Equal("学生", Shown(main));
                Ui.Click(main, "miTypeTyping_Click");
                Assert.Equal("STATUS_PAUSED", Status(main));
                Assert.Equal(3, Ui.Get<Setting>(main, "currentSetting").RunType);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void NextPreviousScrollBarAndAltArrowsShowWordAndPosition()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.Click(main, "btnNext_Click");
                Assert.Equal("先生 2/31", Shown(main) + " " + Position(main));
                Ui.Click(main, "btnPre_Click");
                Assert.Equal("学生 1/31", Shown(main) + " " + Position(main));
                // Setting Value from code raises ValueChanged, and the form jumps straight to the
                // 13th of 31 words.
                Ui.Get<HScrollBar>(main, "hsWord").Value = 13;
                Assert.Equal("猫 13/31", Shown(main) + " " + Position(main));
                // 猫's description spans two lines of the book; its level 2 comes after them.
                Assert.Equal(2, Ui.Get<TrackBar>(main, "trbDifficult").Value);
                // Alt+Right moves to the next word and Alt+Left back, through the same key-up
                // handler as typing.
                Key(main, Keys.Alt | Keys.Right);
                Assert.Equal("犬 14/31", Shown(main) + " " + Position(main));
                Key(main, Keys.Alt | Keys.Left);
                Assert.Equal("猫 13/31", Shown(main) + " " + Position(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void RememberedBoxAndLevelControlsSetLevelFaceAndProgress()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                ToolTip tips = Ui.Get<ToolTip>(main, "toolTipMain");
                PictureBox face = Ui.Get<PictureBox>(main, "picDifficult");
                Ui.Click(main, "btnStart_Click");
                Tick(main);
                // Marking the word remembered gives level 0, a tooltip ending in level text 0, and
                // info row 4 starting with 6/31.
                ClickBox(main, "chkOK");
                Assert.Equal(0, Current(main).NewFlg);
                Assert.EndsWith(Value.difficultArray[0], tips.GetToolTip(face));
                Assert.StartsWith("6/31", Info(main, 4));
                Tick(main);
                Assert.Equal("先生", Shown(main));

                Ui.Get<TrackBar>(main, "trbDifficult").Value = 4;
                Assert.Equal(4, Current(main).NewFlg);
                Assert.EndsWith(Value.difficultArray[4], tips.GetToolTip(face));
                // This menu item takes the level from 4 to 5, while Alt+Down takes it from 4 to 3,
                // so the menu and the keys move the number in opposite directions.
                Ui.Click(main, "miDiffucultDown_Click");
                Assert.Equal(5, Current(main).NewFlg);
                Ui.Click(main, "miDifficultUp_Click");
                Key(main, Keys.Alt | Keys.Down);
                Assert.Equal(3, Current(main).NewFlg);
                Key(main, Keys.Alt | Keys.Up);
                Assert.Equal(4, Current(main).NewFlg);
                // Changed marks the word for saving when the form closes.
                Assert.True(Current(main).Changed);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void HideRememberedSkipsThemAndPassEndOffersTheRest()
        {
            Ui.Reset();
            // The levels are 1, 0, 2 and 1; HideRembered, spelled as in the file, hides level-0
            // words, and ShowDesc 0 leaves descriptions out of the reveal.
            WriteBook("一\tいち\tone\t1", "二\tに\ttwo\t0", "三\tさん\tthree\t2", "四\tよん\tfour\t1");
            Ui.SetSetting("HideRembered", 1);
            Ui.SetSetting("ShowDesc", 0);
            FrmMain main = Ui.StartMain();
            try
            {
                // Only 二 has level 0, so 3 of the 4 words remain to study.
                Assert.Equal("3", Info(main, 2));
                Ui.Click(main, "btnStart_Click");
                // 一 is marked remembered while shown; the tick then skips ahead to 三, at 2 of 3.
                ClickBox(main, "chkOK");
                Tick(main);
                Assert.Equal("三\r\nさん 2/3", Shown(main) + " " + Position(main));
                // Previous does not return to 一 once it is remembered.
                Ui.Click(main, "btnPre_Click");
                Assert.Equal("三\r\nさん", Shown(main));
                Tick(main);
                Assert.Equal("四\r\nよん", Shown(main));
                // A tick on the last word opens exactly one box; answering OK restarts over the 2
                // words not yet remembered, and the study keeps running.
                List<string> boxes = Ui.Answer(DialogResult.OK, () => Tick(main));
                Assert.Single(boxes);
                Assert.Equal("三\r\nさん 1/2", Shown(main) + " " + Position(main));
                Assert.Equal("2", Info(main, 2));
                Assert.Equal("STATUS_RUNNING", Status(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void DeleteBoxAndMenuMarkTheWord()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                CheckBox del = Ui.Get<CheckBox>(main, "chkDel");
                // The box follows each word's DelFlg: it is unchecked on the next word and checked
                // again on return, and miDel clears both the flag and its own check mark.
                ClickBox(main, "chkDel");
                Assert.True(Current(main).DelFlg);
                Ui.Click(main, "btnNext_Click");
                Assert.False(del.Checked);
                Ui.Click(main, "btnPre_Click");
                Assert.True(del.Checked);
                Ui.Click(main, "miDel_Click");
                Assert.False(Current(main).DelFlg);
                Assert.False(Ui.Get<ToolStripMenuItem>(main, "miDel").Checked);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ShowWordButtonShowsReadingAndDescriptionAtOnce()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                // Reading and description appear without any tick; Next then shows the following
                // word alone.
                Ui.Click(main, "btnShowWord_Click");
                Assert.Equal("学生\r\nがくせい\r\n学生", Shown(main));
                Ui.Click(main, "btnNext_Click");
                Assert.Equal("先生", Shown(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        /// <summary>In every display mode, and after 释义, the answer is the current word's and the next word follows.</summary>
        [Theory]
        [InlineData(1, false)]
        [InlineData(0, false)]
        [InlineData(1, true)]
        public void TypingRightAnswerShowsOkEscapeRaisesReturnLowersAndMovesOn(int showDesc, bool showWordFirst)
        {
            Ui.Reset();
            Ui.SetSetting("ShowDesc", showDesc);
            // The second word has an empty reading and the third has its reading in brackets,
            // covering both special cases of the answer check.
            WriteBook("学生\tがくせい\t学生\t1", "Apple\t\t苹果\t1", "昨日\t[きのう]\t昨天\t2");
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.Click(main, "miTypeTyping_Click");
                if (showWordFirst)
                {
                    Ui.Click(main, "btnShowWord_Click");
                }
                // Katakana is typed against a hiragana reading; an incomplete answer does not
                // match, and the full reading does.
                Type(main, "ガクセ", Keys.E);
                Assert.False(ResultShown(main));
                Type(main, "イ", Keys.I);
                Assert.True(ResultShown(main));
                // Escape after a right answer takes the level from 1 to 2; Return, below, takes
                // Apple's level from 1 to 0.
                Key(main, Keys.Escape);
                Assert.Equal(2, Current(main).NewFlg);
                // The first tick reveals the answered word's full entry; the second moves to the
                // next word.
                Tick(main);
                Assert.Equal("学生\r\nがくせい\r\n学生", Shown(main));
                Tick(main);
                Assert.Equal("Apple", Shown(main));

                // A word without reading, typed in other case.
                Type(main, "APPLE", Keys.E);
                Assert.True(ResultShown(main));
                // The line break and the Return key-up are sent together, as pressing Enter would
                // produce.
                Type(main, "\r\n", Keys.Return);
                Assert.Equal(0, Current(main).NewFlg);
                Tick(main);
                Tick(main);
                Assert.StartsWith("昨日", Shown(main));
                // The reading stored as [きのう].
                Type(main, "キノウ", Keys.U);
                Assert.True(ResultShown(main));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void LevelIsClampedAndUnreadableTextGivesOne()
        {
            Word word = new Word(1, "学生", "がくせい", "学生");
            // Pairs of input and expected level: values above 5 become 5, 0 stays 0, and a
            // negative value gives 1 rather than 0.
            int[][] cases = { new[] { -3, 1 }, new[] { 0, 0 }, new[] { 5, 5 }, new[] { 9, 5 } };
            foreach (int[] c in cases)
            {
                word.setFlg(c[0]);
                Assert.Equal(c[1], word.getFlg());
            }
            word.setFlg("4");
            Assert.Equal(4, word.getFlg());
            // Text that does not parse, and null, both give level 1.
            word.setFlg("x");
            Assert.Equal(1, word.getFlg());
            word.setFlg((string)null);
            Assert.Equal(1, word.getFlg());
        }

        [Fact]
        public void KanaConversionTurnsHiraganaOnlyAndKeepsNull()
        {
            // Hiragana, including small kana and ゎ, を and ん, are converted; the long-vowel mark,
            // katakana, Latin letters and kanji are unchanged, and null comes back as null.
            Assert.Equal("ヒラガナー", MyTool.changeToKata("ひらがなー"));
            Assert.Equal("カタカナ Abc 漢字", MyTool.changeToKata("カタカナ Abc 漢字"));
            Assert.Equal("ァヮヲン", MyTool.changeToKata("ぁゎをん"));
            Assert.Null(MyTool.changeToKata(null));
        }
    }
}
