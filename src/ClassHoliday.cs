/*
 * Works out whether a given year, month and day is a holiday and returns its name, or an empty
 * string when it is not. Fixed-date holidays come from nHoliday1, Monday holidays tied to a week
 * of the month come from nHoliday2, the two equinox days come from formulas, and one-off days come
 * from nHolidayOnce. Each int table pairs row by row with its name array and ends in an all-zero
 * sentinel row. strHoliday combines the first three sources, strHurikae and strKyujitu derive
 * substitute and in-between days from strHoliday, and strAnyHoliday tries every source in turn.
 */
using System;

namespace Learn
{
    /// <summary>
    /// 判断是否为节假日及其名称
    /// </summary>
    public class ClassHoliday
    {
        /// <summary>
        /// Used only for numDayOfWeek, whose result strHoliday2, strHurikae and strKyujitu compare
        /// with 0 and 1.
        /// </summary>
        ClassDate date = new ClassDate();

        // 祝日 1
        private int[,] nHoliday1 = new int[,] { 
            {1948, 9999,  1,  1},   
            {1948, 1999,  1, 15},   
            {1967, 9999,  2, 11},   
            {1948, 1988,  4, 29},   
            {1989, 2006,  4, 29},   
            {2007, 9999,  4, 29},   
            {1948, 9999,  5,  3},   
            {2007, 9999,  5,  4},   
            {1948, 9999,  5,  5},   
            {1996, 2002,  7, 20},   
            {1966, 2002,  9, 15},   
            {1966, 1999, 10, 10},   
            {1948, 9999, 11,  3},   
            {1948, 9999, 11, 23},   
            {1989, 2018, 12, 23},   
            {2020, 9999,  2, 23},   
            {2016, 9999,  8, 11},   
            {0   ,    0,  0,  0} 
        };

        /// <summary>
        /// Names for nHoliday1 by row index; each row there holds first year, last year (both
        /// inclusive), month and day. A row added or removed there needs the same change here, and
        /// the trailing empty string sits at the sentinel's index.
        /// </summary>
        private string[] sHoliday1 = new string[] {
            "元旦",		            //  1
			"成人の日",			    //  2
			"建国記念の日",		    //  3
			"天皇誕生日",		    //  4
			"みどりの日",		    //  5
			"昭和の日",		        //  6
			"憲法記念日",		    //  7
			"みどりの日",		    //  8
			"こどもの日",		    //  9
			"海の日",			    // 10
			"敬老の日",			    // 11
			"体育の日",			    // 12
			"文化の日",			    // 13
			"勤労感謝の日",		    // 14
			"天皇誕生日",		    // 15
			"天皇誕生日",		    // 16
			"山の日",			    // 17
			""                      // (18)
        };
        // 祝日 2
        private int[,] nHoliday2 = new int[,] {
            {2000, 9999,  1,   2},   
            {2003, 9999,  7,   3},   
            {2003, 9999,  9,   3},   
            {2000, 2019, 10,   2},   
            {2020, 9999, 10,   2},   
            {0   ,    0,  0,  0} 
        };

        /// <summary>
        /// Names for nHoliday2 by row index; each row there holds first year, last year, month and
        /// the week of the month on which the day falls.
        /// </summary>
        private string[] sHoliday2 = new string[] {
			"成人の日",		        //  1
			"海の日",			    //  2
			"敬老の日",		        //  3
			"体育の日",			    //  4
			"スポーツの日",		    //  5
			""                      // (6)
        };
        // 祝日 一時的な祝日
        private int[,] nHolidayOnce = new int[,] {
            {1959,  4, 10},   
            {1989,  2, 24},   
            {1990, 11, 12},   
            {1993,  6,  9},   
            {0   ,  0,  0} 
        };

        /// <summary>
        /// Names for nHolidayOnce by row index; each row there is an exact year, month and day.
        /// </summary>
        private string[] sHolidayOnce = new string[] {
            "皇太子明仁親王の結婚の儀",             //  1
			"昭和天皇の大喪の礼",                   //  2
			"即位礼正殿の儀",                   //  3
			"皇太子徳仁親王の結婚の儀",                 //  4
			""              //  5
        };


