/*
 * Manages timed follow-up entries stored in table wvor: it defines, per entry type, where a master
 * record's display name is read, inserts new entries, and loads the current user's due entries and
 * today's contact birthdays into lazily built lists. The shared state is in Global:
 * WiederVorlageArten is the type catalogue read by the lookup helpers, Geburt and Wvorlage are
 * replaced by new Lazy lists whose queries run on first access, and Wvor.Value.Recno picks the
 * entry that the delete and reschedule helpers work on. WiedervorlagenWorker.Init has to run
 * before its timer is started or stopped. Wvor_Loeschen needs Init and then IsUpdate before its
 * other members.
 */
using fenvoBex;
using fenvoBex.Models;
using zaldeTra.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel
{
    internal static class Wiedervorlage
    {
        /// <summary>
        /// Builds one definition per entry type, each with its own table expression, name column
        /// and WHERE clause bound to cNummer. The first entry has empty values and stands for "no
        /// type". Customer-like types share sWhereKd and supplier types share sWhereLf.
        /// Article-like types split cNummer: the first character is the type and the rest is the
        /// number, so "A1234" gives artyp 'A' and aranummer "1234". An empty cNummer gives empty
        /// strings for both.
        /// </summary>
        internal static List<WvorArt> AWvorArtDef( string cNummer )
        {
            // WVorArt
            string sWhereKd = $"kdnummer = { cNummer.CharExp(false) } and kdmankey = { ExeStart.DDman.cKunden }";
            // Same pattern as the customer clause, but against the supplier columns and the
            // supplier client key.
            string sWhereLf = $"lfnummer = { cNummer.CharExp(false) } and lfmankey = { ExeStart.DDman.cLief }";
            // Both Substring calls sit behind length checks, so an empty cNummer never reaches
            // Substring.
            string sWhereAr = $"aranummer = { ( cNummer.Length > 2 ? cNummer.Substring( 1 ) : cNummer ).CharExp(false) } and artyp = { ( cNummer.Length > 0 ? cNummer.Substring( 0, 1 ) : cNummer ).CharExp(false) } and armankey =  { ExeStart.DDman.cAel }";
            // The finance entries SK, FD and FK filter on this client key. FMVONMAN is used when
            // it is positive, and FMMANKEY otherwise.
            int cWhereMan = ExeStart.DDfimand.FMVONMAN > 0 ? ExeStart.DDfimand.FMVONMAN : ExeStart.DDfimand.FMMANKEY;

            // The last argument is "N" or "C" and follows the key column: "C" for the article and
            // currency tables, "N" for the others. The FM entry takes its label, name and
            // permission flag from whether the current project is DSFINA.
            return new List<WvorArt>
            {
                new WvorArt(string.Empty,       dnI18n.Properties.Resources._tcbwvohne, string.Empty, false, string.Empty, false,                              string.Empty, string.Empty,                                    "xxx",          string.Empty, string.Empty, string.Empty),
                new WvorArt("VK",               dnI18n.Properties.Resources._twtbevk,   "bevk",       false, "KD", ExeStart.DDvbkenn._vb_vkab,                 $"kunden WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Kunden_Adressen }", "adname2",                                    "DSMAIN",       null, sWhereKd, "N"),
                new WvorArt("EK",               dnI18n.Properties.Resources._twtbeek,   "beek",       false, "LF", ExeStart.DDvbkenn._vb_ekab,                 $"lief WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Lief_Adressen }",     "adname2",                                    "DSMAIN",       null, sWhereLf, "N"),
                new WvorArt("ZE",               dnI18n.Properties.Resources._twtzaei,   "zaei",       false, "KD", ExeStart.DDvbkenn._vb_ekab,                 $"kunden WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Kunden_Adressen }", "adname2",                                    "DSMAIN",       null, sWhereKd, "N"),
                new WvorArt("ZA",               dnI18n.Properties.Resources._twtzaau,   "zaau",       false, "LF", ExeStart.DDvbkenn._vb_beopza,               $"lief WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Lief_Adressen }",     "adname2",                                    "DSMAIN",       null, sWhereLf, "N"),
                new WvorArt("WM",               dnI18n.Properties.Resources._twtwemo,   "wemo",       false, "KD", ExeStart.DDvbkenn._vb_bewemo,               $"kunden WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Kunden_Adressen }", "adname2",                                    "DSMAIN",       null, sWhereKd, "N"),
                new WvorArt("VS",               dnI18n.Properties.Resources._twtupsabw, "vsabwups",   false, "KD", ExeStart.DDvbkenn._vb_bevsab,               $"kunden WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Kunden_Adressen }", "adname2",                                    "DSMAIN",       null, sWhereKd, "N"),
                new WvorArt("KD",               dnI18n.Properties.Resources._twtstkd,   "stkd",       false, "KD", ExeStart.DDvbkenn._vb_sdkun,                $"kunden WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Kunden_Adressen }", "adname2",                                    "DSMAIN",       null, sWhereKd, "N"),
                new WvorArt("LF",               dnI18n.Properties.Resources._twtstlf,   "stlf",       false, "LF", ExeStart.DDvbkenn._vb_sdlf,                 $"lief WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Lief_Adressen }",     "adname2",                                    "DSMAIN",       null, sWhereLf, "N"),
                new WvorArt("AR",               dnI18n.Properties.Resources._twtstar,   "star",       true,  "AR", ExeStart.DDvbkenn._vb_sdart,                "ael",                                                         "arben",                                      "DSMAIN",       null, sWhereAr, "C"),
                new WvorArt("ET",               dnI18n.Properties.Resources._twtstet,   "stet",       true,  "ET", ExeStart.DDvbkenn._vb_sdet,                 "ael",                                                         "arben",                                      "DSMAIN",       null, sWhereAr, "C"),
                new WvorArt("LV",               dnI18n.Properties.Resources._twtstlv,   "stlv",       true,  "LV", ExeStart.DDvbkenn._vb_sdloh,                "ael",                                                         "arben",                                      "DSMAIN",       null, sWhereAr, "C"),
                new WvorArt("AG",               dnI18n.Properties.Resources._twtstgr,   "stgr",       true,  "AG", ExeStart.DDvbkenn._vb_sdgrup,               "ael",                                                         "arben",                                      "DSMAIN",       null, sWhereAr, "C"),
                new WvorArt("LE",               dnI18n.Properties.Resources._twtstle,   "stle",       true,  "LE", ExeStart.DDvbkenn._vb_sdloh,                "ael",                                                         "arben",                                      "DSMAIN",       null, sWhereAr, "C"),
                new WvorArt("LG",               dnI18n.Properties.Resources._twtstlg,   "stlg",       true,  "LG", ExeStart.DDvbkenn._vb_sdlohgrup,            "ael",                                                         "arben",                                      "DSMAIN",       null, sWhereAr, "C"),
                new WvorArt("DO",               dnI18n.Properties.Resources._twtstdo,   "stdo",       true,  "DO", ExeStart.DDvbkenn._vb_sddok,                "dokument",                                                    "dokument",                                   "DSMAIN",       null, "dointnr = " + cNummer + " and domankey = " + ExeStart.DDman.cAktiverMandant, "N"),
                new WvorArt("IN",               dnI18n.Properties.Resources._twtstin,   "stin",       true,  "IN", ExeStart.DDvbkenn._vb_sdint,                $"inter WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Inter_Adressen }",   "adname2",                                    "DSMAIN",       null, sWhereKd, "N"),
                new WvorArt("WA",               dnI18n.Properties.Resources._twtstwa,   "stwa",       true,  "WA", ExeStart.DDvbkenn._vb_sdwaeh,               "kowaeh",                                                      "koutext",                                    "DSMAIN",       null, "koukey = " + cNummer.CharExp(false),             "C"),
                new WvorArt("SK",               dnI18n.Properties.Resources._twtfistsak,"fistsak",    true,  "SK", false,                                      "fisak",                                                       "fsakbez",                                    "DSMAIN",       null, "fsakkey = " + cNummer.CharExp(false) + " and fsakmankey = " + cWhereMan.CharExp(),   "N"),
                new WvorArt("FD",               dnI18n.Properties.Resources._twtfistkd, "fistkd",     true,  "FD", false,                                      "fikunden WITH(NOLOCK) INNER JOIN adressen  WITH(NOLOCK) ON kdadnummer = adnummer", "adname2",               "DSFINA",       null, "kdnummer = " + cNummer.CharExp(false) + " and kdmankey = " + cWhereMan.CharExp(),                                   "N"),
                new WvorArt("FK",               dnI18n.Properties.Resources._twtfistlf, "fistlf",     true,  "FK", false,                                      "filief WITH(NOLOCK) INNER JOIN adressen WITH(NOLOCK) ON filief.lfadnummer = adressen.adnummer", "adname2",      "DSFINA",       null, "lfnummer = " + cNummer.CharExp(false) + " and lfmankey = " + cWhereMan.CharExp(),                               "N"),
                new WvorArt("FM",               ExeStart.DDdspath._ds_Projekt == DSNAMEN.DSFINA ? dnI18n.Properties.Resources._twtstman : dnI18n.Properties.Resources._twtfistman,
																					    ExeStart.DDdspath._ds_Projekt == DSNAMEN.DSFINA ? "stman" : "fistman", true, "FM",
                                                                                        ExeStart.DDdspath._ds_Projekt == DSNAMEN.DSFINA ? ExeStart.DDvbkenn._vb_sdint: false,                                   "fimand WITH(NOLOCK) INNER JOIN adressen WITH(NOLOCK) on adnummer = fmadnummer", "adname2", "DSFINA,DSMAIN",  null, "fmmankey = " + cNummer.CharExp(false),     "N"),
                new WvorArt("AD",               dnI18n.Properties.Resources._twtstadr,  "stadr",      true,  "AD", false,                                      "adressen",                                                    "adname2",                                    "DSFINA,DSMAIN",null, "adnummer = " + cNummer.CharExp(false),                                                                                    "N"),
                new WvorArt("KK",               dnI18n.Properties.Resources._twtbekk,   "bekk",       true,  "KD", ExeStart.DDvbkenn._vb_bekasse,              $"kunden WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Kunden_Adressen }", "adname2",                                    "DSMAIN",       null, sWhereKd, "N"),
                new WvorArt("HD",               dnI18n.Properties.Resources._twthdmain, "hdmain",     false, "KD", ExeStart.DDvbkenn._vb_HdNeu,                $"kunden WITH(NOLOCK) { DorteRex.DDTabJoin.InnerJoin_Kunden_Adressen }", "adname2",                                    "DSMAIN",       null, sWhereKd, "N")
            };
        }

        /// <summary>
        /// Returns display strings for a type picker. If art is blank or ersteZeileLeer is set, the
        /// catalogue's first entry comes first. If art is not blank, every other entry with the
        /// same StammTyp as art's entry follows. A blank art therefore yields only the first entry.
        /// </summary>
        public static IEnumerable<string> GetArtList( string art, bool ersteZeileLeer )
        {
            KeyValuePair<int, WiedervorlageArt> singleOrDefault = ZeileSuchen( art );
            // An unknown art falls back to the first catalogue entry, so stammTyp is always taken
            // from some entry.
            if ( ValueService.IsKeyValueEmpty(singleOrDefault) )
            {
                singleOrDefault = Global.WiederVorlageArten.Value.First();
            }

            string stammTyp = singleOrDefault.Value.StammTyp;

            List<string> items = new List<string>();
            // Uses the non-short-circuit OR, so both operands are always evaluated. Either one
            // alone adds the leading entry.
            if ( string.IsNullOrWhiteSpace( art ) | ersteZeileLeer )
                items.AddRange( new List<string>() { Global.WiederVorlageArten.Value.First().Value.ToString() } );
            if ( !string.IsNullOrWhiteSpace( art ) )
                items.AddRange( from n in Global.WiederVorlageArten.Value.Skip( 1 ) where n.Value.StammTyp == stammTyp select n.Value.ToString() );
            return items;
        }

        /// <summary>
        /// Reads the name column of the master record that kennung and nummer point to. An unknown
        /// kennung falls back to the first catalogue entry. The result stays an empty DDretString
        /// when the entry belongs to another project, has no alias, or wants an int number that
        /// nummer does not parse as. A failed query returns its error instead.
        /// </summary>
        public static DDretString NameSuchen( string kennung, string nummer )
        {
            // A null or empty kennung becomes two spaces before the catalogue search.
            if ( string.IsNullOrEmpty( kennung ) )
                kennung = new string( ' ', 2 );

            var wvArt = ZeileSuchen( kennung );
            // No match comes back from ZeileSuchen as the default pair, so it is compared against
            // that default here.
            if ( wvArt.Equals( default( KeyValuePair<int, WiedervorlageArt> ) ) )
                wvArt = Global.WiederVorlageArten.Value.First();

            string projektName = ExeStart.DDdspath._ds_Projekt;
            if ( projektName == DSNAMEN.DSSALES )       // DSSALES holt Daten aus DSMAIN
                projektName = DSNAMEN.DSMAIN;

            DDretString ret = new DDretString( );
            // Only entries whose Projekt equals the current project name, after the DSSALES
            // mapping, are queried. Any other entry gives the empty result.
            if ( wvArt.Value.Projekt == projektName )
            {
                string dcAlias = wvArt.Value.Alias;
                string dcFeldn = wvArt.Value.FeldName;
                Type clNummT = wvArt.Value.NummerTyp;
                Func<string, string> ccLocFo = wvArt.Value.LocateFor;

                // For int-typed entries a non-numeric nummer such as "12a" skips the query, which
                // keeps the WHERE clause from LocateFor away from text that is not a number.
                if ( !string.IsNullOrWhiteSpace( dcAlias ) && ( clNummT != typeof( int ) || int.TryParse( nummer, out _ ) ) )
                {
                    // LocateFor turns nummer into the WHERE condition of the selected type, and
                    // FeldName is the single column selected.
                    string sqlAnweisung = $"SELECT {dcFeldn} FROM {dcAlias} WHERE {ccLocFo( nummer )}";
                    DDretDataTable dt = DDRFreeSelect.bSuchToDataTable( sqlAnweisung, "Wiedervorlage_NamenSuchen" );
                    if ( dt.elOk )
                    {
                        // Only the first column of the top row is used. With no row, ecString
                        // keeps its default.
                        if ( dt.fGetTopOne() is var row && row != null )
                            ret.ecString = Convert.ToString( row.ItemArray[0] );
                    }
                    else
                    {
                        // The error result replaces ret entirely, so the caller sees the failure
                        // and no name.
                        ret = dt.fErrToRetString();
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Replaces Global.Geburt with a new Lazy list. The database is not touched here: the
        /// query, including today's month and day, runs when Value is first read.
        /// </summary>
        public static void Geburtstag_Neu()
        {
            Global.Geburt = new Lazy<List<WiedervorlageGeburt>>( () =>
            {
                List<WiedervorlageGeburt> vsGeb = new List<WiedervorlageGeburt>();

                // Selects up to 10 distinct contact rows whose birthday month and day equal
                // today's and whose address, customer, supplier or inter record carries the
                // current user's number. The join names after "--" are SQL comments only, and the
                // literal joins run. A missing title becomes 12 spaces.
                var par =
$@"
 SELECT DISTINCT TOP 10
 panummer,
 palfdnr,
 paname1,
 paname2,
 patelefon1,
 patelefon2,
 patelefon3,
 patelefon4,
 pageburt,
 adname2,
 paname3,
 paanummer,
 isnull(koatitel, '{new string( ' ', 12 )}') as xTitel
 FROM adresspa WITH(NOLOCK)
 INNER JOIN adressen WITH(NOLOCK) ON adnummer = panummer --{DorteRex.DDTabJoin.InnerJoin_Adressen_Adresspa}
 LEFT JOIN kunden WITH(NOLOCK) ON kunden.kdadnummer = adnummer --{DorteRex.DDTabJoin.LeftJoin_Kunden_Adressen}
 LEFT JOIN lief WITH(NOLOCK) ON lfadnummer = adnummer --{DorteRex.DDTabJoin.LeftJoin_Lief_Adressen}
 LEFT JOIN inter WITH(NOLOCK) ON inter.kdadnummer = adnummer --{DorteRex.DDTabJoin.LeftJoin_Inter_Adressen}
 {DorteRex.DDTabJoin.LeftJoin_Adresspa_Koanrede}
 WHERE not pageburt is null
 and datepart(mm, pageburt) = {DateTime.Now.Month.CharExp()}
 and datepart(dd, pageburt) = {DateTime.Now.Day.CharExp()}
 and (adressen.adbnummer = {ExeStart.DDwsglob._wsglobbnummer} --BeaNummer(DDws._wsglobbnummer)
 or kunden.kdbnummer = {ExeStart.DDwsglob._wsglobbnummer}
 or lief.lfbnummer = {ExeStart.DDwsglob._wsglobbnummer}
 or inter.kdbnummer = {ExeStart.DDwsglob._wsglobbnummer})
";

                // Any query failure or empty result leaves vsGeb empty, so the list is then empty
                // and not null.
                DDretDataTable oDt = DDRFreeSelect.bSuchToDataTable( par );

                if ( oDt.elOk && oDt.enCount > 0 )
                {
                    string anrede;
                    string name1, name2, name3;

                    foreach ( DataRow oRow in oDt.DataTable.AsEnumerable() )
                    {
                        // Anrede und Name
                        anrede = oRow.Field<string>( "xTitel" ).Trim();
                        name1 = oRow.Field<string>( "paname1" ).Trim();
                        name2 = oRow.Field<string>( "paname2" ).Trim();
                        name3 = oRow.Field<string>( "paname3" ).Trim();

                        // Adds name1 and name2 with a space and name3 with a comma, but only when
                        // the text before it is not blank. Title "T", name1 "A", blank name2 and
                        // name3 "C" give "T A, C". A blank title gives "A, C".
                        anrede += string.IsNullOrWhiteSpace( name1 ) ? "" : ( string.IsNullOrWhiteSpace( anrede ) ? "" : " " ) + name1;
                        anrede += string.IsNullOrWhiteSpace( name2 ) ? "" : ( string.IsNullOrWhiteSpace( anrede ) ? "" : " " ) + name2;
                        anrede += string.IsNullOrWhiteSpace( name3 ) ? "" : ( string.IsNullOrWhiteSpace( anrede ) ? "" : ", " ) + name3;

                        string telefon;
                        {
                            // Takes the first of the four phone fields that is not empty.
                            // patelefon4 is used last, whether or not it holds a value.
                            if ( !oRow.IsFieldEmpty( "patelefon1" ) )
                                telefon = oRow.Field<string>( "patelefon1" );
                            else if ( !oRow.IsFieldEmpty( "patelefon2" ) )
                                telefon = oRow.Field<string>( "patelefon2" );
                            else if ( !oRow.IsFieldEmpty( "patelefon3" ) )
                                telefon = oRow.Field<string>( "patelefon3" );
                            else
                                telefon = oRow.Field<string>( "patelefon4" );
                        }

                        // Art "AD" matches the address entry type of the catalogue built in
                        // AWvorArtDef.
                        vsGeb.Add( new WiedervorlageGeburt
                        {
                            Art = "AD",
                            Nummer = oRow.Field<int>( "panummer" ),
                            AnsprechNr = oRow.Field<int>( "palfdnr" ),
                            AnsprechName = anrede,
                            TelefonNr = telefon,
                            Datum = oRow.Field<DateTime>( "pageburt" ),
                            Name2 = oRow.Field<string>( "adname2" )
                        } );
                    }
                }
                return vsGeb;
            } );
        }

        /// <summary>
        /// Writes one new entry for user beaNr. Creator wvvon is the current user, and both the due
        /// date/time and the workstation date/time come from DDsql.fSysDateC and fSysTimeC. wvneu
        /// is set to 1, so Wvor_Init later treats the row as new. belegTypNr is split into document
        /// type and number, and the hint, contact, phone and name are cut to 254, 50, 50 and 40
        /// characters.
        /// </summary>
        internal static DDretBool Speichern( int beaNr, string wvorTyp, string stammNr, string belegTypNr, string hinweis, string notizen, int paLfdNr, string ansprechpartner, string telefon, string stammName )
        {
            string sqlAnweisung =
$@"
 INSERT INTO wvor
 (wvbnummer,
 wvam,
 wvum,
 wvvon,
 wvkenn,
 wvnummer,
 wvbeltyp,
 wvbelnr,
 wvhinweis,
 wvnotizen,
 wvwsname,
 wvwsdatum,
 wvwszeit,
 wvpalfdnr,
 wvansprech,
 wvtelefon,
 wvneu,
 wvmankey,
 wvname)
 VALUES
 ({beaNr.CharExp()},
 {DDsql.fSysDateC(false)},
 {DDsql.fSysTimeC( false )},
 {ExeStart.DDwsglob._wsglobbnummer.CharExp()},
 {wvorTyp.CharExp( false )},
 {stammNr.CharExp( false )},
 {belegTypNr.GetBelTyp().CharExp( false )},
 {belegTypNr.GetBelNr().CharExp()},
 {hinweis.Truncate(254).CharExp(false)},
 {notizen.CharExp( false )},
 {ExeStart.DDdspath._dWorkStation.CharExp( false )},
 {DDsql.fSysDateC( false )},
 {DDsql.fSysTimeC( false )},
 {paLfdNr.CharExp()},
 {ansprechpartner.Truncate(50).CharExp(false)},
 {telefon.Truncate(50).CharExp(false)},
 {1.CharExp()},
 {ExeStart.DDman.cAktiverMandant},
 {stammName.Truncate(40).CharExp(false)})";

            // Runs the insert through a BfSqlWrite named "oTranHist" and returns that call's
            // success result.
            return new BfSqlWrite( "oTranHist" ).bTranConnExecCommit( sqlAnweisung );
        }

        /// <summary>
        /// Finds the catalogue entry whose Kennung matches kennung, ignoring case after TrimAll on
        /// both sides. With no match it returns the default pair. Because it uses SingleOrDefault,
        /// more than one match throws InvalidOperationException.
        /// </summary>
        public static KeyValuePair<int, WiedervorlageArt> ZeileSuchen( string kennung )
        {
            return Global.WiederVorlageArten.Value.SingleOrDefault( x => string.Equals( x.Value.Kennung.TrimAll(), kennung.TrimAll(), StringComparison.OrdinalIgnoreCase ) );
        }

        internal sealed class Geburt_Loeschen : DDFactory.IDDGeburt_Loeschen
        {
            /// <summary>
            /// The IsValueCreated check keeps a delete from triggering the birthday query. Recno is
            /// used as a list index, and the item is removed only when it lies below Count.
            /// </summary>
            public void Loeschen()
            {
                if ( Global.Geburt.IsValueCreated )
                {
                    if ( Global.Geburt.Value.Count > 0 )
                    {
                        if ( Global.Geburt.Value.Count > Global.Wvor.Value.Recno )
                        {
                            Global.Geburt.Value.RemoveAt( Global.Wvor.Value.Recno );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Polls for due entries on a repeating timer. Init must run before StartTimer or
        /// StopTimer, because the timer is only created there.
        /// </summary>
        internal sealed class WiedervorlagenWorker : DDFactory.IDDInitWiedervorlagenWorker
        {
            System.Timers.Timer timer;

            private bool _Exclusive_Arbeit;
            /// <summary>
            /// Setting the property also starts or stops the timer: true stops it and false starts
            /// it when an interval is configured.
            /// </summary>
            public bool Exclusive_Arbeit  
            {
                set
                {
                    _Exclusive_Arbeit = value;
                    StartTimer( _Exclusive_Arbeit );
                }
                get => _Exclusive_Arbeit;
            }

            public void Init()
            {
                // Only the DSMAIN project sets up the birthday list here.
                if (ExeStart.DDdspath._ds_Projekt == DSNAMEN.DSMAIN )
                    Geburtstag_Neu();

                // AutoReset makes the timer fire again after every interval until it is stopped.
                timer = new System.Timers.Timer()
                {
                    AutoReset = true
                };

                // The setting is in minutes, so 5 becomes 300000 ms. When it is zero or less, the
                // interval keeps its default, but StartTimer never starts the timer in that case.
                if ( ExeStart.DDws._wswvinterv > 0 )
                    timer.Interval = ExeStart.DDws._wswvinterv * 60000;     // Minutenweise

                timer.Elapsed += new System.Timers.ElapsedEventHandler( Timer_Elapsed );
            }

            /// <summary>
            /// The timer runs only when no exclusive work is flagged and a positive interval is
            /// configured. Every other case stops it.
            /// </summary>
            public void StartTimer( bool exclusive_arbeit )
            {
                if ( !exclusive_arbeit && ExeStart.DDws._wswvinterv > 0 )
                {
                    timer.Start();
                }
                else
                {
                    timer.Stop();
                }
            }

            public void StopTimer()
            {
                timer.Stop();
            }

            /// <summary>
            /// A timer call rebuilds the due list only when new entries were found, which Wvor_Init
            /// decides through vonTimer.
            /// </summary>
            private void Timer_Elapsed( object sender, System.Timers.ElapsedEventArgs e )
            {
                Wvor_Init( vonTimer: true );
            }

            public DDretBool Vertretung_Vorhanden()
            {
                return DDRFreeSelect.bSuchVorhanden( "wvorbea", $"wbbnummer = {ExeStart.DDwsglob._wsglobbnummer}" );
            }

            public void Delete_Vertrtung()
            {
                BfSqlAelTran oConn = new BfSqlAelTran( false, null );
                DDretBool ok = oConn.Connect();
                if ( ok ) ok = oConn.BeginnTransaction( "WVORTIME0_Delete_Wvorbea" );

                string sqlString = $"DELETE FROM wvorbea WHERE wbbnummer = {ExeStart.DDwsglob._wsglobbnummer}";

                if ( ok ) ok = oConn.ExecuteQuery( sqlString );
                if ( ok )
                {
                    oConn.CommitTransaction( true );
                }
            }

            /// <summary>
            /// Due entries are those of the current user, or of a user the current user stands in
            /// for through wvorbea, with a date before today or today with a time at or before now,
            /// and wverled below 100. Entries still flagged wvneu are first reset to 0 under a
            /// lock. Global.Wvorlage is then replaced when the call is not from the timer or
            /// something new was reset.
            /// </summary>
            public void Wvor_Init( bool start = false, bool vonTimer = false )
            {
                DDretDataTable oDtwv;

                BfSqlWrite cobWrite = new BfSqlWrite( "oTran" );
                // Without a first connection nothing is read or replaced, and the due list stays
                // as it was.
                DDretBool ok = cobWrite.bConnect();
                if ( ok )
                {
                    // List WVOR
                    string sqlWhere =
                        $@"
 (wvbnummer = {ExeStart.DDwsglob._wsglobbnummer} or wbvnummer = {ExeStart.DDwsglob._wsglobbnummer})
 and (wvam < {DDsql.fSysDateC( false )}
 or wvam = {DDsql.fSysDateC( false )}
 and wvum <= {DDsql.fSysTimeC( false )})
 and wverled < 100";

                    string sqlFrom = $" FROM wvor WITH(NOLOCK) LEFT JOIN wvorbea WITH(NOLOCK) on wbbnummer = wvbnummer";
                    // Becomes true only after the reset update and its disconnect both succeed. It
                    // marks that new entries arrived.
                    bool zaehler = false;

                    string sqlAnweisung = $"SELECT wvid {sqlFrom} WHERE {sqlWhere} and wvneu > 0";
                    oDtwv = DDRFreeSelect.bSuchToDataTable(sqlAnweisung);
                    List<string> xx = new List<string>();

                    if ( oDtwv.elOk && oDtwv.enCount > 0 )
                    {
                        // The ids become the text of an IN list, so ids 4 and 7 give "wvid in
                        // (4,7)" for both the lock and the update.
                        xx = oDtwv.DataTable.Rows.OfType<DataRow>().Select( x => x.Field<int>( "wvid" ).ToString() ).ToList();

                        if ( xx.Count() > 0 )
                        {
                            ok = cobWrite.bConnect();
                            // The rows are locked before the reset, and a failed lock skips the
                            // update.
                            if ( ok ) ok = cobWrite.bLock( "wvor", "wvid in (" + string.Join( ",", xx ) + ")", null, false );
                            if ( ok )
                            {
                                sqlAnweisung =
$@"
 UPDATE wvor
 SET wvneu = 0
 WHERE wvid in ({string.Join( ",", xx )})
";
                                ok = cobWrite.bSql( sqlAnweisung, false );
                                if ( ok )
                                {
                                    ok = cobWrite.bDisConnect();
                                    if ( ok )
                                        zaehler = true;
                                }
                            }
                        }
                    }

                    // A disconnect is still needed on every path where the success branch did not
                    // already disconnect.
                    if ( !zaehler )
                        cobWrite.bDisConnect();

                    // Uses the non-short-circuit OR. A manual call always rebuilds the list, while
                    // a timer call with nothing new keeps the existing Lazy list.
                    if ( !( vonTimer ) | ( zaehler ) )
                    {
                        // The lambda reuses the sqlFrom and sqlWhere captured here and runs only
                        // on first access to Value. The due-time filter is therefore evaluated at
                        // that moment, not when this line runs.
                        Global.Wvorlage = new Lazy<List<fenvoBex.Models.Wvorlage>>( () =>
                        {
                            var vwMain = new List<fenvoBex.Models.Wvorlage>();

                            // belegnr is 9 spaces when no document type is stored, and otherwise
                            // the type followed by the number right-aligned by STR to 9
                            // characters. xFarbe comes from the hdprio row for wvprio, or 0 when
                            // there is none. At most 50 rows are read, newest due date and time
                            // first.
                            sqlAnweisung =
$@"
 SELECT TOP 50
 wvkenn,
 wvam,
 wvum,
 wvnummer,
 case when wvbeltyp = ' ' then {new string( ' ', 9 ).CharExp( false )}
 else wvbeltyp + STR(wvbelnr, {9}) end as belegnr,
 wvhinweis,
 wvname,
 wvid,
 wvpalfdnr,
 wvtelefon,
 wvansprech,
 wvmankey,
 ISNULL((SELECT hpfarbe FROM hdprio WITH(NOLOCK) WHERE hpprio = wvprio), 0) as xFarbe
 {sqlFrom}
 WHERE {sqlWhere}
 ORDER BY wvam DESC, wvum DESC
";

                            oDtwv = DDRFreeSelect.bSuchToDataTable( sqlAnweisung );
                            if ( oDtwv.elOk && oDtwv.enCount > 0 )
                            {
                                foreach ( DataRow r in oDtwv.DataTable.AsEnumerable() )
                                {
                                    // Recno holds wvid, the key Wvor_Loeschen uses through
                                    // Global.Wvor.Value.Recno to find the row again.
                                    vwMain.Add( new fenvoBex.Models.Wvorlage
                                    {
                                        Kennung = r.Field<string>( "wvkenn" ),
                                        Date = r.Field<DateTime?>( "wvam" ),
                                        Time = r.Field<string>( "wvum" ),
                                        KdNummer = r.Field<string>( "wvnummer" ),
                                        BelegNr = r.Field<string>( "belegnr" ),
                                        Text = r.Field<string>( "wvhinweis" ),
                                        AdName2 = r.Field<string>( "wvname" ),
                                        Recno = r.Field<int>( "wvid" ),
                                        PaLfdnr = r.Field<int>( "wvpalfdnr" ),
                                        Telefon = r.Field<string>( "wvtelefon" ),
                                        Ansprech = r.Field<string>( "wvansprech" ),
                                        Mandant = r.Field<int>( "wvmankey" ),
                                        Farbe = r.Field<int>( "xFarbe" )
                                    } );
                                }
                            }

                            return vwMain;
                        } );
                    }
                }
            }
        }

        /// <summary>
        /// Deletes or reschedules one entry. Init loads the row whose wvid is
        /// Global.Wvor.Value.Recno, and IsUpdate stores that row in _oRow for Update,
        /// LoeschenDurchErsteller and HinsweisIstLehr. Each write goes through
        /// BeginTransactionAndLock, the steps and CommitTransaction, with _updateOk carrying the
        /// result.
        /// </summary>
        internal sealed class Wvor_Loeschen : DDFactory.IDDWvor_Loeschen
        {
            /// <summary>
            /// A new transaction object is created for each write operation by
            /// BeginTransactionAndLock.
            /// </summary>
            BfSqlAelTran _transaction;
            /// <summary>
            /// Holds the result of the last step. Each helper does nothing once it is false, so one
            /// failure skips the rest and leads to a rollback.
            /// </summary>
            DDretBool _updateOk;

            DDretDataTable _wvor;
            DataRow _oRow;
            const string transactionName = "Wvor_Loeschen";
            string _where = "";
            int _id;

            /// <summary>
            /// Returns true only when the query succeeds and the row exists. _id and _where are set
            /// even when it fails.
            /// </summary>
            public bool Init()
            {
                _id = Global.Wvor.Value.Recno;
                _where = $"wvid = {_id}";

                _wvor = DDRFreeSelect.bSuchToDataTable( $"SELECT * FROM wvor WITH(NOLOCK) WHERE {_where}" );

                return _wvor.elOk && _wvor.enCount > 0;
            }

            public bool IsUpdate()
            {
                _oRow = _wvor.fGetTopOne();
                // An entry repeats when it has a positive day interval wvpertag or a positive week
                // interval wvperwoche. The day interval is checked first in Update.
                return _oRow.Field<int>( "wvpertag" ) > 0 || _oRow.Field<int>( "wvperwoche" ) > 0;
            }

            /// <summary>
            /// Moves a repeating entry to its next due date and returns whether the change was
            /// committed. The daily path only changes wvam. The weekly path writes history, sets
            /// the new date and sets wvneu back to 1.
            /// </summary>
            public DDretBool Update()
            {
                DateTime topDate;
                // Adds wvpertag days to wvam. When the result is not after now, it counts from now
                // instead. With wvam on day 1, wvpertag 3 and today day 10, day 4 is not after
                // now, so the entry moves to day 13 at the current time of day.
                if ( _oRow.Field<int>( "wvpertag" ) > 0 )
                {
                    topDate = _oRow.Field<DateTime>( "wvam" ).AddDays( _oRow.Field<int>( "wvpertag" ) );
                    if ( topDate <= DateTime.Now )
                        topDate = DateTime.Now.AddDays( _oRow.Field<int>( "wvpertag" ) );

                    BeginTransactionAndLock();

                    if ( _updateOk )
                    {
                        string sqlAnweisung = $"UPDATE wvor SET wvam = {new DateTime?( topDate ).CharExp( false )} WHERE {_where}";
                        _updateOk = _transaction.ExecuteQuery( sqlAnweisung );
                    }

                    CommitTransaction();
                }

                else if ( _oRow.Field<int>( "wvperwoche" ) > 0 )
                {
                    // Starts as failed and is set true only when a flagged weekday is found, so an
                    // entry with no weekday flags is never rewritten.
                    _updateOk = new DDretBool( false );
                    // The columns run from Monday to Sunday, matching the Monday-based index of
                    // DayOfWeek from 0 to 6.
                    List<string> day = new List<string>() { "wvmo", "wvdi", "wvmi", "wvdo", "wvfr", "wvsa", "wvso" };

                    // Index 6 is Sunday, and an entry due on a Sunday returns false without any
                    // change.
                    if ( DayOfWeek( _oRow.Field<DateTime>( "wvam" ), System.DayOfWeek.Monday ) > 5 )
                        return _updateOk;

                    // The search starts the day after wvam, or tomorrow when that day is not after
                    // now.
                    topDate = _oRow.Field<DateTime>( "wvam" ).AddDays( 1 );

                    if ( topDate <= DateTime.Now )
                        topDate = DateTime.Now.AddDays( 1 );

                    // Walks from the start weekday to Sunday and adds one day for each unflagged
                    // day. Starting on Thursday with only Friday flagged, Thursday fails, topDate
                    // moves one day, and Friday matches.
                    for ( int i = DayOfWeek( topDate, System.DayOfWeek.Monday ); i <= 6; i++ )
                    {
                        if ( _oRow.GetBool( day[i] ) )
                        {
                            _updateOk.elOk = true;
                            break;
                        }
                        else
                            topDate = topDate.AddDays( 1 );
                    }

                    // No flagged day is left this week, so the search moves to the week given by
                    // wvperwoche. The base is wvam moved back by its weekday index. For
                    // example, a Wednesday (index 2) goes back 2 days, then forward 7 days per
                    // week of interval, then one day per unflagged entry from Monday on.
                    if ( !_updateOk )
                    {
                        int y = DayOfWeek( _oRow.Field<DateTime>( "wvam" ), System.DayOfWeek.Monday );
                        topDate = _oRow.Field<DateTime>( "wvam" ).AddDays( -y );
                        topDate = topDate.AddDays( _oRow.Field<int>( "wvperwoche" ) * 7 );

                        // When the computed week start is not after now, it counts from the Monday
                        // of the current week instead. The time of day is then now's.
                        if ( topDate <= DateTime.Now )
                        {
                            y = DayOfWeek( DateTime.Now, System.DayOfWeek.Monday );
                            topDate = DateTime.Now.AddDays( -y );
                            topDate = topDate.AddDays( _oRow.Field<int>( "wvperwoche" ) * 7 );
                        }

                        // If none of the seven days is flagged, _updateOk stays false, topDate
                        // ends seven days further on and nothing is written.
                        foreach ( var d in day )
                        {
                            if ( _oRow.GetBool( d ) )
                            {
                                _updateOk.elOk = true;
                                break;
                            }
                            else
                                topDate = topDate.AddDays( 1 );
                        }
                    }

                    if ( _updateOk )
                    {
                        BeginTransactionAndLock();

                        // History is written before the date change, inside the same transaction,
                        // so a failed history write also skips the update.
                        WvorHistorie();

                        if ( _updateOk )
                        {
                            // wvneu = 1 makes the next Wvor_Init treat the moved entry as new
                            // again.
                            string sqlAnweisung = $"UPDATE wvor SET wvam = {new DateTime?( topDate ).CharExp( false )}, wvneu = 1 WHERE {_where}";
                            _updateOk = _transaction.ExecuteQuery( sqlAnweisung );
                        }

                        CommitTransaction();
                    }
                }

                return _updateOk;
            }

            /// <summary>
            /// True when wverstloe is set and the creator wvvon is a real user other than the
            /// current one.
            /// </summary>
            public bool LoeschenDurchErsteller()
            {
                return _oRow.GetBool( "wverstloe" ) && _oRow.Field<int>( "wvvon" ) > 0 && _oRow.Field<int>( "wvvon" ) != ExeStart.DDwsglob._wsglobbnummer;
            }

            /// <summary>
            /// True only when both the hint and the notes are blank or null.
            /// </summary>
            public bool HinsweisIstLehr()
            {
                return string.IsNullOrWhiteSpace( _oRow.Field<string>( "wvhinweis" ) ) && string.IsNullOrWhiteSpace( _oRow.Field<string>( "wvnotizen" ) );
            }

            /// <summary>
            /// Writes history and deletes the row in one locked transaction. A failure in any step
            /// rolls both back, and the result reports that failure.
            /// </summary>
            public DDretBool Delete()
            {
                BeginTransactionAndLock();

                WvorHistorie();
                ExcuteSQL();

                CommitTransaction();

                return _updateOk;
            }

            /// <summary>
            /// Returns the weekday index counted from startOfWeek. With Monday, Wednesday gives (3
            /// - 1 + 7) % 7 = 2, and Sunday gives (0 - 1 + 7) % 7 = 6.
            /// </summary>
            int DayOfWeek( DateTime dt, System.DayOfWeek startOfWeek )
            {
                return ( dt.DayOfWeek - startOfWeek + 7 ) % 7;
            }

            /// <summary>
            /// Stores history for wvid _id through Historie.St_WvorHistory, but only while the
            /// earlier steps have succeeded.
            /// </summary>
            void WvorHistorie()
            {
                // History
                if ( _updateOk )
                    _updateOk = Historie.St_WvorHistory( _id );
            }

            /// <summary>
            /// Deletes the row that _where selects, and only when everything before has succeeded.
            /// </summary>
            void ExcuteSQL()
            {
                if ( _updateOk )
                {
                    string sqlAnweisung = $"DELETE FROM wvor WHERE {_where}";
                    _updateOk = _transaction.ExecuteQuery( sqlAnweisung );
                }
            }

            /// <summary>
            /// Opens a connection, begins the named transaction and locks the row. Each step runs
            /// only when the one before succeeded, and _updateOk keeps the first failure.
            /// </summary>
            void BeginTransactionAndLock()
            {
                _transaction = new BfSqlAelTran( true, null );

                _updateOk = _transaction.Connect();

                if ( _updateOk )
                    _updateOk = _transaction.BeginnTransaction( transactionName );

                if ( _updateOk )
                    _updateOk = _transaction.Lock( "wvor", _where, false );
            }

            void CommitTransaction()
            {
                // Commits when all steps succeeded and rolls back otherwise. The result becomes
                // the outcome of the commit, and stays failed after a rollback.
                if ( _updateOk )
                    _updateOk = _transaction.CommitTransaction( transactionName, false );
                else
                    _transaction.RollbackTransaction( transactionName, false );
            }
        }
    }
}
