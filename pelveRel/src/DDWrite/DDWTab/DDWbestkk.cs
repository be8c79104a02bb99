namespace pelveRel.DDWrite.DDWTab
{
  using pelveRel;
  using pelveRel.DDWrite;

  /// <summary>
  /// Column layout for the "bestkk" table. Each entry gives the field type code, then the length
  /// and the number of decimals, with optional key, generator and required settings. The
  /// constructor only describes the columns; the base class receives them through eFelder and
  /// fInit.
  /// </summary>
  internal sealed class DDWbestkk : DDW000
  {
    /// <summary>
    /// The order inside this constructor matters. The table name, the primary key name and every
    /// field definition are set before fInit runs. This way fInit never sees a partly filled
    /// definition.
    /// </summary>
    public DDWbestkk() : base()
    {
      // This table name and the field names below must match the target table exactly. A rename
      // here has to be made in the table as well.
      this.ecDbTabName = "bestkk";
      // This string has to match the name of the field that is flagged as the primary key in its
      // DDfeldDef below. If either one is renamed on its own, the two no longer refer to the same
      // field.
      this.ecPrimKeyFeldName1 = "bsbelid";
      // Art         : D (DBase)
      // Version     : N (dBase ohne Memo- oder SQL-Tabellen)
      //               dBase III
      // Codepage    : 1252
      DDtabFelderDef felderDef = new DDtabFelderDef();
      // This is the only field defined with key settings. It uses generator "G0" with a minimum
      // value of 1, and -1 is passed for the maximum value. Its first key flag is true and its
      // other key and foreign-key flags are false. It has no foreign-key parent table and no link
      // name.
      felderDef.Add("bsbelid"             // "Bestellung-ID."
       , new DDfeldDef("I",0,0,0,0         // I    4 Byte
                ,"G0",false, 1,-1          // pGeneratorName, pGenMinVal, pGenMaxVal
                ,true,false,false,false    // pIstSchluessel1, pIstSchluessel2,
                                           // _istPrimKey, _istForeignKey
                ,"",true,false             // pForeignKeyParentTab
                                           // _relationLinkIsMandatory
                ,"","",-1,false));         // pForeignLinkName
      // Most entries use the short five-argument form, which passes the type, the length, the
      // decimals and two further zeros. Those entries leave all key, generator and required
      // settings at the constructor's defaults.
      felderDef.Add("bsbeltyp"            // "Belegtyp"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsbelnr"             // "Bestellnr."
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bskundennr"          // "Debitor-Nr."
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsbeakz"             // "Best.akz"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsbearb"             // "Sachbearbeit"
       , new DDfeldDef("C",20,0,0,0));    // C   20 Byte
      felderDef.Add("bswsname"            // "Werkstatt"
       , new DDfeldDef("C",10,0,0,0));    // C   10 Byte
      felderDef.Add("bswszeit"            // "Wersta.zeit"
       , new DDfeldDef("C",4,0,0,0));     // C    4 Byte
      felderDef.Add("bsubeltyp"           // "Ubelegart"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsubelnr"            // "Ubelegnr."
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsdatum"             // "Datum"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      // N(15,2) gives amounts two decimal places, for example 1234.56. Many of the money columns
      // below use the same precision, so a value with more decimals has to be rounded to two
      // places to fit.
      felderDef.Add("bsekpreis"           // "EKgesPreis"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsrabatt"            // "Rabatt"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsudatum"            // "Uebrnahme"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bstext"              // "Text"
       , new DDfeldDef("C",40,0,0,0));    // C   40 Byte
      felderDef.Add("bsbestdat"           // "Bestelldat"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      // The shipping, packing and insurance costs use N(19,3), which is wider and has one more
      // decimal than the N(15,2) amounts. For example, 12.345 fits here but would need rounding in
      // an N(15,2) field.
      felderDef.Add("bsversend"           // "Versandkost"
       , new DDfeldDef("N",19,3,0,0));    // N    8 Byte
      felderDef.Add("bsverpack"           // "Verpackkost"
       , new DDfeldDef("N",19,3,0,0));    // N    8 Byte
      felderDef.Add("bsversich"           // "Versicherung"
       , new DDfeldDef("N",19,3,0,0));    // N    8 Byte
      felderDef.Add("bszb"                // "ZahlBedingk"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsteil"              // "Teillieferg"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bslief"              // "Keine Lief."
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      // This field and bsversart carry the same label, but they are separate fields with different
      // types. The integer field and the 70-character text field are added under their own names.
      felderDef.Add("bsvartnr"            // "Versandart"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsversart"           // "Versandart"
       , new DDfeldDef("C",70,0,0,0));    // C   70 Byte
      felderDef.Add("bsvanummer"          // "VA-Nummer"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsranummer"          // "RA-Nummer"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsstatkz"            // "Statistikko"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsgara"              // "Gutarbe.Kz"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      // Memo fields ("M") are defined with length 0 and no decimals. The trailing comment shows
      // the 10-byte memo block reference of the dBase layout, not the size of the text.
      felderDef.Add("bszusatzt"           // "ZusatzText"
       , new DDfeldDef("M",0,0,0,0));     // M   10 Byte
      felderDef.Add("bswaehrung"          // "WAEHRUNG"
       , new DDfeldDef("C",4,0,0,0));     // C    4 Byte
      // The exchange rate and its conversion unit use six decimals, for example 1.085432. Rounding
      // them to two places would change every converted amount.
      felderDef.Add("bsukurs"             // "UMRECHKURS"
       , new DDfeldDef("N",15,6,0,0));    // N    8 Byte
      felderDef.Add("bsueinh"             // "UMRECHEINH"
       , new DDfeldDef("N",15,6,0,0));    // N    8 Byte
      felderDef.Add("bsmwstkz"            // "MwStKZ"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bspalfdnr"           // "Palettenfdnr"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bstextkund"          // "Kundentext"
       , new DDfeldDef("C",40,0,0,0));    // C   40 Byte
      felderDef.Add("bsohnesum"           // "keine SUMMEN"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsohnepr"            // "keine Preise"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsrabdruck"          // "Rabattdruck"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      // The second discount uses six decimals, unlike the first discount bsrabatt, which uses two.
      // The two fields do not share a precision.
      felderDef.Add("bsrabatt2"           // "2. Rabatt"
       , new DDfeldDef("N",15,6,0,0));    // N    8 Byte
      felderDef.Add("bslangfr"            // "Langtext"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsprojekt"           // "Projekt"
       , new DDfeldDef("C",60,0,0,0));    // C   60 Byte
      felderDef.Add("bsabnummer"          // "Abnummer"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bskoeink"            // "kalk.Koest"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskohand"            // "Kosttassig"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskotest"            // "KostTrans"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskokost"            // "Kostkorr"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsmandwaeh"          // "KursAnzeig"
       , new DDfeldDef("C",4,0,0,0));     // C    4 Byte
      felderDef.Add("bsbrbeleg"           // "Bracker"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bskodruck"           // "Kosautdruck"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsmankey"            // "Mandanten-Key"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsonline"            // "Onlineorder"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsprov"              // "ProvAusweis"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      // This is the long constructor form. It passes an empty generator name, false, a minimum of
      // 0 and a maximum of -1, all key and foreign-key flags false, and no parent table. The final
      // true is the required flag, as the trailing comment states, and it is the only setting that
      // differs from the defaults. Every other required field below uses the same argument list.
      felderDef.Add("wslock"              // "WebShopLock"
       , new DDfeldDef("C",10,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsmwstvers"          // "MwStManuell"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsmwstverp"          // "MwSManuP"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsmwstvrsi"          // "MwStManRsi"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsbrutto"            // "BruttoEPrei"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsmwst"              // "MwStBetr"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsvkpreis"           // "EvkgesPreis"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsapvers"            // "Anzeigepos"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsaprech"            // "Anzrechnung"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsapab"              // "ab Anzahl"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsapdruck"           // "Anzadruck"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsedatum"            // "Einkaufsdat"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      // This is a required integer field. Apart from the primary key, only the fields written in
      // the long form with a final true are marked as required.
      felderDef.Add("bsbelvers"           // "ers.Beleg"
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsgezahlt"           // "gezahlt"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsoffen"             // "Offen"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsvorkasse"          // "Vorauskasse"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bshinweis"           // "Hinweis"
       , new DDfeldDef("M",0,0,0,0));     // M   10 Byte
      felderDef.Add("bsvorsatzt"          // "Vorsatztext"
       , new DDfeldDef("M",0,0,0,0));     // M   10 Byte
      felderDef.Add("bsforcast"           // "Forcast"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsauto"              // "autom.Teil"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsprio"              // "Prioritaet"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bssammstat"          // "Sammelstatu"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsfaellig"           // "faellig"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsfaelint"           // "faelliginte"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsfaelsp"            // "faelligmax"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsbnr"               // "BestFreigab"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsopk"               // "OPKreditGgr"
       , new DDfeldDef("C",3,0,0,0));     // C    3 Byte
      felderDef.Add("bsmah1"              // "Mahndat.1."
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsmah2"              // "Mahndat.2."
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsmah3"              // "Mahndat.3."
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsmah4"              // "Mahndat.4."
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsmhgez1"            // "MhBetrag1"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsmhgez2"            // "MhBetrag2"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsmhgez3"            // "MhBetrag3"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsmhgez4"            // "MhBetrag4"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsmahnsp"            // "KzPrintMhnd"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsstbear"            // "Stornobearb"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsstdatum"           // "Stornodatum"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsstorntxt"          // "Stornotext"
       , new DDfeldDef("M",0,0,0,0));     // M   10 Byte
      // This is a required integer field. It belongs to the same "DaRa" group as bsdrbet, bsdrabet
      // and bsdrkenn further down, which are also required.
      felderDef.Add("bsdrnummer"          // "DaRaBlNr"
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsanz"               // "Anzahlunge"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsanznr"             // "Anzahlnr"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsbar"               // "Barzahlung"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsgegeben"           // "gegeben"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsgutnr"             // "GutschriftN"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsgutschr"           // "Gutschrift"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskarte1"            // "Kartezahlun"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskarte2"            // "weitere Kart"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskarte3"            // "weitere Kar"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskarte4"            // "weitere Kart"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskarte5"            // "weitere Kart"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsknnummer"          // "KontoNummer"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsverknr"            // "Verkaeufer"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsexpdat"            // "Ablaufdatum"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bskasbeleg"          // "Kassenbeleg"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bswartzykl"          // "WartezeitKz"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bswartjahr"          // "WartZeitJah"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bswartper"           // "WartZeitPer"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bswartbel"           // "WartZeitBel"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsbestnr"            // "BestellNr"
       , new DDfeldDef("C",40,0,0,0));    // C   40 Byte
      felderDef.Add("bsskproz"            // "SkontoProz"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsskdatum"           // "SkontoBis"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsekpreis2"          // "Einkspreis2"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskassbem"           // "KASSBEMERK"
       , new DDfeldDef("C",20,0,0,0));    // C   20 Byte
      felderDef.Add("bssammpr"            // "SAMMELDRUC"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bssammls"            // "SAMMELLIST"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsemenein"           // "ELRBSV.Nr."
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsemenaus"           // "ELRABSV.Nr."
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsustid"             // "UstIDNr"
       , new DDfeldDef("C",15,0,0,0));    // C   15 Byte
      felderDef.Add("bspgffid"            // "PGF-ID."
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      // This is a required 50-character field and the only required one among the fields labelled
      // "PGF". bspgffid just above it is defined in the short form.
      felderDef.Add("bspgcode"            // "PGF-Schlues"
       , new DDfeldDef("C",50,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bssammkont"          // "Sammelkonto"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsanznum"            // "Anz.Nummer"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsanzbetr"           // "AnzBetrag"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bssperr"             // "Kasperre"
       , new DDfeldDef("C",3,0,0,0));     // C    3 Byte
      felderDef.Add("bsebeltyp"           // "E-Beflmue.T"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsebelnr"            // "E-Beflmue.N"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bskdtermin"          // "KDTERMIN"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bskdtermzt"          // "KDTERMINZT"
       , new DDfeldDef("C",4,0,0,0));     // C    4 Byte
      felderDef.Add("bsbank"              // "Bankzahlung"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsgema"              // "Gemadelung"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsfrfrei"            // "Frachtfrei"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bskoop"              // "Koop.rabatt"
       , new DDfeldDef("N",15,6,0,0));    // N    8 Byte
      // This is a required single-character field. Its partners bsendelf and bsendelfmn are
      // required integer fields.
      felderDef.Add("bsendekd"            // "EndeKd"
       , new DDfeldDef("C",1,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsendelf"            // "EndeLF"
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsgewicht"           // "RECORDGEWICH"
       , new DDfeldDef("N",15,3,0,0));    // N    8 Byte
      // A logical field ("L") can also carry the required flag, as this one does. bscoupon further
      // down is another example.
      felderDef.Add("bsenders"            // "ErstSpaetSen"
       , new DDfeldDef("L",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsfremdfin"          // "FremdFinGes"
       , new DDfeldDef("C",2,0,0,0));     // C    2 Byte
      felderDef.Add("bsversman"           // "Versandmanue"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bskoopkz"            // "BSKDKOOBNR"
       , new DDfeldDef("C",4,0,0,0));     // C    4 Byte
      felderDef.Add("bsratzins"           // "BSKDRATZINS"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bszahldat"           // "BSKDZAHLDAT"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bslimitdat"          // "BSKDLIMITDA"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bskoopnr"            // "BSKDKOOPNR"
       , new DDfeldDef("C",15,0,0,0));    // C   15 Byte
      felderDef.Add("bsendelfmn"          // "BSEndeLFMan"
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bskdmankey"          // "KDManModul."
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsinco"              // "Inco Terms"
       , new DDfeldDef("C",3,0,0,0));     // C    3 Byte
      felderDef.Add("bsincodet"           // "Inco Texte"
       , new DDfeldDef("C",30,0,0,0));    // C   30 Byte
      felderDef.Add("bsekrein"            // "EK-Bezogen"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsliefdat"           // "Faelligkeits"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      // This is a required integer field, written in the same long argument list as the other
      // required fields.
      felderDef.Add("bspgpoid"            // "PGPO-ID."
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsdirekt"            // "DirektVerLfs"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bscardnr"            // "BSKrediktKNr"
       , new DDfeldDef("C",20,0,0,0));    // C   20 Byte
      felderDef.Add("bscarddat"           // "BSKreditAbl"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsexpdst"            // "BSKreditExpD"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsfil"               // "Empstelle"
       , new DDfeldDef("C",10,0,0,0));    // C   10 Byte
      felderDef.Add("bszahlref"           // "ZahlungsRef"
       , new DDfeldDef("C",40,0,0,0));    // C   40 Byte
      felderDef.Add("bsmnustid"           // "Man.UstId"
       , new DDfeldDef("C",15,0,0,0));    // C   15 Byte
      felderDef.Add("bsmnustlkz"          // "Man.UstLKZ"
       , new DDfeldDef("C",3,0,0,0));     // C    3 Byte
      felderDef.Add("bselweg"             // "AbAbhol."
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsabhol"             // "IstAbholer"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsrabattb"           // "Rabatt-Betr"
       , new DDfeldDef("N",15,3,0,0));    // N    8 Byte
      felderDef.Add("bsmaut"              // "MautGebuehr"
       , new DDfeldDef("N",19,3,0,0));    // N    8 Byte
      felderDef.Add("bsumwelt"            // "UmweltPauscha"
       , new DDfeldDef("N",19,3,0,0));    // N    8 Byte
      // This field and bsmwstumw carry the same label, but they are separate required integer
      // fields. The label does not tell them apart; only the field name does.
      felderDef.Add("bsmwstmaut"          // "MwStPrzManuel"
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsmwstumw"           // "MwStPrzManuel"
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      // The debit and credit settlement amounts use N(19,2). They keep two decimals like the other
      // amounts but are defined with a larger length.
      felderDef.Add("bsabrsoll"           // "Soll A-Verrec"
       , new DDfeldDef("N",19,2,0,0));    // N    8 Byte
      felderDef.Add("bsabrhaben"          // "Haben A-Verre"
       , new DDfeldDef("N",19,2,0,0));    // N    8 Byte
      felderDef.Add("bsrabtyp"            // "RabattTyp-KD"
       , new DDfeldDef("C",10,0,0,0));    // C   10 Byte
      // N(9,2) is a narrower definition than the usual N(15,2). The customer discount percentage
      // here keeps two decimals, for example 12.50.
      felderDef.Add("bsrabproz"           // "RabattProz-KD"
       , new DDfeldDef("N",9,2,0,0));     // N    8 Byte
      // This is a required date field ("D"). bshzahldat and bslifetermin are the other date fields
      // that carry the required flag.
      felderDef.Add("bsopkdatum"          // "OPKreditDatu"
       , new DDfeldDef("D",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bswerbkost"          // "Werbekosten"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsextref1"           // "Ref.Nr.1 Che"
       , new DDfeldDef("C",50,0,0,0));    // C   50 Byte
      felderDef.Add("bsextref2"           // "Ref.Nr.2 Che"
       , new DDfeldDef("C",50,0,0,0));    // C   50 Byte
      felderDef.Add("bsextref3"           // "Ref.Nr.3 Hol"
       , new DDfeldDef("C",50,0,0,0));    // C   50 Byte
      felderDef.Add("bskoopproz"          // "KoopPRZ"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bskoopnurek"         // "KoopNURRabat"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bszollwert"          // "Zollwert"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      // This is a required memo field. bszusatzxml is the other memo field marked as required; the
      // remaining memo fields use the short form.
      felderDef.Add("bsimptext"           // "ImpTextKDKop"
       , new DDfeldDef("M",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsimptyp"            // "ImpTypKDKop"
       , new DDfeldDef("C",10,0,0,0));    // C   10 Byte
      felderDef.Add("bsgs"                // "Gesamtgewicht"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      // This is one of the two text fields defined with length 254, together with bsustfrbem. All
      // other text fields in this table are defined with at most 70 characters.
      felderDef.Add("bsgsnr"              // "GSMPreisnumm"
       , new DDfeldDef("C",254,0,0,0));   // C  254 Byte
      felderDef.Add("bskdustid"           // "UstIdKunde"
       , new DDfeldDef("C",15,0,0,0));    // C   15 Byte
      felderDef.Add("bsvaustid"           // "UstIdVandorL"
       , new DDfeldDef("C",15,0,0,0));    // C   15 Byte
      felderDef.Add("bskeinigl"           // "Keine Fibu"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      // This is a required integer field. Its required flag is set independently of bsustfrei and
      // bsustfrkalk, which are defined in the short form.
      felderDef.Add("bsstfreikz"          // "Steuerbefrei"
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bselrgtyp"           // "Erinnerungsa"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bselrgdat"           // "Erinn.Datum"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bselrgstat"          // "ErinnStatus"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsforckz"            // "WechKursFix"
       , new DDfeldDef("C",5,0,0,0));     // C    5 Byte
      felderDef.Add("bshzahldat"          // "HoechstZahlD"
       , new DDfeldDef("D",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      // bsdrbet and bsdrabet are required N(15,2) amounts. They are the only numeric fields in
      // this table that carry the required flag.
      felderDef.Add("bsdrbet"             // "DaR.Betrag"
       , new DDfeldDef("N",15,2,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsdrabet"            // "DaRa.Betrag"
       , new DDfeldDef("N",15,2,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsdrkenn"            // "DaRa.Kennz."
       , new DDfeldDef("I",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsrgdatum"           // "Rech. Datum"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bsustfrkalk"         // "UStfreiDurch"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      // This text field is defined with length 0 and carries the required flag.
      felderDef.Add("bsustfrcode"         // "USTfreiCODE"
       , new DDfeldDef("C",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsustfrman"          // "USTfreiMan"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsustfrbem"          // "USTfreiBegr"
       , new DDfeldDef("C",254,0,0,0));   // C  254 Byte
      felderDef.Add("bsustfrei"           // "UST-frei"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsfbeltyp"           // "f-Beflmue.Ty"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bsfbelnr"            // "f-Beflmue.Nr"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bssondmwstid"        // "SondBereichN"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsausgherstnr"       // "AusgHerkunft"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsleasing"           // "Leasing"
       , new DDfeldDef("L",0,0,0,0));     // L    1 Byte
      felderDef.Add("bsleasgeb"           // "LeasingGebuh"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsleasmon"           // "MonLeasinRat"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsleasproz"          // "LeasZinsProz"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      // This is a required single-character status field, written in the same long form as the
      // other required fields.
      felderDef.Add("bsstatlvs"           // "Statusua"
       , new DDfeldDef("C",1,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsvshinw"            // "VersandSonderhw"
       , new DDfeldDef("M",0,0,0,0));     // M   10 Byte
      felderDef.Add("bscoupon"            // "CouponKz"
       , new DDfeldDef("L",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bswartvon"           // "Wartzeit"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bswartbis"           // "Wartzeit Bis"
       , new DDfeldDef("D",0,0,0,0));     // D    8 Byte
      felderDef.Add("bswmkat"             // "Warengruppe"
       , new DDfeldDef("C",40,0,0,0));    // C   40 Byte
      felderDef.Add("bsbelkz"             // "belegkz"
       , new DDfeldDef("C",10,0,0,0));    // C   10 Byte
      felderDef.Add("bsangstat"           // "ANGSTRATUS"
       , new DDfeldDef("C",1,0,0,0));     // C    1 Byte
      felderDef.Add("bszusatzxml"         // "ZUSATZXML"
       , new DDfeldDef("M",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bsbrversand"         // "BrutBetrVersa"
       , new DDfeldDef("N",15,2,0,0));    // N    8 Byte
      felderDef.Add("bsfreigok"           // "Freigabe ok"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      // This is a required N(9,2) amount. Apart from the primary key, it is the last field in this
      // table to use the long form.
      felderDef.Add("bsrabbetr"           // "Rabattbetrag"
       , new DDfeldDef("N",9,2,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bstanssid"           // "Tan-SSID"
       , new DDfeldDef("I",0,0,0,0));     // I    4 Byte
      felderDef.Add("bsbestzeit"          // "Best-Zeit"
       , new DDfeldDef("C",4,0,0,0));     // C    4 Byte
      felderDef.Add("bslifekz"            // "LABF-Kz"
       , new DDfeldDef("C",10,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      felderDef.Add("bslifetermin"        // "LABF-Termin"
       , new DDfeldDef("D",0,0,0,0,"",false, 0,-1,false,false,false,false,""
                ,true));                   // pIstPflichtfeld
      // The five internal cost fields share the N(9,2) definition. A value with more than two
      // decimals has to be rounded to fit any of them.
      felderDef.Add("bsintkostv"          // "IntKostenManV"
       , new DDfeldDef("N",9,2,0,0));     // N    8 Byte
      felderDef.Add("bsintkostp"          // "IntKostenManP"
       , new DDfeldDef("N",9,2,0,0));     // N    8 Byte
      felderDef.Add("bsintkosts"          // "IntKostenMans"
       , new DDfeldDef("N",9,2,0,0));     // N    8 Byte
      felderDef.Add("bsintkostm"          // "IntKostenManMa"
       , new DDfeldDef("N",9,2,0,0));     // N    8 Byte
      felderDef.Add("bsintkostu"          // "IntKostenManu"
       , new DDfeldDef("N",9,2,0,0));     // N    8 Byte
      felderDef.Add("bsstornkz"           // "StornoStatus"
       , new DDfeldDef("C",10,0,0,0));    // C   10 Byte
      // The finished definition is handed to the base class here. After this assignment and before
      // fInit, no further fields are added.
      this.eFelder = felderDef;
      // fInit is called last, after the table name, the primary key name and eFelder are all set.
      this.fInit();
    }
  }

}
