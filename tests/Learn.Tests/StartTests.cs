/*
 * Starts FrmMain on the shipped files and checks the first word and info grid, then blanks the
 * book entry and checks that the form starts empty and its book row opens no dialog.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Learn.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsFirstWordOfShippedBookAndItsInfo()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                Assert.Equal("学生", Ui.Get<TextBox>(main, "txtWords").Text.Trim());
                DataGridView grid = Ui.Get<DataGridView>(main, "dgvInfo");
                Assert.Contains("sample.txt", grid[1, 0].Value.ToString());
                // Row 1 shows the book's word count, 31 for the shipped sample.
                Assert.Equal("31", grid[1, 1].Value.ToString());
                Assert.True(File.Exists(Path.Combine(Ui.Dir, "language", "chinese.txt")));
            }
            finally
            {
                Ui.Close(main);
            }

            // A settings file with no book entries starts with an empty book, and its book row
            // opens nothing.
            Ui.SetSetting("日语基础词汇", "");
            main = Ui.StartMain();
            try
            {
                Assert.Equal("", Ui.Get<TextBox>(main, "txtWords").Text.Trim());
                Assert.Equal("0", Ui.Get<DataGridView>(main, "dgvInfo")[1, 1].Value.ToString());
                Ui.Call(main, "dgvInfo_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                // Only the main form stays open after double-clicking the book row.
                Assert.Single(Application.OpenForms);
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
