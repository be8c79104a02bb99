/*
 * Supplies the column layout of the AELLAGER table to the DDW000 base class. Its only member, the
 * constructor, sets the inherited table name and comma-separated key list, builds a DDtabFelderDef
 * that maps each column name to a DDfeldDef, stores that map in eFelder and finally calls fInit.
 * Every value is a literal and nothing is computed at run time. Changing the layout therefore
 * means editing the entries below while keeping the key list and the key positions inside the
 * entries in step.
 */
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Declares no fields or methods of its own; everything it sets goes into members inherited
    /// from DDW000. Because it is sealed, this constructor is the single place where this class
    /// fixes the AELLAGER definition. Because it is internal, any code that creates it must sit in
    /// the same assembly.
    /// </summary>
    internal sealed class DDWaellager : DDW000
    {
        /// <summary>
        /// Works in three steps in a fixed order: plain settings first (table name, key list), then
        /// the field map, then fInit. The base constructor has already run before the first of
        /// these lines, as C# requires. Because eFelder is assigned before fInit is called,
        /// anything fInit does with the inherited members sees the full AELLAGER definition. Moving
        /// the fInit call above the eFelder assignment would run it while eFelder still holds
        /// whatever the base constructor left there.
        /// </summary>
        public DDWaellager()
        {
            // Upper-case string literal that is passed on unchanged, so whatever the base class
            // does with the table name receives exactly this spelling. The anlort class below uses
            // lower case, so the case is simply whatever each class writes.
            ecDbTabName      = "AELLAGER"  ;
            // Three column names joined by commas with no spaces: mllager, mlidnr, mlmankey. Each
            // is a key in the map below. Their entries are the only ones with a non-zero eighth
            // argument, holding 1, 2 and 3 in the same order as this string; every other entry has
            // 0 there, so a key change has to be made in both places. mlmankey is the third key
            // part here, but unlike anlort this constructor sets neither ecManKeyFeldName nor
            // enManKeyWert, and mlmankey's ninth argument stays -1.
            ecPrimKeyFeldName1 = "mllager,mlidnr,mlmankey" ;


            DDtabFelderDef d = new DDtabFelderDef()
            {
                ["mllager"]      = new DDfeldDef("C"   , 10,    0 ,  0,   0,   ""    , false,   1, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlekpreis"]    = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlekprep"]     = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlletztek1"]   = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlletztek2"]   = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlletztek3"]   = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlletztek4"]   = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlwebest"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlwedat"]      = new DDfeldDef("D"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlwemenge"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlminbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlmbedarf"]    = new DDfeldDef("C"   ,  1,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlbedarf"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlubedkenn"]   = new DDfeldDef("C"   ,  1,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanfbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlbestand"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlbest2"]      = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlprod"]       = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlinabwick"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlresbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlrepbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlvorfakt"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlfvorfakt"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlkundbest"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlbestellt"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlzurueck"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlzurfremd"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlabbuch"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlzubuch"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mltvktage"]    = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mltagesvk"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlbedarfrd"]   = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mldispmen"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mldispdat"]    = new DDfeldDef("D"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlletztbew"]   = new DDfeldDef("D"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlliefzeit"]   = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlsichtyp"]    = new DDfeldDef("L"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlsichbest"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlsichproz"]   = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlminauto"]    = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlbestwe"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["wslock"]       = new DDfeldDef("C"   , 10,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlidnr"]       = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   2, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlmankey"]     = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   3, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlfehl"]       = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlmaxbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftag"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["updtime"]      = new DDfeldDef("D"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagia"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanfdatum"]   = new DDfeldDef("D"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mllbestand"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mllvorbest"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanztagum"]   = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlctrlbeda"]   = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagb2"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagbw"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagrb"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagfv"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagpb"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagvf"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagkb"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagbs"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagrp"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagzu"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagzf"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftaglv"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftaglb"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagab"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagzb"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftageb"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagev"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagfe"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlekrein"]     = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mltransp"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagtr"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlsperbest"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlonlbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mldirbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlonlres"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlonlvor"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagro"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlanftagvo"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlmindbest"]   = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlekinabw"]    = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlsolbest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlcopqty"]     = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlcopupd"]     = new DDfeldDef("D"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlherabatt"]   = new DDfeldDef("N"   , 15,    2,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlsosrefid"]   = new DDfeldDef("C"   ,  5,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlinvsperr"]   = new DDfeldDef("I"   ,  0,    0,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlinventbew"]  = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["mlrgabest"]    = new DDfeldDef("N"   , 15,    3,  0  ,  0 ,  ""    , false,   0, -1, false, false, false, false, "", false, false, "", "", -1)
            };
            // Hands the finished map to the inherited eFelder; the local d exists only to be
            // stored here. Every N entry passes 15 as its second argument, and they split by their
            // third. Those passing 2 are mlekpreis, mlekprep, mlletztek1 to mlletztek4,
            // mlbedarfrd, mlsichproz, mlekrein, mlekinabw and mlherabatt; all other N entries pass
            // 3. C entries pass 10 (mllager, wslock), 5 (mlsosrefid) or 1 (mlmbedarf, mlubedkenn)
            // as the second argument. mlsichtyp is the only L entry, and D is used for mlwedat,
            // mldispdat, mlletztbew, updtime, mlanfdatum and mlcopupd.
            eFelder = d;

            // Called last, once the table name, key list and field map are in place. What it does
            // is defined in DDW000 or above, so this class only guarantees that it runs after
            // those assignments. anlort also sets ecManKeyFeldName, enManKeyWert and
            // elBerEdit_Main before this call. Any such setting added here must likewise come
            // before fInit to be in place when it runs.
            fInit();
        }	
    }
}
