/*
 * Decides whether enough calendar days have passed since the last update check. It counts days by
 * hand from year, month and day numbers rather than with DateTime arithmetic, and IsOnTimeNow is
 * the public entry point that the private helpers serve.
 */
using System;

namespace ZwUpdateHost.Model
{
    /// <summary>
    /// 时间支持类
    /// </summary>
    class TimeSupport
    {
        /// <summary>
        /// 计算两个时间相差的天数
        /// </summary>
        /// <param name="yearLast">上次的年</param>
        /// <param name="monthLast">上次的月</param>
        /// <param name="dayLast">上次的日</param>
        /// <param name="yearNow">当前的年</param>
        /// <param name="monthNow">当前的月</param>
        /// <param name="dayNow">当前的日</param>
        /// <returns></returns>
        private static int DaysBetween2Date(int yearLast, int monthLast, int dayLast,
            int yearNow, int monthNow, int dayNow)
        {
            if (yearLast == yearNow && monthLast == monthNow)  //本月中
            {
                // Same month: the absolute difference of the day numbers, so the order of the two
                // dates does not matter.
                return dayLast > dayNow ? (dayLast - dayNow) : (dayNow - dayLast);
            }
            else if (yearLast == yearNow) //同年不同月
            {
                int iDayCountLast = 0;
                int iDayCountNow = 0;

                // Same year: the difference of the day-of-year positions. Month 1 day 31 (31) to
                // month 3 day 2 in a non-leap year (61) gives 30.
                iDayCountLast = DayInYear(yearLast, monthLast, dayLast);
                iDayCountNow = DayInYear(yearNow, monthNow, dayNow);

                return iDayCountLast > iDayCountNow ? (iDayCountLast - iDayCountNow) : (iDayCountNow - iDayCountLast);
            }
            else //不同年不同月
            {
                int iDayCountLast = 0;
                int iDayCountNow = 0;
                int iDayCountMiddle = 0;

                if (IsLeap(yearLast))//闰年
                {
                    // Days left in the earlier year after the last check, plus today's day of
                    // year, plus every whole year in between. Month 12 day 30 of a non-leap year
                    // to month 1 day 2 of the next gives 1 + 2 + 0 = 3.
                    iDayCountLast = 366 - DayInYear(yearLast, monthLast, dayLast);
                }
                else
                {
                    iDayCountLast = 365 - DayInYear(yearLast, monthLast, dayLast);
                }

                iDayCountNow = DayInYear(yearNow, monthNow, dayNow);

                iDayCountMiddle = 0;
                for (int i = yearLast + 1; i < yearNow; i++)
                {
                    if (IsLeap(i))    //闰年
                    {
                        iDayCountMiddle = iDayCountMiddle + 366;
                    }
                    else
                    {
                        iDayCountMiddle = iDayCountMiddle + 365;
                    }
                }

                return iDayCountLast + iDayCountNow + iDayCountMiddle;
            }

        }

        /// <summary>
        /// 判断是否为闰年
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        private static bool IsLeap(int year)
        {
            // Gregorian rule: divisible by 4 but not by 100, or divisible by 400.
            return year % 4 == 0 && year % 100 != 0 || year % 400 == 0;
        }

        /// <summary>
        /// 计算某年某月某日为此年的第几天
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        private static int DayInYear(int year, int month, int day)
        {
            int[] DayArray = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            if (IsLeap(year))
            {
                DayArray[1] = 29;
            }

            // Adds the lengths of all months before the given one to the day. Month 3 day 1 in a
            // leap year is 31 + 29 + 1 = 61.
            for (int i = 0; i < month - 1; i++)
            {
                day = day + DayArray[i];
            }

            return day;
        }

        /// <summary>
        /// 计算当前时间是否已超过检测频率时间规定的时间
        /// </summary>
        /// <param name="dayCheck">检测频率时间</param>
        /// <param name="yearLast">上次检测时的年</param>
        /// <param name="monthLast">上次检测时的月</param>
        /// <param name="dayLast">上次检测时的日</param>
        /// <returns></returns>
        static public bool IsOnTimeNow(int dayCheck, int yearLast, int monthLast, int dayLast)
        {
            DateTime dt = DateTime.Now;    //获取当前时间


            int yearNow = dt.Year;
            int monthNow = dt.Month;
            int dayNow = dt.Day;

            int iSumDay = DaysBetween2Date(yearLast, monthLast, dayLast,
                 yearNow, monthNow, dayNow);
            // The threshold is inclusive. With a one-day frequency, a check on the same day gives
            // 0 and false, and any later day gives true.
            if (iSumDay >= dayCheck)
            {
                return true;
            }

            return false;
        }
    }
}
