/*
 * Registers start-up settings as lazily computed values, mostly by assigning `Lazy` factories to
 * fields of `Global`. A factory runs its database query through `DDRFreeSelect` or builds its
 * fixed lookup table only when its `.Value` is first read, and the result is then cached. Some
 * methods share a query through local lazies, so the query runs once per call and feeds several
 * `Global` values. In `ReadMwst`, `MwstErhoehungsKoeffizent` reads `Global.SteuerSatzDatum` and
 * `Global.SteuerSaetze`, which are assigned later in the same method, so it may only be read after
 * the method returns. Calling a method again replaces its `Lazy` instances, and their values are
 * recomputed on next access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel;
using pelveRel.DorteRex;
using pelveRel.Linq;
using fenvoBex;
using fenvoBex.Models;
using I18nProp = dnI18n.Properties.Resources;
using Wvorlage = fenvoBex.Models.Wvorlage;

namespace ExeStart
{
    /// <summary>
    /// Static holder of the initialisation routines. Each routine only wires up factories or runs a
    /// one-off check. Most database work happens later, when a caller first touches the matching
    /// `Global` value.
    /// </summary>
    internal static class ExeInit
    {
        #region "Berechtigung"

        /// <summary>
        /// Title: Berechtigung - siehe Global.cs
        /// </summary>
        internal static void InitBerechtigung()
        {
            var loadBerechtigung = new Lazy<DDretDataTable>(delegate
            {
                // `SPACE(10)` makes SQL Server return ten blanks, so `xFeld1` to `xFeld3` come
                // back as fixed blank string columns next to the `vevezb` columns.
                var strSql = @"
SELECT vymenu1, vymenu2, vymenu3, vymenu4, vymain, vyfina, xsatzid, vykenn1, vykenn2, vykenn3, vykenn4, vykenn5,
SPACE(10) as xFeld1, SPACE(10) as xFeld2, SPACE(10) as xFeld3
FROM vevezb WITH(NOLOCK)";

                var dttBerechtigung = DDRFreeSelect.bSuchToDataTable(strSql);
                return null;
            });
        }

        /// <summary>
        /// Title: Berechtigung - siehe Global.cs
        /// </summary>
        [Obsolete]
        static bool VevzbStrukturPruefen()
        {
            bool val = false;
            // `WHERE 1 = 0` returns no rows but still delivers the table's column layout. That
            // lets the code below test for a column without reading any data.
            var strSql = @"
SELECT * FROM vevzb WITH(NOLOCK)
WHERE 1 = 0";

            var dttTab = DDRFreeSelect.bSuchToDataTable(strSql);
            DataTable dtt = null;
            if (dttTab.elOk && (dtt = dttTab.fGetDataTable()) != null)
            {
                // `vybase1` is only selected once the column is known to exist. A `SELECT` on a
                // missing column would make the second query fail instead of simply returning
                // false.
                if (dtt.Columns.Contains("vybase1"))
                {
                    strSql = @"
SELECT TOP 1 vybase1, xsatzid
FROM vevezb WITH(NOLOCK)
ORDER BY xsatzid";

                    var dtBerechtigung = DDRFreeSelect.bSuchToDataTable(strSql);
                    // The explicit int conversion of the query result is compared with 1. `TOP 1`
                    // limits the query to at most one row, ordered by `xsatzid`, so this is the
                    // lowest-id row.
                    if ((int)dtBerechtigung == 1)
                    {
                        // The flag becomes true only when that first row holds a non-zero
                        // `vybase1`.
                        if (dtBerechtigung.fGetTopOne().GetInt("vybase1") != 0)
                        {
                            val = true;
                        }
                    }
                }
            }
            // Returns false when the layout query fails, the column is missing, the second query
            // does not yield exactly one row, or the value is 0.
            return val;
        }

        #endregion

        #region "Default"

        /// <summary>
        /// Title: Default - siehe Global.cs
        /// Liste wird beim Erstauruf von der Funktion (pcNotizMethode1) aufgerufen!
        /// </summary>
        internal static void InitDefault()
        {
            // Note-control settings keyed 1 to 16. The key selects which note table, record
            // prefix, category table, caption and change or delete rights a caller gets. Several
            // keys share a table: 1 and 14 both use `LIEFNT`, 2 and 13 both use `KUNDENNT`, and 3
            // to 8 plus 16 all use `AELNT`, differing in caption and, for 3, rights. Only 1 and 2
            // set `BelegNotiz`, and only 9 and 12 set `Mandant` to false. Entry 15 leaves
            // `KategorieTabelle` unset, so it keeps whatever the model initialises it to.
            Global.ControlNotizen = new Lazy<Dictionary<int, ControlNotizenModel>>(delegate
            {
                // The target-typed `new()` takes its type from the lambda's return type,
                // `Dictionary<int, ControlNotizenModel>`.
                return new()
                {
                    {1, new ControlNotizenModel()
                    {
                        Table = "LIEFNT", Prefix = "LN", BelegNotiz = true,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_40 + " " + I18nProp._tsg_168,
                        WiedervorlageArt = "EK", KategorieTabelle = "KONTKAT", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {2, new ControlNotizenModel()
                    {
                        Table = "KUNDENNT", Prefix = "KN", BelegNotiz = true,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_40 + " " + I18nProp._tsg_167,
                        WiedervorlageArt = "VK", KategorieTabelle = "KONTKAT", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {3, new ControlNotizenModel()
                    {
                        Table = "AELNT", Prefix = "AN", BelegNotiz = false,
                        KennwUpd = DDvbkenn._bf703AendernNotizArtikel, KennwCap = I18nProp._tmz703, Caption = I18nProp._tsg_134,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = true,
                        KennwLoesch = DDvbkenn._bf702LoeschenNotizArtikel, KennwCapLoesch = I18nProp._tmz702
                    }},
                    {4, new ControlNotizenModel()
                    {
                        Table = "AELNT", Prefix = "AN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_135,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {5, new ControlNotizenModel()
                    {
                        Table = "AELNT", Prefix = "AN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_556,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {6, new ControlNotizenModel()
                    {
                        Table = "AELNT", Prefix = "AN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_1359,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {7, new ControlNotizenModel()
                    {
                        Table = "AELNT", Prefix = "AN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_560,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {8, new ControlNotizenModel()
                    {
                        Table = "AELNT", Prefix = "AN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_136,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {9, new ControlNotizenModel()
                    {
                        Table = "ADRESSNT", Prefix = "AT", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_847,
                        WiedervorlageArt = "AD", KategorieTabelle = "KONTKAT", Mandant = false,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {10, new ControlNotizenModel()
                    {
                        Table = "DOKUNT", Prefix = "DN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_627,
                        WiedervorlageArt = "DO", KategorieTabelle = "KONTKAT", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {11, new ControlNotizenModel()
                    {
                        Table = "MITARBNT", Prefix = "MN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_53,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKAT", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {12, new ControlNotizenModel()
                    {
                        Table = "PRLNT", Prefix = "PN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_838,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = false,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }},
                    {13, new ControlNotizenModel()
                    {
                        Table = "KUNDENNT", Prefix = "KN", BelegNotiz = false,
                        KennwUpd = DDvbkenn._bf099AendernNotizenKunden, KennwCap = I18nProp._tmz99, Caption = I18nProp._tsg_167,
                        WiedervorlageArt = "VK", KategorieTabelle = "KONTKAT", Mandant = true,
                        KennwLoesch = DDvbkenn._bfLoeschenNotizenKunden, KennwCapLoesch = I18nProp._tmznotizkdloeshen
                    }},
                    {14, new ControlNotizenModel()
                    {
                        Table = "LIEFNT", Prefix = "LN", BelegNotiz = false,
                        KennwUpd = DDvbkenn._bf100AendernNotizenLieferanten, KennwCap = I18nProp._tmz100, Caption = I18nProp._tsg_168,
                        WiedervorlageArt = "EK", KategorieTabelle = "KONTKAT", Mandant = true,
                        KennwLoesch = DDvbkenn._bf701LoeschenNotizLieferantren, KennwCapLoesch = I18nProp._tmz701
                    }},
                    {15, new ControlNotizenModel()
                    {
                        Table = "INTERNT", Prefix = "KN", BelegNotiz = false,
                        KennwUpd = DDvbkenn._bf101AendernNotizenInteressenten, KennwCap = I18nProp._tmz101, Caption = I18nProp._tsg_1227,
                        WiedervorlageArt = "IN", Mandant = true,
                        KennwLoesch = DDvbkenn._bf700LoeschenNotizInteressenten, KennwCapLoesch = I18nProp._tsg_700
                    }},
                    {16, new ControlNotizenModel()
                    {
                        Table = "AELNT", Prefix = "AN", BelegNotiz = false,
                        KennwUpd = false, KennwCap = string.Empty, Caption = I18nProp._tsg_2291,
                        WiedervorlageArt = string.Empty, KategorieTabelle = "KONTKATAEL", Mandant = true,
                        KennwLoesch = false, KennwCapLoesch = string.Empty
                    }}
                };
            });
            // Follow-up ("Wiedervorlage") kinds keyed 1 to 18 and 22 to 25. Keys 19 to 21 are not
            // present, so reading them through the dictionary indexer throws
            // `KeyNotFoundException`. Each entry pairs a two-letter `Kennung` with a form, a
            // `StammTyp`, a right flag, a `FROM` expression (`Alias`), a display column
            // (`FeldName`) and a `LocateFor` builder. The builder turns a record number string
            // into a `WHERE` fragment for that `FROM` expression.
            Global.WiederVorlageArten = new Lazy<Dictionary<int, WiedervorlageArt>>(delegate
            {
                // `int.Parse` makes these builders reject non-numeric text with `FormatException`,
                // and null with `ArgumentNullException`. For "123", `lKunden` yields `kdnummer =
                // <CharExp(123)> AND kdmankey = <CharExp of DDman.nKunden>`. `lLief` does the same
                // with the `lf` columns and `DDman.nLief`.
                Func<string, string> lKunden = (nummer) => $@"kdnummer = {SqlFuncString.CharExp(int.Parse(nummer))} AND kdmankey = {SqlFuncString.CharExp(DDman.nKunden)}";
                Func<string, string> lLief = (nummer) => $@"lfnummer = {SqlFuncString.CharExp(int.Parse(nummer))} AND lfmankey = {SqlFuncString.CharExp(DDman.nLief)}";
                // Splits the combined key with the `GetBelNr` and `GetBelTyp` extensions into
                // number and type. The `armankey` value is inserted as `DDman.nAel` directly,
                // without `CharExp`.
                Func<string, string> lBelegTypNr = (belegTypNr) => $@"aranummer = {SqlFuncString.CharExp(belegTypNr.GetBelNr())} AND artyp = {SqlFuncString.CharExp(belegTypNr.GetBelTyp(), false)} AND armankey = {DDman.nAel}";

                var lIndexWiedervorlageArt = new Dictionary<int, WiedervorlageArt>();
                // Entry 1 has a blank two-space `Kennung`, no form and a null `LocateFor`, so any
                // caller that builds a filter must check `LocateFor` for null first. `NummerTyp`
                // is not set here.
                lIndexWiedervorlageArt.Add(1, new WiedervorlageArt
                {
                    Kennung = "  ",
                    Bennenung = I18nProp._tcbwvohne,
                    Formular = string.Empty,
                    StammForm = false,
                    StammTyp = "  ",
                    Berechtigung = false,
                    Alias = string.Empty,
                    FeldName = string.Empty,
                    Projekt = "xxx",
                    LocateFor = null
                });
                // Entries with `StammForm` false (here and 3 to 7, 24, 25) open a form whose
                // `StammTyp` names the master record they refer to. Their lookup still runs
                // against the customer or supplier tables.
                lIndexWiedervorlageArt.Add(2, new WiedervorlageArt
                {
                    Kennung = "VK",
                    Bennenung = I18nProp._twtbevk,
                    Formular = "bevk",
                    StammForm = false,
                    StammTyp = "KD",
                    Berechtigung = DDvbkenn._vb_vkab,
                    Alias = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                lIndexWiedervorlageArt.Add(3, new WiedervorlageArt
                {
                    Kennung = "EK",
                    Bennenung = I18nProp._twtbeek,
                    Formular = "beek",
                    StammForm = false,
                    StammTyp = "LF",
                    Berechtigung = DDvbkenn._vb_ekab,
                    Alias = "lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lLief,
                    NummerTyp = typeof(int)
                });
                lIndexWiedervorlageArt.Add(4, new WiedervorlageArt
                {
                    Kennung = "ZE",
                    Bennenung = I18nProp._twtzaei,
                    Formular = "zaei",
                    StammForm = false,
                    StammTyp = "KD",
                    Berechtigung = DDvbkenn._vb_beopze,
                    Alias = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                lIndexWiedervorlageArt.Add(5, new WiedervorlageArt
                {
                    Kennung = "ZA",
                    Bennenung = I18nProp._twtzaau,
                    Formular = "zaau",
                    StammForm = false,
                    StammTyp = "LF",
                    Berechtigung = DDvbkenn._vb_beopze,
                    Alias = "lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lLief,
                    NummerTyp = typeof(int)
                });
                // Unlike the other customer entries, this one joins through
                // `DDTabJoin.InnerJoin_Kundenan_Adressen`.
                lIndexWiedervorlageArt.Add(6, new WiedervorlageArt
                {
                    Kennung = "WM",
                    Bennenung = I18nProp._twtwemo,
                    Formular = "wemo",
                    StammForm = false,
                    StammTyp = "KD",
                    Berechtigung = DDvbkenn._vb_bewemo,
                    Alias = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kundenan_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                lIndexWiedervorlageArt.Add(7, new WiedervorlageArt
                {
                    Kennung = "VS",
                    Bennenung = I18nProp._twtupsabw,
                    Formular = "vsabwups",
                    StammForm = false,
                    StammTyp = "KD",
                    Berechtigung = DDvbkenn._vb_bevsab,
                    Alias = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                // From here most entries have `StammForm` true and `Kennung` equal to `StammTyp`.
                lIndexWiedervorlageArt.Add(8, new WiedervorlageArt
                {
                    Kennung = "KD",
                    Bennenung = I18nProp._twtstkd,
                    Formular = "stkd",
                    StammForm = true,
                    StammTyp = "KD",
                    Berechtigung = DDvbkenn._vb_sdkun,
                    Alias = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                lIndexWiedervorlageArt.Add(9, new WiedervorlageArt
                {
                    Kennung = "LF",
                    Bennenung = I18nProp._twtstlf,
                    Formular = "stlf",
                    StammForm = true,
                    StammTyp = "LF",
                    Berechtigung = DDvbkenn._vb_sdlf,
                    Alias = "lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lLief,
                    NummerTyp = typeof(int)
                });
                // The `ael` entries (10 to 15) take a string key that `lBelegTypNr` splits into
                // number and type, so `NummerTyp` is `string`. They use `arben` as display column,
                // and their `Alias` carries no `NOLOCK` hint.
                lIndexWiedervorlageArt.Add(10, new WiedervorlageArt
                {
                    Kennung = "AR",
                    Bennenung = I18nProp._twtstar,
                    Formular = "star",
                    StammForm = true,
                    StammTyp = "AR",
                    Berechtigung = DDvbkenn._vb_sdart,
                    Alias = "ael",
                    FeldName = "arben",
                    Projekt = "DSMAIN",
                    LocateFor = lBelegTypNr,
                    NummerTyp = typeof(string)
                });
                lIndexWiedervorlageArt.Add(11, new WiedervorlageArt
                {
                    Kennung = "ET",
                    Bennenung = I18nProp._twtstet,
                    Formular = "stet",
                    StammForm = true,
                    StammTyp = "ET",
                    Berechtigung = DDvbkenn._vb_sdet,
                    Alias = "ael",
                    FeldName = "arben",
                    Projekt = "DSMAIN",
                    LocateFor = lBelegTypNr,
                    NummerTyp = typeof(string)
                });
                lIndexWiedervorlageArt.Add(12, new WiedervorlageArt
                {
                    Kennung = "LV",
                    Bennenung = I18nProp._twtstlv,
                    Formular = "stlv",
                    StammForm = true,
                    StammTyp = "LV",
                    Berechtigung = DDvbkenn._vb_sdloh,
                    Alias = "ael",
                    FeldName = "arben",
                    Projekt = "DSMAIN",
                    LocateFor = lBelegTypNr,
                    NummerTyp = typeof(string)
                });
                lIndexWiedervorlageArt.Add(13, new WiedervorlageArt
                {
                    Kennung = "AG",
                    Bennenung = I18nProp._twtstgr,
                    Formular = "stgr",
                    StammForm = true,
                    StammTyp = "AG",
                    Berechtigung = DDvbkenn._vb_sdgrup,
                    Alias = "ael",
                    FeldName = "arben",
                    Projekt = "DSMAIN",
                    LocateFor = lBelegTypNr,
                    NummerTyp = typeof(string)
                });
                lIndexWiedervorlageArt.Add(14, new WiedervorlageArt
                {
                    Kennung = "LE",
                    Bennenung = I18nProp._twtstle,
                    Formular = "stle",
                    StammForm = true,
                    StammTyp = "LE",
                    Berechtigung = DDvbkenn._vb_sdloh,
                    Alias = "ael",
                    FeldName = "arben",
                    Projekt = "DSMAIN",
                    LocateFor = lBelegTypNr,
                    NummerTyp = typeof(string)
                });
                lIndexWiedervorlageArt.Add(15, new WiedervorlageArt
                {
                    Kennung = "LG",
                    Bennenung = I18nProp._twtstlg,
                    Formular = "stlg",
                    StammForm = true,
                    StammTyp = "LG",
                    Berechtigung = DDvbkenn._vb_sdlohgrup,
                    Alias = "ael",
                    FeldName = "arben",
                    Projekt = "DSMAIN",
                    LocateFor = lBelegTypNr,
                    NummerTyp = typeof(string)
                });
                // Document lookup matches the internal number `dointnr` and filters by the
                // currently active mandant rather than a fixed one.
                lIndexWiedervorlageArt.Add(16, new WiedervorlageArt
                {
                    Kennung = "DO",
                    Bennenung = I18nProp._twtstdo,
                    Formular = "stdo",
                    StammForm = true,
                    StammTyp = "DO",
                    Berechtigung = DDvbkenn._vb_sddok,
                    Alias = "dokument",
                    FeldName = "donummer",
                    Projekt = "DSMAIN",
                    LocateFor = (nummer) => $@"dointnr = {SqlFuncString.CharExp(int.Parse(nummer))} AND domankey = {DDman.nAktiverMandant}",
                    NummerTyp = typeof(int)
                });
                // `Kennung` "IN" reads from `inter`, but its filter comes from `lKunden`, so it
                // compares `kdnummer` and `kdmankey`.
                lIndexWiedervorlageArt.Add(17, new WiedervorlageArt
                {
                    Kennung = "IN",
                    Bennenung = I18nProp._twtstin,
                    Formular = "stin",
                    StammForm = true,
                    StammTyp = "IN",
                    Berechtigung = DDvbkenn._vb_sdint,
                    Alias = "inter WITH(NOLOCK) " + DDTabJoin.InnerJoin_Inter_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                // Keys are currency codes, so the number string is passed to `CharExp` as text
                // without parsing. Any string is accepted here.
                lIndexWiedervorlageArt.Add(18, new WiedervorlageArt
                {
                    Kennung = "WA",
                    Bennenung = I18nProp._twtstwa,
                    Formular = "stwa",
                    StammForm = true,
                    StammTyp = "WA",
                    Berechtigung = DDvbkenn._vb_sdwaeh,
                    Alias = "kowaeh",
                    FeldName = "koutext",
                    Projekt = "DSMAIN",
                    LocateFor = (nummer) => $@"koukey = {SqlFuncString.CharExp(nummer, false)}",
                    NummerTyp = typeof(string)
                });
                // The join for `fimand` is written inline, and the filter matches only `fmmankey`.
                lIndexWiedervorlageArt.Add(22, new WiedervorlageArt
                {
                    Kennung = "FM",
                    Bennenung = I18nProp._twtstman,
                    Formular = "stman",
                    StammForm = true,
                    StammTyp = "FM",
                    Berechtigung = DDvbkenn._vb_sdint,
                    Alias = "fimand WITH(NOLOCK) INNER JOIN adressen WITH(NOLOCK) ON adnummer = fmadnummer",
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = (nummer) => $@"fmmankey = {SqlFuncString.CharExp(int.Parse(nummer))}",
                    NummerTyp = typeof(int)
                });
                // Address lookup has no mandant condition, and `Berechtigung` is fixed to false.
                lIndexWiedervorlageArt.Add(23, new WiedervorlageArt
                {
                    Kennung = "AD",
                    Bennenung = I18nProp._twtstadr,
                    Formular = "stadr",
                    StammForm = true,
                    StammTyp = "AD",
                    Berechtigung = false,
                    Alias = "adressen",
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = (nummer) => $@"adnummer = {SqlFuncString.CharExp(int.Parse(nummer))}",
                    NummerTyp = typeof(int)
                });
                // Like key 2, this entry uses the customer tables and `lKunden`, with its own
                // right flag `DDvbkenn._vb_bekasse`.
                lIndexWiedervorlageArt.Add(24, new WiedervorlageArt
                {
                    Kennung = "KK",
                    Bennenung = I18nProp._twtbekk,
                    Formular = "bekk",
                    StammForm = false,
                    StammTyp = "KD",
                    Berechtigung = DDvbkenn._vb_bekasse,
                    Alias = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                lIndexWiedervorlageArt.Add(25, new WiedervorlageArt
                {
                    Kennung = "HD",
                    Bennenung = I18nProp._twthdmain,
                    Formular = "hdmain",
                    StammForm = false,
                    StammTyp = "HD",
                    Berechtigung = DDvbkenn._vb_HdNeu,
                    Alias = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen,
                    FeldName = "adname2",
                    Projekt = "DSMAIN",
                    LocateFor = lKunden,
                    NummerTyp = typeof(int)
                });
                return lIndexWiedervorlageArt;
            });
            // These four factories create empty containers. Because `Lazy` caches the instance,
            // every reader shares one mutable object until the method is called again.
            Global.Wvor = new Lazy<WiedervorlageParameter>(delegate
            {
                return new WiedervorlageParameter();
            });
            Global.Geburt = new Lazy<List<WiedervorlageGeburt>>(delegate
            {
                return new List<WiedervorlageGeburt>();
            });
            Global.Wvorlage = new Lazy<List<Wvorlage>>(delegate
            {
                return new List<Wvorlage>();
            });
            Global.Isdn = new Lazy<List<IsdnModel>>(delegate
            {
                return new List<IsdnModel>();
            });
            // Returns the SQL Server major version as an int.
            Global.SqlMajorVersion = new Lazy<int>(delegate
            {
                int val = 0;
                var strSql = @"SELECT SERVERPROPERTY ('ProductVersion') as xVersion";
                // SQLServer - ProductVersion (Höchste Version) 12.0.5690.0 - SQLServer 2014
                var tmpDataTable = DDRFreeSelect.bSuchToDataTable(strSql);
                DataRow dtRow;
                // If the query fails or returns no row, the result stays 0.
                if (tmpDataTable.elOk && (dtRow = tmpDataTable.fGetTopOne()) != null)
                {
                    // Keeps only the leading digits of the version text: "12.0.5690.0" gives "12",
                    // which parses to 12. When `TryParse` fails, its out value is set to 0.
                    int.TryParse(new string(dtRow.Field<string>("xVersion").TakeWhile(char.IsDigit).ToArray()), out val);
                }
                return val;
            });
            // The primary table name starts as an empty string.
            Global.PrimaryTable = new Lazy<string>(delegate
            {
                return "";
            });
            // Filter values start as an empty dictionary that callers fill.
            Global.InternFilterWerte = new Lazy<Dictionary<int, fenvoBex.Models.EvaluationDataModel.InternFilterWerteModel>>(delegate
            {
                var returnList = new Dictionary<int, fenvoBex.Models.EvaluationDataModel.InternFilterWerteModel>();
                return returnList;
            });
            // Operator captions in fixed groups: positions 0 to 4 hold the string variants, 5 to 9
            // the numeric ones and 10 to 15 the date ones. Inserting or reordering entries shifts
            // every later index.
            Global.Info_Operator = new Lazy<List<string>>(delegate
            {
                return new List<string>()
                {
                    // String Varianten
                    I18nProp._tsg_615,
                    I18nProp._tsg_616,
                    I18nProp._tsg_617,
                    I18nProp._tsg_618,
                    I18nProp._tsg_619,
                    // Numerisch Varianten
                    I18nProp._tsg_591,
                    I18nProp._tsg_592,
                    I18nProp._tsg_593,
                    I18nProp._tsg_1958,
                    I18nProp._tsg_1959,
                    // Datum Varianten
                    I18nProp._tsg_2569,
                    I18nProp._tsg_2495,
                    I18nProp._tsg_2600,
                    I18nProp._tsg_2954,
                    I18nProp._tsg_2955,
                    I18nProp._tsg_3263

                };
            });
        }

        #endregion

        #region "Grf"

        /// <summary>
        /// Title: DSmain.ini - siehe Global.cs
        /// </summary>
        internal static void ReadGrf()
        {
            // Form overrides for this workstation: `workkey` rows of type 'F' whose `kykey1`
            // equals `DDdspath._dWorkStation`, in `kykey2`/`kykey3` order. `ISNULL` turns NULL
            // columns into empty strings, so `GetString` always receives text.
            Global.KeyForm = new Lazy<Dictionary<int, KeyFormular>>(delegate
            {
                var strSql = @"
 SELECT 
 ISNULL(kykey2, '') as kykey2, 
 ISNULL(kykey3, '') as kykey3, 
 ISNULL(kyvalue, '') as kyvalue, 
 ISNULL(kymemo, '') as kymemo 
 FROM workkey with(nolock)
 WHERE kytyp = 'F' 
 and kykey1 = " + SqlFuncString.CharExp(DDdspath._dWorkStation, false) + @"
 ORDER by kykey2, kykey3
";
                var dtt = DDRFreeSelect.bSuchToDataTable(strSql);
                var returnList = new Dictionary<int, KeyFormular>();
                // On query failure or no rows, an empty dictionary is returned, not null.
                if (dtt.elOk && dtt.enCount > 0)
                {
                    // Keys are assigned 1, 2, 3… in query order, so a key is a position, not a
                    // database id.
                    var idxKey = 1;
                    foreach (var row in dtt.DataTable.AsEnumerable())
                    {
                        // Each entry starts with `Modified` false.
                        returnList.Add(idxKey, new KeyFormular
                        {
                            FormName = row.GetString("kykey2"),
                            Kennzeichen = row.GetString("kykey3"),
                            NeuPath = row.GetString("kyvalue"),
                            Modified = false,
                            NeuMemo = row.GetString("kymemo"),                            
                        });
                        idxKey += 1;
                    }
                }
                return returnList;
            });
        }

        #endregion

        #region "Mand"

        /// <summary>
        /// Title: Mandant
        /// </summary>
        internal static void ReadMand(int nManKey = 0, bool lNurArrayFuellen = false)
        {
            // With `lNurArrayFuellen` true, no query runs and the value is an empty string. The
            // flag is captured when `ReadMand` is called, not when the value is read.
            Global.BelSperrenKeinBedarf = new Lazy<string>(delegate
            {
                String val = string.Empty;
                if (!lNurArrayFuellen)
                {
                    var strSql = @"SELECT kobspkey FROM kobelsperr WITH(NOLOCK) WHERE kobspkbed = 1";
                    var tmpDataTble = DDRFreeSelect.bSuchToDataTable(strSql);
                    if (tmpDataTble.elOk)
                    {
                        var lSqlKbed = new List<string>();
                        foreach (var ttRow in tmpDataTble.DataTable.AsEnumerable())
                        {
                            // Each `kobspkey` of a row with `kobspkbed = 1` is turned into its
                            // `CharExp` form. For keys 3 and 7 the value is
                            // "<CharExp(3)>,<CharExp(7)>". A successful query with no rows leaves
                            // an empty string.
                            lSqlKbed.Add(ttRow.GetInt("kobspkey").CharExp());
                        }
                        val = string.Join(",", lSqlKbed);
                    }
                }                
                return val;
            });            
            Global.ExtraVerkaufTermine = new Lazy<bool>(delegate
            {                
                // Evaluated once on first access and cached, so later changes behind
                // `DDdspath.LizLeft` are not seen until `ReadMand` runs again.
                return DDdspath.LizLeft("Exone"); 
            });
        }

        #endregion

        #region "Mandwaeh"

        /// <summary>
        /// Title: Mandwaeh
        /// </summary>
        public static void ReadMandWaeh()
        {
            // Local lazies so the `fimand` and `kowaeh` queries each run at most once and are
            // shared by the `EuroKurs` factory. Each yields null when its query fails or returns
            // no rows.
            var Mandant = new Lazy<DataTable>(delegate
            {
                var tmpDataTable = DDRFreeSelect.bSuchToDataTable("SELECT FMMANKEY, FMWAEHRUNG, FMWWMANKUN, FMWWMANLIE, FMWAEHLAND, FMALTWAEH FROM fimand WITH(NOLOCK)");
                return (tmpDataTable.elOk && tmpDataTable.enCount > 0) ? tmpDataTable.DataTable : null;
            });
            var Kowaeh = new Lazy<DataTable>(delegate
            {
                var tmpDataTable = DDRFreeSelect.bSuchToDataTable("SELECT * FROM kowaeh WITH(NOLOCK)");
                return (tmpDataTable.elOk && tmpDataTable.enCount > 0) ? tmpDataTable.DataTable : null;
            });
            // One `EuroKurs` per `fimand` row, keyed 0, 1, 2… in row order. The result is null,
            // not empty, when either table is missing.
            Global.EuroKurs = new Lazy<Dictionary<int, EuroKurs>>(delegate
            {
                Dictionary<int, EuroKurs> Value = null; string mandWaeh, waeh; bool ewu; EuroKurs kurs, newKurs;
                if (Mandant.Value != null)
                {
                    var idx = 0;
                    foreach (var row in Mandant.Value.AsEnumerable())
                    {
                        if (Kowaeh.Value != null)
                        {
                            //1. Währung des Mandanten
                            mandWaeh = row.Field<string>("FMWAEHRUNG");
                            waeh = row.Field<string>("FMWAEHRUNG");
                            // `FirstOrDefault` on an int returns 0 when no `kowaeh` row matches,
                            // so `ewu` is true only when a matching row has `kouewu` equal to 1.
                            ewu = Kowaeh.Value.AsEnumerable().Where(x => x.Field<string>("koukey") == mandWaeh).Select(row => row.Field<int>("kouewu")).FirstOrDefault() == 1;
                            // The first rate uses the mandant currency for both arguments. The
                            // `EUR` shortcut in `WaehSelect` applies only if that currency is
                            // `EUR`.
                            kurs = WaehSelect(mandWaeh, waeh);
                            // `Kunden` and `Lieferanten` fall back to the mandant's own key when
                            // the linked key is 0. With `FMMANKEY` 5 and `FMWWMANKUN` 0, `Kunden`
                            // is "5"; with `FMWWMANKUN` 7 it is "7". Both are stored as strings.
                            newKurs = new EuroKurs
                            {
                                Kurs = kurs.Kurs,
                                Einh = kurs.Einh,
                                Dez = kurs.Dez,
                                Mandant = row.Field<int>("FMMANKEY"),
                                Waehrung = waeh,
                                WaehrungEWU = ewu,
                                Kunden = (row.Field<int>("FMWWMANKUN") == 0 ? row.Field<int>("FMMANKEY") : row.Field<int>("FMWWMANKUN")).ToString(),
                                Lieferanten = (row.Field<int>("FMWWMANLIE") == 0 ? row.Field<int>("FMMANKEY") : row.Field<int>("FMWWMANLIE")).ToString()
                            };
                            //2. Währung des Landes des Mandanten
                            mandWaeh = row.Field<string>("FMWAEHLAND");
                            ewu = Kowaeh.Value.AsEnumerable().Where(x => x.Field<string>("koukey") == mandWaeh).Select(row => row.Field<int>("kouewu")).FirstOrDefault() == 1;
                            // `WaehSelect` looks up `kowaeh2` by its second argument, which here
                            // is still the mandant currency. The land currency in `mandWaeh` only
                            // decides the `EUR` shortcut test.
                            kurs = WaehSelect(mandWaeh, waeh);
                            newKurs.Land = row.Field<string>("FMWAEHLAND");
                            newKurs.Kurs2 = kurs.Kurs;
                            newKurs.Einh2 = kurs.Einh;
                            newKurs.Dez2 = kurs.Dez;
                            newKurs.WaehrungEWU2 = ewu;
                            //3. Währung des Landes des Mandanten, Alte Variante
                            mandWaeh = row.Field<string>("FMALTWAEH");
                            ewu = Kowaeh.Value.AsEnumerable().Where(x => x.Field<string>("koukey") == mandWaeh).Select(row => row.Field<int>("kouewu")).FirstOrDefault() == 1;
                            // Same pattern for the old currency: `mandWaeh` changes, `waeh` stays
                            // the mandant currency.
                            kurs = WaehSelect(mandWaeh, waeh);
                            newKurs.AlteWaehrung = row.Field<string>("FMALTWAEH");
                            newKurs.Kurs3 = kurs.Kurs;
                            newKurs.Einh3 = kurs.Einh;
                            newKurs.Dez3 = kurs.Dez;
                            newKurs.WaehrungEWU3 = ewu;
                            //4. Währung aus Systemparameter (auch eine Art des Landes)
                            waeh = DDdspath._ds_Projekt == "DSMAIN" ? DDve._ve319WaehrungInfoSystem : "    ";
                            ewu = Kowaeh.Value.AsEnumerable().Where(x => x.Field<string>("koukey") == waeh).Select(row => row.Field<int>("kouewu")).FirstOrDefault() == 1;
                            kurs = WaehSelect(mandWaeh, waeh);
                            // The dictionary is created on the first processed row.
                            if (Value == null)
                            {
                                Value = new Dictionary<int, EuroKurs>();
                            }
                            Value.Add(idx, newKurs);
                            idx += 1;
                        }
                    }
                }
                return Value;
            });
        }

        /// <summary>
        /// Returns rate, unit and decimal count for a currency. `mandWaeh` must not be null, since
        /// `ToUpper` is called on it directly. `mandWaeh` is only upper-cased, while `waeh` is
        /// trimmed and upper-cased, so "EUR " in `mandWaeh` does not match.
        /// </summary>
        private static EuroKurs WaehSelect(string mandWaeh, string waeh)
        {
            // The shortcut triggers when `mandWaeh` is `EUR` and `waeh` is `DEM` or `EUR`. It
            // returns a fixed constant with unit 1 and two decimals, without any query.
            if (mandWaeh.ToUpper() == "EUR" && (waeh.TrimAll().ToUpper() == "DEM" || waeh.TrimAll().ToUpper() == "EUR"))
            {
                return new EuroKurs { Kurs = (decimal)1.955830, Einh = 1, Dez = 2 };
            }

            // `TOP 1` with `ORDER BY koudatum2 DESC` picks the most recent rate row for the
            // currency.
            var tmpDataTable = DDRFreeSelect.bSuchToDataTable("SELECT TOP 1 koukurs2, koueinh2, koudez2 FROM kowaeh2 WITH(NOLOCK) WHERE koukey2 = " + SqlFuncString.CharExp(waeh, false) + " ORDER BY koudatum2 DESC");

            if (tmpDataTable.elOk && tmpDataTable.fGetTopOne() != null)
            {
                // The loop returns on its first row, so only the newest row is used.
                foreach (var row in tmpDataTable.DataTable.AsEnumerable())
                {
                    return new EuroKurs
                    {
                        Kurs = row.Field<decimal>("koukurs2"),
                        Einh = row.Field<decimal>("koueinh2"),
                        Dez = row.Field<int>("koudez2")
                    };
                }
            }
            else
            {
                // The fallback for a failed query or unknown currency is rate 1, unit 1, two
                // decimals.
                return new EuroKurs { Kurs = 1, Einh = 1, Dez = 2 };
            }
            return null;
        }

        #endregion

        #region "MweHauptDT"

        /// <summary>
        /// Sets up VAT values from local lazies shared by all the `Global` tax fields below.
        /// `usUmsatzSteuer` chooses between two paths. On the US path, the rate comes from a
        /// state/zip/city table. On the other path, rates come from `kostsatz`, grouped per tax id.
        /// `firstTable` and `secondTable` are each queried only once, when the first `Global` value
        /// that needs them is read.
        /// </summary>
        internal static void ReadMwst()
        {
            var cWhereLandKz = new Lazy<string>(delegate
            {
                // A blank country code restricts `kosslandkz` to ''. Otherwise rows with '' or the
                // mandant's own code both qualify.
                return string.IsNullOrWhiteSpace(DDfimand.ADLANDKZ)
                ? " and kosslandkz = ''"
                : " and kosslandkz in('', " + SqlFuncString.CharExp(DDfimand.ADLANDKZ, false) + ")";
            });
            var usUmsatzSteuer = new Lazy<bool>(delegate
            {
                // Any country code containing "US" after trimming and upper-casing selects the US
                // path; " us" gives true.
                return DDfimand.ADLANDKZ.TrimAll().ToUpper().Contains("US");
            });
            var firstTable = new Lazy<DDretDataTable>(delegate
            {
                var strSql = string.Empty;
                if (usUmsatzSteuer.Value)
                {
                    // The US path reads state, zip and city from the mandant's address record.
                    strSql = "SELECT adbstkz, adplz, adort FROM adressen WITH(NOLOCK) WHERE adnummer = " + SqlFuncString.CharExp(DDfimand.FMADNUMMER);
                }
                else
                {
                    // Only rates dated up to the current date count. `ORDER BY kossid, kossdat`
                    // places each id's rows oldest first, which the grouping below relies on.
                    strSql = "SELECT kossid, kosssatz, kossdat FROM kostsatz with(nolock) WHERE kossdat <= " + DDsql.fSysDateC(false) + " and kossmankey = " + DDman.cMwst + " " + cWhereLandKz.Value + " ORDER by kossid, kossdat";
                }
                return DDRFreeSelect.bSuchToDataTable(strSql);
            });
            var secondTable = new Lazy<DDretDataTable>(delegate
            {
                // Yields an empty result when the first query fails or returns no rows.
                if (firstTable.Value.elOk && firstTable.Value.enCount > 0)
                {
                    DataRow dRow;
                    if (usUmsatzSteuer.Value && (dRow = firstTable.Value.fGetTopOne()) != null)
                    {
                        var plzState = dRow.Field<string>("adbstkz");
                        var plzZip = dRow.Field<string>("adplz");
                        var plzCity = dRow.Field<string>("adort");

                        // `ORDER BY kousort DESC` puts a city-specific row ahead of the blank-city
                        // row. `fGetTopOne` then prefers the city rate and falls back to the
                        // state/zip rate.
                        var strSql = $"SELECT kousstsatz FROM kousstkz WITH(NOLOCK) WHERE kousstate = {SqlFuncString.CharExp(plzState, false)} and kousplz = {SqlFuncString.CharExp(plzZip, false)} and kousort IN('', {SqlFuncString.CharExp(plzCity, false)}) ORDER by kousort DESC";
                        return DDRFreeSelect.bSuchToDataTable(strSql);
                    }
                    else
                    {
                        // `GroupBy` keeps ids in first-seen order, which is ascending `kossid`
                        // given the sort. `LastOrDefault` takes each id's newest row, which is the
                        // rate in force today. For id 1 with rows 16, 19 and 16 in date order, the
                        // group yields 16 with the newest date.
                        var lRetRows = firstTable.Value.DataTable.AsEnumerable().GroupBy(row => row.Field<int>("kossid")).Select(grpRow => new
                        {
                            kossid = grpRow.FirstOrDefault().Field<int>("kossid"),
                            kosssatz = grpRow.LastOrDefault().Field<decimal>("kosssatz"),
                            kossdat = grpRow.LastOrDefault().Field<DateTime>("kossdat")
                        });
                        // Builds a fresh table with one row per tax id, holding columns kossid,
                        // kosssatz and kossdat, which later lambdas read from secondTable in the
                        // non-US case.
                        return new DDretDataTable(Convert.ToInt32(lRetRows.Count()), lRetRows.ToDataTable());
                    }
                }
                else
                {
                    return new DDretDataTable();
                }
            });
            Global.MwstProzentInDezimalZahl = new Lazy<int>(delegate
             {
                 // US rates carry three decimals, others two.
                 return usUmsatzSteuer.Value ? 3 : 2;
             });
            Global.SteuerSaetze = new Lazy<List<decimal>>(delegate
            {
                var returnList = new List<decimal>();
                if (secondTable.Value.elOk && secondTable.Value.enCount > 0)
                {
                    if (usUmsatzSteuer.Value)
                    {
                        // US: a single fractional rate, so `kousstsatz` 7.25 becomes 0.0725.
                        returnList.Add(secondTable.Value.fGetTopOne().GetDec("kousstsatz") * (decimal)0.01);
                    }
                    else
                    {
                        // The list position follows kossid. A running counter starts at 0 and is
                        // raised before each row is checked. While the counter is below the row's
                        // kossid, 0 placeholders are added, then the row's own rate. Rates are
                        // stored as fractions, so 19 becomes 0.19.
                        var lastRow = secondTable.Value.DataTable.Rows[secondTable.Value.enCount - 1];
                        int idxSteuersaetze = 0;
                        foreach (var tRow in secondTable.Value.DataTable.AsEnumerable())
                        {
                            // With `kossid` values 1, 2 and 4 at rates 19, 7 and 0, the list
                            // becomes [0.19, 0.07, 0, 0]. Index `kossid - 1` then addresses each
                            // id's rate, and index 2 is a gap placeholder.
                            idxSteuersaetze += 1;
                            if (idxSteuersaetze < tRow.Field<int>("kossid"))
                            {
                                while (idxSteuersaetze < tRow.Field<int>("kossid"))
                                {
                                    returnList.Add(0 * (decimal)0.01);
                                    idxSteuersaetze += 1;
                                }
                                returnList.Add(tRow.Field<decimal>("kosssatz") * (decimal)0.01);
                            }
                            else
                            {
                                returnList.Add(tRow.Field<decimal>("kosssatz") * (decimal)0.01);
                            }
                        }
                    }
                }
                return returnList;
            });
            // Non-US only. The current id-1 rate plus 1 is divided by the most recent earlier id-1
            // rate plus 1. That earlier rate is any row of id 1 dated before `SteuerSatzDatum[0]`,
            // newest first. With current 0.19 and previous 16, the result is 1.19 / 1.16 ≈ 1.0259.
            // The value is 1 when no earlier rate exists.
            Global.MwstErhoehungsKoeffizent = new Lazy<decimal>(delegate
            {
                if (usUmsatzSteuer.Value == false && firstTable.Value.elOk && firstTable.Value.enCount > 0)
                {
                    var lRetRows = firstTable.Value.DataTable.AsEnumerable()
                        .OrderByDescending(r => r.Field<DateTime>("kossdat")).Where(x => x.Field<int>("kossid") == 1 && x.Field<DateTime>("kossdat") < Global.SteuerSatzDatum.Value[0]
                        ).Select(x => x.Field<decimal>("kosssatz")).ToList();
                    return lRetRows.Count > 0 ? ((Global.SteuerSaetze.Value[0] + 1) / (lRetRows[0] * (decimal)0.01 + 1)) : 1;
                }
                else
                {
                    return 1m;
                }
            });
            // First `kossid`, in ascending order, whose current rate is exactly 0. The `idValue ==
            // 0` test keeps the first match. The value is 0 on the US path, when no rate is 0 or
            // when the table is empty.
            Global.MwstSatzMit0Prozent = new Lazy<int>(delegate
            {
                if (usUmsatzSteuer.Value == false && secondTable.Value.elOk && secondTable.Value.enCount > 0)
                {
                    var idValue = 0;
                    foreach (var tRow in secondTable.Value.DataTable.AsEnumerable())
                    {
                        if (idValue == 0 && tRow.Field<decimal>("kosssatz") == 0)
                        {
                            idValue = tRow.Field<int>("kossid");
                        }
                    }
                    return idValue;
                }
                else
                {
                    return 0;
                }
            });
            Global.StandardMwst = new Lazy<int>(delegate
            {
                // Non-US: the lowest `kossid`, that is the first grouped row. The value is 1 on
                // the US path or when no rates were found.
                return secondTable.Value.elOk && secondTable.Value.enCount > 0 ? (usUmsatzSteuer.Value == false ? secondTable.Value.fGetTopOne().Field<int>("kossid") : 1) : 1;
            });
            // Flags parallel to `SteuerSaetze`, built by the same counting loop: true where an id
            // exists, false for gaps. For ids 1, 2 and 4 the result is [true, true, false, true],
            // and both lists have equal length.
            Global.SteuerSaetzeJa = new Lazy<List<bool>>(delegate
            {
                var returnList = new List<bool>();
                if (secondTable.Value.elOk && secondTable.Value.enCount > 0)
                {
                    if (usUmsatzSteuer.Value)
                    {
                        returnList.Add(true);
                    }
                    else
                    {
                        var lastRow = secondTable.Value.DataTable.Rows[secondTable.Value.enCount - 1];
                        int idxSteuersaetze = 0;
                        foreach (var tRow in secondTable.Value.DataTable.AsEnumerable())
                        {
                            idxSteuersaetze += 1;
                            if (idxSteuersaetze < tRow.Field<int>("kossid"))
                            {
                                while (idxSteuersaetze < tRow.Field<int>("kossid"))
                                {
                                    returnList.Add(false);
                                    idxSteuersaetze += 1;
                                }
                                returnList.Add(true);
                            }
                            else
                            {
                                returnList.Add(true);
                            }
                        }
                    }
                }
                return returnList;
            });
            // Per-id date of the rate now in force, at index `kossid - 1`. The array length equals
            // the highest `kossid`, taken from the last grouped row. Gaps stay null, so ids 1, 2
            // and 4 give [d1, d2, null, d4]. On the US path or with no rates, the value is a
            // one-element array holding null.
            Global.SteuerSatzDatum = new Lazy<DateTime?[]>(delegate
            {
                var returnList = new DateTime?[1];
                if (secondTable.Value.elOk && secondTable.Value.enCount > 0)
                {
                    if (usUmsatzSteuer.Value == false)
                    {
                        var lastRow = secondTable.Value.DataTable.Rows[secondTable.Value.enCount - 1];
                        returnList = new DateTime?[lastRow.Field<int>("kossid")];
                        var tValue = 0;
                        foreach (var tRow in secondTable.Value.DataTable.AsEnumerable())
                        {
                            tValue += 1;
                            if (tValue != tRow.Field<int>("kossid"))
                            {
                                while (tValue < tRow.Field<int>("kossid"))
                                {
                                    returnList[tValue - 1] = null;
                                    tValue += 1;
                                }
                            }
                            returnList[tValue - 1] = tRow.Field<DateTime>("kossdat");
                        }
                    }
                }
                return returnList;
            });
            // Full rate history of the standard id, without the date limit used in `firstTable`,
            // so future changes are included. Only rows whose rate differs from the previous row
            // are kept. Rates 16, 16, 19, 19, 16 give three entries, 16, 19 and 16, each with the
            // date the rate took effect.
            Global.SteuerSatzAenderungen = new Lazy<List<SteuersatzAenderung>>(delegate
            {
                if (usUmsatzSteuer.Value == false)
                {
                    var strSql = "SELECT kossdat, kosssatz FROM kostsatz with(nolock) " +
                                 $"WHERE kossid = {SqlFuncString.CharExp(Global.StandardMwst.Value)} and kossmankey = {DDman.cMwst} {cWhereLandKz.Value} ORDER by kossdat";
                    var ttab = DDRFreeSelect.bSuchToDataTable(strSql);
                    var returnList = new List<SteuersatzAenderung>();
                    if (ttab.elOk && ttab.enCount > 0)
                    {
                        // The starting value -999 differs from any real rate, so the first row is
                        // always added.
                        var steuerSatz = -999.00m;
                        foreach (DataRow ttRow in ttab.DataTable.Rows)
                        {
                            if (ttRow.Field<decimal>("kosssatz") != steuerSatz)
                            {
                                steuerSatz = ttRow.Field<decimal>("kosssatz");
                                returnList.Add(new SteuersatzAenderung
                                {
                                    Datum = ttRow.Field<DateTime?>("kossdat"),
                                    SteuerSatz = steuerSatz
                                });
                            }
                        }
                    }
                    return returnList;
                }
                // The US path returns null, whereas a failed non-US query returns an empty list.
                return null;
            });
        }

        #endregion

        #region "Preis"

        /// <summary>
        /// Lädt die Verkaufspreise Einstellungen
        /// </summary>
        internal static void ReadPreis()
        {
            // Sales price settings for the preset mandant, ordered by `aapid`. The value is null
            // when the query fails or returns no rows.
            Global.VerkaufsPreise = new Lazy<System.Data.DataTable>(delegate
            {
                var strSql = @"
 SELECT
 aapid,
 aapidkun,
 aapidavk,
 aapidmit,
 aaorder,
 aapbez, 
 aapbem,
 aapBruCalc,
 aapPrEkA,
 aapPrEkE,
 aapPrEkL,
 aapPrEkG,
 aapStafRab,
 aapFormel,
 aapvkstp1,
 aapvkstp2,
 aapvkstp3,
 aapvkstp4,
 aapvkstp5,
 aapvkstp6,
 aapvkstp7,
 aapvkstp8,
 aapvkstp9,
 aapvkstp10,
 aapWarnRoh,
 aapMaxNach
 FROM veprpar with(nolock)
 WHERE aamankey = " + DDman.cVoreinstellungen + @"
 ORDER by aapid
";
                var ttab = DDRFreeSelect.bSuchToDataTable(strSql, "VerkaufsPreise");
                return (ttab.elOk && ttab.enCount > 0) ? ttab.fGetDataTable() : null;
            });

            Global.StandardVerkaufsPreisId = new Lazy<int>(delegate
            {
                // Reading this value forces the `VerkaufsPreise` query. `?.` turns a null table
                // into null rows, which keeps the default of 1.
                var ttWithAvk = Global.VerkaufsPreise.Value?.Rows;
                int rtnInt = 1;
                if (ttWithAvk != null && ttWithAvk.Count > 0)
                {
                    // Takes `aapidavk` from the first row, the one with the lowest `aapid`.
                    rtnInt = ttWithAvk[0].Field<int>("aapidavk");
                }                
                return rtnInt;
            });

            // Rounding settings for the preset mandant. The value is null when the query fails or
            // returns no rows.
            Global.VerkaufsPreisRundungen = new Lazy<System.Data.DataTable>(delegate
            {
                var strSql = @"
SELECT
aupid,
auwaehrung,
auArtA,
auDezA,
auZahlA,
auRichA,
auArtE,
auDezE,
auZahlE,
auRichE,
auArtL,
auDezL,
auZahlL,
auRichL,
auArtG,
auDezG,
auZahlG,
auRichG
FROM vepprun WITH(NOLOCK)
WHERE aumankey = " + DDman.cVoreinstellungen;
                var ttab = DDRFreeSelect.bSuchToDataTable(strSql, "StandardVerkaufsPreisId");
                return (ttab.elOk && ttab.enCount > 0) ? ttab.fGetDataTable() : null;
            });
        }

        #endregion

        #region "Version"

        /// <summary>
        /// Title: Version
        /// </summary>
        internal static void ReadVersion()
        {
            // version.dat
            var version = new Lazy<DDretDataTable>(delegate
            {
                // A single `version` query shared by `VkDez` and `EkDez`. It runs when either
                // value is first read, and the other reuses the cached result.
                return DDRFreeSelect.bSuchToDataTable("SELECT vslog, vsvkdez, vsekdez, vsupdcompupd, vsupdcompvon FROM version WITH(NOLOCK)");
            });
            Global.VkDez = new Lazy<int>(delegate
            {
                // The default is two decimals when the query fails or returns no row. Otherwise
                // the first row's `vsvkdez` is used.
                var dez = 2;
                DataRow vRow;
                if (version.Value.elOk && (vRow = version.Value.fGetTopOne()) != null)
                {
                    dez = vRow.GetInt("vsvkdez");
                }
                return dez;
            });
            Global.EkDez = new Lazy<int>(delegate
            {
                // The same rule applies for purchase decimals, read from `vsekdez`.
                var dez = 2;
                DataRow vRow;
                if (version.Value.elOk && (vRow = version.Value.fGetTopOne()) != null)
                {
                    dez = vRow.GetInt("vsekdez");
                }
                return dez;
            });
        }

        #endregion
    }
}
