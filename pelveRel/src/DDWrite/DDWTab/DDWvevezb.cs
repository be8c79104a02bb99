namespace pelveRel.DDWrite.DDWTab {
	//<summary>DieBasis 'vevezb', Tabelle 'VEVEZB'; (objDDW object of Class DDWvevezb) from Table VEVEZB</summary>
	internal sealed class DDWvevezb: DDW000 {
		/// <summary>
		/// Sets the table name and the single primary-key field that the DDW000 base works with for
		/// VEVEZB. Each field definition's eighth argument is the field's position in the primary
		/// key, and 0 means it is not a key field. That position has to match the ecPrimKeyFeldName
		/// slots.
		/// </summary>
		public DDWvevezb()	{
			//<summary>Class DDWvevezb erbt von Klasse DDW000 sämtliche Eigenschaften, Zuweisungs-, Records- und
			//Indexierungsmethoden.
			ecDbTabName= "VEVEZB";
			
			//<summary>This class-constructor is called when the table-access-object, of instance objDDW, is instantiated at program executiontime</summary>
			//<remarks>Doubts: if primary key of index-order-table is anything else than the very first table-field next in the row</remarks>
			ecPrimKeyFeldName1= "xsatzid";  //<summary>if primary key is anything else than this first field in the index-order-table</summary>
			
			//<summary>Construct typical-data-dictionary-records related to underlaying db-table ('xxxxxx') and thus to its 'ecDbTabName'</summary>
//VEVEZB
//musteruser Platz für die firmeneigne Auswertungsnamen
			DDtabFelderDef eFelder= new DDtabFelderDef ();
				// The four menu fields and the main and finance fields are type "C" with length 0.
				// Keep their arguments unchanged when adding fields, so that the definitions line
				// up column by column.
				eFelder.Add("vymenu1",  new DDfeldDef("C",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vymenu2",  new DDfeldDef("C",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vymenu3",  new DDfeldDef("C",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vymenu4",  new DDfeldDef("C",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("wslock",   new DDfeldDef("C",10,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vymain",   new DDfeldDef("C",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vyfina",   new DDfeldDef("C",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				// Key position 1 here matches ecPrimKeyFeldName1 "xsatzid". If you rename the
				// field or move its key position, update both places together.
				eFelder.Add("xsatzid",  new DDfeldDef("I",0,0,0,0,"",false,1,-1,false,false,false,false,"",false,false,"","",-1,false));
				// The five identification fields are type "Q" with length 255.
				eFelder.Add("vykenn1",  new DDfeldDef("Q",255,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vykenn2",  new DDfeldDef("Q",255,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vykenn3",  new DDfeldDef("Q",255,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vykenn4",  new DDfeldDef("Q",255,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vykenn5",  new DDfeldDef("Q",255,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
			// From here on the base class reads its field definitions from this container. That is
			// why every Add call must come before this assignment.
			this.eFelder= eFelder;  //<summary>this makes class field container available for use in class and subclass-instantiation i resembles the move from setter-getter</summary>
			//<remarks>if class is working getting or setting all or individual feldDefDict array-hash elements, but feelsafes to invoke GetDDieFelder() from instanciable subclass</remarks>
				fInit();
			}
	} //<summary>DieBasis 'vevezb', Tabelle 'VEVEZB';</summary>
} //<summary>dnData.DDWrite</summary>
