/*
 * Describes one database table, "ael", to the shared DDW000 base by filling in inherited settings
 * and a full column list, all inside the parameterless constructor. The settings are the table
 * name, the identity column, a second key column with its value, a display column, a display
 * expression for joined lookups and a keyed input column. Order inside that constructor matters.
 * The key value from ExeStart.DDman.nAel is stored before the column list is built, because the
 * armankey entry reads it. The finished list is placed on the instance before fInit() runs as the
 * last step. The constructor that takes a string goes through the parameterless one, so it gets
 * the same setup.
 */
namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWael : DDW000
  {
    #region "declarations"

    #endregion "declarations"

    #region "DDWael"
    /// <summary>
    /// Chains through this() to the parameterless constructor. C# therefore runs DDW000's
    /// constructor first, then the parameterless body with all table settings, the column list and
    /// fInit(), and only then this body. Whatever reaches this body has already been fully set up,
    /// whatever string is passed in, including null or an empty string. Any code added here runs
    /// after fInit(), not before it, which matters if it changes settings that fInit() would have
    /// read.
    /// </summary>
    public DDWael(string artyp) : this() 
    { 

    }
    /// <summary>
    /// The implicit base() call to DDW000 runs before this body, so anything the base constructor
    /// puts into these members is replaced by the assignments below. The steps go in a fixed order:
    /// first the scalar names and the key value, then the column list, which reads enManKeyWert,
    /// then the assignment to this.eFelder, and finally fInit(). Reordering them can leave the
    /// armankey entry with a stale key value, or leave fInit() without the column list. Later code
    /// that reads these members depends on this constructor having finished.
    /// </summary>
    public DDWael()
    {
      // Only the bare name is given, with no schema prefix or brackets. Every column defined below
      // belongs to this one table. Each column name in the list starts with "ar" except wslock and
      // updtime, which is useful when searching for columns of this table elsewhere. A change to
      // this name does not rename anything in the list or in the display expression below.
      this.ecDbTabName              = "ael";          // External DB tabel NAME==> Bedingung für alle TabDef Klassen "DBDef" , sonst keine automat. Übertragung von Satz üer UNef..Funktionen
      // The same name appears in the column list as the first entry. That entry is the only one
      // flagged elPrimKey:true, and it also carries isSysFeld:true, nAutoInc:1 and keyVal:-1. The
      // string here and the dictionary key there are matched by spelling, so a rename has to
      // change both places to keep the identity setting and its column definition pointing at the
      // same column.
      this.ecPrimKeyFeldName1       = "aridnr";       // Name des Idnr. Feldes
      // The named column appears in the list with cTyp "I" and nAutoInc:0. Its keyVal is taken
      // from enManKeyWert, so the value assigned on the next line travels into that column
      // definition. Apart from aridnr, it is the only entry that passes a keyVal at all. As with
      // the identity column, this name and the dictionary key below must keep the same spelling.
      this.ecManKeyFeldName         = "armankey";     // DB Manda = automatisch H & M
      // The value is read from ExeStart.DDman once, when this constructor runs, not looked up
      // later. This assignment has to stay above the column list. The armankey entry passes
      // keyVal: enManKeyWert when its DDfeldDef is created during the initializer. If this line
      // moved below the list, that entry would be built with whatever enManKeyWert held before,
      // such as a value left by the base constructor or the type's default.
      this.enManKeyWert             = ExeStart.DDman.nAel;
      //-------------------------------------------
      this.ecGetNameFeld            = "arben";      // optional: fuer Combobox
      // Builds one display string per row from two columns. For example, aranummer "4711" padded
      // with trailing blanks and arben "Schraube " give RTRIM results "4711" and "Schraube", so
      // the value becomes "4711 - Schraube". RTRIM strips only trailing blanks, so leading blanks
      // stay. Sized by the list below, the longest result is 20 + 3 + 150 = 173 characters, which
      // fits in VARCHAR(200). If either column is NULL, the + concatenation on SQL Server yields
      // NULL for the whole string under the default null-concatenation setting.
      this.ecGetNameFeldPlus        = @"CAST(RTRIM(aranummer) + ' - ' + RTRIM(arben) as VARCHAR(200))";      // optional: fuerJOIN-Combobox
      // Its column definition below has cTyp "C", nLen 20 and cLgKey "NE", the same cLgKey that
      // arben carries. It is also the first part of the display expression above. So the column is
      // used both for keyed entry and for the leading part of each combobox text. A value typed
      // for entry longer than the 20 given in the definition does not fit that column's nLen.
      this.ecGetEingKeyFeld         = "aranummer";  // optional zur Eingabe möglich (char!!)


      // ---- nachfolgend zusaetzliche Strukturdefinition der aktuellen Tabelle...
      DDtabFelderDef eFelder = new DDtabFelderDef
      {
        #region  Feldliste

        { "aridnr"       , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"",  bNogr:false, nAutoInc:1           , keyVal: -1, isSysFeld:true, elPrimKey:true)},
        { "armankey"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"",  bNogr:false, nAutoInc:0           , keyVal: enManKeyWert)},

        { "aranummer"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:20, nLenWert:0, cLgKey:"NE")},
        { "arben"        , new DDfeldDef(cTyp:"C",   nDez:0, nLen:150,nLenWert:0, cLgKey:"NE")},
        { "artyp"        , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 1, nLenWert:0, cLgKey:"")},
        { "arsverkauf"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "arme"         , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arpe"         , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "ardez"        , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arprlist"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argewicht"    , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "arekwerk"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "areingabe"    , new DDfeldDef(cTyp:"D",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arletztaen"   , new DDfeldDef(cTyp:"D",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "armwstsatz"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argruppe"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 1, nLenWert:0, cLgKey:"")},
        { "arsernr"      , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkzselekt"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 6, nLenWert:0, cLgKey:"")},
        { "ararchiv"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"BIT")},
        { "arhinctrl"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 2, nLenWert:0, cLgKey:"")},
        { "arhinweis1"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arhinweis2"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "argarkenn"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 3, nLenWert:0, cLgKey:"")},
        { "argarmon"     , new DDfeldDef(cTyp:"N",   nDez:2, nLen: 9, nLenWert:0, cLgKey:"")},
        { "arweet"       , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "wslock"       , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "arerwben"     , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "argesber"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arherstnr"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:60, nLenWert:0, cLgKey:"")},
        { "areanauto"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "areancode"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:13, nLenWert:0, cLgKey:"")},
        { "arwsname"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "arwszeit"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 4, nLenWert:0, cLgKey:"")},
        { "arleanz"      , new DDfeldDef(cTyp:"N",   nDez:2, nLen:15, nLenWert:0, cLgKey:"")},
        { "arlewerk"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkodruck"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkatben"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arkaterw"     , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "arnurkomp"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arnaender"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arerwbedit"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aralidnr"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arurl"        , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "aroaktiv"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arospecial"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arohnebest"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arlagware"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "ardurchl"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arminus"      , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "artaragr"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arbemerk1"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arbemerk2"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arbemerk3"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arintrast"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aroums"       , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "arohnekalk"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "armontzeit"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "armitugr"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arukompdr"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arnoaktiv"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkoa"        , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkst"        , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arktr"        , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkoae"       , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkste"       , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arktre"       , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arsperre"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arekodruck"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arenaender"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aregruppe"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 1, nLenWert:0, cLgKey:"")},
        { "arkeinpack"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argematyp"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argemawert"   , new DDfeldDef(cTyp:"N",   nDez:4, nLen:15, nLenWert:0, cLgKey:"")},
        { "arohneumb"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkeinimp"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "armangrup"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkatbild1"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild2"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild3"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arprodm"      , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "areink"       , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "araenzeit"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 4, nLenWert:0, cLgKey:"")},
        { "arkeinvers"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkeinprov"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arpausch"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "ardiml"       , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "ardimw"       , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "ardimh"       , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "arvolum"      , new DDfeldDef(cTyp:"N",   nDez:4, nLen:15, nLenWert:0, cLgKey:"")},
        { "arautoris"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:30, nLenWert:0, cLgKey:"")},
        { "arodatavai"   , new DDfeldDef(cTyp:"D",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aronlsort"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aronlfsk18"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aronllager"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aronlshipt"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aronlshort"   , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "aronlkeywo"   , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "aronlmetti"   , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "aronlmetde"   , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "aronlmetky"   , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "areargew"     , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "ardummy"      , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arvkdez"      , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arlaufzeit"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkeinkomp"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arumbidnr"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "updtime"      , new DDfeldDef(cTyp:"D",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aronlid"      , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arsernk"      , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arurland"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:40, nLenWert:0, cLgKey:"")},
        { "arzub1"       , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arzub2"       , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arzub3"       , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arbemerk4"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arbeaeing"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arekdez"      , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "archargen"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkeinpw"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkatalnr"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:50, nLenWert:0, cLgKey:"")},
        { "arelweg"      , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arzcodenr"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:15, nLenWert:0, cLgKey:"")},
        { "arvkpreis0"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkeinrab"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkatbild4"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild5"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild6"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild7"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild8"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild9"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkatbild10"  , new DDfeldDef(cTyp:"C",   nDez:0, nLen:250,nLenWert:0, cLgKey:"")},
        { "arkeinean"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argrundkoef"  , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "arpakindex"   , new DDfeldDef(cTyp:"N",   nDez:4, nLen:15, nLenWert:0, cLgKey:"")},
        { "arkompexp"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkompstd"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arpckonfig"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arrsfehlcd"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "armanautor"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arneosid"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:30, nLenWert:0, cLgKey:"")},
        { "aregisid"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:30, nLenWert:0, cLgKey:"")},
        { "armanet"      , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arwerbkost"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arergmon"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arergkenn"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 3, nLenWert:0, cLgKey:"")},
        { "arlfgmon"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arlfgkenn"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 3, nLenWert:0, cLgKey:"")},
        { "armarker"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "arohnebed"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arlogist"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arzollproz"   , new DDfeldDef(cTyp:"N",   nDez:2, nLen: 9, nLenWert:0, cLgKey:"")},
        { "arnurinl"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aroefauf"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arekausvk"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arwaetdr"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arcopid"      , new DDfeldDef(cTyp:"C",   nDez:0, nLen:30, nLenWert:0, cLgKey:"")},
        { "arauftrbez"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argeraet"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arauslauf"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argemafrei"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "armitarb"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arek2aen"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arfiliale"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aranzpack"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arprschild"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argrvkausk"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arasin"       , new DDfeldDef(cTyp:"C",   nDez:0, nLen:20, nLenWert:0, cLgKey:"")},
        { "armontfil"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aralidnronl"  , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkeinmont"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argrvkfix"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebebkat1"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebebkat2"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebshkat1"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arebshkat2"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arebauct"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebdurat"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebitmco"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebbest"     , new DDfeldDef(cTyp:"N",   nDez:4, nLen:15, nLenWert:0, cLgKey:"")},
        { "arebpreis"    , new DDfeldDef(cTyp:"N",   nDez:4, nLen:15, nLenWert:0, cLgKey:"")},
        { "arebisbn"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:13, nLenWert:0, cLgKey:"")},
        { "arebupc"      , new DDfeldDef(cTyp:"C",   nDez:0, nLen:12, nLenWert:0, cLgKey:"")},
        { "arebvsart"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebkeyf1"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arebkeyf2"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arebkeyf3"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arebkeyf4"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arebkeyf5"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arebdescr"    , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "arvshinw"     , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "ardirauto"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arkeinkoop"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebepid"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:38, nLenWert:0, cLgKey:"")},
        { "arebmaxitm"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebretpos"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arebretpol"   , new DDfeldDef(cTyp:"M",   nDez:0, nLen:-1, nLenWert:0, cLgKey:"")},
        { "arauslag"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "aralkenn"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:20, nLenWert:0, cLgKey:"")},
        { "arebsubt"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:80, nLenWert:0, cLgKey:"")},
        { "arvkzuschl"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arzentupd"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arleasing"    , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argutsch"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argsaccid"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arvarid1"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arvaria1"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:15, nLenWert:0, cLgKey:"")},
        { "arvarid2"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arvaria2"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:15, nLenWert:0, cLgKey:"")},
        { "ardrkomm"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arhinaktiv"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arhintyp"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arnuronline"  , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "areekz"       , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 5, nLenWert:0, cLgKey:"")},
        { "arlagfilter"  , new DDfeldDef(cTyp:"C",   nDez:0, nLen:100,nLenWert:0, cLgKey:"")},
        { "arpfandidnr"  , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arherstnr1"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:60, nLenWert:0, cLgKey:"")},
        { "arelelief"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "armhd"        , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argemamand"   , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arsosrefid"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 5, nLenWert:0, cLgKey:"")},
        { "arkeinekvers" , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arlitbat"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arloprop"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arupdidnr"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arbildauto"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "arebtitle"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:254,nLenWert:0, cLgKey:"")},
        { "arsammkont"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arveloid"     , new DDfeldDef(cTyp:"C",   nDez:0, nLen:30, nLenWert:0, cLgKey:"")},
        { "arprodsnr"    , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arfollidnr"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argegukla"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen: 4, nLenWert:0, cLgKey:"")},
        { "argegugew"    , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "arprlager"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "arintrasts"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "areoldatum"   , new DDfeldDef(cTyp:"D",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "areolkeinvk"  , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arktncode"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:30, nLenWert:0, cLgKey:"")},
        { "armhdtag"     , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arvkkat3"     , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arskuam"      , new DDfeldDef(cTyp:"C",   nDez:0, nLen:100,nLenWert:0, cLgKey:"")},
        { "arfnskuam"    , new DDfeldDef(cTyp:"C",   nDez:0, nLen:100,nLenWert:0, cLgKey:"")},
        { "arpackbund"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "arextgutsch"  , new DDfeldDef(cTyp:"L",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},
        { "argewpappe"   , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "argewkunst"   , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "argefgukla"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "argefguvpg"   , new DDfeldDef(cTyp:"C",   nDez:0, nLen:10, nLenWert:0, cLgKey:"")},
        { "argefgubgm"   , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "argefgufrm"   , new DDfeldDef(cTyp:"N",   nDez:3, nLen:15, nLenWert:0, cLgKey:"")},
        { "argefgumau"   , new DDfeldDef(cTyp:"I",   nDez:0, nLen: 0, nLenWert:0, cLgKey:"")},

        #endregion Feldliste (Warning: Name mit max. 20. dann neue Zeile fuer naechste 20 Felder!)
      };
      // The collection initializer above calls DDtabFelderDef's Add with each name and DDfeldDef
      // in listed order, so the list order is the insertion order. Every "N" entry has a non-zero
      // nDez of 2, 3 or 4 paired with nLen 15 or 9. Every "M" entry uses nLen -1. nLenWert is 0
      // throughout. The local variable has the same name as the inherited member, so this.eFelder
      // is needed to store the list on the instance. Without the assignment, the built list would
      // be discarded when the constructor ends.
      this.eFelder = eFelder;
      fInit();
    } // ende DDWael
  #endregion "DDWael"

  } // ende class Persistenz DDWael
} // ende namespace
