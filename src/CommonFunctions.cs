/*
 * Shared helpers: a field-type enum whose names tag AI table rows, a yyMMdd parser giving null for
 * null or empty text and throwing on bad text, and baud rates as strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace LorreDor
{
    public class CommonFunctions
    {
        public enum FieldType { numeric = 1, alphanumeric = 2 };

        internal static DateTime? getGs1DateFormat(string date)
        {
            if (!String.IsNullOrEmpty(date))
            {
                return DateTime.ParseExact(date, "yyMMdd", CultureInfo.InvariantCulture);
            }
            return null;
        }

        public static readonly List<string> SupportedBaudRates = new List<string>{ "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" };
    }
}
