/*
 * Defines one shared layout for seven VSTOF tables whose names differ only by suffix. Each sealed
 * subclass calls InitVstof from its constructor. InitVstof sets the table name, the key tofdgew
 * and three fields, then calls fInit. The base class never calls InitVstof itself. All seven
 * tables share the check that rejects an empty tofdeinh.
 */
using System.Data;


//VSTOF..		preise nach schlüssel
namespace pelveRel.DDWrite.DDWTab
{
	class DDWvstofserv : DDW000
	{
     public const string vstof = "VSTOF";

     public void InitVstof(string tabName)
     {
       // The suffix is appended with no separator, so "STD" gives "VSTOFSTD".
       this.ecDbTabName = vstof + tabName;
       this.ecPrimKeyFeldName1 = "tofdgew";

       DDtabFelderDef o = new DDtabFelderDef();
       o.Add("tofdgew" , new DDfeldDef("N", 15,  2,  0,  0, "",  false, 1, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false)); //Seriengewicht
       o.Add("tofdgeb" , new DDfeldDef("N", 15,  2,  0,  0, "",  false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false)); //geh 
       o.Add("tofdeinh", new DDfeldDef("I",  0,  0,  0,  3, "LIST", false, 0, -1, false, false, false, false, "", false, false, ""		  , "", -1, false)); //Einheit  

       eFelder = o;
       this.elBerNichtDefiniert = true;
       this.fInit();
     }

     //Überprüfung
     protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
     {
       DDretPruefListe retPruefListe = new DDretPruefListe();
       // An empty unit adds one field error on tofdeinh; any non-empty value passes and the list
       // comes back empty.
       if (oRow.IsFieldEmpty("tofdeinh")) retPruefListe.fAddFeldFehlerText(ecDbTabName, "tofdeinh", dnI18n.Properties.Resources._tf0950_2_nicht_zulaessig);
       return retPruefListe;
     }

	}
	
	sealed class DDWvstofstd : DDWvstofserv
	{
		public DDWvstofstd() => InitVstof("STD");
	}

	sealed class DDWvstoffru : DDWvstofserv
	{
		public DDWvstoffru() => InitVstof("FRU");
	}
	
	sealed class DDWvstofvor : DDWvstofserv
	{
		public DDWvstofvor() => InitVstof("VOR");
	}
	
	sealed class DDWvstofabn : DDWvstofserv
	{
		public DDWvstofabn() => InitVstof("ABN");
	}

	sealed class DDWvstofsam : DDWvstofserv
	{
		public DDWvstofsam() => InitVstof("SAM");
	}

	sealed class DDWvstofdir : DDWvstofserv
	{
		public DDWvstofdir() => InitVstof("DIR");
	}

	sealed class DDWvstofver : DDWvstofserv
	{
		public DDWvstofver() => InitVstof("VER");
	}
}
