/*
 * Converts between DateTime values and millisecond counts from the Unix epoch, and formats such
 * counts as text. Parse(DateTime) and Parse(long) are inverses. Most helpers build a local
 * DateTime (now, today, a given hour, the next month start) and pass it to Parse(DateTime), while
 * the string helpers go the other way. Times are treated as wall-clock values, with no time-zone
 * conversion anywhere.
 */
using System;

namespace ValleZo.Summoner.Model
{
    ///<summary>
    ///得到当前时间
    ///</summary>
    public class DateTimeHelper
    {
        public static DateTime Parse(long ticks)
        {
            return new DateTime(1970, 1, 1).AddMilliseconds(ticks);
        }

        public static long ParseNow()
        {
            DateTime now = DateTime.Now;
            return Parse(now);
        }

        public static uint ParseTime()
        {
            DateTime now = DateTime.Now;
            // Measures from 08:00 on the epoch day rather than midnight, so this count is 28800
            // seconds smaller than ParseNowSec at the same moment.
            TimeSpan timeSpan = now - new DateTime(1970, 1, 1, 8, 0, 0);
            var ts = (long)timeSpan.TotalMilliseconds;
            return (uint)(ts / 1000);
        }

        public static int ParseNowSec()
        {
            long now = ParseNow();
            return (int) (now/1000);
        }

        public static int GetMonthDays()
        {
            var now = DateTime.Now;
            return DateTime.DaysInMonth(now.Year, now.Month);
        }

        public static long ParseOpenDate(int hour)
        {
            DateTime date = new DateTime(2016, 7, 1, hour, 0, 0);
            return Parse(date);
        }

        public static long ParseDay(int day = 1)
        {
            DateTime date;
            // Keeps the current time of day, since the zero-amount Add calls below leave the value
            // unchanged; ParseDateDay and ParseDate(int) start from Today and so land on midnight.
            date = DateTime.Now.AddDays(day);
            date = date.AddMilliseconds(0);
            date = date.AddSeconds(0);
            date = date.AddMinutes(0);
            date = date.AddHours(0);
            return Parse(date);
        }

        public static long ParseDateDay(int day = 1)
        {
            DateTime date;
            date = DateTime.Today.AddDays(day);
            date = date.AddMilliseconds(0);
            date = date.AddSeconds(0);
            date = date.AddMinutes(0);
            date = date.AddHours(0);
            return Parse(date);
        }

        /// <summary>
        /// Gives the same result as ParseDateDay. A one-argument call ParseDate(x) binds here
        /// rather than to ParseDate(hour, day), because C# prefers the overload that omits no
        /// optional argument.
        /// </summary>
        public static long ParseDate(int day = 1)
        {
            DateTime date;
            date = DateTime.Today.AddDays(day);
            date = date.AddMilliseconds(0);
            date = date.AddSeconds(0);
            date = date.AddMinutes(0);
            date = date.AddHours(0);
            return Parse(date);
        }

        /// <summary>
        /// Returns the given hour on a day chosen relative to today. If that hour is still ahead,
        /// day 0 and day 1 both give today and a larger day gives one day less; once the hour has
        /// passed, day is added as is. For example, with hour 5 and day 1, a call at 03:00 gives
        /// today 05:00 and a call at 06:00 gives tomorrow 05:00, so day 1 yields the next
        /// occurrence.
        /// </summary>
        public static long ParseDate(int hour, int day = 0)
        {
            DateTime date;
            date = DateTime.Today.Date;
            if (DateTime.Now.Hour < hour)
            {
                int accDay = day;
                if (accDay <= 0) accDay++;
                date = DateTime.Today.Date.AddDays(accDay - 1);
                date = date.AddHours(hour);
            }
            else
            {
                date = DateTime.Today.Date.AddDays(day);
                date = date.AddHours(hour);
            }
            return Parse(date);
        }

        public static int GetWeekDay(int cdHour)
        {
            // Shifting back cdHour hours makes the hours before cdHour count as the previous day.
            // Sunday (0) is then renumbered 7, giving 1 for Monday through 7 for Sunday; Monday
            // 03:00 with cdHour 5 gives 7.
            var date = DateTime.Now.AddHours(-1 * cdHour);
            int weekday = (int) date.DayOfWeek;
            if (weekday == 0) weekday = 7;
            return weekday;
        }


        public static long ParseLtMonthDay(int hour, long nextServerCd)
        {
            DateTime date;
            DateTime nextServerDate;
            date = DateTime.Today.AddDays((1 - DateTime.Today.Day)).AddMonths(1).AddDays(-1).AddDays(1);
            date = date.AddHours(hour);
            nextServerDate = Parse(nextServerCd);
            // Only when nextServerCd and today both fall on the 1st and the hour has not come yet
            // does the result move back from next month's start to this month's, e.g. the 1st at
            // 02:00 with hour 5 gives today 05:00.
            if (nextServerDate.Day == 1 && nextServerDate.Day == DateTime.Today.Day && DateTime.Now.Hour < hour)
                date = date.AddMonths(-1);
            return Parse(date);
        }

        public static long Parse(DateTime date)
        {
            // DateTime subtraction ignores Kind, so a local date is measured by its wall-clock
            // value as though it were UTC.
            return (long)(date - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        public static long ParseTimeString(string time)
        {
            DateTime date = DateTime.Parse(time);
            return Parse(date);
        }

        public static string getShortTimeString(long ticks)
        {
            DateTime date = Parse(ticks);
            return string.Format("{0:yyyy.MM.dd}", date);
        }


        public static string getTimeString(long ticks)
        {
            DateTime date = Parse(ticks);
            return string.Format("{0:yyyy.MM.dd HH:mm:ss}", date);
        }

        public static string getTimeStringEx(long ticks)
        {
            DateTime date = Parse(ticks);
            return string.Format("{0:yyyy年MM月dd日 HH:mm}", date);
        }

        public static string getTimeStringUTC(long ticks)
        {
            DateTime date = Parse(ticks);
            return string.Format("{0:yyyy.MM.dd HH:mm:ss}", date);
        }
    }
}
