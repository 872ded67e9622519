/*
 * Plans a spaced-review study schedule. creatTask lays out one numbered, dated label per day of
 * the plan and records which entry is today and which should be selected first. getLearnList
 * tells, for a given day, which earlier days' lists fall due. The today and default indices hold
 * -1 until creatTask has run.
 */
namespace Learn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MemoryCurve
    {
        private int todayIndex = -1;
        private int selectedIndex = -1;
        private int defaultSelectedIndex = -1;
        private const string DATE_FORMAT = "yyyy-MM-dd";

        public List<int> getLearnList(int iDays, int maxTaskCount)
        {
            // Review gaps in days: a list learned on day t is due again on days t, t+1, t+3, t+7
            // and so on.
            int[] days = new int[] { 1, 2, 4, 8, 15, 30, 60, 120, 240, 500, 1000, 2000, 4000, 8000, 15000 };

            List<int> result = new List<int>();
            // Past the largest gap nothing is due, so an empty list comes back.
            if (iDays > days[days.Length - 1])
            {
                return result;
            }

            for (int i = 0; i < days.Length; i++)
            {
                int t = iDays - days[i] + 1;
                // The gaps grow, so once t drops to 0 or below every later t would too. A t above
                // maxTaskCount is skipped, but the loop goes on. With iDays 5 and maxTaskCount 10,
                // t runs 5, 4, 2 and the result is [2, 4, 5].
                if (t <= 0)
                {
                    break;
                }

                if (t <= maxTaskCount)
                {
                    result.Add(t);
                }
            }
            result.Reverse();
            return result;
        }

        public List<string> creatTask(string startDate, int wordCount, int wordPerDay)
        {
            // Reads year, month and day from fixed positions, so the text must be laid out like
            // yyyy-MM-dd.
            DateTime dtStartDate = new DateTime(int.Parse(startDate.Substring(0, 4)),
                int.Parse(startDate.Substring(5, 2)),
                int.Parse(startDate.Substring(8, 2)));

            return creatTask(dtStartDate, wordCount, wordPerDay);
        }

        public List<string> creatTask(DateTime startDate, int wordCount, int wordPerDay)
        {
            List<string> learnList = new List<string>();

            DateTime dtStartDate;
            try
            {
                // Round-trips through DATE_FORMAT to drop the time of day, so the comparison with
                // DateTime.Today below can match; if this fails, a fixed fallback date is used.
                string[] dateParts = startDate.ToString(DATE_FORMAT).Split('-');
                dtStartDate = new DateTime(int.Parse(dateParts[0]), int.Parse(dateParts[1]), int.Parse(dateParts[2]));
            }
            catch
            {
                dtStartDate = new DateTime(2008, 9, 3);
            }

            DateTime newDate = dtStartDate;

            // Days of new words, rounded up: 100 words at 30 per day gives 4 days and 18 entries.
            // A wordPerDay of 0 throws.
            int days = wordCount / wordPerDay;
            if (wordCount % wordPerDay > 0)
            {
                days++;
            }

            int maxTaskCount = days + 15 - 1;
            // Starts a day early because the loop adds a day before each use, so entry 1 is the
            // start date. todayIndex stays -1 if today is outside the range.
            newDate = newDate.AddDays(-1);
            todayIndex = -1;

            string entry;
            for (int i = 1; i <= maxTaskCount; i++)
            {
                newDate = newDate.AddDays(1);

                if (newDate == DateTime.Today)
                {
                    todayIndex = i - 1;
                    entry = newDate.ToString("yyyy年MM月dd日'('ddd')'");
                }
                else
                {
                    entry = newDate.ToString("yyyy年MM月dd日'('ddd')'");
                }

                // Pads numbers below 10 with a space so the labels line up, as in " 9-" and "10-".
                if (i < 10)
                {
                    entry = " " + i + "-" + entry;
                }
                else
                {
                    entry = i + "-" + entry;
                }
                learnList.Add(entry);
            }

            // A plan that has not begun selects its first entry; any other selects its last.
            if (dtStartDate > DateTime.Today)
            {
                defaultSelectedIndex = 0;
            }
            else
            {
                defaultSelectedIndex = learnList.Count - 1;
            }

            return learnList;
        }

        /// <summary>
        /// Zero-based position of today's entry in the most recently built list, or -1.
        /// </summary>
        public int TodayIndex
        {
            get
            {
                return todayIndex;
            }

            set
            {
                todayIndex = value;
            }
        }


        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }

            set
            {
                selectedIndex = value;
            }
        }


        public int DefaultSelectedIndex
        {
            get
            {
                return defaultSelectedIndex;
            }

            set
            {
                defaultSelectedIndex = value;
            }
        }
    }
}
