namespace pelveRel.DDWrite.DDWTab {
	//<summary>DieBasis 'vevezb', Tabelle 'VSUPSDBN'; (objDDW object of Class DDWvsupsdbn) from Table VSUPSDBN</summary>
	internal sealed class DDWvsupsdbn: DDW000 {
		/// <summary>
		/// VSUPSDBN keys on "xsatzid" alone. The type, number, internal-number and client fields
		/// are ordinary columns with key position 0.
		/// </summary>
		public DDWvsupsdbn()	{
			//<summary>Class DDWvsupsdbn erbt von Klasse DDW000 sämtliche Eigenschaften, Zuweisungs-, Records- und
			//Indexierungsmethoden.
			ecDbTabName= "VSUPSDBN";
			
			//<summary>This class-constructor is called when the table-access-object, of instance objDDW, is instantiated at program executiontime</summary>
			//<remarks>Doubts: if primary key of index-order-table is anything else than the very first table-field next in the row</remarks>
			ecPrimKeyFeldName1= "xsatzid";  //<summary>if primary key is anything else than this first field in the index-order-table</summary>
			
			//<summary>Construct typical-data-dictionary-records related to underlaying db-table ('xxxxxx') and thus to its 'ecDbTabName'</summary>
//VSUPSDBN	
// nonPrim (table) upstream DBase secondary slave-table based on User-Database- / Bestell- als Anfrage-Belegnummer orig. amnr 
			DDtabFelderDef eFelder= new DDtabFelderDef ();
				eFelder.Add("ubbeltyp", new DDfeldDef("C",1,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("ubbelnr",  new DDfeldDef("I",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("ubintnr",  new DDfeldDef("I",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("ubmankey", new DDfeldDef("I",0,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				// Key position 1 matches ecPrimKeyFeldName1 and must stay in step with it.
				eFelder.Add("xsatzid",  new DDfeldDef("I",0,0,0,0,"",false,1,-1,false,false,false,false,"",false,false,"","",-1,false));
			// fInit runs only after eFelder is assigned, so it sees the complete field list. Among
			// these three tables, this is the only constructor that calls it.
			this.eFelder= eFelder;  //<summary>this makes class field container available for use in class and subclass-instantiation i resembles the move from setter-getter</summary>
			//<remarks>if class is working getting or setting all or individual feldDefDict array-hash elements, but feelsafes to invoke GetDDieFelder() from instanciable subclass</remarks>
			fInit();			
			}
	} //<summary>DieBasis 'vevezb', Tabelle 'VSUPSDBN';</summary>
} //<summary>dnData.DDWrite</summary>
