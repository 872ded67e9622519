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
                Assert.Equal("31", grid[1, 1].Value.ToString());
                Assert.True(File.Exists(Path.Combine(Ui.Dir, "language", "chinese.txt")));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
