/*
 * Covers editing the current word through FrmWordEdit and copying words into data/mywords.txt
 * through FrmAppend, one word or a checked batch. Dialogs are driven with Ui.WithDialog while
 * message boxes are answered by Ui.Answer. Written files are read back through FileMan.readWords
 * with a Setting naming the book, so the checks go through the program's own reader. The append
 * test then registers mywords.txt as a book in setting.ini and restarts FrmMain on it to show that
 * the file can be studied.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Learn.form;
using Xunit;

namespace Learn.Tests
{
    public class WordEditAppendTests
    {
        static string MyFile
        {
            get { return Path.Combine(Ui.Dir, "data", "mywords.txt"); }
        }

        static List<Word> ReadBook(string fileName)
        {
            // FileMan is rooted at the test folder, and only BookFileName is set in the Setting.
            return new FileMan(Ui.Dir).readWords(new Setting { BookFileName = fileName });
        }

        [Fact]
        public void EditCurrentWordShowsInMainAndIsSavedOnClose()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                Ui.Click(main, "btnNext_Click");
                Word current = Ui.Get<Word>(main, "currentWord");
                string before = current.getWord();

                // Cancel keeps the word as it was.
                Ui.WithDialog<FrmWordEdit>(() => Ui.Click(main, "miEdit_Click"), d =>
                {
                    Assert.Equal(before, Ui.Get<TextBox>(d, "txtWord").Text);
                    // The text is changed and then cancelled, so the word stays as it was and
                    // needSaveWord stays false.
                    Ui.Get<TextBox>(d, "txtWord").Text = "X";
                    Ui.Get<Button>(d, "btnCancel").PerformClick();
                });
                Assert.Equal(before, current.getWord());
                Assert.False(Ui.Get<bool>(main, "needSaveWord"));

                Ui.WithDialog<FrmWordEdit>(() => Ui.Click(main, "miEdit_Click"), d =>
                {
                    Assert.Equal(before, Ui.Get<TextBox>(d, "txtWord").Text);
                    Ui.Get<TextBox>(d, "txtWord").Text = "老师";
                    Ui.Get<TextBox>(d, "txtRead").Text = "ろうし";
                    Ui.Get<TextBox>(d, "txtDes").Text = "教师\r\n先生";
                    // Index 4 gives level 4, as the track bar shows afterwards.
                    Ui.Get<ComboBox>(d, "cmbDifficult").SelectedIndex = 4;
                    Ui.Get<CheckBox>(d, "chkDel").Checked = true;
                    Ui.Click(d, "btnOK_Click");
                });

                Assert.Equal("老师", Ui.Get<TextBox>(main, "txtWords").Text.Trim());
                Assert.Equal(4, Ui.Get<TrackBar>(main, "trbDifficult").Value);
                Assert.True(Ui.Get<CheckBox>(main, "chkDel").Checked);
                Assert.True(current.Changed);
                // The edit shows at once in the main form, with NewWord holding the new text and
                // Changed marking it for saving.
                Assert.Equal("老师", current.NewWord);

                // Closing asks two questions, both answered Yes, and the edited word is then the
                // second word of sample.txt.
                List<string> texts = Ui.Answer(DialogResult.Yes, () => main.Close());
                Assert.Equal(2, texts.Count);
                Word saved = ReadBook("sample.txt")[1];
                // The CRLF typed in the description is read back as a single "\n".
                Assert.Equal(new[] { "老师", "ろうし", "教师\n先生" }, new[] { saved.getWord(), saved.getRead(), saved.getDes() });
                Assert.Equal(4, saved.getFlg());
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AppendOneAndBatchTwoGiveABookThatCanBeStudied()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            // ToList copies the list, but the Word objects are shared, so setDes on words[2]
            // changes the word the form holds.
            List<Word> words = Ui.Get<List<Word>>(main, "wordsListCurrent").ToList();
            try
            {
                Assert.False(File.Exists(MyFile));
                // miAppend appends the current word, 学生, and reports it in one box.
                List<string> texts = Ui.Answer(DialogResult.OK, () => Ui.Click(main, "miAppend_Click"));
                Assert.Contains("学生", texts.Single());

                // A description with a line break is written in quotes and read back whole.
                words[2].setDes("学校\n学堂");
                // The batch dialog lists every word; checking items 1 and 2 appends both, and one
                // box reports the count.
                texts = Ui.Answer(DialogResult.OK, () => Ui.WithDialog<FrmAppend>(
                    () => Ui.Click(main, "miAppendBatch_Click"), d =>
                    {
                        CheckedListBox list = Ui.Get<CheckedListBox>(d, "chkWords");
                        Assert.Equal(words.Count, list.Items.Count);
                        list.SetItemChecked(1, true);
                        list.SetItemChecked(2, true);
                        Ui.Click(d, "btnOK_Click");
                    }));
                Assert.Contains("2", texts.Single());
            }
            finally
            {
                Ui.Close(main);
            }

            // mywords.txt holds the first three words in order, with NewFlg written as each word's
            // level.
            List<Word> mine = ReadBook("mywords.txt");
            Assert.Equal(new[] { words[0], words[1], words[2] }.Select(w => w.getWord() + "|" + w.getRead() + "|" + w.getDes() + "|" + w.NewFlg),
                         mine.Select(w => w.getWord() + "|" + w.getRead() + "|" + w.getDes() + "|" + w.getFlg()));

            // The file listed as a book is chosen and studied.
            File.AppendAllText(Path.Combine(Ui.Dir, "config", "setting.ini"), "我的单词=mywords.txt\r\n");
            Ui.SetSetting("BookIndex", 1);
            main = Ui.StartMain();
            try
            {
                Assert.Equal("学生", Ui.Get<TextBox>(main, "txtWords").Text.Trim());
                // Info row 1 counts the 3 appended words.
                Assert.Equal("3", Ui.Get<DataGridView>(main, "dgvInfo")[1, 1].Value.ToString());
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AppendReportsNothingCheckedAndAFileItCannotWrite()
        {
            Ui.Reset();
            FrmAppend append = new FrmAppend();
            try
            {
                List<Word> words = new List<Word> { new Word(1, "a", "b", "c") };
                append.setList(words);
                // The folder nodir does not exist, so Append reports a failure in one box.
                append.setFileName(Path.Combine(Ui.Dir, "nodir", "mywords.txt"));
                List<string> texts = Ui.Answer(DialogResult.OK, () => append.Append(words[0]));
                Assert.StartsWith("单词追加失败", texts.Single());

                append.setFileName(MyFile);
                texts = Ui.Answer(DialogResult.OK, () => Ui.WithDialog<FrmAppend>(() => append.ShowDialog(), d =>
                {
                    // OK with nothing checked keeps the dialog open, shows the prompt and writes
                    // no file.
                    Ui.Click(d, "btnOK_Click");
                    Assert.True(d.Visible);
                }));
                Assert.Equal("请选择要追加的单词。", texts.Single());
                Assert.False(File.Exists(MyFile));
            }
            finally
            {
                append.Dispose();
            }
        }
    }
}
