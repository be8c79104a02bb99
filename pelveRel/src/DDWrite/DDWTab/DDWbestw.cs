/*
 * Defines the BESTW table for the DDW000 base. The constructor names the table, its single key
 * field xsatzid and the bwmankey field, then builds a DDtabFelderDef holding one DDfeldDef per
 * column in a fixed order. The finished set is handed to the base through eFelder. fInit is called
 * last, so it runs only once every name and field definition is in place.
 */
namespace pelveRel.DDWrite.DDWTab
{
	using DDWrite = pelveRel;
	/// <summary>
	/// db.+Feld bzw. db.+BerFeld
	/// </summary>
	internal sealed class DDWbestw : DDW000
	{
		/// <summary>
		/// db.+Feld bzw. db.+BerFeld
		/// </summary>
		public DDWbestw()
		{
			// The table name, key field name and manager-key field name are set before the field
			// list. Each name must match a key added below, and both xsatzid and bwmankey appear
			// there.
			ecDbTabName = "BESTW";
			ecPrimKeyFeldName1 = "xsatzid";
			ecManKeyFeldName = "bwmankey";
			// The DDWrite prefix is the alias for the pelveRel namespace declared above. These
			// types therefore resolve to pelveRel.DDtabFelderDef and pelveRel.DDfeldDef, not to
			// members of the enclosing pelveRel.DDWrite namespace.
			DDWrite.DDtabFelderDef DDfe = new DDWrite.DDtabFelderDef();
			// xsatzid is the only entry whose eighth argument is 1, matching ecPrimKeyFeldName1;
			// every other field in this table passes 0. Like every 'I' entry here, it passes 0 as
			// the second argument.
			DDfe.Add("xsatzid", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false));
			// Only 'C' entries pass a nonzero second argument. Across this table it ranges from 1
			// (bwbeltyp, bwgara, bwauswetyp, bwausrtyp, bwubeltyp) up to 55 (bwtext1 to bwtext8).
			DDfe.Add("bwbeltyp", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwbelnr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtext1", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtext2", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtext3", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtext4", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtext5", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtext6", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtext7", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			// 'D' entries, like the 'I' entries, pass 0 as the second argument.
			DDfe.Add("bwedat", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bweuhr", new DDWrite.DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwausr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bweingang", new DDWrite.DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bweingnr", new DDWrite.DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwstat", new DDWrite.DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtech", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtken", new DDWrite.DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwterm", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtuhr", new DDWrite.DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwduhr", new DDWrite.DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwhist", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwgara", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwwsname", new DDWrite.DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwwszeit", new DDWrite.DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwdatum", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwbelid", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			// bwmankey is the field named by ecManKeyFeldName above. Renaming it here without
			// changing that assignment leaves the two out of step.
			DDfe.Add("bwmankey", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext1", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext2", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext3", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext4", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext5", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext6", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext7", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwzub1", new DDWrite.DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwzub2", new DDWrite.DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwzub3", new DDWrite.DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false));
			// bwtext8 and bwkztext8 are added after the bwzub fields rather than next to bwtext7
			// and bwkztext7, so the numbered pairs are not contiguous in the list.
			DDfe.Add("bwtext8", new DDWrite.DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwkztext8", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwauswetyp", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwauswenr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwausweman", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwbeschaed", new DDWrite.DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwpaketnr", new DDWrite.DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwekddatum", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwtestdatum", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwsammrmanr", new DDWrite.DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwausrtyp", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwubeltyp", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("bwubelnr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			// eFelder is assigned before fInit is called, so fInit sees the complete list of
			// columns.
			eFelder = DDfe;
			fInit();
		}
	}
}
