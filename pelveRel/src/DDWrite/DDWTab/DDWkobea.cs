/*
 * Describes the kobea table to the DDW000 write layer and adds the SQL that must run with its
 * inserts and updates. The constructor sets the table, key and manager-key names, the display-name
 * SQL expressions, the field definitions, the foreign-key pairs and the edit right, and calls
 * fInit only after all of them are in place. fInitFilter ties the extra filter to the kobkasse
 * field. On insert an image row of type 'BEA' is written to vebild. On update that row is deleted
 * and written again, and a changed kobname is copied into matching vews entries.
 */
using System;
using System.Data;
using Microsoft.CSharp.RuntimeBinder;               // Für SqlFunc 
using System.Runtime.CompilerServices;              // Für SqlFunc
using System.ComponentModel.DataAnnotations;


// =========================================================
namespace pelveRel.DDWrite.DDWTab
// =========================================================
{
	/// <summary>
	/// Definiert die Tabelle kobea
	/// </summary>
	internal sealed class DDWkobea : DDW000
	{
		// Konstruktor
		public DDWkobea()
		{
			ecDbTabName = "kobea";
			// kobnummer is the first key field, and the SQL in fInsertGetSqlPlus and
			// fUpdateGetSqlPlus reads its value through this name, both from the current row and
			// from the old key.
			ecPrimKeyFeldName1 = "kobnummer";
			ecManKeyFeldName = "kobmankey";
			// This is set before the field list is built because the kobmankey definition takes
			// enManKeyWert as an argument; it is also the bilmankey value that is deleted from and
			// written to vebild.
			enManKeyWert = ExeStart.DDman.nBearbeiter;
			// SQL expression for the display name, where the first name is joined with a comma
			// only when kobvname is not empty: kobname 'Alpha' with kobvname 'Beta' gives 'Alpha,
			// Beta', while an empty kobvname gives just 'Alpha'.
			ecGetNameFeld = "kobname + CASE WHEN kobvname = '' THEN '' ELSE ', ' + kobvname END";
			// Prefixes that name with the number cast to text, so kobnummer 7 with the values
			// above gives '7 - Alpha, Beta'; it reuses ecGetNameFeld and therefore has to follow
			// it.
			ecGetNameFeldPlus = "CAST(kobnummer AS VARCHAR(10)) + ' - ' + " + ecGetNameFeld;

			//--- Die Felder
			DDtabFelderDef tabFelderDef = new DDtabFelderDef
			{
				{"kobnummer",		new DDfeldDef("I", 0, 00, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "9999", "", -1, false)},
				{"kobmankey",		new DDfeldDef("I", 0, 00, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobname",			new DDfeldDef("C", 20, 00, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobvname",		new DDfeldDef("C", 20, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				
				{"kobfax",          new DDfeldDef("C", 25, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobtelefon",      new DDfeldDef("C", 25, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobtelefon2",     new DDfeldDef("C", 25, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobtelefon3",     new DDfeldDef("C", 25, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobtelefon4",     new DDfeldDef("C", 25, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobtelefon5",     new DDfeldDef("C", 25, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},

				{"kobemail",        new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobemail2",       new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobemail3",       new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobpicture",		new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobarchiv",		new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobplzv",			new DDfeldDef("C", 10, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false)},
				{"kobplzb",			new DDfeldDef("C", 10, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false)},
				{"kobkasse",		new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobkeinums",		new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobwvmaxt",		new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99999", "", -1, false)},
				{"kobsign",			new DDfeldDef("M", 0, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobsmtpsrv",		new DDfeldDef("C", 50, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobsmtpusr",		new DDfeldDef("C", 50, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobsmtppwt",		new DDfeldDef("C", 50, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobsmtpssl",		new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobfil",			new DDfeldDef("C", 10, 00, 0, 0, "", false, 0, -1, false, false, false, false, "kofil", false, false, "", "", -1, false)},
				{"kobminroh",		new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "9999.99", "", -1, false)},
				{"kobintmail",		new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobvertret",		new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},

				// Bild
				{"kobbild",		    new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},

				{"kobwerkst",		new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobkdbea",		new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobmanfilter",	new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobkatfilter",	new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobfunk",			new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kofunk", false, false, "", "", -1, false)},
				{"kobgrupnr",		new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "", "", -1, false)},
				{"kobtypgrup",		new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kobsmtpport",		new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999", "", -1, false)},
		};

			//-------------------------------------------------
			eFelder = tabFelderDef;
			//-------------------------------------------------
			// AzureADObjectId nur, wenn in diesem Programmteil (und damit dieser noch nicht in Release)
			if (ExeStart.DDdspath.LizLeft("mention")) { 
				// The extra column is added only when the LizLeft check passes, and it is added
				// before fInit runs, so the field set fInit works with depends on that check.
				eFelder.Add("AzureADObjectId",		new DDfeldDef("C", 255, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)); 
			}
			//-------------------------------------------------

			// FremdKeys
			DDtabFeldListe tabFremdKeys = new DDtabFeldListe
			{
				{"wvorbea", "wbvnummer", "", 0},
				{"wvorbea", "wbbnummer", "", 0},
				{"kobea", "kobgrupnr", "", 0},
				{"archkk", "bsbeakz", "", 0},
				{"bestkk", "bsbeakz", "", 0},
				{"rechkk", "bsbeakz", "", 0},
				{"bestlk", "lbbeakz", "", 0},
				{"rechlk", "lrbeakz", "", 0},
				{"testbest", "tbbeakz", "", 0},
				{"webest", "wbbeakz", "", 0},
				{"zazb", "zabeakz", "", 0},
				{"zezb", "zebeakz", "", 0}
			};
			// Twelve table/column pairs are kept in eFremdKeys; one of them, kobea.kobgrupnr,
			// points back to this same table.
			eFremdKeys = tabFremdKeys;
			//-------------------------------------------------

			elBerEdit_Main = ExeStart.DDvbkenn._vb_ebearb;

			//-------------------------------------------------
			fInit();
		}

		//==========================================================================================
		// Sonderfunktionen

		//-------------------------------------------
		public override void fInitFilter(string cFilterNurKassierer, string cFilterWert2)
		//-------------------------------------------
		{
			// Wenn der VbParameter für Debitoren/Kreditoren gesetzt ist
			ecParamFilterWert = cFilterNurKassierer;
			// The single value cFilterNurKassierer becomes both the parameter filter value and the
			// extra filter value, and the extra filter is bound to kobkasse.
			ecZusatzFilterFeldName = "kobkasse";
			ecZusatzFilterFeldWert = cFilterNurKassierer;
			//--------------------------------------------------------
			eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
			// The kobkasse field is flagged as a required extra filter and given the same value;
			// the indexer needs kobkasse to exist in eFelder, and the constructor always defines
			// it.
			eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
		}

		//--------------------------------------------------------------------
		protected override string fUpdateGetSqlPlus(DDprimKey oPrimKeyAlt, DataRow oRow)
		//--------------------------------------------------------------------
		{
			//-------------------------
			string cSql = @"
DELETE FROM vebild
WHERE bilstammnr = {0}
AND bilmankey = {1}
AND biltyp = 'BEA'";

			// The DELETE uses the old key from oPrimKeyAlt, not the row's current kobnummer, so
			// when the number itself was changed it removes the image row stored under the
			// previous number.
			string cSql1 = string.Format(cSql,
											SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1]),
											SqlFuncString.CharExp(enManKeyWert));

			// The INSERT for the current key is appended after the DELETE, so an update replaces
			// the 'BEA' image row; in the reverse order, an unchanged key would have its freshly
			// written row deleted.
			cSql1 += fInsertGetSqlPlus(oRow);

			//------------------------------------------------------
			// Update von Details bei Debitor-/Kreditorenname
			//------------------------------------------------------
			if (oRow.Field<string>("kobname") == oRow.Field<string>("kobname", DataRowVersion.Original))
			//------------------------------------
			{
				// Dann ist nichts weiter zu machen
			}
			else
			{
				// Update von dependent Values bei Geändertem Debitor-/Kreditorenname
				string cSqlFreeSearchws = @"
 SELECT wsname
 FROM vews WITH(NOLOCK)
 WHERE wsarray = '_WS' 
 and wsid = " + SqlFuncString.CharExp(ExeStart.DDws._wsbnummer) + @"
 and wsvalue = " + SqlFuncString.CharExp(oRow.Field<int>("kobnummer")) + @"
";
				// für SqlFreeSearchws brauchen wir keine Zusatzfilter ...
				DDretDataTable oRetTabws = DDRFreeSelect.bSuchToDataTable(cSqlFreeSearchws, "");	// Wir nehmen keinen Paging SQL String, da dieser hier komplexer ist, als erforderlich
				// This block is reached only when kobname differs from its Original version, and
				// Field<string> maps DBNull to null, so two nulls count as equal. The UPDATE is
				// appended only if the lookup succeeded and returned at least one row; otherwise
				// the batch holds just the DELETE and the INSERT.
				if (oRetTabws.elOk && oRetTabws.enCount > 0)
				{
					// The wsname values of the found rows are turned into the list text placed
					// inside the IN(...) clause below.
					string cInListws = oRetTabws.fGetDataTable().ToInList("wsname", null);

					// Writes the new kobname into wsvalue of the '_WS' rows in vews whose wsname
					// was found by the lookup.
					cSql1 += @"
 UPDATE vews
 SET wsvalue = "				+ SqlFuncString.CharExp(oRow.Field<string>("kobname"), false) + @"
 WHERE wsarray = '_WS' and wsid = " + SqlFuncString.CharExp(25) + @"
 and wsname IN(" + cInListws + @")
";
				}
				// sonst: kein Update notwendig, dann wird nichts gemacht (soll auch nichts machen)
			}


			// Returns one SQL text: the DELETE, the INSERT and, after a name change with matches,
			// the vews UPDATE.
			return cSql1;
		}

		//-----------------------------------------------------------
		protected override string fInsertGetSqlPlus(DataRow oRow)
		//-----------------------------------------------------------
		{
			// Writes one vebild row of type 'BEA', keyed by the row's current kobnummer and
			// enManKeyWert. The bilauslink, bilext and bilpictval values are read from oRow by
			// column name, so the row's table must contain these columns or the DataRow indexer
			// throws ArgumentException.
			string cSql = @"
INSERT INTO vebild(bilstammnr, bilmankey, biltyp, bilauslink, bilext, bilpictval)
VALUES(
" + SqlFuncString.CharExp(oRow[ecPrimKeyFeldName1]) + @",
" + SqlFuncString.CharExp(enManKeyWert) + @",
'BEA',
" + SqlFuncString.CharExp(oRow["bilauslink"]) + @",
" + SqlFuncString.CharExp(oRow["bilext"]) + @",
" + SqlFuncString.CharExp(oRow["bilpictval"]) + @")
";

			return cSql;
		}
	}
}
