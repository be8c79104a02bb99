/*
 * Describes the WVOR table to the DDW000 base class in the same shape as the other DDW table
 * classes. The constructor names the table and its single key column wvid, then adds one DDfeldDef
 * per column to a fresh DDtabFelderDef. The definitions mix the I, D, C, L and N codes, and a few
 * set extra arguments that the rest leave at their defaults. The finished collection goes into
 * eFelder, and fInit is called last, so a new instance is fully set up when the constructor
 * returns.
 */
using System.Data.SqlClient;
using System.Data.Common;

using zaldeTra;

namespace pelveRel.DDWrite.DDWTab {
    internal sealed class DDWwvor : DDW000 {
        public DDWwvor() : base() {
            ecDbTabName = "WVOR";
            // The key names only wvid, and wvid is the only column below whose eighth DDfeldDef
            // argument is nonzero (1), so the key string and that argument agree.
            ecPrimKeyFeldName1 = "wvid";
            DDtabFelderDef _tabFelderDef = new DDtabFelderDef();
            // wvmankey passes 0 as its eighth argument, so unlike aemankey in AELEK, it is not
            // part of this table's key.
            _tabFelderDef.Add("wvmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvbnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvam", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // wvum is a C column with both numbers left at 0 and "ZEIT" as its sixth argument. It
            // is the only column here that sets that string without also setting the fifth
            // argument.
            _tabFelderDef.Add("wvum", new DDfeldDef("C", 0, 0, 0, 0, "ZEIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvpertag", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvperwoche", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The seven L columns wvmo through wvso have identical definitions apart from their
            // names.
            _tabFelderDef.Add("wvmo", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvdi", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvmi", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvdo", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvfr", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvsa", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvso", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvvon", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The C columns differ only in the second argument, which ranges from 1 for wvbeltyp
            // up to 254 for the free-text columns.
            _tabFelderDef.Add("wvkenn", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvnummer", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvname", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvhinweis", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvnotizen", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvwsdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // wvwszeit is a plain C column of width 4, with no sixth-argument string, unlike wvum.
            _tabFelderDef.Add("wvwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvpalfdnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvtelefon", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvansprech", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvneu", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Although wvid is the key, it is added near the end of the list; its key position
            // comes from the 1 passed here, not from its place in the order.
            _tabFelderDef.Add("wvid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvfaellig", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wveingabe", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvbegin", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvend", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // updtime has the same definition here as in AELEK: a D column with every other
            // argument at its default.
            _tabFelderDef.Add("updtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvstatus", new DDfeldDef("I", 0, 0, 0, 3, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvaktion", new DDfeldDef("I", 0, 0, 0, 3, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvprio", new DDfeldDef("I", 0, 0, 0, 3, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The three N columns here use 9 and 2, narrower than the 15 and 2 used for the N
            // columns of AELEK.
            _tabFelderDef.Add("wverled", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvaufwandp", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvaufwandf", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvmerkmal", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvergebnis", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The last three columns are L columns with default settings, like the weekday flags
            // above.
            _tabFelderDef.Add("wverstloe", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvgelesen", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("wvprivat", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            // As in the other table classes, eFelder is assigned before fInit runs, and fInit is
            // the constructor's last call.
            eFelder = _tabFelderDef;
            fInit();
        }
    } // end of class
} // end of namespace
