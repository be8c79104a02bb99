/*
 * Describes the AELEK table to the DDW000 base class, entirely inside the constructor. The
 * constructor sets the table name and a two-column key, and builds one DDfeldDef per column,
 * sixteen in all. It then stores the collection in eFelder and calls fInit as its last step. The
 * class is sealed and adds no members of its own, so each instance is fully set up once the
 * constructor returns.
 */
using System.Data.SqlClient;
using System.Data.Common;

using zaldeTra;

namespace pelveRel.DDWrite.DDWTab {
    internal sealed class DDWaelek : DDW000 {
        public DDWaelek() : base() {
            ecDbTabName = "AELEK";
            // The key is one comma-separated string naming two columns. Their order, aeidnr then
            // aemankey, matches the 1 and 2 passed as the eighth DDfeldDef argument below, and
            // every other column passes 0 there.
            ecPrimKeyFeldName1 = "aeidnr,aemankey";
            DDtabFelderDef _tabFelderDef = new DDtabFelderDef();
            // Each DDfeldDef starts with a one-letter code (I, N, D or C in this table) and two
            // numbers. Those numbers are nonzero only for the N and C columns here, for example 15
            // and 2 on the price columns.
            _tabFelderDef.Add("aeidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aeekpreis", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aeekpreis2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aeekpr2p", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aeekpr2t", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aeekprep", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // aemankey is added seventh, not second, yet carries 2 in the eighth argument,
            // matching its second place in ecPrimKeyFeldName1.
            _tabFelderDef.Add("aemankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aeekpreis3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("updtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // This N column passes 3 as its third argument, where the other 15-wide N columns pass
            // 2.
            _tabFelderDef.Add("aeinventbew", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aedatumbew", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aebembew", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aedummy", new DDfeldDef("N", 19, 4, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aemark", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aebasisekproz", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _tabFelderDef.Add("aeekpr2proz", new DDfeldDef("N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            // fInit runs only after ecDbTabName, ecPrimKeyFeldName1 and eFelder are all assigned,
            // so moving it earlier would call it before this table's values are in place.
            eFelder = _tabFelderDef;
            fInit();
        }
    } // end of class
} // end of namespace
