// Stand-in for SQL Server (no part of the program): the T-SQL built-in functions and the default collation's
// comparison (case-insensitive, trailing spaces ignored), registered on each SQLite connection.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class EngineFunctions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

    /// <summary>SQL Server's default collation: case-insensitive, trailing spaces not counted.</summary>
    public static int Compare(string a, string b) =>
        string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), German, CompareOptions.IgnoreCase);

    [ThreadStatic] static SqlFailure failure;

    /// <summary>The failure that a function raised inside the last SQLite statement (SQLite keeps only its text).</summary>
    public static SqlFailure TakeFailure() { var f = failure; failure = null; return f; }

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("TSQL", Compare);
        void F(string name, Func<object[], object> f) => c.CreateFunction<object>(name, a =>
        {
            try { return f(a); }
            catch (SqlFailure e) { failure = e; throw; }
        }, false);
        static string S(object o) => o switch { null => null, double d => d.ToString("0.############", Inv), byte[] b => Encoding.UTF8.GetString(b), _ => Convert.ToString(o, Inv) };
        static double D(object o) => o is string s ? double.Parse(s.Trim(), NumberStyles.Float, Inv) : Convert.ToDouble(o, Inv);
        static long L(object o) => o is string s ? (long)double.Parse(s.Trim(), NumberStyles.Float, Inv) : Convert.ToInt64(o, Inv);
        static DateTime? Dt(object o) => o == null ? null : DateTime.Parse(TypeText.ToStoredDate(o), Inv);
        static object Stored(DateTime? d) => d?.ToString(TypeText.DateFormat, Inv);

        F("tsql_getdate", a => Stored(DateTime.Now));
        F("tsql_divide_by_zero", a => throw new SqlFailure(8134, "Divide by zero error encountered."));
        F("tsql_dt", a => TypeText.ToStoredDate(a[0]));
        F("tsql_date", a => Stored(Dt(a[0])?.Date));
        F("tsql_pad", a => a[0] == null ? null : S(a[0]).Length < L(a[1]) ? S(a[0]).PadRight((int)L(a[1])) : S(a[0]));
        F("tsql_cut", a => a[0] == null ? null : S(a[0]).Length > L(a[1]) && L(a[1]) >= 0 ? S(a[0])[..(int)L(a[1])] : S(a[0]));
        F("tsql_text", a => S(a[0]));
        F("tsql_fit", a =>
        {
            // text into a column of n characters: trailing blanks beyond n go, anything else is an error as in SQL Server.
            if (a[0] == null) return null;
            string s = S(a[0]); int n = (int)L(a[1]);
            if (s.Length <= n) return s;
            if (s.TrimEnd(' ').Length <= n) return s[..n];
            throw new SqlFailure(2628, $"String or binary data would be truncated in table, column '{S(a[2])}'. Truncated value: '{s[..n]}'.");
        });
        F("len", a => a[0] == null ? null : (long)S(a[0]).TrimEnd(' ').Length);
        // A string counts one per character here, while SQL Server's DATALENGTH counts bytes, so
        // N'abc' gives 6 there and 3 here.
        F("datalength", a => a[0] == null ? null : a[0] is byte[] b ? b.Length : (object)(long)S(a[0]).Length);
        F("upper", a => S(a[0])?.ToUpper(German));
        F("lower", a => S(a[0])?.ToLower(German));
        F("replace", a => a.Any(x => x == null) ? null : S(a[1]).Length == 0 ? S(a[0]) :
            Regex.Replace(S(a[0]), Regex.Escape(S(a[1])), S(a[2]).Replace("$", "$$"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant));
        F("charindex", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            int start = a.Length > 2 && a[2] != null ? Math.Max(0, (int)L(a[2]) - 1) : 0;
            string hay = S(a[1]);
            if (start > hay.Length) return 0L;
            return (long)hay.IndexOf(S(a[0]), start, StringComparison.OrdinalIgnoreCase) + 1;
        });
        F("tsql_substring", a =>
        {
            if (a[0] == null || a[1] == null || a[2] == null) return null;
            string s = S(a[0]); long from = L(a[1]), len = L(a[2]);
            long end = from + len;
            from = Math.Max(1, from);
            if (end <= from || from > s.Length) return "";
            return s.Substring((int)from - 1, (int)Math.Min(end - from, s.Length - from + 1));
        });
        F("left", a => a[0] == null || a[1] == null ? null : S(a[0])[..(int)Math.Clamp(L(a[1]), 0, S(a[0]).Length)]);
        F("right", a => a[0] == null || a[1] == null ? null : S(a[0])[(S(a[0]).Length - (int)Math.Clamp(L(a[1]), 0, S(a[0]).Length))..]);
        F("space", a => a[0] == null ? null : new string(' ', (int)Math.Max(0, L(a[0]))));
        F("replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(S(a[0]), (int)Math.Max(0, L(a[1])))));
        F("reverse", a => a[0] == null ? null : new string(S(a[0]).Reverse().ToArray()));
        F("tsql_str", a =>
        {
            if (a[0] == null) return null;
            int len = a.Length > 1 ? (int)L(a[1]) : 10, dec = a.Length > 2 ? (int)L(a[2]) : 0;
            string s = Math.Round(D(a[0]), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
            return s.Length > len ? new string('*', len) : s.PadLeft(len);
        });
        F("tsql_concat", a => string.Concat(a.Select(S)));
        F("tsql_round", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            int n = (int)L(a[1]);
            bool truncate = a.Length > 2 && a[2] != null && L(a[2]) != 0;
            if (a[0] is long l && n >= 0) return l;
            decimal v = Convert.ToDecimal(D(a[0])), f = (decimal)Math.Pow(10, n);
            decimal r = truncate ? Math.Truncate(v * f) / f : Math.Round(v * f, MidpointRounding.AwayFromZero) / f;
            return (double)r;
        });
        F("ceiling", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Ceiling(D(a[0])));
        F("floor", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Floor(D(a[0])));
        F("power", a => a[0] == null || a[1] == null ? null : Math.Pow(D(a[0]), D(a[1])));
        F("sqrt", a => a[0] == null ? null : Math.Sqrt(D(a[0])));
        F("sign", a => a[0] == null ? null : (long)Math.Sign(D(a[0])));
        F("newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
        // Strings that SQL Server's ISNUMERIC also takes, such as '$', '-' or '1,000', give 0
        // here, because double.TryParse with NumberStyles.Float rejects them.
        F("isnumeric", a => a[0] != null && double.TryParse(S(a[0]).Trim(), NumberStyles.Float, Inv, out _) ? 1L : 0L);
        F("isdate", a => a[0] != null && TypeText.TryParseDate(S(a[0]), out _) ? 1L : 0L);
        F("tsql_try_number", a => a[0] == null ? null : a[0] is long or double ? a[0] : double.TryParse(S(a[0]).Trim(), NumberStyles.Float, Inv, out var d) ? d : null);
        F("tsql_number", a => a[0] == null ? null : a[0] is long or double ? a[0] : S(a[0]).Trim().Length == 0 ? 0L
            : double.TryParse(S(a[0]).Trim(), NumberStyles.Float, Inv, out var d) ? d : throw new SqlFailure(245, $"Conversion failed when converting the varchar value '{S(a[0])}' to a number."));
        F("tsql_datepart", a =>
        {
            var d = Dt(a[1]);
            if (d == null) return null;
            return (long)(Part(S(a[0])) switch
            {
                "year" => d.Value.Year, "month" => d.Value.Month, "day" => d.Value.Day, "hour" => d.Value.Hour, "minute" => d.Value.Minute,
                "second" => d.Value.Second, "millisecond" => d.Value.Millisecond, "dayofyear" => d.Value.DayOfYear,
                "weekday" => (int)d.Value.DayOfWeek + 1, "week" => German.Calendar.GetWeekOfYear(d.Value, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
                "iso_week" => ISOWeek.GetWeekOfYear(d.Value), "quarter" => (d.Value.Month - 1) / 3 + 1,
                var p => throw new SqlFailure(155, $"'{p}' is not a recognized datepart option."),
            });
        });
        F("tsql_dateadd", a =>
        {
            var d = Dt(a[2]);
            if (d == null || a[1] == null) return null;
            double n = D(a[1]);
            return Stored(Part(S(a[0])) switch
            {
                "year" => d.Value.AddYears((int)n), "quarter" => d.Value.AddMonths(3 * (int)n), "month" => d.Value.AddMonths((int)n),
                "day" or "dayofyear" or "weekday" => d.Value.AddDays((int)n), "week" => d.Value.AddDays(7 * (int)n),
                "hour" => d.Value.AddHours((int)n), "minute" => d.Value.AddMinutes((int)n), "second" => d.Value.AddSeconds((int)n),
                "millisecond" => d.Value.AddMilliseconds((int)n),
                var p => throw new SqlFailure(155, $"'{p}' is not a recognized dateadd option."),
            });
        });
        F("tsql_datediff", a =>
        {
            DateTime? x = Dt(a[1]), y = Dt(a[2]);
            if (x == null || y == null) return null;
            DateTime f = x.Value, t = y.Value;
            // SQL Server's DATEDIFF counts weekday exactly like day, but here weekday falls to the
            // last case and raises error 155.
            return Part(S(a[0])) switch
            {
                "year" => t.Year - f.Year,
                "quarter" => (t.Year - f.Year) * 4 + (t.Month - 1) / 3 - (f.Month - 1) / 3,
                "month" => (t.Year - f.Year) * 12 + t.Month - f.Month,
                "day" or "dayofyear" => (long)(t.Date - f.Date).TotalDays,
                "week" => (long)((t.Date.AddDays(-(int)t.DayOfWeek) - f.Date.AddDays(-(int)f.DayOfWeek)).TotalDays / 7),
                "hour" => (long)(new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0) - new DateTime(f.Year, f.Month, f.Day, f.Hour, 0, 0)).TotalHours,
                "minute" => (long)Math.Floor((t - f).TotalMinutes + (f.Second + f.Millisecond / 1000.0) / 60 - (t.Second + t.Millisecond / 1000.0) / 60 + 1e-9),
                "second" => (long)(t.AddMilliseconds(-t.Millisecond) - f.AddMilliseconds(-f.Millisecond)).TotalSeconds,
                "millisecond" => (long)(t - f).TotalMilliseconds,
                var p => throw new SqlFailure(155, $"'{p}' is not a recognized datediff option."),
            };
        });
        F("tsql_datename", a =>
        {
            var d = Dt(a[1]);
            if (d == null) return null;
            // Month and weekday names are German here whatever the session language, while SQL
            // Server uses the session's language (January and Monday under us_english); parts
            // other than year, day and quarter give '0' here, while SQL Server gives their number
            // as text, such as the hour.
            return Part(S(a[0])) switch
            {
                "month" => d.Value.ToString("MMMM", German), "weekday" => d.Value.ToString("dddd", German),
                var p => Convert.ToString(p switch { "year" => d.Value.Year, "day" => d.Value.Day, "quarter" => (d.Value.Month - 1) / 3 + 1, _ => 0 }, Inv),
            };
        });
        F("tsql_eomonth", a => { var d = Dt(a[0]); return d == null ? null : Stored(new DateTime(d.Value.Year, d.Value.Month, 1).AddMonths(1 + (a.Length > 1 ? (int)L(a[1]) : 0)).AddDays(-1)); });
        F("tsql_datefromparts", a => a.Any(x => x == null) ? null : Stored(new DateTime((int)L(a[0]), (int)L(a[1]), (int)L(a[2]))));
        F("tsql_format", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            // With no culture argument FORMAT uses German here, while SQL Server uses the
            // session's language, so FORMAT(1234.5, 'N2') gives 1.234,50 here and 1,234.50 under
            // us_english.
            var culture = a.Length > 2 && a[2] != null ? CultureInfo.GetCultureInfo(S(a[2])) : German;
            string format = S(a[1]);
            if (a[0] is string s && TypeText.TryParseDate(s, out var date) && s.Length >= 8) return date.ToString(format, culture);
            return a[0] is long l ? l.ToString(format, culture) : Convert.ToDecimal(D(a[0])).ToString(format, culture);
        });
        F("tsql_convert_text", a =>
        {
            // CONVERT(varchar, date, style) for the styles SQL Server documents; numbers and text as they are.
            if (a[0] == null) return null;
            long style = a[1] == null ? 0 : L(a[1]);
            if (a[0] is string s && style != 0 && TypeText.TryParseDate(s, out var d))
                return d.ToString(style switch
                {
                    1 => "MM/dd/yy", 101 => "MM/dd/yyyy", 2 => "yy.MM.dd", 102 => "yyyy.MM.dd", 3 => "dd/MM/yy", 103 => "dd/MM/yyyy",
                    4 => "dd.MM.yy", 104 => "dd.MM.yyyy", 5 => "dd-MM-yy", 105 => "dd-MM-yyyy", 8 or 108 => "HH:mm:ss", 10 => "MM-dd-yy", 110 => "MM-dd-yyyy",
                    11 => "yy/MM/dd", 111 => "yyyy/MM/dd", 12 => "yyMMdd", 112 => "yyyyMMdd", 20 or 120 => "yyyy-MM-dd HH:mm:ss",
                    21 or 121 => "yyyy-MM-dd HH:mm:ss.fff", 23 => "yyyy-MM-dd", 126 => "yyyy-MM-ddTHH:mm:ss.fff", 114 => "HH:mm:ss:fff",
                    _ => throw new SqlFailure(281, $"{style} is not a valid style number when converting from datetime to a character string."),
                }, Inv);
            return S(a[0]);
        });
        F("tsql_convert_date", a =>
        {
            if (a[0] == null) return null;
            if (a[0] is string s && a[1] != null && L(a[1]) is 101 or 1 or 102 or 2 or 103 or 3 or 104 or 4 or 105 or 5)
            {
                string[] forms = L(a[1]) switch
                {
                    101 or 1 => ["MM/dd/yyyy", "MM/dd/yy"], 102 or 2 => ["yyyy.MM.dd", "yy.MM.dd"], 103 or 3 => ["dd/MM/yyyy", "dd/MM/yy"],
                    105 or 5 => ["dd-MM-yyyy", "dd-MM-yy"], _ => ["dd.MM.yyyy", "dd.MM.yy", "dd.MM.yyyy HH:mm:ss"],
                };
                if (DateTime.TryParseExact(s.Trim(), forms, Inv, DateTimeStyles.None, out var d)) return Stored(d);
            }
            return TypeText.ToStoredDate(a[0]);
        });
        F("tsql_like", a =>
        {
            // LIKE as SQL Server's default collation matches: case-insensitive, trailing blanks of the value ignored.
            if (a[0] == null || a[1] == null) return null;
            string value = S(a[0]).TrimEnd(' '), pattern = S(a[1]);
            char? escape = a.Length > 2 && a[2] != null && S(a[2]).Length > 0 ? S(a[2])[0] : null;
            return LikeRegex(pattern, escape).IsMatch(value) ? 1L : 0L;
        });
    }

    static readonly System.Collections.Concurrent.ConcurrentDictionary<(string, char?), Regex> likeCache = new();
    static Regex LikeRegex(string pattern, char? escape) => likeCache.GetOrAdd((pattern, escape), key =>
    {
        var sb = new StringBuilder("^");
        string p = key.Item1;
        for (int i = 0; i < p.Length; i++)
        {
            char ch = p[i];
            if (escape == ch && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
            if (ch == '%') sb.Append(".*");
            else if (ch == '_') sb.Append('.');
            else if (ch == '[')
            {
                int close = p.IndexOf(']', i + 1);
                if (close < 0) { sb.Append("\\["); continue; }
                string set = p.Substring(i + 1, close - i - 1);
                sb.Append('[').Append(set.StartsWith('^') ? "^" + Regex.Escape(set[1..]).Replace("\\-", "-") : Regex.Escape(set).Replace("\\-", "-")).Append(']');
                i = close;
            }
            else sb.Append(Regex.Escape(ch.ToString()));
        }
        return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
    });

    static string Part(string p) => (p ?? "").ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dd" or "d" or "day" => "day", "dy" or "y" or "dayofyear" => "dayofyear", "wk" or "ww" or "week" => "week",
        "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", "isowk" or "isoww" or "iso_week" => "iso_week",
        var other => other,
    };
}