        /// <summary>
        /// その年の春分日、秋分日の日付取得
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public int DayOfHaru(int year)
        {
            // The result is the March day, truncated toward zero. Example for 2024: 20.8431 +
            // 0.242194 × 44 − (int)(44 / 4.0) = 20.8431 + 10.6565 − 11 = 20.4996, which gives 20.
            if (year >= 1851 && year <= 1899)
            {
                return (int)(19.8277 + 0.242194 * (year - 1980) - ((int)((year - 1983) / 4.0)));
            }
            else if (year >= 1900 && year <= 1979)
            {
                return (int)(20.8357 + 0.242194 * (year - 1980) - ((int)((year - 1983) / 4.0)));
            }
            else if (year >= 1980 && year <= 2099)
            {
                return (int)(20.8431 + 0.242194 * (year - 1980) - ((int)((year - 1980) / 4.0)));
            }
            else if (year >= 2100 && year <= 2150)
            {
                return (int)(21.851 + 0.242194 * (year - 1980) - ((int)((year - 1980) / 4.0)));
            }
            else
            {
                // Years outside 1851–2150 give 0, which matches no calendar day, so strHoliday
                // then finds no spring equinox day.
                return 0;
            }
        }

        /// <summary>
        /// Same shape as DayOfHaru but for the September day; for 2024 it gives 23.2488 + 10.6565 −
        /// 11 = 22.9053, truncated to 22.
        /// </summary>
        public int DayOfAki(int year)
        {
            if (year >= 1851 && year <= 1899)
            {
                return (int)(22.2588 + 0.242194 * (year - 1980) - ((int)((year - 1983) / 4.0)));
            }
            else if (year >= 1900 && year <= 1979)
            {
                return (int)(23.2588 + 0.242194 * (year - 1980) - ((int)((year - 1983) / 4.0)));
            }
            else if (year >= 1980 && year <= 2099)
            {
                return (int)(23.2488 + 0.242194 * (year - 1980) - ((int)((year - 1980) / 4.0)));
            }
            else if (year >= 2100 && year <= 2150)
            {
                return (int)(24.2488 + 0.242194 * (year - 1980) - ((int)((year - 1980) / 4.0)));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 指指定日期是否是节假日
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public string strHoliday(int year, int month, int day)
        {
            // 1948年7月20日以前
            if (year < 1948 || (year == 1948 && (month < 7 || (month == 7 && day < 20))))
            {
                return "";
            }
            // 祝日判定
            string strHoliday = strHoliday1(year, month, day);
            // Fixed-date names take precedence over the Monday rules, and both take precedence
            // over the equinox formulas; the first non-empty result wins.
            if (!"".Equals(strHoliday))
            {
                return strHoliday;
            }
            strHoliday = strHoliday2(year, month, day);
            if (!"".Equals(strHoliday))
            {
                return strHoliday;
            }
            if (month == 3 && day == DayOfHaru(year))
            {
                return "春分の日";
            }
            if (month == 9 && day == DayOfAki(year))
            {
                return "秋分の日";
            }
            return "";
        }

        /// <summary>
        /// 该获得指定日期的节假日
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public string strHoliday1(int year, int month, int day)
        {
            // Linear scan. Row i is tested before the sentinel check, so the sentinel row itself
            // is never matched and the first matching row's name is returned.
            int i = 0;
            while (true)
            {
                if ((year >= nHoliday1[i, 0]) && (year <= nHoliday1[i, 1]) &&
                   (month == nHoliday1[i, 2]) && (day == nHoliday1[i, 3]))
                {
                    return sHoliday1[i];
                }
                i = i + 1;
                if (nHoliday1[i, 0] == 0)
                {
                    break;
                }
            }
            return "";
        }

        public string strHoliday2(int year, int month, int day)
        {
            // Only dates for which numDayOfWeek returns 1 can match a week-of-month rule; any
            // other date returns empty at once.
            if (date.numDayOfWeek(year, month, day) != 1)
            {
                return "";
            }
            int nWeekOfMonth;
            // Week of the month is the 1-based count of seven-day blocks: day 14 gives 14 / 7 = 2,
            // and day 15 gives 15 / 7 + 1 = 3.
            if ((day % 7) == 0)
            {
                nWeekOfMonth = day / 7;
            }
            else
            {
                nWeekOfMonth = day / 7 + 1;
            }
            int i = 0;
            while (true)
            {
                if ((year >= nHoliday2[i, 0]) && (year <= nHoliday2[i, 1]) &&
                   (month == nHoliday2[i, 2]) && (nWeekOfMonth == nHoliday2[i, 3]))
                {
                    return sHoliday2[i];
                }
                i = i + 1;
                if (nHoliday2[i, 0] == 0)
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// 振替休日
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public string strHurikae(int year, int month, int day)
        {
            // 曜日取得
            int nYoubi = date.numDayOfWeek(year, month, day);
            // 直前の日曜日取得
            int nPrevDay = day - nYoubi; // 0, 1(日曜起算)
            // 1973年4月12日以前
            if (year < 1973 || (year == 1973 && (month < 4 || (month == 4 && day < 12))))
            {
                return "";
            }
            // 祝日なら
            if (strHoliday(year, month, day) != "")
            {
                // A date that is itself a holiday by strHoliday is never reported as a substitute
                // day.
                return "";
            }
            // 2006年まで
            if (year < 2007)
            {
                // 振替休日は月曜日
                if ((nYoubi == 1) && (strHoliday(year, month, nPrevDay) != ""))
                {
                    // Before 2007, only a day with weekday number 1 whose nPrevDay is a holiday
                    // qualifies; for example, nYoubi 1 on the 6th checks the 5th.
                    return ("振替休日");
                }
            }
            else
            {
                // 日曜に当たる場合
                if (strHoliday(year, month, nPrevDay) != "")
                {
                    // From 2007, every day from nPrevDay up to the day before must be a holiday.
                    // Example: day 6 with nYoubi 3 gives nPrevDay 3, so the 3rd, 4th and 5th must
                    // all be holidays, and one ordinary day among them ends with an empty result.
                    for (int i = nPrevDay; i < day; i++)
                    {
                        if (strHoliday(year, month, i) == "")
                        {
                            return "";
                        }
                    }
                    return ("振替休日");
                }
            }
            return "";
        }
        /// <summary>
        /// 該当日が休日に挟まれた国民の休日かどうか判定
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public string strKyujitu(int year, int month, int day)
        {
            // 1985年12月27日以前
            if (year < 1985 || (year == 1985 && (month < 12 || (month == 12 && day < 27))))
            {
                return "";
            }
            // 2006年まで
            if (year < 2007)
            {
                // 日曜または振替休日なら
                if ((date.numDayOfWeek(year, month, day) == 0) || (strHurikae(year, month, day)) != "")
                {
                    // Before 2007, a day whose weekday number is 0 or that is already a substitute
                    // day cannot be an in-between day.
                    return "";
                }
            }
            else
            {
                // 祝日なら
                if (strHoliday(year, month, day) != "")
                {
                    // From 2007, the exclusion is a named holiday on the day itself instead.
                    return "";
                }
            }
            // 休日なら
            if ((strHoliday(year, month, day - 1) != "") && (strHoliday(year, month, day + 1) != ""))
            {
                // Both neighbours, found as day − 1 and day + 1 in the same month, must be
                // holidays by strHoliday; substitute, in-between and one-off days do not count as
                // neighbours.
                return "国民の休日";
            }
            return "";
        }

        public string strHolidayOnce(int year, int month, int day)
        {
            // The year must match exactly as well, so each row applies to a single date only.
            int i = 0;
            while (true)
            {
                if ((year == nHolidayOnce[i, 0]) &&
                   (month == nHolidayOnce[i, 1]) &&
                   (day == nHolidayOnce[i, 2]))
                {
                    return sHolidayOnce[i];
                }
                i = i + 1;
                if (nHolidayOnce[i, 0] == 0)
                {
                    break;
                }
            }
            return "";
        }
        
        public string strAnyHoliday(int year, int month, int day)
        {
            // Order sets priority: a named holiday beats a substitute day, which beats an
            // in-between day, which beats a one-off day; an empty string means none of them
            // applies.
            string strResult = strHoliday(year, month, day);
            if (!"".Equals(strResult))
            {
                return strResult;
            }
            strResult = strHurikae(year, month, day);
            if (!"".Equals(strResult))
            {
                return strResult;
            }
            strResult = strKyujitu(year, month, day);
            if (!"".Equals(strResult))
            {
                return strResult;
            }
            // One-off days are checked only here, so strHurikae and strKyujitu never treat them as
            // holidays when testing neighbouring dates.
            strResult = strHolidayOnce(year, month, day);
            if (!"".Equals(strResult))
            {
                return strResult;
            }
            return "";
        }

    }
}
