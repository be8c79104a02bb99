/*
 * Defines the kozb table for DDW000 and adds row checks on top of the base validation. The
 * constructor sets the key kzzb, the mandant column kzmankey valued from the active mandant, many
 * column definitions, two foreign-key pairs and an edit right, then calls fInit. fRowPruefenPlus
 * walks a single if/else-if chain over one DataRow. At most one field error is added per call,
 * from the first rule that fails, and the list comes back empty when none fails.
 */
using dnI18n.Properties;
using System.Data;
using System.Linq;

namespace pelveRel.DDWrite.DDWTab
{
	#region DDWkozb

	internal sealed class DDWkozb : DDW000
	{

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DDWkozb()
		{
			ecDbTabName = "kozb";

			ecPrimKeyFeldName1 = "kzzb";
			ecManKeyFeldName = "kzmankey";
			// This is read by the kzmankey definition in the list below, so it has to be assigned
			// first.
			enManKeyWert = ExeStart.DDman.nAktiverMandant;

			var fellist = new DDtabFelderDef
		  {
			  { "kzzb",       new DDfeldDef("I",  0, 0, 0, 0, "G0",	false, 1,     -1, false, false, false, false, "", false, false, "999") },
			  { "kzmankey",   new DDfeldDef("I",  0, 0, 0, 0, "GG0",  false, 2, enManKeyWert) },
			  { "kztext1",    new DDfeldDef("C",100, 0, 0, 0, "NE",	false, 0,    -1) },
			  { "kztext2",    new DDfeldDef("C",100, 0, 0, 0, "",		false, 0,    -1) },
			  { "kztexta1",   new DDfeldDef("C",100, 0, 0, 0, "",		false, 0,    -1) },
			  { "kztexta2",   new DDfeldDef("C",100, 0, 0, 0, "",		false, 0,    -1) },
			  { "kztgreal",   new DDfeldDef("I",  0, 0, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "999") },
			  { "kztgintern", new DDfeldDef("I",  0, 0, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "999") },
			  { "kztgstop",   new DDfeldDef("I",  0, 0, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "999") },
			  { "kzskproz",   new DDfeldDef("N", 15, 2, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "99.99") },
			  { "kzsktage",   new DDfeldDef("I",  0, 0, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "999") },
			  { "kzzart",     new DDfeldDef("I",  0, 0, 0, 9, "LIST",	false, 0,    -1) },
			  { "kzrkreis",   new DDfeldDef("I",  0, 0, 0, 2, "LIST",	false, 0,    -1) },
			  { "kzvskenn",   new DDfeldDef("I",  0, 0, 0, 6, "LIST",	false, 0,    -1) },
			  { "kzversand",  new DDfeldDef("N", 15, 2, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "9999999.99") },
			  { "kzvpkenn",   new DDfeldDef("I",  0, 0, 0, 6, "LIST",	false, 0,    -1) },
			  { "kzverpack",  new DDfeldDef("N", 15, 2, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "9999999.99") },
			  { "kzvikenn",   new DDfeldDef("I",  0, 0, 0, 6, "LIST",	false, 0,    -1) },
			  { "kzversich",  new DDfeldDef("N", 15, 2, 0, 0, "GG0",	false, 0,    -1, false, false, false, false, "", false, false, "9999999.99") },
			  { "kzvart",     new DDfeldDef("I",  0, 0, 0, 0, "",		false, 0,    -1, false, false, false, false, "kovart", false, false, "999") },
			  { "kznn",       new DDfeldDef("I",  0, 0, 0, 7, "LIST",	false, 0,    -1) },
			  { "kzbeleg",    new DDfeldDef("I",  0, 0, 0, 8, "LIST",	false, 0,    -1) },
			  { "kzfactor",   new DDfeldDef("I",  0, 0, 0, 19,"LIST",	false, 0,    -1) },
			  { "kzbem",      new DDfeldDef("C", 40, 0, 0, 0, "",		false, 0,    -1) },
			  { "kzctrl1",    new DDfeldDef("I",  0, 0, 0, 7, "LIST",	false, 0,    -1) },
			  { "kzctrl2",    new DDfeldDef("I",  0, 0, 0, 0, "",		false, 0,    -1, false, false, false, false, "", true) },
			  { "kzfactzb",   new DDfeldDef("C",  3, 0, 0, 0, "",		false, 0,    -1, false, false, false, false, "", false, false, "") },
			  { "kznolimit",  new DDfeldDef("I",  0, 0, 0, 0, "BIT",	false, 0,    -1) },
			  { "kzkhktext",  new DDfeldDef("C", 20, 0, 0, 0, "",		false, 0,    -1, false, false, false, false, "", true) },
			  { "kzkasse",    new DDfeldDef("I",  0, 0, 0, 0, "BIT",	false, 0,    -1) },
			  { "kzvorkasse", new DDfeldDef("I",  0, 0, 0, 0, "BIT",	false, 0,    -1) },
			  { "kzmindbetr", new DDfeldDef("I",  0, 0, 0, 0, "BIT",	false, 0,    -1) },
			  { "kzzugvart",  new DDfeldDef("C",254,0, 0, 0, "",		false,0,    -1) },
			  { "kzinland",   new DDfeldDef("I",  0, 0, 0, 3, "LIST",	false, 0,    -1) },
			  { "kzkennwort", new DDfeldDef("I",  0, 0, 0, 0, "BIT",	false, 0,    -1) },
			  { "kzonltext",  new DDfeldDef("C",100, 0, 0, 0, "", 	false, 0,    -1) },
			  { "kznomahn",   new DDfeldDef("I",  0, 0, 0, 0, "BIT",  false, 0,    -1) },
			  { "updtime",    new DDfeldDef("T",  0, 0, 0, 0, "",     false, 0,    -1, false, true) },
			  { "kzraten",    new DDfeldDef("I" , 0, 0, 0,0, "",      false, 0,    -1, false, false, false, false, "raten", false, false, "999") },
			  { "kzzfrei",    new DDfeldDef("I" , 0, 0, 0,0, "BIT",   false, 0,    -1, false, false, false, false, "", false, false, "") }, // Keine Liste
			  { "kzsperr",	new DDfeldDef("C" , 3, 0, 0,0, "",      false, 0,    -1, false, false, false, false, "kobelsperr", false, false, "") }, // Liste "kobelsperr"
			  { "kzbezvork",	new DDfeldDef("I" , 0, 0, 0,0, "",      false, 0,    -1, false, false, false, false, "kozb", false, false, "999") },
			  { "kzrabtyp",	new DDfeldDef("C" ,10, 0, 0,0, "",      false, 0,    -1, false, false, false, false,"korabtyp", false, false, "") }, // Liste "korabtyp"
			  { "kzdrucker",  new DDfeldDef("I" , 0, 0, 0, 4, "LIST", false, 0,    -1) },
			  { "kzgszb",     new DDfeldDef("I" , 0, 0, 0, 0, "",     false, 0,    -1, false, false, false, false, "kozb", false, false, "999") },
			  { "kzgebkenn",  new DDfeldDef("I" , 0, 0, 0, 3, "LIST", false, 0,    -1) },
			  { "kzgebzahl",  new DDfeldDef("N" ,15, 2, 0, 0, "GG0",  false, 0,    -1) }
		  };


			eFelder = fellist;
			// Unlike the pairs in the other tables here, both of these pairs also carry bsmankey
			// and the active mandant.
			var felist = new DDtabFeldListe
		  {
			  new DDtabFeldPaar("rechkk", "bszb", "bsmankey", ExeStart.DDman.nAktiverMandant),
			  new DDtabFeldPaar("bestkk", "bszb", "bsmankey", ExeStart.DDman.nAktiverMandant)
		  };

			eFremdKeys = felist;
			elBerEdit_Main = ExeStart.DDvbkenn._vb_ezb;

			fInit();

		}

