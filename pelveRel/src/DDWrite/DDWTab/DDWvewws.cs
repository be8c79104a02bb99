namespace pelveRel.DDWrite.DDWTab {
	//<summary>DieBasis 'vevezb', Tabelle 'VEWWS'; (objDDW object of Class DDWvewws) from Table VEWWS</summary>
	internal sealed class DDWvewws: DDW000 {
		/// <summary>
		/// VEWWS uses a three-part primary key made of vwmankey, vwarray and vwid, in that order.
		/// Each name slot must match the key position given in that field's definition.
		/// </summary>
		public DDWvewws()	{
			//<summary>Class DDWvewws erbt von Klasse DDW000 sämtliche Eigenschaften, Zuweisungs-, Records- und
			//Indexierungsmethoden.
			ecDbTabName= "VEWWS";
			
			//<summary>This class-constructor is called when the table-access-object, of instance objDDW, is instantiated at program executiontime</summary>
			//<remarks>Doubts: if primary key of index-order-table is anything else than the very first table-field next in the row</remarks>
			ecPrimKeyFeldName1= "vwmankey";  //<summary>if primary key is anything else than this first field in the index-order-table</summary>
			// This is the second key part and it must match key position 2 on the "vwarray"
			// definition.
			ecPrimKeyFeldName2= "vwarray";
			// This is the third key part and it must match key position 3 on the "vwid"
			// definition.
			ecPrimKeyFeldName3= "vwid";
			
			//<summary>Construct typical-data-dictionary-records related to underlaying db-table ('xxxxxx') and thus to its 'ecDbTabName'</summary>
//VEWWS
//vewws.xsatzid number 38 0 autoinc
// new based on dnDbVeWWS.DBF - with the missing primary key setting
			DDtabFelderDef eFelder= new DDtabFelderDef ();
				// "xsatzid" is not part of the primary key here, with key position 0. It is the
				// only field in this table whose tenth argument is set to true.
				eFelder.Add("xsatzid",  new DDfeldDef("I",0,0,0,0,"",false,0,-1,true,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vwmankey", new DDfeldDef("I",0,0,0,0,"",false,1,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vwarray",  new DDfeldDef("C",7,0,0,0,"",false,2,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vwid",     new DDfeldDef("I",0,0,0,0,"",false,3,-1,false,false,false,false,"",false,false,"","",-1,false));
				eFelder.Add("vwtyp",    new DDfeldDef("C",1,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
				// The value field holds up to 4000 characters. "vwtyp" is a single character
				// stored alongside it.
				eFelder.Add("vwvalue",  new DDfeldDef("C",4000,0,0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false));
			this.eFelder= eFelder;  //<summary>this makes class field container available for use in class and subclass-instantiation i resembles the move from setter-getter</summary>
			//<remarks>if class is working getting or setting all or individual feldDefDict array-hash elements, but feelsafes to invoke GetDDieFelder() from instanciable subclass</remarks>
				fInit();
			}
	} //<summary>DieBasis 'vevezb', Tabelle 'VEWWS';</summary>
} //<summary>dnData.DDWrite</summary>
