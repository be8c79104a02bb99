/*
 * Describes the layout of the table VSVOREIN to the DDW000 base class. The constructor fills three
 * inherited members: the table name, a single key column and an ordered set of 112 column
 * definitions. It then calls fInit(). Each column is a DDfeldDef built from a one-letter type code
 * ("C", "L", "D" or "I"), a width, and eighteen further arguments. Those eighteen arguments are
 * the same on every line except the key column's. Because fInit() is the final statement, all
 * three members are already assigned when it runs.
 */
using System.Diagnostics; // für Debug.WriteLine()
using System.IO; // Für StringWriter()

using System.Data.OleDb;
using System.Data.SqlClient;

namespace pelveRel.DDWrite.DDWTab {
    /// <summary>
    /// Die Klasse "DDWvsvorein" enthält die Datendefinition
    /// der Tabelle "VSVOREIN".
    /// </summary>
    internal sealed class DDWvsvorein : DDW000 {
        /// <summary>
        /// Takes no arguments, so every instance describes the same table. The steps run in a fixed
        /// order: name, key, field set, then fInit(). Any new inherited member that fInit() depends
        /// on has to be assigned before that final call.
        /// </summary>
        public DDWvsvorein() {
            #region [Tabellenname]
            // The table name is written in upper case. All 112 field names below are lower case
            // and share the prefix vv.
            ecDbTabName = "VSVOREIN";
            #endregion

            #region [Primärschlüssel (bis zu 5)]
            // Only the first key slot is filled, so the key is the single column vvmankey. This
            // name has to match one of the names passed to Felder.Add further down, and it does:
            // vvmankey is added as an integer ("I") column. Renaming that column means changing
            // both this string and the Add entry.
            ecPrimKeyFeldName1 = "vvmankey";
            #endregion

            #region [Tabellenfeld-Definitionen]
            // The definitions are collected in a local set first. That set is handed to eFelder
            // only after every Add has run, so eFelder is assigned exactly once in this
            // constructor.
            DDtabFelderDef Felder = new DDtabFelderDef();
            // The first argument is the type code and the second is the width. Every "C" column
            // passes a positive width, from 2 up to 254 here. The "L", "D" and "I" columns all
            // pass 0. For example, vvname1 is a "C" column of width 30 with the common tail of
            // arguments. Each name appears once in the list.
            Felder.Add("vvname1", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvname2", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvstrasse", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvort", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvupskdnr", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // vvadr is the first "L" column. Like every "L" entry it passes width 0, because only
            // the "C" entries carry a width.
            Felder.Add("vvadr", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvprfpnr", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtelnr", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Service slot 1 is a triple: vvservartN with width 25, then vvservcodN and vvservicnN
            // with width 2 each. Slots 2 to 4 below repeat this triple with the same widths.
            Felder.Add("vvservart1", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservcod1", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservicn1", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservart2", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservcod2", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservicn2", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservart3", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservcod3", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservicn3", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservart4", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservcod4", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservicn4", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // One of only two "D" columns; the other is vvgpadatrt. As with the other non-"C"
            // types, the width is 0.
            Felder.Add("vvtarifdat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvustidnr", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvzollnr", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvautotrck", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvfaxnr", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // vvtofkdnr and vvgpakdnr both have width 9. vvupskdnr, added earlier, has width 10.
            Felder.Add("vvtofkdnr", new DDfeldDef("C", 9, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtofkdnrbc", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // "I" columns such as this one pass width 0, the same as "L" and "D".
            Felder.Add("vvtofnlkz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtoferinn", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtofprfpnr", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtofautotrck", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // vvtofdfu (15) and vvtofdfupfad (50) are matched by vvgpadfu and vvgpadfupfad further
            // down, which use the same two widths.
            Felder.Add("vvtofdfu", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtofdfupfad", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvxxxauto", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // These three columns, plus vvupsemail added later, use 254, the largest width in the
            // table. Their names share the prefixes ups, tof and gpa that recur across the list.
            Felder.Add("vvupsurl", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtofurl", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpaurl", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtofref", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpakdnr", new DDfeldDef("C", 9, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpaprfpnr", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpaautotrck", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpaapldptnr", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpafass", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpadfu", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpadfupfad", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Service slot 5 follows the vvgpa block instead of slot 4. Entries are added in the
            // order written, so slot numbers and list position do not line up.
            Felder.Add("vvservart5", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservcod5", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservicn5", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Three consecutive integer columns, all with identical arguments apart from their
            // names.
            Felder.Add("vvgewcom", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgewsek", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgewmod", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpapnrfh", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpapnrse", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvbanknr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // This is the key column named above. Its eighth argument is 1, while every other
            // entry passes 0 there. It is the only line whose tail differs from the common
            // pattern.
            Felder.Add("vvmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The columns with suffix u repeat the eight columns vvname1 through vvzollnr with the
            // same widths: 30, 30, 60, 30, 25, 25, 20, 20. Changing a width in one of these sets
            // without the matching base column breaks that correspondence.
            Felder.Add("vvname1u", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvname2u", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvstrasseu", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvortu", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtelnru", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvfaxnru", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvustidnru", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvzollnru", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The suffix g set repeats the same eight columns and widths as the base and u sets.
            Felder.Add("vvname1g", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvname2g", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvstrasseg", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvortg", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtelnrg", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvfaxnrg", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvustidnrg", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvzollnrg", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The suffix t set repeats the same eight columns and widths.
            Felder.Add("vvname1t", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvname2t", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvstrasset", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvortt", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtelnrt", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvfaxnrt", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvustidnrt", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvzollnrt", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The suffix x set repeats the same eight columns and widths. It is the fourth
            // suffixed copy, after u, g and t.
            Felder.Add("vvname1x", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvname2x", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvstrassex", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvortx", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtelnrx", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvfaxnrx", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvustidnrx", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvzollnrx", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Four "L" columns that share one stem and carry the suffixes u, g, t and x, the same
            // four used by the address sets above.
            Felder.Add("vvababoku", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvababokg", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvababokt", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvababokx", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Another 254-wide "C" column; with the three URL-named columns that makes four at
            // this width.
            Felder.Add("vvupsemail", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Service slot 6 restores the triple pattern (25, 2, 2). Its fourth member, vvservnn6,
            // is added a few lines further down.
            Felder.Add("vvservart6", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservcod6", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservicn6", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // vvland (40), vvplz (10) and vvlandkz (3) are not part of any suffixed set. They
            // appear only once.
            Felder.Add("vvland", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvplz", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvlandkz", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The vvservnnN columns for slots 1 to 6 are added together here, all with width 2.
            // Each service slot therefore has four columns spread over different parts of the
            // list.
            Felder.Add("vvservnn1", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservnn2", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservnn3", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservnn4", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservnn5", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvservnn6", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpapnrcs", new DDfeldDef("C", 2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Four width-4 columns with the prefixes ups, tof, gpa and xxx. The same prefixes
            // appear in vvupsurl, vvtofurl, vvgpaurl and vvxxxauto.
            Felder.Add("vvupswaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvtofwaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvgpawaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvxxxwaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The second "D" column, again with width 0.
            Felder.Add("vvgpadatrt", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            Felder.Add("vvupstl", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // vvupstlpf is the last entry and is one of the widest "C" columns (200). Any column
            // added after it continues the written order.
            Felder.Add("vvupstlpf", new DDfeldDef("C", 200, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The field set is handed to the inherited member only after all 112 Add calls. From
            // here on the constructor does not change Felder.
            eFelder = Felder;
            #endregion
            // Runs last so that fInit() sees the table name, the key field name and the full field
            // set already assigned. Moving it above any of those assignments would call it before
            // that member is set.
            fInit();
        }
    }
}
