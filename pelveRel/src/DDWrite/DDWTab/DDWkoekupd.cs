
/*
 * Defines the KOEKUPD table for DDW000 with key koeukey, mandant field koeumankey, four fields,
 * one eFremdKeys pair and the edit dialog. fInit is called after all of these are set.
 */
namespace pelveRel.DDWrite.DDWTab
{
	sealed class DDWkoekupd : DDW000
	{
		public DDWkoekupd()
		{

			ecDbTabName = "KOEKUPD";

			ecPrimKeyFeldName1 = "koeukey";

			ecManKeyFeldName = "koeumankey";
			// enManKeyWert must be read here, before the field list is built, because the
			// koeumankey definition takes it as its ninth argument where the other fields pass -1.
			enManKeyWert = ExeStart.DDman.nKoEkUpd;

			DDtabFelderDef myFelder = new DDtabFelderDef();

			myFelder.Add("koeukey", new DDfeldDef("C"
										, 3
										, 0
										, 0
										, 0
										, "NE"
										, false
										, 1
										, -1
										, false
										, false
										, false
										, false
										, ""
										, false
										, false
										, ""
										, ""
										, -1
										, false));

			myFelder.Add("koeumankey", new DDfeldDef("I"
										, 0
										, 0
										, 0
										, 0
										, "GG0"
										, false
										, 2
										, enManKeyWert
										, false
										, false
										, false
										, false
										, ""
										, false
										, false
										, ""
										, ""
										, -1
										, false));

			// koeusatzid passes true in the tenth slot, as the xsatzid and tbsatzid fields of the
			// neighbouring tables do.
			myFelder.Add("koeusatzid", new DDfeldDef("I"
									, 0
									, 0
									, 0
									, 0
									, ""
									, false
									, 0
									, -1
									, true
									, false
									, false
									, false
									, ""
									, true
									, false
									, ""
									, ""
									, -1
									, false));


			myFelder.Add("koeutext", new DDfeldDef("C"
										, 40
										, 0
										, 0
										, 0
										, "NE"
										, false
										, 0
										, -1
										, false
										, false
										, false
										, false
										, ""
										, false
										, false
										, ""
										, ""
										, -1
										, false));

			eFelder = myFelder;


			// The pair ("prekupd", "peukey", "") is the only entry in eFremdKeys; it is assigned
			// after eFelder and before fInit.
			DDtabFeldListe m = new DDtabFeldListe();
			m.Add(new DDtabFeldPaar("prekupd", "peukey", ""));

			eFremdKeys = m;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_KoEkUpd;

			fInit();
		}

	}

}
