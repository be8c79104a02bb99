/*
 * Measures the seconds elapsed between successive calls, process-wide. The first call measures
 * from when the static field was initialized.
 */
using System;
using System.Data.SqlClient;

namespace VFPlib
{
    public static class SqlProtTimeLast
    {
        private static DateTime dTimeLast = System.DateTime.Now;
        public static decimal GetTimeLast()
        {
            decimal nTimeLast = (decimal)(System.DateTime.Now.Subtract(dTimeLast).TotalSeconds);
            dTimeLast = System.DateTime.Now; 
            return nTimeLast;
        }

    }
}
