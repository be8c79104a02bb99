/*
 * Describes the hdmain table, the widest definition in this group, to DDW000. The key has two
 * fields, hdnummer and hdhist, and hdkdmankey is named as the Mandant key field. The active
 * Mandant is taken as the key value before the field list is built. After the list is assigned to
 * eFelder, one field is looked up again to attach a caption-keyed string list, the edit right
 * value is set, and fInit runs last. Several fields carry the table strings HDBEA, KUNDEN, HDBAUM
 * or HDMAIN in the fifteenth argument, and HDBAUM is the name DDWhdbaum uses as its table name.
 */
using ExeStart;
using System.Data.SqlClient;
using dnI18n;
using System.ComponentModel.DataAnnotations;

namespace pelveRel
{
    namespace DDWrite
    {
        namespace DDWTab
        {

            public sealed class DDWhdmain : DDW000
            {
              public DDWhdmain() : base()
              {
                   ecDbTabName             = "hdmain";
                   // Two key names are set here. In the list below, hdnummer has 1 and hdhist has
                   // 2 in the eighth argument, which matches this order.
                   ecPrimKeyFeldName1      = "hdnummer";
                   ecPrimKeyFeldName2      = "hdhist";
                   // hdkdmankey is defined as a plain integer in the list below. DDWhdmatch and
                   // DDWhdzeit also name a Mandant key field, while the lookup-style classes here
                   // do not.
                   ecManKeyFeldName        = "hdkdmankey";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       aFel.Add( "hdnummer",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdhist",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // xsatzid is not a key field in this table, but it still carries true in
                       // the tenth argument. The same flag appears where xsatzid is the key, in
                       // DDWhdcomments and DDWhdmatch.
                       aFel.Add( "xsatzid",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, true, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdtitel",  new DDfeldDef( "C", 150, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdstatus",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdaction",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdprio",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdtermin",  new DDfeldDef( "D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdbnummer",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // hdwbnummer, hdleiter and hdentwickler share the same "G0", "HDBEA" and
                       // "999" arguments. hdkdnummer uses the same pattern with "KUNDEN" and nine
                       // nines.
                       aFel.Add( "hdwbnummer",  new DDfeldDef( "I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "HDBEA", false, false, "999", "", -1, false));
                       aFel.Add( "hdwbclosed",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdkdnummer",  new DDfeldDef( "I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "KUNDEN", false, false, "999999999", "", -1, false));
                       aFel.Add( "hdpalfdnr",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdtext1",  new DDfeldDef( "M", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdtext2",  new DDfeldDef( "M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdtext3",  new DDfeldDef( "M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdwsname",  new DDfeldDef( "C", 10, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdwsdatum",  new DDfeldDef( "D", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // hdwszeit is the only field in this document with two comma-separated
                       // entries, "NE, ZEIT", in the sixth argument, and its width is 4.
                       aFel.Add( "hdwszeit",  new DDfeldDef( "C", 4, 0, 0, 0, "NE, ZEIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // The "HDBAUM" string here is the same name, in the same case, that
                       // DDWhdbaum sets as ecDbTabName.
                       aFel.Add( "hdbaumkey",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "HDBAUM", false, false, "", "", -1, false));
                       aFel.Add( "hdkdmankey",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "xsynchronized",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdonline",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // hdzeit1 to hdzeit4 all use "N" with 15 and 2 and the string "9999.99".
                       // hderled below uses 9 and 2 with the same string.
                       aFel.Add( "hdzeit1",  new DDfeldDef( "N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999.99", "", -1, false));
                       aFel.Add( "hdzeit2",  new DDfeldDef( "N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999.99", "", -1, false));
                       aFel.Add( "hdzeit3",  new DDfeldDef( "N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999.99", "", -1, false));
                       aFel.Add( "hdkdmail",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdrefnr",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdrefauto",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdstatus2",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdstatus3",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdstatus4",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdinfo1",  new DDfeldDef( "C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdinfo2",  new DDfeldDef( "C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdinfo3",  new DDfeldDef( "C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hderled",  new DDfeldDef( "N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999.99", "", -1, false));
                       aFel.Add( "hdberfasst",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hderftime",  new DDfeldDef( "D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdgelesen",  new DDfeldDef( "T", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdzeit4",  new DDfeldDef( "N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999.99", "", -1, false));
                       aFel.Add( "hdstatus5",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdstatus6",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdestermin",  new DDfeldDef( "D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdleiter",  new DDfeldDef( "I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "HDBEA", false, false, "999", "", -1, false));
                       // hdzeiteinh is a one-character "C" field. It is the only field that gets a
                       // string list attached after the list is assigned to eFelder.
                       aFel.Add( "hdzeiteinh",  new DDfeldDef( "C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdschema",  new DDfeldDef( "C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdschemstat1",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdschemstat2",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdentwickler",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "HDBEA", false, false, "999", "", -1, false));
                       // "HDMAIN" differs from this class's own ecDbTabName only in letter case.
                       aFel.Add( "hdparenthd",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "HDMAIN", false, false, "999999999", "", -1, false));
                       aFel.Add( "hdrgtermin",  new DDfeldDef( "D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdliefdatum",  new DDfeldDef( "D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdentwende",  new DDfeldDef( "D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          // eFelder must be assigned before the indexer lookup below, because that
                          // lookup reads from eFelder and not from aFel.
                          eFelder = aFel;


                    // Both lookups are made by string. The field name must match the Add key
                    // "hdzeiteinh", and the caption key must exist in
                    // ListStringKeysForListCaption. A typo in either one breaks the lookup.
                    eFelder["hdzeiteinh"].eInListStringArray = DDlistCap.ListStringKeysForListCaption["_aHdmainHdzeiteinh"];
                     // DDWhdmatch, DDWhdstatus, DDWhdstatus4, DDWhdstatus5 and DDWhdstatus6 assign
                     // this same _vb_HdNeu value.
                     elBerEdit_Main         = ExeStart.DDvbkenn._vb_HdNeu;
                    // fInit runs after the key names, Mandant settings, field list, string list
                    // and edit right are all in place.
                    fInit(); 
              } // DDWhdmain

            } // DDWhdmain
        } // DDWTab
    } // DDWrite
} // NameSpace                  
