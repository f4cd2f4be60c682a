using System;
using System.Globalization;

namespace FitnessManager
{
    /// <summary>
    /// Values as Firebird reads them inside SQL literals.
    /// </summary>
    public static class Fb
    {
        /// <summary>
        /// A date as the program shows it (with or without the time) becomes 'yyyy-MM-dd'; an
        /// empty date becomes null.
        /// </summary>
        public static string DatumSql(string datum)
        {
            if (datum == null || datum.Trim() == "") return "null";
            return DateTime.Parse(datum).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static string ToDecimal(decimal iznos)
        {
            return iznos.ToString(CultureInfo.InvariantCulture);
        }
    }
}