	  /// <summary>
	  /// zusätzliche Prüfungen bezogen auf die Tabelle
	  /// </summary>
	  /// <param name="oRow">die zu prüfende Zeile</param>
	  /// <returns>Liste der Felder mit Fehlern und den zugehörigen Fehlertexten</returns>
		protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
		{
			// Field<T> casts directly, so each column read here needs a non-null value of the
			// requested type; kzctrl1 is read as byte, and the other counts and flags as int.
			var ret = new DDretPruefListe();

			// The first four rules cover conflicts between kzkasse, kzvorkasse, kzraten and the
			// day counts. A row failing any of them is never checked for days, discount, cost
			// amounts or fees.
			if (oRow.GetBool("kzkasse") && oRow.Field<int>("kzraten") > 0)
			{
				ret.fAddFeldFehlerText(ecDbTabName, "kzkasse", Resources._t0684_kasse_ratenzahlung_nicht_zulassig);
			}
			else if (oRow.GetBool("kzkasse") &&
				!ExeStart.DDve._ve930KasseMitFaelligkeit && 
				(oRow.Field<int>("kztgreal") > 0 || oRow.Field<int>("kztgintern") > 0 || oRow.Field<int>("kztgstop") > 0))
			{
				// This fires only when kzraten is 0 (otherwise the rule above wins),
				// _ve930KasseMitFaelligkeit is off, and any of kztgreal, kztgintern or kztgstop is
				// above zero.
				ret.fAddFeldFehlerText(ecDbTabName, "kzkasse", Resources._t0731_kassenbelege_mit_faelligkeit);
			}
			else if (oRow.Field<int>("kzraten") > 0 && oRow.GetBool("kzvorkasse"))
			{
				// The first rule already catches kzkasse together with a positive kzraten, so this
				// rule fires only when kzkasse is off.
				ret.fAddFeldFehlerText(ecDbTabName, "kzvorkasse", Resources._t0685_vorkasse_ratenzahlung_nicht_zulassig);
			}
			else if (oRow.GetBool("kzvorkasse") && oRow.GetBool("kzkasse"))
			{
				ret.fAddFeldFehlerText(ecDbTabName, "kzvorkasse", Resources._t1125_kasse_and_vorkasse_verboten);
			}
			else
			{
				// With kzctrl1 at 1, the three day counts must be all zero or all non-zero; having
				// some above zero and some at zero fails.
				if (oRow.Field<byte>("kzctrl1") == 1 && (oRow.Field<int>("kztgreal") > 0 || oRow.Field<int>("kztgintern") > 0 || oRow.Field<int>("kztgstop") > 0)
							&& (oRow.Field<int>("kztgreal") == 0 || oRow.Field<int>("kztgintern") == 0 || oRow.Field<int>("kztgstop") == 0))
				{
					string FeldDetail;
					// The error goes on the first zero field in the order kztgreal, kztgintern,
					// kztgstop. For example, 10, 0, 5 marks kztgintern, and 0, 0, 5 marks
					// kztgreal.
					if (oRow.Field<int>("kztgreal") == 0) FeldDetail = "kztgreal";
					else if (oRow.Field<int>("kztgintern") == 0) FeldDetail = "kztgintern";
					else FeldDetail = "kztgstop";
					ret.fAddFeldFehlerText(ecDbTabName, FeldDetail, Resources._t0023_faelligkeitstage_ungueltig_alle_oder_keine);
				}
				else if (oRow.HasVersion(DataRowVersion.Original) && ((oRow.Field<int>("kzraten", DataRowVersion.Original) == 0 && !oRow.IsFieldEmpty("kzraten")) || 
					(oRow.Field<int>("kzraten", DataRowVersion.Original) != 0 && oRow.IsFieldEmpty("kzraten") &&
					DDRFreeSelect.bSuchVorhanden("Rechkk", string.Format("bszb = {0} AND bsoffen = 'R' AND bsmankey = {1}",
						SqlFuncString.CharExp(oRow.GetInt("kzzb")), ExeStart.DDman.nAktiverMandant)))))
				{
					// Newly added rows have no Original version and skip this rule. Changing
					// kzraten from 0 to a non-empty value always fails. Clearing a non-zero
					// kzraten fails only if Rechkk has a row with this kzzb in bszb, bsoffen 'R'
					// and the active mandant, and that query runs only in this case.
					ret.fAddFeldFehlerText(ecDbTabName, "kzraten", Resources._t0686_aendern_feld_ratenzahlung_nicht_moeglich);
				}
				else if (oRow.Field<int>("kzraten") > 0 && oRow.Field<byte>("kzctrl1") == 1
							&& (oRow.Field<int>("kztgreal") == 0 || oRow.Field<int>("kztgintern") == 0 || oRow.Field<int>("kztgstop") == 0))
				{
					// Because of the kzctrl1 rule above, this is reached only when none of the day
					// counts is above zero. So a positive kzraten with kzctrl1 at 1 needs all
					// three set.
					ret.fAddFeldFehlerText(ecDbTabName, "kztgreal", Resources._t0683_ratenzahlung_mit_faelligkeit);
				}
				else if (oRow.Field<int>("kzraten") > 0 && (oRow.Field<int>("kzsktage") > 0 || oRow.Field<decimal>("kzskproz") > 0))
				{
					// The error is placed on kzraten, not on the discount fields.
					ret.fAddFeldFehlerText(ecDbTabName, "kzraten", Resources._t0682_kein_skonto_bei_ratenzahlung);
				}
				else if ((oRow.Field<int>("kzsktage") > 0 || oRow.Field<decimal>("kzskproz") > 0)
					&& (oRow.Field<int>("kzsktage") == 0 || oRow.Field<decimal>("kzskproz") == 0))
				{
					// kzsktage and kzskproz go together: if one is above zero and the other is
					// zero, the zero one is marked. For example, 14 days with 0.00 percent marks
					// kzskproz.
					ret.fAddFeldFehlerText(ecDbTabName, oRow.Field<int>("kzsktage") == 0 ? "kzsktage" : "kzskproz", Resources._t0027_prozentsatz_und_faelligkeit_skonto_muessen);
				}
				else if ((new int[] { 3, 4 }).Contains(oRow.GetInt("kzvskenn")) && oRow.GetDec("kzversand") <= 0)
				{
					// Codes 3 and 4 require an amount above zero. The same pattern follows for
					// kzvpkenn with kzverpack and for kzvikenn with kzversich.
					ret.fAddFeldFehlerText(ecDbTabName, "kzversand", "> 0");
				}
				else if ((new int[] { 3, 4 }).Contains(oRow.GetInt("kzvpkenn")) && oRow.GetDec("kzverpack") <= 0)
				{
					ret.fAddFeldFehlerText(ecDbTabName, "kzverpack", "> 0");
				}
				else if ((new int[] { 3, 4 }).Contains(oRow.GetInt("kzvikenn")) && oRow.GetDec("kzversich") <= 0)
				{
					ret.fAddFeldFehlerText(ecDbTabName, "kzversich", "> 0");
				}
				else if ((oRow.GetInt("kzfactor") <= 1) && !oRow.IsFieldEmpty("kzfactzb") && (!ExeStart.DDdspath.LizLeft("Telledex") || oRow.GetStringTrimmedInUpperCase("kzfactzb") != "FZ"))
				{
					// A non-empty kzfactzb is rejected when kzfactor is 1 or less. The one
					// exception is when the LizLeft check passes and the trimmed upper-case value
					// is FZ.
					ret.fAddFeldFehlerText(ecDbTabName, "kzfactzb", Resources._tsg_722);
				}
				else if (
					(oRow.GetInt("kznn") == 6 && !(new int[] { 5, 9 }).Contains(oRow.GetInt("kzzart"))) ||
					((new int[] { 5, 9 }).Contains(oRow.GetInt("kzzart")) && !(new int[] { 6, 5 }).Contains(oRow.GetInt("kznn")))
					)
				{
					// kznn 6 requires kzzart 5 or 9, and kzzart 5 or 9 requires kznn 5 or 6. For
					// example, kzzart 9 with kznn 2 fails, while kznn 5 with kzzart 1 passes.
					ret.fAddFeldFehlerText(ecDbTabName, "kzzart", Resources._t0579_keine_uebereinstimmung_zahlart);
				}
				else if ((new int[] { 2, 3 }).Contains(oRow.GetInt("kzgebkenn")) && oRow.GetDec("kzgebzahl")
					<= 0)
				{
					ret.fAddFeldFehlerText(ecDbTabName, "kzgebzahl", "> 0");
				}
				else if (!(new int[] { 2, 3 }).Contains(oRow.GetInt("kzgebkenn")) && oRow.GetDec("kzgebzahl") != 0)
				{
					// For any other kzgebkenn, such as 0 with an amount of 1.50, kzgebzahl must be
					// exactly zero.
					ret.fAddFeldFehlerText(ecDbTabName, "kzgebzahl", "= 0");
				}
			}

			// This is empty when no rule matched; otherwise it holds exactly one field error.
			return ret;

		}


	}

	#endregion
}
