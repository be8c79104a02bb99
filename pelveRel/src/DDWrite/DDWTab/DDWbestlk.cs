/*
 * Defines one table layout by filling state inherited from DDW000: the string "BESTLK" as the
 * table name, "lbbelid" as the primary-key field name, "lbmankey" under ecManKeyFeldName, and a
 * keyed collection of 102 DDfeldDef descriptors. All of the work happens in the parameterless
 * constructor. It writes these inherited members in a fixed order, builds the descriptor
 * collection one Add call at a time, hands it over through eFelder, and calls the inherited fInit
 * as its final step. The class declares no other members, so any further behaviour comes from
 * DDW000 or the descriptor types.
 */
namespace pelveRel.DDWrite.DDWTab
{
	using System.Data.Sql;
	using System.Data.Odbc;
	using System.Data.SqlClient;

	/// <summary>
	/// Because the class is sealed and internal, no derived class can add to this field list and
	/// nothing outside the assembly can create it. Any change to the layout has to be made in the
	/// constructor below.
	/// </summary>
	internal sealed class DDWbestlk : DDW000
	{
		/// <summary>
		/// Runs on every instantiation and creates its own DDtabFelderDef each time, so the
		/// collection object built here belongs to that one instance. The steps must stay in order:
		/// names first, then the descriptors, then the hand-over to eFelder, and finally fInit.
		/// </summary>
		public DDWbestlk()
		{
//{begin DD

			this.ecDbTabName = "BESTLK" ;

			// This name must match the key of the first descriptor added to the collection. Its
			// descriptor is the only one in the list whose eighth constructor argument is 1
			// instead of 0. Renaming the field means changing both places together.
			this.ecPrimKeyFeldName1 = "lbbelid" ;
			// "lbmankey" is also added as the second descriptor. Its twenty arguments match those
			// of "lbbelid" except at the eighth position, where it has 0 instead of 1.
			this.ecManKeyFeldName = "lbmankey" ;

			// The collection is filled in a local variable and assigned to eFelder only after all
			// Add calls have run. The inherited eFelder therefore goes straight from its earlier
			// value to the complete set, with no partly filled collection in between.
			DDtabFelderDef myFelder = new DDtabFelderDef();
			
			// Each DDfeldDef takes twenty positional arguments. In this list only the first three
			// vary from entry to entry, plus the eighth on this line alone. Arguments four and
			// five are always 0, the string arguments are always "", the ninth and nineteenth are
			// always -1, and every boolean is false.
			myFelder.Add( "lbbelid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// The first argument is a one-letter code, and this list uses only I, C, D, N, M and
			// L. For every "C" entry the third argument is 0 and the second varies by field. For
			// example, it is 1 here, 20 for lbbearb, 40 for lbtext and 60 for lbprojekt.
			myFelder.Add( "lbbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbliefnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "D" entries, like "I" entries, carry 0 in both the second and third arguments. Only
			// the key name and the type letter tell them apart from an integer field.
			myFelder.Add( "lbdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbeakz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbearb", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "N" entries are the only ones with a non-zero third argument. Most use 15 and 2, as
			// on this line. The exceptions are lbukurs and lbueinh with 15 and 6, lbgewicht with
			// 15 and 3, and lbanzproz and lbbelrab with 9 and 2.
			myFelder.Add( "lbekpreis", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbetrag", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbtext", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbestdat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbstatus", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbubeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbubelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbstbear", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbstdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbkdnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbvanummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "M" entries are the only ones with -1 as the second argument. There are five of
			// them: lbstorntxt, lbzusatzt, lbhinweis, lbvorsatzt and lbzusatzxml.
			myFelder.Add( "lbstorntxt", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbzusatzt", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbwaehrung", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// This entry and the next are the only two that pair 15 with 6. Every other "N" entry
			// uses 2 or 3 as its third argument.
			myFelder.Add( "lbukurs", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbueinh", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbsanummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbversand", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbverpack", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbversich", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbekvers", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbpalfdnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbprojekt", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmandwaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "wslock" is the only key in the list without the "lb" prefix. Its arguments are
			// identical to those of "lbwsname", a "C" entry with 10 as the second argument.
			myFelder.Add( "wslock", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmwst", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmwstvers", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmwstverp", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmwstvrsi", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbstatkz", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbliefkond", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbzb", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbedatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbhinweis", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbvorsatzt", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lblsnr", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbversint", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbzoll", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbfracht", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbemenein", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbemenaus", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbpreislim", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbtermlim", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbemauto", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "lbteil" is the only "L" entry. Like the "I" and "D" entries, it has 0 in the second
			// and third arguments.
			myFelder.Add( "lbteil", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbantwort", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbkodruck", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lberled", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmah1", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmah2", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmah3", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbmahnsp", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "lbgewicht" is the only entry with 3 as its third argument.
			myFelder.Add( "lbgewicht", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbudatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbtermin", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbweeenr", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lblfmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbetd", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbeta", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// This is one of two "N" entries that use 9 rather than 15 as the second argument; the
			// other is "lbbelrab", the final entry.
			myFelder.Add( "lbanzproz", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbkdmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// This entry starts a run of sixteen consecutive "C" entries, lbbem1 through lbbem16.
			// They are identical apart from the numeric suffix of the key. Their 254 is the
			// largest second argument anywhere in the list.
			myFelder.Add( "lbbem1", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem2", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem3", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem4", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem5", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem6", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem7", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem8", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem9", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem10", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem11", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem12", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem13", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem14", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem15", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbbem16", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "lbsammstat" is one of several single-letter "C" entries with 1 as the second
			// argument. The others are lbbeltyp, lbstatus, lbubeltyp, lbstatkz, lbantwort and
			// lbsrsstat.
			myFelder.Add( "lbsammstat", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbfil", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbvartnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbversart", new DDfeldDef("C", 70, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbpgffid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbpgcode", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbpgpoid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbsrsnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "lbsrstime" uses the "D" code despite its name. Its descriptor has exactly the same
			// arguments as the other date entries, such as lbdatum.
			myFelder.Add( "lbsrstime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbsrsuser", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbsrsstat", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			myFelder.Add( "lbprojyy", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "lbzusatzxml" is the fifth and last "M" entry. It uses the same -1 second argument
			// as the other four.
			myFelder.Add( "lbzusatzxml", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// "lbsperr" is the only "C" entry with 3 as the second argument.
			myFelder.Add( "lbsperr", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;
			// This is the final entry and brings the count to 102 Add calls. Every key in the list
			// appears exactly once. A new entry added here must use a key not already present and
			// supply all twenty arguments in the same positional order.
			myFelder.Add( "lbbelrab", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false , false , false , "" , false , false , "" , "" , -1 , false ) ) ;

			// This assignment swaps the inherited eFelder reference for the fully built
			// collection. Nothing in this constructor touches eFelder before this point.
			this.eFelder = myFelder ;


			// fInit is called only after the table name, both key names and eFelder have been set.
			// Whatever it reads from those inherited members therefore sees the values assigned
			// above. Moving the call earlier would run it before those assignments.
			this.fInit() ;
//}end DD
		}
	}
}
