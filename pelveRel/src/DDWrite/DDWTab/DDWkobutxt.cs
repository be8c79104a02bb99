
/*
 * Defines the kobutxt table for DDW000 with the single key kotnummer, three fields that follow the
 * structure note, and the edit dialog, then calls fInit once eFelder is set.
 */
namespace pelveRel.DDWrite.DDWTab
{
	sealed class DDWkobutxt : DDW000
	{

		public DDWkobutxt()
		{

			// VFP Sturktur zur Info


			/*
			  "C" bis 254 :: "G0" , 
			  Structure for table on disc : 
kotnummer :: I          6         0                        
kotext    :: C         80         0                        
kokto     :: I          8         0                        
			  */


			ecDbTabName = "kobutxt";

			ecPrimKeyFeldName1 = "kotnummer";

			DDtabFelderDef myFelder = new DDtabFelderDef();

			myFelder.Add("kotnummer", new DDfeldDef("I"
										, 0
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

			myFelder.Add("kotext", new DDfeldDef("C"
									, 80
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

			// kokto passes 99999999, the largest eight-digit number, in the fifth slot, and the
			// structure note gives kokto a width of 8; the other two fields pass 0 there.
			myFelder.Add("kokto", new DDfeldDef("I"
									, 0
									, 0
									, 0
									, 99999999
									, ""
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

			elBerEdit_Main = ExeStart.DDvbkenn._vb_ebukasse;

			// fInit runs last so it sees the table name, key, fields and dialog set above.
			fInit();
		}
	}

}
