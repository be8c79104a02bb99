
/*
 * Defines the kokatad table for DDW000 with key kakat, two character fields sized as in the
 * structure note, one eFremdKeys pair and the edit dialog, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
	sealed class DDWkokatad : DDW000
	{
		/*
		--------------------------------------------------------
		Anlage Kassen-Kategorien       *.40
		--------------------------------------------------------
		Structure for table on disc :
		kakat       C         10         0                        
		katext      C         30         0   
		--------------------------------------------------------
		*/

		public DDWkokatad()
		{

			ecDbTabName = "kokatad";

			ecPrimKeyFeldName1 = "kakat";


			DDtabFelderDef myFelder = new DDtabFelderDef();

			myFelder.Add("kakat", new DDfeldDef("C"
										, 10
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

			// katext uses the 30-character width from the structure note and, like kakat, carries
			// the NE marker.
			myFelder.Add("katext", new DDfeldDef("C"
						, 30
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


			// The only eFremdKeys entry pairs adresska with kkkat; like eFelder, it must be in
			// place before fInit runs.
			DDtabFeldListe m = new DDtabFeldListe();
			m.Add(new DDtabFeldPaar("adresska", "kkkat", ""));

			eFremdKeys = m;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_eadkat;

			fInit();
		}
	}

}
