/*
 * Gregorian calendar helpers: a leap-year test feeds the month-length lookup, a Zeller-style
 * formula gives a weekday number (0 is Sunday) that strDayOfWeek names in Japanese, and getNengo
 * labels a year with its Japanese era.
 */
namespace Learn {
    using System;

    public class ClassDate {
        public bool Leap(int year) {
            // For example 2024 and 2000 are leap years, 1900 is not.
            if ((((year % 4) == 0) && ((year % 100) != 0)) || ((year % 400) == 0)) {
                return true;
            }
            return false;
        }

        public int DaysOfMonth(int year, int month) {
            int[] monthDays = new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            // month must be 1 to 12 or the array index throws.
            return ((((month == 2) && this.Leap(year)) ? 29 : monthDays[month - 1]));
        }

        public int numDayOfWeek(int year, int month, int day) {
            // January and February count as months 13 and 14 of the year before, so 2024-01-01
            // gives (2023+505-20+5+35+1) % 7 = 1, Monday.
            if (month < 3) {
                year--;
                month += 12;
            }
            return (((((year + (year / 4)) - (year / 100)) + (year / 400)) + (((13 * month) + 8) / 5)) + day) % 7;
        }

        public string strDayOfWeek(int numDayOfWeek) {
            string[] dayNames = new string[] { "日曜日", "月曜日", "火曜日", "水曜日", "木曜日", "金曜日", "土曜日" };
            return dayNames[numDayOfWeek];
        }

        public string getNengo(int year) {
            int eraYear;
            string nen = "";
            // Each era counts from the year before its first, so 2019 gives the first-year form
            // with 元年 and 2020 gives 2年; 1867 and earlier give an empty string.
            if (year > 2018) {
                eraYear = year - 2018;
                nen = "令和";
            } else if (year > 1988) {
                eraYear = year - 1988;
                nen = "平成";
            } else if (year > 1925) {
                eraYear = year - 1925;
                nen = "昭和";
            } else if (year > 1911) {
                eraYear = year - 1911;
                nen = "大正";
            } else if (year > 1867) {
                eraYear = year - 1867;
                nen = "明治";
            } else {
                eraYear = 0;
                nen = "";
            }
            if (nen != "") {
                if (eraYear == 1) {
                    nen = nen + "元年";
                } else {
                    nen = nen + Convert.ToString(eraYear) + "年";
                }
            }
            return nen;
        }
    }
}
