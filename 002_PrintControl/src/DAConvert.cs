/*
 * Turns loosely typed values, such as database field values, into string, int, double, bool or
 * DateTime without letting a conversion error escape. Each method maps DBNull to a fixed default,
 * tries System.Convert, and returns that same default when the conversion throws.
 */
using System;

namespace PrintControl
{
    public abstract class DAConvert
    {
        public static string ToString(object SrcValue)
        {
            if (Convert.IsDBNull(SrcValue)) return "";
            try
            {
                return Convert.ToString(SrcValue);
            }
            catch { }
            return "";
        }

        public static int ToInt(object SrcValue)
        {
            if (Convert.IsDBNull(SrcValue)) return 0;
            try
            {
                // Doubles are rounded to the nearest even integer, so 2.5 gives 2, while text such
                // as "abc" throws and yields 0.
                return Convert.ToInt32(SrcValue);
            }
            catch { }
            return 0;
        }

        public static double ToDouble(object SrcValue)
        {
            if (Convert.IsDBNull(SrcValue)) return 0.0D;
            try
            {
                return Convert.ToDouble(SrcValue);
            }
            catch { }
            return 0.0D;
        }

        public static bool ToBoolean(object SrcValue)
        {
            if (Convert.IsDBNull(SrcValue)) return false;
            try
            {
                return Convert.ToBoolean(SrcValue);
            }
            catch { }
            return false;
        }

        public static DateTime ToDateTime(object SrcValue)
        {
            // DateTime.MinValue marks a missing or unparseable date.
            if (Convert.IsDBNull(SrcValue)) return DateTime.MinValue;
            try
            {
                return Convert.ToDateTime(SrcValue);
            }
            catch { }
            return DateTime.MinValue;
        }
    }
}
