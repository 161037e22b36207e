using System;
using System.Globalization;

namespace MELDADEX.APP.Common.Helper
{
    public static class DecimalHelper
    {
        /// <summary>
        /// The date as text that SQL Server reads the same whatever its language.
        /// </summary>
        public static string ToSQLString(DateTime value)
        {
            return value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
