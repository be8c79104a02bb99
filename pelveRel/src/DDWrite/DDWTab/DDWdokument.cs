/*
 * Defines the DOKUMENT table for the DDW000 base in the same shape as the other table classes. The
 * constructor names the table, its key field dointnr and the domankey field. It then collects one
 * DDfeldDef per column into a DDtabFelderDef, stores it in eFelder and calls fInit last, so fInit
 * works on the finished definition.
 */
namespace pelveRel.DDWrite.DDWTab
{
	using DDWrite = pelveRel;
	/// <summary>
	/// db.+Feld bzw. db.+BerFeld
	/// </summary>
	internal sealed class DDWdokument : DDW000
	{
		/// <summary>
		/// db.+Feld bzw. db.+BerFeld
		/// </summary>
		public DDWdokument()
		{
			// dointnr and domankey, named here, are also the first two entries added below.
			// Keeping these names and the entry keys identical keeps the two in step.
			ecDbTabName = "DOKUMENT";
			ecPrimKeyFeldName1 = "dointnr";
			ecManKeyFeldName = "domankey";
			// As in the other table classes, DDWrite here is the alias for the pelveRel namespace,
			// not pelveRel.DDWrite.
			DDWrite.DDtabFelderDef DDfe = new DDWrite.DDtabFelderDef();
			// The eighth argument is 1 only for dointnr, the field named in ecPrimKeyFeldName1;
			// all other entries pass 0.
			DDfe.Add("dointnr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false));
			DDfe.Add("domankey", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("donummer", new DDWrite.DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false));
			// dodatei and dopfad are the widest 'C' entries, with 254 as the second argument. The
			// narrowest, dokenn, dokdbeltyp, dolfbeltyp and dolrbelegtyp, use 1.
			DDfe.Add("dodatei", new DDWrite.DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dodatum", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokdnummer", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dolfnummer", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokenn", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doherst", new DDWrite.DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokat", new DDWrite.DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokatkd", new DDWrite.DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokatlf", new DDWrite.DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokatar", new DDWrite.DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dobem", new DDWrite.DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dobnummer", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doeingabe", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doarchiv", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doddatum", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokdbeltyp", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokdbelnr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dolfbeltyp", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dolfbelnr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			// dosuchen and doonline are the only 'L' entries in this table. Like the 'I' and 'D'
			// entries, they pass 0 as the second argument.
			DDfe.Add("dosuchen", new DDWrite.DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dowsname", new DDWrite.DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dowszeit", new DDWrite.DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dopfad", new DDWrite.DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dohdnummer", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doprojekt", new DDWrite.DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doidnr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dooaktiv", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doletztaen", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doguid", new DDWrite.DDfeldDef("C", 36, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doestatus", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dobarcode", new DDWrite.DDfeldDef("C", 13, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dolrbelegtyp", new DDWrite.DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dolrbelegnr", new DDWrite.DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doonline", new DDWrite.DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("doonlstat", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			// updtime is the only field here without the do prefix, and its name is used as it
			// stands.
			DDfe.Add("updtime", new DDWrite.DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokatarnr", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dodbnummer", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokrnummer", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokrbeleg", new DDWrite.DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dodbbeleg", new DDWrite.DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false));
			// dodocval is the only 'M' entry, and it too passes 0 as the second argument.
			DDfe.Add("dodocval", new DDWrite.DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dokdbelid", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("dolfbelid", new DDWrite.DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false));
			// eFelder is assigned before fInit, so fInit runs on the full list of columns.
			eFelder = DDfe;
			fInit();
		}
	}
}
