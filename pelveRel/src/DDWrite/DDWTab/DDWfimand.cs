/*
 * Configures a DDW000 subclass for the table fimand. The constructor sets the table name and the
 * single key column fmmankey. It then sets two SQL expressions that build a display name by
 * looking up the matching row in adressen, and fills a DDtabFelderDef with one DDfeldDef per
 * column. The class holds no state of its own: everything lives in the inherited members assigned
 * here. The one ordering rule the constructor keeps is that every one of those members is set
 * before fInit is called at the end.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Internal and sealed, so within this assembly the fimand description is used exactly as
    /// configured here; any change to the table's layout has to be made in the constructor below
    /// rather than by overriding it in a subclass.
    /// </summary>
    internal sealed class DDWfimand : DDW000
    {
        /// <summary>
        /// Takes no arguments, so every instance describes the same table in the same way. Each
        /// call builds a new DDtabFelderDef in its local variable, so no two instances share a
        /// field dictionary through this code.
        /// </summary>
        public DDWfimand()
        {
            ecDbTabName = "fimand";
            // Only the first primary-key name is set here, whereas a table with a composite key
            // also assigns ecPrimKeyFeldName2. Neither ecManKeyFeldName nor enManKeyWert is
            // assigned in this constructor, so both keep whatever values DDW000 gives them.
            ecPrimKeyFeldName1 = "fmmankey";
            // A SQL expression, not a column name: a correlated subquery reads adname2 from
            // adressen, aliased xTabGetname, for the row whose adnummer equals this row's
            // fmadnummer, and the result is named xFeldName. WITH(NOLOCK) reads adressen without
            // taking shared locks, so uncommitted changes can show up in the name. ISNULL turns
            // both a missing address row and a NULL adname2 into an empty string. If fmadnummer is
            // 17 and adressen holds adnummer 17 with adname2 'ABC', the expression yields 'ABC';
            // if there is no row 17, it yields ''. The subquery must match at most one adressen
            // row, or SQL Server raises an error at run time.
            ecGetNameFeld = @"(ISNULL((SELECT adname2 FROM adressen as xTabGetname WITH(NOLOCK) WHERE xTabGetname.adnummer = fmadnummer), '')) as xFeldName";
            // Builds a label of the form key, ' - ', name, using the same adressen lookup as the
            // expression above. fmmankey is cast to VARCHAR(10) so it can be joined with +. ISNULL
            // sits inside RTRIM, so a missing address gives '' rather than NULL; in SQL Server, +
            // with a NULL operand normally makes the whole string NULL. Worked example: fmmankey 5
            // with adname2 'ABC   ' gives '5 - ABC', and with no matching address it gives '5 - '.
            // The outer CAST to VARCHAR(200) cuts off anything longer. Unlike the plain name
            // expression, this one carries no column alias.
            ecGetNameFeldPlus = @"CAST(CAST(fmmankey as VARCHAR(10)) + ' - ' + RTRIM(ISNULL((SELECT adname2 FROM adressen as xTabGetname WITH(NOLOCK) WHERE xTabGetname.adnummer = fmadnummer), '')) as VARCHAR(200))";
            // Lists the columns of fimand as name-to-DDfeldDef pairs, added in the order written.
            // The first argument takes the codes I, C, L, D and N across this list. The C entries
            // carry a second number between 3 and 254, except fmhinweis, which carries -1. The two
            // N entries, fmschrott and fmrdpos, carry 15 and 2. Only fmmankey passes a non-empty
            // sixth argument ("G0") and a non-zero eighth argument (1); every other entry passes
            // "" and 0 in those places. This matches the aellief description, where the key
            // columns are the ones numbered 1, 2 and 3 in that position. Adding a column means
            // adding one more pair here with the same argument layout.
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                {"fmmankey", new DDfeldDef("I",0,0, 0,0,"G0",false,1,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmkname", new DDfeldDef("C",15,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmfamtname", new DDfeldDef("C",40,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmfamtstnr", new DDfeldDef("C",28,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmgjahrbeg", new DDfeldDef("C",6,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmbuperbeg", new DDfeldDef("C",6,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmbuperend", new DDfeldDef("C",6,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsakkeyv", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsakkeyb", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsakktokl", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdebkeyv", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdebkeyb", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsak14001", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsak14002", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmkrekeyv", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmkrekeyb", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsak16001", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsak16002", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmvonman", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdsmain", new DDfeldDef("C",40,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopdebf1", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopdebf2", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopdebf3", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopdebf4", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopdebf5", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopkref1", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopkref2", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopkref3", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopkref4", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmopkref5", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmfamtstr", new DDfeldDef("C",60,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmfamtlandkz", new DDfeldDef("C",3,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmfamtplz", new DDfeldDef("C",40,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmfamtort", new DDfeldDef("C",40,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmabeldeb", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmebelkre", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmzeexp", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmzaexp", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmadnummer", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmautodeb", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmautokred", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwaehrung", new DDfeldDef("C",4,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmsakrdifa", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwaehbuch", new DDfeldDef("C",4,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwwaebel", new DDfeldDef("C",4,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwortsch", new DDfeldDef("C",20,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwlistkn", new DDfeldDef("C",20,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwmankun", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwmanlie", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwmanael", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwmanmit", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmkonto", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmafakonto", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdatahk", new DDfeldDef("D",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdauer", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmschrott", new DDfeldDef("N",15,2, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdatbeg", new DDfeldDef("D",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmabgesp", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmehnr", new DDfeldDef("C",10,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmpressart", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmbelanz", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman320", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman321", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman322", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman323", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman334", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman335", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman336", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman337", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman338", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman339", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman340", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman341", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman342", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman343", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman344", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman345", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman346", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman347", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman348", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman349", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman350", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman351", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman352", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman353", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman354", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman355", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman356", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman357", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman358", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman359", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwman360", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmrdpos", new DDfeldDef("N",15,2, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwaehland", new DDfeldDef("C",4,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmaltwaeh", new DDfeldDef("C",4,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmumstper", new DDfeldDef("C",6,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmumstdat", new DDfeldDef("D",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmumstws", new DDfeldDef("C",10,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwskey", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmfinkey", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdebmah", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmkreopk", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmkddebnr", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmlfkrenr", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmist", new DDfeldDef("L",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmafamon", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmustid", new DDfeldDef("C",15,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdebkeyv1", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmdebkeyb1", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwmanavk", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmvzeexp", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmlogo", new DDfeldDef("C",254,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmminper", new DDfeldDef("C",6,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmci", new DDfeldDef("C",35,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmhinweis", new DDfeldDef("C",-1,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)},
                {"fmwwmanrab", new DDfeldDef("I",0,0, 0,0,"",false,0,-1,false,false,false,false,"",false,false,"","",-1,false)}
            };
            // The local dictionary is filled in full before it is assigned, so eFelder never holds
            // a partly built field list. This is the last setting made before fInit runs.
            eFelder = oFelder;
            // Called last, after the table name, key column name, both name expressions and the
            // field dictionary are in place, so fInit works with this table's settings. Any member
            // assigned after this call would not yet be set while fInit runs, so new settings
            // belong above this line.
            fInit();
        }
    }
}
