/*
 * Drives the calendar dialog the way a user does, through FrmMain's calendar button. The first
 * test checks the page FrmMain writes from the background image and colour settings. The other two
 * check the month grid and era heading, the jump back to today, and that the chosen tab is kept
 * across a restart. Each test starts from Ui.Reset and closes the main window in a finally.
 * OpenCalendar closes the dialog even when an assertion inside it throws, so a failure does not
 * leave a window open for later tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Learn.form;
using Xunit;

namespace Learn.Tests
{
    public class CalendarTests
    {
        /// <summary>
        /// Opens the calendar from btnCalendar as a user's click does; work runs on the open dialog,
        /// which is closed even when an assertion in work fails.
        /// </summary>
        private static void OpenCalendar(FrmMain main, Action<FrmCalendar> work)
        {
            Ui.WithDialog<FrmCalendar>(() => Ui.Click(main, "btnCalendar_Click"), cal =>
            {
                try
                {
                    work(cal);
                }
                finally
                {
                    cal.Close();
                }
            });
        }

        [Fact]
        public void CalendarButtonShowsThisMonthOnBothTabs()
        {
            Ui.Reset();
            Directory.CreateDirectory(Path.Combine(Ui.Dir, "images"));
            // A real 4×4 image file is needed so the BackgroundImage setting names something that
            // exists under images.
            new Bitmap(4, 4).Save(Path.Combine(Ui.Dir, "images", "wall.png"));
            Ui.SetSetting("BackgroundImage", "wall.png");
            Ui.SetSetting("BackColor", "Aqua");
            FrmMain main = Ui.StartMain();
            try
            {
                // The page is written when FrmMain makes the calendar at start; the dialog deletes it
                // again once it is shown.
                string page = File.ReadAllText(Ui.Dir + FileMan.calTempFileName);
                // The image path is written relative to a page that sits one directory below
                // Ui.Dir.
                Assert.Contains("body background='../images/wall.png'", page);
                // Aqua from the BackColor setting appears as its hex value #00FFFF in the style
                // rule for today's cell.
                Assert.Contains("td.today { background: #00FFFF; }", page);
                // No template placeholder may be left unreplaced in the written page.
                Assert.DoesNotContain("today_bg_color", page);
                // Taken once, before the dialog opens, so the heading, day and cell checks all use
                // the same date.
                DateTime now = DateTime.Now;
                OpenCalendar(main, cal =>
                {
                    Assert.Equal("tabCalendarCN", Ui.Get<TabControl>(cal, "tabCalendar").SelectedTab.Name);
                    // Heading is the era year text from ClassDate followed by the month number and
                    // 月.
                    Assert.Equal(new ClassDate().getNengo(now.Year) + now.Month + "月", Ui.Get<Label>(cal, "lblJpYear").Text);
                    DataGridView grid = Ui.Get<DataGridView>(cal, "dgvCalendar");
                    int first = new ClassDate().numDayOfWeek(now.Year, now.Month, 1);
                    // Column is the weekday with Sunday as 0, row is the week. For example, if the
                    // 1st is a Wednesday (first = 3), the 20th gives 22, so it sits in column 1,
                    // row 3.
                    DataGridViewCell today = grid[(first + now.Day - 1) % 7, (first + now.Day - 1) / 7];
                    // StartsWith rather than Equal, because a holiday cell holds the day, a line
                    // break and the holiday name.
                    Assert.StartsWith(now.Day.ToString(), today.Value.ToString());
                    // Today's cell takes the BackColor setting as its background.
                    Assert.Equal(Color.Aqua, today.Style.BackColor);
                });
            }
            finally
            {
                Ui.Close(main);
                Directory.Delete(Path.Combine(Ui.Dir, "images"), true);
            }
        }

        [Fact]
        public void JapaneseTabDrawsChosenMonthWithHolidaysAndEraAndReturnsToToday()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                OpenCalendar(main, cal =>
                {
                    ComboBox year = Ui.Get<ComboBox>(cal, "cmbYear");
                    ComboBox month = Ui.Get<ComboBox>(cal, "cmbMonth");
                    Label heading = Ui.Get<Label>(cal, "lblJpYear");
                    DataGridView grid = Ui.Get<DataGridView>(cal, "dgvCalendar");
                    year.Text = "1989";
                    month.Text = "5";
                    // 1989 is shown as the first year (元年) of 平成.
                    Assert.Equal("平成元年5月", heading.Text);

                    // May 2024 starts on a Wednesday: the 3rd is in row 0 column 5, the 6th in row 1 column 1.
                    year.Text = "2024";
                    // Only the year changes here; month stays 5 from the line above.
                    Assert.Equal(new ClassDate().getNengo(2024) + "5月", heading.Text);
                    Assert.Equal("3" + Environment.NewLine + "憲法記念日", grid[5, 0].Value);
                    Assert.Equal("6" + Environment.NewLine + "振替休日", grid[1, 1].Value);
                    Assert.Equal(Color.Red, grid[1, 1].Style.ForeColor);
                    // An ordinary day holds a plain int, while a holiday cell holds a string. The
                    // 12th is a Sunday, shown in red; the 18th in column 6 is a Saturday, shown in
                    // blue; and the weekday 13th is black.
                    Assert.Equal(12, grid[0, 2].Value);
                    Assert.Equal(Color.Red, grid[0, 2].Style.ForeColor);
                    Assert.Equal(Color.Blue, grid[6, 2].Style.ForeColor);
                    Assert.Equal(13, grid[1, 2].Value);
                    Assert.Equal(Color.Black, grid[1, 2].Style.ForeColor);
                    // Cells before the 1st are empty strings, not null.
                    Assert.Equal(string.Empty, grid[0, 0].Value);

                    // Today's era and holidays: 令和 from 2019, the Emperor's birthday on 2/23 from 2020.
                    year.Text = "2019";
                    Assert.Equal("令和元年5月", heading.Text);
                    year.Text = "2026";
                    month.Text = "2";
                    // 2026 is year 8, counted with 2019 as year 1.
                    Assert.Equal("令和8年2月", heading.Text);
                    Assert.Equal("23" + Environment.NewLine + "天皇誕生日", grid[1, 3].Value);
                    month.Text = "8";
                    Assert.Equal("11" + Environment.NewLine + "山の日", grid[2, 2].Value);
                    month.Text = "10";
                    Assert.Equal("12" + Environment.NewLine + "スポーツの日", grid[1, 2].Value);
                    month.Text = "12";
                    // 12/23 in 2026 is an int with no holiday name, because the birthday holiday
                    // has moved to 2/23.
                    Assert.Equal(23, grid[3, 3].Value);

                    // Returns both combo boxes and the heading to the current month.
                    Ui.Click(cal, "btnCurrent_Click");
                    Assert.Equal(DateTime.Now.Year.ToString(), year.Text);
                    Assert.Equal(DateTime.Now.Month.ToString(), month.Text);
                    Assert.Equal(new ClassDate().getNengo(DateTime.Now.Year) + DateTime.Now.Month + "月", heading.Text);
                });
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ChosenTabIsKeptInSettingsAcrossRestart()
        {
            Ui.Reset();
            FrmMain main = Ui.StartMain();
            try
            {
                OpenCalendar(main, cal =>
                {
                    TabControl tabs = Ui.Get<TabControl>(cal, "tabCalendar");
                    Assert.Equal("tabCalendarCN", tabs.SelectedTab.Name);
                    // Switching away from the default tab is the change that must be written to
                    // the settings.
                    tabs.SelectedTab = Ui.Get<TabPage>(cal, "tabCalendarJP");
                });
            }
            finally
            {
                Ui.Close(main);
            }
            // Settings are written by the time the main window is closed.
            Assert.Contains("ShowCNCalendar=0", File.ReadAllLines(Path.Combine(Ui.Dir, "config", "setting.ini")));

            main = Ui.StartMain();
            try
            {
                string shown = null;
                // The lambda stores the tab name so the assertion runs after the dialog is closed.
                OpenCalendar(main, cal => shown = Ui.Get<TabControl>(cal, "tabCalendar").SelectedTab.Name);
                Assert.Equal("tabCalendarJP", shown);
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
