/*
 * Configures reads of the katkonten account mapping for one category kind, choosing the joined
 * text table, mandant key and kyssid range from the kind string and a configured category number.
 * The constructor also builds SQL case expressions that turn kyssid into a status text column
 * qsts. After loading, fTableKalkulieren attaches a caption and a tax list to the table and fills
 * xkyart per row; InitTableCaption and VersandStatusKalkulieren branch on the same _cKatArt the
 * constructor set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using dnI18n;
using zaldeTra;
using static pelveRel.Bf;

namespace pelveRel.DorteRex.DDRTab
{
    //Kategorie-Zuordnung Konten
    internal sealed class DDRkatkonten : DDR000
    {
        /// <summary>
        /// Category kind parsed from the constructor argument; every switch in this class branches
        /// on it.
        /// </summary>
        private Kategorie _cKatArt;
        /// <summary>
        /// Tax list built in fTableKalkulieren and stored in the table's properties.
        /// </summary>
        private Dictionary<int, string> _aStsArt;

        public DDRkatkonten(string ckatart)
            : this("", ckatart){}

        /// <summary>
        /// Article category number: 1 by default, replaced by the ve1927 setting only when the kind
        /// string contains "A"; it picks one of three article text tables.
        /// </summary>
        int _kateogryNr = 1;
        public DDRkatkonten(string cKat, string ckatart) : base("")
        {
            if (Extensions.TrimAll(ckatart).Contains("A"))
            {               
                _kateogryNr = ExeStart.DDve._ve1927KatNrKonten;
            }
            // The trimmed string is handed to InitKategorie, and its result drives the switch
            // below.
            this._cKatArt = Bf.InitKategorie(Extensions.TrimAll(ckatart));

            // Meta-Laden (Read)
            this.ecDbTabName = "katkonten";    // Kategorie-Zuordnung Konten

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWkatkonten());

            // Offset added to the kyssid values in the article status labels; every inner branch
            // assigns it, which keeps it definitely assigned.
            int aKatSumme;

            switch (this._cKatArt)
            {
                case Kategorie.Artikel:


                    // Category 2 reads kokatael with kyssid above 300 and below 600, offset 300;
                    // category 3 reads kokatael3 with kyssid above 600, offset 600; any other
                    // number reads kokatar with kyssid below 300 and no offset. Categories 2 and 3
                    // use the nKatAel mandant key, the default nKatArtikel.
                    switch (_kateogryNr)
                    {
                        case 2:
                            this.ecSelectZusTables = "kokatael";
                            this.ecSelectZusFields = "isnull(kokatael.kaeltext, space(150)) as xname";
                            aKatSumme = 300;
                            this.ecSelectZusJoin = "inner join kokatael with (nolock) on kokatael.kaelkat = katkonten.kykat and kokatael.kaelmankey = katkonten.kymankey";
                            this.ecZusatzFilterWhere = "KATKONTEN.kyart in('A', 'E') and kyssid > 300 and kyssid < 600";
                            this.enManKeyWert = ExeStart.DDman.nKatAel;
                            break;
                        case 3:
                            this.ecSelectZusTables = "kokatael3";
                            this.ecSelectZusFields = "isnull(kokatael3.kaeltext3, space(150)) as xname";
                            aKatSumme = 600;
                            this.ecSelectZusJoin = "inner join kokatael3 with (nolock) on kokatael3.kaelkat3 = katkonten.kykat and kokatael3.kaelmankey3 = katkonten.kymankey";
                            this.ecZusatzFilterWhere = "KATKONTEN.kyart in('A', 'E') and kyssid > 600";
                            this.enManKeyWert = ExeStart.DDman.nKatAel;
                            break;
                        default:
                            this.ecSelectZusTables = "kokatar";
                            this.ecSelectZusFields = "isnull(kokatar.katext, space(60)) as xname";
                            aKatSumme = 0;
                            this.ecSelectZusJoin = "inner join kokatar with (nolock) on kokatar.kakat = katkonten.kykat and kokatar.kamankey = katkonten.kymankey";
                            this.ecZusatzFilterWhere = "KATKONTEN.kyart in('A', 'E') and kyssid < 300";
                            this.enManKeyWert = ExeStart.DDman.nKatArtikel;
                            break;
                    }
                    // The tests compare kyssid with 14, 101, 15, 11 and 13 plus the offset, so for
                    // category 2 a kyssid of 314 gets the _tsg_2974 text and unmatched values get
                    // _tsg_1473. The article branches add no xkyart column.
                    this.ecSelectZusFields += @", CAST(case when kyssid= 14 + " + SqlFuncString.CharExp(aKatSumme) + " then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_2974, false) + " when kyssid = 101 + " + SqlFuncString.CharExp(aKatSumme) + @" then " +
                     SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1199 + " " + dnI18n.Properties.Resources._tsg_1473, false) + " when kyssid = 15 + " + SqlFuncString.CharExp(aKatSumme) + @" then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1238, false) +
                     " when kyssid = 11 + " + SqlFuncString.CharExp(aKatSumme) + @" then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1535, false) +
                     " when kyssid = 13 + " + SqlFuncString.CharExp(aKatSumme) + @" then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1534, false) +
                     " else " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1473, false) + " end as char(100)) as qsts";
                    break;
                // Supplier mappings use a left join, so rows without a kokatlf text still appear,
                // with 30 spaces as xname.
                case Kategorie.Lieferanten:
                    this.ecSelectZusTables = "kokatlf";
                    // qsts has fixed texts for 14, -1, -2 and 0; above 100 it shows a combined
                    // text and kyssid - 100, e.g. 103 gives that text followed by a space and 3;
                    // other values show _tsg_535 and kyssid.
                    this.ecSelectZusFields = "isnull(kokatlf.katext, space(30)) as xname" +
                        ",CAST(case when kyssid = 14 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_2974, false) +
                        " when kyssid = -1 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1211, false) + " when kyssid = -2 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1238, false) +
                        " when kyssid = 0 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1139, false) + " when kyssid > 100 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1199 + " " + dnI18n.Properties.Resources._tsg_535, false) + " + SPACE(1) + cast(kyssid - 100 as char(2)) else " +
                        SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_535, false) + " + SPACE(1) + cast(kyssid as char(2))  end  as char(100)) as qsts, '' as xkyart";
                    this.ecSelectZusJoin = "left join kokatlf with (nolock) on kokatlf.kakat = katkonten.kykat and kokatlf.kamankey = katkonten.kymankey";
                    this.ecZusatzFilterWhere = "KATKONTEN.kyart = 'L'";
                    this.enManKeyWert = ExeStart.DDman.nKatLieferanten;
                    break;
                // Same labels as the article branch without offset, limited to kyart 'V' under the
                // nKatKunden mandant key.
                case Kategorie.KundenVErsand:
                    this.ecSelectZusTables = "kokatkd";
                    this.ecSelectZusFields = "isnull(kokatkd.katext, space(30)) as xname" +
                        ",CAST(case when kyssid = 14 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_2974, false) +
                        " when kyssid = 101 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1199 + " " + dnI18n.Properties.Resources._tsg_1473, false) + " when kyssid = 15 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1238, false) +
                        " when kyssid = 11 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1535, false) + " when kyssid = 13 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1534, false) +
                        " else " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1473, false) + " end as char(100)) as qsts, '' as xkyart";
                    this.ecSelectZusJoin = "left join kokatkd with (nolock) on kokatkd.kakat = katkonten.kykat and kokatkd.kamankey = katkonten.kymankey";
                    this.ecZusatzFilterWhere = "KATKONTEN.kyart = 'V'";
                    this.enManKeyWert = ExeStart.DDman.nKatKunden;
                    break;
                // Same label rules as suppliers; it differs from the shipping kind in the kyart
                // filter SPACE(1), while both read kokatkd with nKatKunden.
                case Kategorie.Kunden:
                    this.ecSelectZusTables = "kokatkd";
                    this.ecSelectZusFields = "ISNULL(kokatkd.katext, space(30)) as xname" +
                        ",CAST(case when kyssid = 14 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_2974, false) +
                        " when kyssid = -1 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1211, false) + " when kyssid = -2 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1238, false) +
                        " when kyssid = 0 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1139, false) + " when kyssid > 100 then " + SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_1199 + " " + dnI18n.Properties.Resources._tsg_535, false) + " + SPACE(1) + cast(kyssid - 100 as char(2)) else " +
                        SqlFuncString.CharExp(dnI18n.Properties.Resources._tsg_535, false) + " + SPACE(1) + cast(kyssid as char(2))  end  as char(100)) as qsts, '' as xkyart";
                    this.ecSelectZusJoin = "left join kokatkd with (nolock) on kokatkd.kakat = katkonten.kykat and kokatkd.kamankey = katkonten.kymankey";
                    this.ecZusatzFilterWhere = " KATKONTEN.kyart = SPACE(1)";
                    this.enManKeyWert = ExeStart.DDman.nKatKunden;
                    break;
                // An unmatched kind sets no table, fields or filter here, so only the appends
                // below are added.
                default:
                    break;
            }

            // fffelder is added for every kind, and xKonto and xVersand are empty placeholder
            // columns in each row.
            this.ecSelectZusTables += ", fffelder";
            this.ecSelectZusFields += ", '' AS xKonto, '' AS xVersand";

            // The one-argument constructor passes an empty category, which adds no kykat
            // condition.
            if (!string.IsNullOrWhiteSpace(cKat))
            {
                this.ecZusatzFilterWhere += " and kykat = " + SqlFuncString.CharExp(cKat, false);
            }

            // Rows are ordered by kykat first, then kyart, kyssid, kymankey, kygueltig and
            // kyversand.
            this.ecOrderByFelder = "kykat, kyart, kyssid, kymankey, kygueltig, kyversand";

        }
        /// <summary>
        /// Attaches caption and tax list to the table, then fills xkyart row by row.
        /// </summary>
        public override void fTableKalkulieren(DataTable oTable)
        {
            this._aStsArt = Bf.InitSteuer(this._cKatArt);
            // ExtendedProperties.Add throws if the key already exists, so a second call on the
            // same table throws.
            oTable.ExtendedProperties.Add("caption", this.InitTableCaption());
            oTable.ExtendedProperties.Add("steuerlist", this._aStsArt);

            if (oTable != null)
            {
                foreach (DataRow row in oTable.AsEnumerable())
                {
                    this.VersandStatusKalkulieren(row);
                }
            }
        }
        private string InitTableCaption()
        {
            string cRetValue;

            switch (this._cKatArt)
            {
                case Kategorie.Artikel:
                    cRetValue = dnI18n.Properties.Resources._twtarkatkonten;
                    // Categories 2 and 3 append their own suffix to the caption; other numbers
                    // keep the base article caption.
                    switch (this._kateogryNr)
                    {
                        case 2:
                            cRetValue += " - " + dnI18n.Properties.Resources._tsg_1988;
                            break;
                        case 3:
                            cRetValue += " - " + dnI18n.Properties.Resources._tsg_2298;
                            break;
                    }
                    return cRetValue;
                case Kategorie.Lieferanten:
                    return "Lieferanten Kategorien - Konten für Export";
                case Kategorie.KundenVErsand:
                    // Removes every backslash-'<' pair and every "..." from the resource text.
                    cRetValue = dnI18n.Properties.Resources._tmnekkversandkon.Replace("\\<", "");
                    return cRetValue.Replace("...", string.Empty);
                // Kunden and any unmatched kind share the customer caption.
                default:
                    return dnI18n.Properties.Resources._twtkdkatkonten;
            }
        }
        /// <summary>
        /// Only the three kinds whose select added an xkyart column set it; article rows are left
        /// alone because their select has no such column and the row indexer would throw.
        /// </summary>
        private void VersandStatusKalkulieren(DataRow oRow)
        {
            switch (this._cKatArt)
            {
                case Kategorie.Kunden:
                    oRow["xkyart"] = "A";
                    break;
                case Kategorie.KundenVErsand:
                    oRow["xkyart"] = "A";
                    break;
                case Kategorie.Lieferanten:
                    oRow["xkyart"] = "E";
                    break;
                default:
                    break;
            }
        }
    }
}
