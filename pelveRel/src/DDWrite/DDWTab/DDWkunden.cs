/*
 * Describes the kunden table through fields inherited from DDW000. The constructor sets the table
 * name, the key column names and two SQL select expressions that look up a display name in
 * adressen. It then builds one definition per column and a list of links to related tables. Order
 * matters twice: enManKeyWert is set before the kdmankey definition reads it, and fInit runs only
 * after eFelder and eTabToTabKeys are assigned. The shown code opens no connection and runs no
 * query; everything it builds is strings and lists held in the inherited fields.
 */
namespace pelveRel.DDWrite.DDWTab
	{
    /// <summary>
    /// Sealed and without fields of its own. Every value it sets lands in members inherited from
    /// DDW000, so changes to the kunden description belong in this constructor.
    /// </summary>
    internal sealed class DDWkunden : DDW000
			{
      /// <summary>
      /// The parameterless DDW000 constructor runs first, so each assignment below replaces
      /// whatever the base set. Callers pass nothing because the whole description is fixed in
      /// code.
      /// </summary>
      public DDWkunden() : base()
				{
        // ecDbTabName is read again as the source table of every link built further down, so it
        // has to be assigned before those links are created.
        ecDbTabName = "kunden";
        ecPrimKeyFeldName1 = "kdnummer";
        ecManKeyFeldName = "kdmankey";
        // The value is read from ExeStart.DDman.nKunden when the object is constructed and is
        // passed on to the kdmankey definition below. Moving this line after that definition would
        // hand it whatever value the field held before.
        enManKeyWert = ExeStart.DDman.nKunden;
        // A correlated subquery looks up the adressen row whose adnummer equals this row's
        // kdadnummer and returns its adname2 as xFeldName. WITH(NOLOCK) reads without shared
        // locks, so uncommitted data can appear. ISNULL turns a missing match into an empty
        // string, so a kdadnummer of 500 with no adressen row yields '' rather than NULL.
        ecGetNameFeld = "(ISNULL((SELECT adname2 FROM adressen as xTabGetname WITH(NOLOCK) WHERE xTabGetname.adnummer = kdadnummer), '')) as xFeldName";
        // Builds "number - name". kdnummer is cast to VARCHAR(10), ' - ' is appended, then the
        // trailing-blank-trimmed adname2, or '' when no adressen row matches. For example,
        // kdnummer 1234 with adname2 'Beispiel   ' gives '1234 - Beispiel'. The outer CAST limits
        // the result to 200 characters.
        ecGetNameFeldPlus = @"CAST(CAST(kdnummer as VARCHAR(10)) + ' - ' 
+ RTRIM(
ISNULL((SELECT adname2 FROM adressen as xTabGetname WITH(NOLOCK) WHERE xTabGetname.adnummer = kdadnummer), '')
) as VARCHAR(200))";
        //=======================================================================================================
        DDtabFelderDef xDef = new DDtabFelderDef();
        // Only kdnummer, kdmankey and kdadnummer pass true as the seventh argument. kdnummer and
        // kdmankey also pass 1 and 2 as the eighth argument; they are the same two columns named
        // by ecPrimKeyFeldName1 and ecManKeyFeldName.
        xDef.Add("kdnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false));
        // Where kdnummer passes -1, this definition passes enManKeyWert, so it carries the same
        // value that ExeStart.DDman.nKunden supplied above.
        xDef.Add("kdmankey", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 2, enManKeyWert));
        // kdadnummer is the column both name expressions match against adressen.adnummer. It is
        // also the source column of the three address links further down.
        xDef.Add("kdadnummer", new DDfeldDef("I",0,0,0,0, "", true));
        xDef.Add("kdbnummer", new DDfeldDef("I",0,0,0,0, "G0"));
        // Every N definition in this list passes 15 and 2 as its second and third arguments. Every
        // C definition passes a non-zero length-like number second and zero third, such as 50 for
        // kdbem and 254 for kdememail.
        xDef.Add("kdrabatt", new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdeingabe", new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdletztbew", new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdletztaen", new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdbem", new DDfeldDef("C",50,0,0,0, ""));
        xDef.Add("kdhin", new DDfeldDef("C",60,0,0,0, ""));
        xDef.Add("kdvnummer", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdoprg",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdopva",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdoprgfael",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdopvafael",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdfactornr", new DDfeldDef("I", 0, 0, 0, 0,""));
        xDef.Add("kdlimit",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdlimitint",new DDfeldDef("N",15,2,0,0, ""));
        // Every definition with the format string LIST has a non-zero fifth argument (6 here, 2
        // for kdlspreis, 9 for kdemtrweg), and no other definition in the list does. A new LIST
        // column should keep that pairing.
        xDef.Add("kdversich", new DDfeldDef("I",0,0,0,6, "LIST"));
        xDef.Add("kdrdatreal", new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdrdatint",new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdrdatstop",new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdlspreis",new DDfeldDef("I",0,0,0,2, "LIST"));
        xDef.Add("kdzbkenn",new DDfeldDef("I",0,0,0,6, "LIST"));
        // kdzb01 to kdzb10 are the only entries that use the five-argument overload with no format
        // string. Whatever the other overloads add is left to the defaults of DDfeldDef.
        xDef.Add("kdzb01", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb02", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb03", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb04", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb05", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb06", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb07", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb08", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb09", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdzb10", new DDfeldDef("I", 0, 0, 0, 0));
        xDef.Add("kdmwstkz", new DDfeldDef("I", 0, 0, 0, 3, "LIST"));
        xDef.Add("kdmahnkz", new DDfeldDef("I", 0, 0, 0, 5, "LIST"));
        xDef.Add("kdwerkkz", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdfaxmail", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
        xDef.Add("kdmail", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
        xDef.Add("kdliefsp", new DDfeldDef("I",0,0,0,3, "LIST"));
        xDef.Add("kdpreiskz", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdvanummer", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdranummer", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdustid", new DDfeldDef("C",15,0,0,0, ""));
        xDef.Add("wslock", new DDfeldDef("C",10,0,0,0, ""));
        xDef.Add("kdwsname", new DDfeldDef("C",10,0,0,0, ""));
        xDef.Add("kdwszeit", new DDfeldDef("C",4,0,0,0, ""));
        xDef.Add("kdvart", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdtyp", new DDfeldDef("C",1,0,0,0, ""));
        xDef.Add("kdsausr", new DDfeldDef("C",40,0,0,0, ""));
        xDef.Add("kdanzmit", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdstrukt", new DDfeldDef("C",40,0,0,0, ""));
        xDef.Add("kdorg", new DDfeldDef("C",40,0,0,0, ""));
        xDef.Add("kdfibkonto", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdlimitdat", new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdrabdruck",new DDfeldDef("I",0,0,0,2, "LIST"));
        xDef.Add("kdstfpreis",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdabnummer", new DDfeldDef("I", 0, 0, 0, 0, ""));
        xDef.Add("kdwaeh", new DDfeldDef("C", 4, 0, 0, 0, ""));
        xDef.Add("kdbrutto", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdgebiet",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdcomdanr",new DDfeldDef("C",10,0,0,0, ""));
        xDef.Add("kdovsandtp",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdovsandwt",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdustiddat",new DDfeldDef("D",0,0,0,0, ""));
        xDef.Add("kdfactspr",new DDfeldDef("C",2,0,0,0, ""));
        xDef.Add("kdapvers", new DDfeldDef("I", 0, 0, 0, 0, ""));
        xDef.Add("kdaprech", new DDfeldDef("I", 0, 0, 0, 0, ""));
        xDef.Add("kdapab",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdsprach", new DDfeldDef("C", 3, 0, 0, 0, ""));
        xDef.Add("kdarchiv",new DDfeldDef("I",0,0,0,0, "BIT"));
        xDef.Add("kdwerbernr",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdsteuernr",new DDfeldDef("C",28,0,0,0, ""));
        xDef.Add("kdprofrg", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdlfiln", new DDfeldDef("C", 13, 0, 0, 0, ""));
        xDef.Add("kdlfnr", new DDfeldDef("C", 20, 0, 0, 0, ""));
        xDef.Add("kdfrfrei",new DDfeldDef("I",0,0,0,0, "BIT"));
        xDef.Add("kdmindfr",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdkondit",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdemailmail", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
        xDef.Add("kdpostmail", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
        xDef.Add("kdemkenn", new DDfeldDef("C", 10, 0, 0, 0, ""));
        xDef.Add("kdememail", new DDfeldDef("C", 254, 0, 0, 0, ""));
        xDef.Add("kdemformat", new DDfeldDef("I", 0, 0, 0, 7, "LIST"));
        xDef.Add("kdemtrweg", new DDfeldDef("I", 0, 0, 0, 9, "LIST"));
        xDef.Add("kdmandnr", new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdendkunde",new DDfeldDef("I",0,0,0,0, "BIT"));
        xDef.Add("kdkoopkz", new DDfeldDef("C", 4, 0, 0, 0, ""));
        xDef.Add("kdkoopnr", new DDfeldDef("C", 15, 0, 0, 0, ""));
        xDef.Add("kdkoopvon", new DDfeldDef("D", 0, 0, 0, 0, ""));
        xDef.Add("kdkoopbis", new DDfeldDef("D", 0, 0, 0, 0, ""));
        xDef.Add("kdsvswert",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdsanummer",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdapsa",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdapdr", new DDfeldDef("C", 20, 0, 0, 0, ""));
        xDef.Add("kdfrfrwert",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdprov",new DDfeldDef("N",15,2,0,0, ""));
        xDef.Add("kdvsichfr",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdvkproz",new DDfeldDef("N",15,2,0,0, ""));        
        xDef.Add("kdwerbbem", new DDfeldDef("C", 50, 0, 0, 0, ""));
        xDef.Add("kdrgex",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdneunr",new DDfeldDef("I", 0, 0, 0, 0, ""));
        xDef.Add("kdkz", new DDfeldDef("C", 10, 0, 0, 0, ""));
        xDef.Add("kdlimintd1", new DDfeldDef("D", 0, 0, 0, 0, ""));
        xDef.Add("kdlimitd1", new DDfeldDef("D", 0, 0, 0, 0, ""));
        xDef.Add("kdlimitd2", new DDfeldDef("D", 0, 0, 0, 0, ""));
        xDef.Add("kdrsdat", new DDfeldDef("D", 0, 0, 0, 0, ""));
        xDef.Add("kdsndruck", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdsammls", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdempreis", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kddvsprach", new DDfeldDef("C", 3, 0, 0, 0, ""));
        xDef.Add("kdvadirekt", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
        xDef.Add("kdedipanr", new DDfeldDef("C", 20, 0, 0, 0, ""));
        xDef.Add("kdrabtyp1", new DDfeldDef("C", 10, 0, 0, 0, ""));
        xDef.Add("kdrabtyp2", new DDfeldDef("C", 10, 0, 0, 0, ""));
        xDef.Add("kdsnzwang", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdrating", new DDfeldDef("C", 15, 0, 0, 0, ""));
        xDef.Add("kdkeinmaut", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdbeatech",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdbeaauss",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdrefnrel", new DDfeldDef("C", 20, 0, 0, 0, ""));
        xDef.Add("kdwerkhin", new DDfeldDef("C", 254, 0, 0, 0, ""));
        xDef.Add("kdfremdid", new DDfeldDef("I", 0, 0, 0, 0, ""));
        // updtime is the only T column and the only one whose last argument is true. Its seventh
        // argument is false, unlike the key columns.
        xDef.Add("updtime", new DDfeldDef("T", 0, 0, 0, 0, "", false, 0, -1, false, true));
        xDef.Add("kdtextkund", new DDfeldDef("C", 40, 0, 0, 0, ""));
        xDef.Add("kddrkeindr", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kddremail", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kddr2art",new DDfeldDef("I",0,0,0,6, "LIST"));
        xDef.Add("kddr2form",new DDfeldDef("I",0,0,0,5, "LIST"));
        xDef.Add("kddr2adr", new DDfeldDef("C", 254, 0, 0, 0, ""));
        xDef.Add("kddr2fname", new DDfeldDef("C", 50, 0, 0, 0, ""));
        xDef.Add("kddr3art",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kddr3form",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kddr3adr", new DDfeldDef("C", 254, 0, 0, 0, ""));
        xDef.Add("kddr3fname", new DDfeldDef("C", 50, 0, 0, 0, ""));
        xDef.Add("kdeiganschr",new DDfeldDef("I",0,0,0,2, "LIST"));
        xDef.Add("kdkeinigl", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdeuustid", new DDfeldDef("C", 50, 0, 0, 0, ""));
        xDef.Add("kdvershin", new DDfeldDef("C", 254, 0, 0, 0, ""));
        xDef.Add("kdverknr",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdwaetnodr", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdeingabebea",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdkeinauto", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdgemafrei", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdemailkz", new DDfeldDef("C", 5, 0, 0, 0, ""));
        xDef.Add("kdbestnrpruef", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdausgherstnr", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kddrgsoptr", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdrefnrhd", new DDfeldDef("C", 32, 0, 0, 0, ""));
        xDef.Add("kdprojkz",new DDfeldDef("C",60,0,0,0, ""));
        xDef.Add("kdfibsamm",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kddrkopie", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdmailkz", new DDfeldDef("C", 254, 0, 0, 0, ""));
        xDef.Add("kdkeinsammrg", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdkeinzusfas", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdsrgauftr", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdbezugnah", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kddr2kopie", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kddr3kopie", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kdemailkopie", new DDfeldDef("L", 0, 0, 0, 0, ""));
        xDef.Add("kflifecvor",new DDfeldDef("I",0,0,0,0, ""));
        xDef.Add("kdlager", new DDfeldDef("C", 10, 0, 0, 0, ""));
        xDef.Add("kdrefnrgls", new DDfeldDef("C", 20, 0, 0, 0, ""));
        // The list is assigned only after its last Add. eFelder therefore never points at a partly
        // filled definition list while the constructor runs.
        eFelder = xDef;
        //=======================================================================================================
        DDtabToTabKeysListe xDef2 = new DDtabToTabKeysListe();
        // The first five links join kunden to a child table on two column pairs: kdnummer to that
        // table's number column and kdmankey to its mankey column. Each child table has its own
        // column prefix.
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "kundenan", "kdnummer", "krnummer", "kdmankey", "krmankey"));
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "kundenka", "kdnummer", "kknummer", "kdmankey", "kkmankey"));
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "kunden2", "kdnummer", "kunummer", "kdmankey", "kumankey"));
        // kundssp and kundaut are separate tables that use identical column names, kskdnummer and
        // ksmankey. The two entries differ only in the target table name.
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "kundssp", "kdnummer", "kskdnummer", "kdmankey", "ksmankey"));
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "kundaut", "kdnummer", "kskdnummer", "kdmankey", "ksmankey"));
        // The three address links pass a single column pair, kdadnummer to the target's number
        // column. No mankey pair is given, unlike the kunden child tables above.
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "adressen", "kdadnummer", "adnummer"));
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "adresspa", "kdadnummer", "panummer"));
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "adressb", "kdadnummer", "abnummer"));
        // kobea is reached through kdbnummer rather than kdnummer. The second column pair is left
        // empty, and kobmankey is paired with ExeStart.DDman.nBearbeiter, a value read at
        // construction time, instead of with a kunden column.
        xDef2.Add(new DDtabToTabKeys(ecDbTabName, "kobea", "kdbnummer", "kobnummer", "", "", "", "", "kobmankey", ExeStart.DDman.nBearbeiter));
        // This is the last inherited assignment before fInit. fInit follows it, so the table name,
        // key columns, name expressions, field definitions and links are all set when it runs.
        eTabToTabKeys = xDef2;
        //=======================================================================================================
        fInit();
        }
      }
    }
