/*
 * Describes the KOKATAEL category table for writing, keyed by kaelkat within the article-category
 * mandant nKatArtikel. It also registers the tables that refer to a category. The reference list
 * always holds aelka2 and kokatonlid2 and adds onlxmlka2 only if that object exists in the
 * database. It adds kokatael and kokatael3 entries depending on settings 1356 and 1357. Cascade is
 * enabled, and fRelationsLoeschen removes the matching kokatonlid2 rows for a given key.
 */
using pelveRel.DorteRex;

namespace pelveRel.DDWrite.DDWTab
{
internal sealed class DDWkokatael : DDW000
{
    /// <summary>
    /// Builds the same definition as the parameterless constructor.
    /// </summary>
    public DDWkokatael(string filter) : this()
    {
    }

    public DDWkokatael()
    {
        ecDbTabName = "KOKATAEL";

        ecPrimKeyFeldName1 = "kaelkat";
        ecManKeyFeldName = "kaelmankey";
        // This uses the article-category mandant rather than the active mandant. It is set before
        // the field list and the reference pairs because both take its current value.
        enManKeyWert = ExeStart.DDman.nKatArtikel;
            
        //Hier GetName einführen für Einlesen von Fremdschlüsseln in DDrec (Kosollwa.obkat).
        ecGetNameFeld = DDTabIsnull.Kokatael_Kaeltext_WsDatenInSprache;

        elIsCascade = true;

        //DBFeldname, Typ, Länge, Nachkomma, Overflow, Maske, PrimKeyPflicht, PrimKeyNr, ManKeyWert, Autoinkrement, AutoTimestamp, Berechnet, 
        //                Obsolet, AlterName, GetNameFeld, NotSave, Oberbegriff, UpperStellen, indexNr
        DDtabFelderDef loFelder = new DDtabFelderDef {
            { "xsatzid"	    ,  new DDfeldDef( "I",       0,0,0,0, "",    false, 0,          -1,              true ,false,false,false,"", false,false, "",      "", -1, false) },
            { "kaelkat"		,  new DDfeldDef( "C",      10,0,0,0, "NE",  false, 1,          -1,              false,false,false,false,"", false,false, "UPPER", "", -1, false) },
            { "kaelmankey"	,  new DDfeldDef( "I",       0,0,0,0, "GG0", false, 2,enManKeyWert,              false,false,false,false,"", false,false, "",      "", -1, false) },
            { "kaeltext"	,  new DDfeldDef( "C",     150,0,0,0, "NE",  false, 0,          -1,              false,false,false,false,"", false,false, "",      "", -1, false) },
            { "kaelitext"	,  new DDfeldDef( "C",     254,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "",      "", -1, false) },
            { "kaelobkat"	,  new DDfeldDef( "C",      10,0,0,0, "",    false, 0,          -1,              false,false,false,false,"kokobar", false,false, "UPPER", "", -1, false) },

            { "kaelonl"		,  new DDfeldDef( "I",       0,0,0,0, "BIT", false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kaonlshort"	,  new DDfeldDef( "M",       0,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kaonlkeywo"  ,  new DDfeldDef( "M",       0,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kaonlmetti"  ,  new DDfeldDef( "M",       0,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kaonlmetde"  ,  new DDfeldDef( "M",       0,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kaonlmetky"  ,  new DDfeldDef( "M",       0,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kaonlid"		,  new DDfeldDef( "C",      50,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kaotext"		,  new DDfeldDef( "C",     150,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kasortord"	,  new DDfeldDef( "I",       0,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "updtime"     ,  new DDfeldDef( "T",       0,0,0,0, "",    false, 0,          -1,              false,true ,false,false,"", false,false, "", "", -1, false) },

            { "kaeltext1"	,  new DDfeldDef( "C",     150,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", false,false, "",      "", -1, false) },

            { "kaelnoakt"	,  new DDfeldDef( "I",       0,0,0,0, "BIT", false, 0,          -1,              false,false,false,false,"", false,false, "", "", -1, false) },
            { "kasosrefid"	,  new DDfeldDef( "C",       5,0,0,0, "",    false, 0,          -1,              false,false,false,false,"", true,false, "", "", -1, false) },
        };
        eFelder = loFelder;

        DDtabFeldListe loSqlliste = new DDtabFeldListe();
        // Each pair names a referring table and its category field, followed by a mandant field
        // and a value. This first entry carries no mandant field and 0 as its value.
        loSqlliste.Add(new DDtabFeldPaar("aelka2", "kkkat2"       , "", 0));
        loSqlliste.Add(new DDtabFeldPaar("kokatonlid2" , "kkakat"   , "kkamankey"     , enManKeyWert));
        eFremdKeys = loSqlliste;

        // sysobjects is the SQL Server catalog of database objects, so a count above zero means an
        // object named onlxmlka2 exists. Only then is onlxmlka2 added as a referring table.
        bool lbS   = (int)(new BfSqlRead("oSuch").bSuchCount("sysobjects", "name = 'onlxmlka2'")) > 0;
        if (lbS)
        {
            eFremdKeys.Add(new DDtabFeldPaar("onlxmlka2", "kx2kat", "kx2mankey", enManKeyWert));
        }

        //Kategorie2
        if (ExeStart.DDve._ve1356OberbegriffKategorie2 == 2)  //1-"nein", 2-"ja"
        {
            // Per the comment, setting value 2 means yes. The table is then registered as
            // referring to itself through kaelobkat and kaelmankey.
            eFremdKeys.Add(new DDtabFeldPaar("kokatael", "kaelobkat", "kaelmankey", enManKeyWert));
        }

        //Kategorie3
        if (ExeStart.DDve._ve1357OberbegriffKategorie3 == 2)  //1-"nein", 2-"ja"
        {
            // The same rule applies to setting 1357, using kokatael3 with its kaelobkat3 and
            // kaelmankey3 fields.
            eFremdKeys.Add(new DDtabFeldPaar("kokatael3", "kaelobkat3", "kaelmankey3", enManKeyWert));
        }

        elBerEdit_Main = ExeStart.DDvbkenn._vb_ekatael;

        fInit();
    }

    //Rohdaten-Löschen: Bei CASCADE auch Datensätze in der CASCADE-Tabelle löschen.
    //Ausführen von SQL-Satement
    protected override DDretBool fRelationsLoeschen(DDprimKey  oPrimKey)
    {
        string  cs =
@"
DELETE FROM kokatonlid2
WHERE kkakat = {0}
AND kkamankey = {1}";
        // The primary key value and enManKeyWert both pass through SqlFuncString.CharExp before
        // being placed into the statement text. The delete targets the same table and fields as
        // the second reference pair: kokatonlid2 with kkakat and kkamankey.
        string  cs1 = string.Format(cs, SqlFuncString.CharExp(oPrimKey[ecPrimKeyFeldName1]), SqlFuncString.CharExp(enManKeyWert));

        // The statement runs through eTranIntern, and the DDretBool from bSql is returned
        // unchanged. Only kokatonlid2 is cleaned here, not the other referring tables.
        DDretBool   loRet = eTranIntern.bSql(cs1, false);  
        return loRet;
    }
}
}
