/*
 * Holds one process-wide date and time that stands in for the server clock. SetSysDateTime sets
 * it, and the getters return that stored value instead of reading a live clock.
 */
using System;
using zaldeTra;

namespace pelveRel {
	public class DDServerDateTime {
		private static DDServerDateTime _Instance;

		private DDServerDateTime() { }

		public static DDServerDateTime Instance => _Instance ?? (_Instance = new DDServerDateTime());

		public static void SetSysDateTime(DateTime dSqlDateTime, bool lSqlServerZeit = false) {
			// The given server time is kept only when requested or when the configuration switch
			// is on; otherwise the local time at this call is stored.
			if (lSqlServerZeit || ExeStart.DDve._ve465SqlServerZeitSpeichern)
				_AktuelleServerDateTime = dSqlDateTime;
			else
				_AktuelleServerDateTime = DateTime.Now;
		}

		public static DateTime GetSysDateTime() { return _AktuelleServerDateTime; }

		public static DateTime GetSysDateWithoutTime() {
			return _AktuelleServerDateTime.Date;
		}

		public static string GetSysUhrzeit() {
			// 14:05 gives "1405".
			return _AktuelleServerDateTime.ToString("HHmm");
		}

		/// <summary>
		/// Until the first SetSysDateTime call, this holds the local time at type initialization.
		/// </summary>
		private static DateTime _AktuelleServerDateTime = DateTime.Now;

	} //class
} //namespace
