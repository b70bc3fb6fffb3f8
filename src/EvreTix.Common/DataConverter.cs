/*
 * Lenient converters: each turns the input into a string with Convert.ToString and parses it with
 * the current culture. On null, empty or malformed input they return 0, or DateTime.Now for dates,
 * instead of throwing.
 */
using System;

namespace EvreTix.Common
{
    /// <summary>
    /// 数据类型转换，空值或非法值返回 0（日期返回当前时间）
    /// </summary>
    public static class DataConverter
    {
        public static int CLng(object input)
        {
            int result;
            // "12" gives 12, while "12.5" or a value past the int range gives 0.
            return int.TryParse(Convert.ToString(input), out result) ? result : 0;
        }

        public static double CDouble(object input)
        {
            double result;
            return double.TryParse(Convert.ToString(input), out result) ? result : 0;
        }

        public static float CFloat(object input)
        {
            float result;
            return float.TryParse(Convert.ToString(input), out result) ? result : 0;
        }

        public static DateTime CDate(object input)
        {
            DateTime result;
            return DateTime.TryParse(Convert.ToString(input), out result) ? result : DateTime.Now;
        }
    }
}
