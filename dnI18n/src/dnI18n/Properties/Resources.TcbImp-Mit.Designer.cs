namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tcbimpansprechpartner {
            get {
                return ResourceManager.GetString("_tcbimpansprechpartner", resourceCulture);
            }
        }
        public static string _tcbimpausgewaehlte {
            get {
                return ResourceManager.GetString("_tcbimpausgewaehlte", resourceCulture);
            }
        }
        public static string _tcbimpbanken {
            get {
                return ResourceManager.GetString("_tcbimpbanken", resourceCulture);
            }
        }
        public static string _tcbimpbedarf {
            get {
                return ResourceManager.GetString("_tcbimpbedarf", resourceCulture);
            }
        }
        public static string _tcbimpbestaende {
            get {
                return ResourceManager.GetString("_tcbimpbestaende", resourceCulture);
            }
        }
        public static string _tcbimpbuchung {
            get {
                return ResourceManager.GetString("_tcbimpbuchung", resourceCulture);
            }
        }
        public static string _tcbimpdopherstnrean {
            get {
                return ResourceManager.GetString("_tcbimpdopherstnrean", resourceCulture);
            }
        }
        public static string _tcbimpgruppendaten {
            get {
                return ResourceManager.GetString("_tcbimpgruppendaten", resourceCulture);
            }
        }
        public static string _tcbimpherst {
            get {
                return ResourceManager.GetString("_tcbimpherst", resourceCulture);
            }
        }
        public static string _tcbimpherstdoppelimport {
            get {
                return ResourceManager.GetString("_tcbimpherstdoppelimport", resourceCulture);
            }
        }
        public static string _tcbimpherstdoppeluebergehen {
            get {
                return ResourceManager.GetString("_tcbimpherstdoppeluebergehen", resourceCulture);
            }
        }
        public static string _tcbimpherstnr {
            get {
                return ResourceManager.GetString("_tcbimpherstnr", resourceCulture);
            }
        }
        public static string _tcbimpkatalog {
            get {
                return ResourceManager.GetString("_tcbimpkatalog", resourceCulture);
            }
        }
        public static string _tcbimpkategorien {
            get {
                return ResourceManager.GetString("_tcbimpkategorien", resourceCulture);
            }
        }
        public static string _tcbimpkein {
            get {
                return ResourceManager.GetString("_tcbimpkein", resourceCulture);
            }
        }
        public static string _tcbimpkomma {
            get {
                return ResourceManager.GetString("_tcbimpkomma", resourceCulture);
            }
        }
        public static string _tcbimpkosten {
            get {
                return ResourceManager.GetString("_tcbimpkosten", resourceCulture);
            }
        }
        public static string _tcbimpkunden {
            get {
                return ResourceManager.GetString("_tcbimpkunden", resourceCulture);
            }
        }
        public static string _tcbimpleer {
            get {
                return ResourceManager.GetString("_tcbimpleer", resourceCulture);
            }
        }
        public static string _tcbimplieferanten {
            get {
                return ResourceManager.GetString("_tcbimplieferanten", resourceCulture);
            }
        }
        public static string _tcbimpmerkmale {
            get {
                return ResourceManager.GetString("_tcbimpmerkmale", resourceCulture);
            }
        }
        public static string _tcbimpnichtdopherstnrean {
            get {
                return ResourceManager.GetString("_tcbimpnichtdopherstnrean", resourceCulture);
            }
        }
        public static string _tcbimpnichtgefundeneneu {
            get {
                return ResourceManager.GetString("_tcbimpnichtgefundeneneu", resourceCulture);
            }
        }
        public static string _tcbimpnichtgefundenenicht {
            get {
                return ResourceManager.GetString("_tcbimpnichtgefundenenicht", resourceCulture);
            }
        }
        public static string _tcbimpnotizen {
            get {
                return ResourceManager.GetString("_tcbimpnotizen", resourceCulture);
            }
        }
        public static string _tcbimpoffeneposten {
            get {
                return ResourceManager.GetString("_tcbimpoffeneposten", resourceCulture);
            }
        }
        public static string _tcbimportfinanc {
            get {
                return ResourceManager.GetString("_tcbimportfinanc", resourceCulture);
            }
        }
        public static string _tcbimppreise {
            get {
                return ResourceManager.GetString("_tcbimppreise", resourceCulture);
            }
        }
        public static string _tcbimppreisewaeh {
            get {
                return ResourceManager.GetString("_tcbimppreisewaeh", resourceCulture);
            }
        }
        public static string _tcbimpseite2 {
            get {
                return ResourceManager.GetString("_tcbimpseite2", resourceCulture);
            }
        }
        public static string _tcbimpsemi {
            get {
                return ResourceManager.GetString("_tcbimpsemi", resourceCulture);
            }
        }
        public static string _tcbimpstammdaten {
            get {
                return ResourceManager.GetString("_tcbimpstammdaten", resourceCulture);
            }
        }
        public static string _tcbimptab {
            get {
                return ResourceManager.GetString("_tcbimptab", resourceCulture);
            }
        }
        public static string _tcbimpweiteredaten {
            get {
                return ResourceManager.GetString("_tcbimpweiteredaten", resourceCulture);
            }
        }
        public static string _tcbinabwauflinfiliale {
            get {
                return ResourceManager.GetString("_tcbinabwauflinfiliale", resourceCulture);
            }
        }
        public static string _tcbinabwausprot {
            get {
                return ResourceManager.GetString("_tcbinabwausprot", resourceCulture);
            }
        }
        public static string _tcbinarbeit {
            get {
                return ResourceManager.GetString("_tcbinarbeit", resourceCulture);
            }
        }
        public static string _tcbinartikelkopieren {
            get {
                return ResourceManager.GetString("_tcbinartikelkopieren", resourceCulture);
            }
        }
        public static string _tcbindatenbankspeichern {
            get {
                return ResourceManager.GetString("_tcbindatenbankspeichern", resourceCulture);
            }
        }
        public static string _tcbindbspeichern {
            get {
                return ResourceManager.GetString("_tcbindbspeichern", resourceCulture);
            }
        }
        public static string _tcbineineremail {
            get {
                return ResourceManager.GetString("_tcbineineremail", resourceCulture);
            }
        }
        public static string _tcbinetkopieren {
            get {
                return ResourceManager.GetString("_tcbinetkopieren", resourceCulture);
            }
        }
        public static string _tcbinklusive {
            get {
                return ResourceManager.GetString("_tcbinklusive", resourceCulture);
            }
        }
        public static string _tcbinpixel {
            get {
                return ResourceManager.GetString("_tcbinpixel", resourceCulture);
            }
        }
        public static string _tcbinrskopieren {
            get {
                return ResourceManager.GetString("_tcbinrskopieren", resourceCulture);
            }
        }
        public static string _tcbinternersts {
            get {
                return ResourceManager.GetString("_tcbinternersts", resourceCulture);
            }
        }
        public static string _tcbinternesnr {
            get {
                return ResourceManager.GetString("_tcbinternesnr", resourceCulture);
            }
        }
        public static string _tcbintersuchen {
            get {
                return ResourceManager.GetString("_tcbintersuchen", resourceCulture);
            }
        }
        public static string _tcbinventarblatt {
            get {
                return ResourceManager.GetString("_tcbinventarblatt", resourceCulture);
            }
        }
        public static string _tcbinventaretikett {
            get {
                return ResourceManager.GetString("_tcbinventaretikett", resourceCulture);
            }
        }
        public static string _tcbinvkurs {
            get {
                return ResourceManager.GetString("_tcbinvkurs", resourceCulture);
            }
        }
        public static string _tcbinzent {
            get {
                return ResourceManager.GetString("_tcbinzent", resourceCulture);
            }
        }
        public static string _tcbisdncom1 {
            get {
                return ResourceManager.GetString("_tcbisdncom1", resourceCulture);
            }
        }
        public static string _tcbisdncom2 {
            get {
                return ResourceManager.GetString("_tcbisdncom2", resourceCulture);
            }
        }
        public static string _tcbisdncom3 {
            get {
                return ResourceManager.GetString("_tcbisdncom3", resourceCulture);
            }
        }
        public static string _tcbisdneinkauf {
            get {
                return ResourceManager.GetString("_tcbisdneinkauf", resourceCulture);
            }
        }
        public static string _tcbisdnfunktionen {
            get {
                return ResourceManager.GetString("_tcbisdnfunktionen", resourceCulture);
            }
        }
        public static string _tcbisdnprotokoll {
            get {
                return ResourceManager.GetString("_tcbisdnprotokoll", resourceCulture);
            }
        }
        public static string _tcbisdnverkauf {
            get {
                return ResourceManager.GetString("_tcbisdnverkauf", resourceCulture);
            }
        }
        public static string _tcbisdnvwora {
            get {
                return ResourceManager.GetString("_tcbisdnvwora", resourceCulture);
            }
        }
        public static string _tcbja {
            get {
                return ResourceManager.GetString("_tcbja", resourceCulture);
            }
        }
        public static string _tcbjaehrlich {
            get {
                return ResourceManager.GetString("_tcbjaehrlich", resourceCulture);
            }
        }
        public static string _tcbjahr {
            get {
                return ResourceManager.GetString("_tcbjahr", resourceCulture);
            }
        }
        public static string _tcbjahresverkehrszahlen {
            get {
                return ResourceManager.GetString("_tcbjahresverkehrszahlen", resourceCulture);
            }
        }
        public static string _tcbjahreszahler {
            get {
                return ResourceManager.GetString("_tcbjahreszahler", resourceCulture);
            }
        }
        public static string _tcbjamittab {
            get {
                return ResourceManager.GetString("_tcbjamittab", resourceCulture);
            }
        }
        public static string _tcbjamittabaufa {
            get {
                return ResourceManager.GetString("_tcbjamittabaufa", resourceCulture);
            }
        }
        public static string _tcbjournal_drucken {
            get {
                return ResourceManager.GetString("_tcbjournal_drucken", resourceCulture);
            }
        }
        public static string _tcbkasaus {
            get {
                return ResourceManager.GetString("_tcbkasaus", resourceCulture);
            }
        }
        public static string _tcbkasein {
            get {
                return ResourceManager.GetString("_tcbkasein", resourceCulture);
            }
        }
        public static string _tcbkasse {
            get {
                return ResourceManager.GetString("_tcbkasse", resourceCulture);
            }
        }
        public static string _tcbkasseepson {
            get {
                return ResourceManager.GetString("_tcbkasseepson", resourceCulture);
            }
        }
        public static string _tcbkassenbondrucken {
            get {
                return ResourceManager.GetString("_tcbkassenbondrucken", resourceCulture);
            }
        }
        public static string _tcbkassexbondrucken {
            get {
                return ResourceManager.GetString("_tcbkassexbondrucken", resourceCulture);
            }
        }
        public static string _tcbkassierer {
            get {
                return ResourceManager.GetString("_tcbkassierer", resourceCulture);
            }
        }
        public static string _tcbkasumb {
            get {
                return ResourceManager.GetString("_tcbkasumb", resourceCulture);
            }
        }
        public static string _tcbkdbelegbeekalle {
            get {
                return ResourceManager.GetString("_tcbkdbelegbeekalle", resourceCulture);
            }
        }
        public static string _tcbkdbelegbeekvorb {
            get {
                return ResourceManager.GetString("_tcbkdbelegbeekvorb", resourceCulture);
            }
        }
        public static string _tcbkeinbestand {
            get {
                return ResourceManager.GetString("_tcbkeinbestand", resourceCulture);
            }
        }
        public static string _tcbkeineabweichangabe {
            get {
                return ResourceManager.GetString("_tcbkeineabweichangabe", resourceCulture);
            }
        }
        public static string _tcbkeineangabe {
            get {
                return ResourceManager.GetString("_tcbkeineangabe", resourceCulture);
            }
        }
        public static string _tcbkeinebelege {
            get {
                return ResourceManager.GetString("_tcbkeinebelege", resourceCulture);
            }
        }
        public static string _tcbkeineemailwerb {
            get {
                return ResourceManager.GetString("_tcbkeineemailwerb", resourceCulture);
            }
        }
        public static string _tcbkeinefaxwerb {
            get {
                return ResourceManager.GetString("_tcbkeinefaxwerb", resourceCulture);
            }
        }
        public static string _tcbkeinepostwerb {
            get {
                return ResourceManager.GetString("_tcbkeinepostwerb", resourceCulture);
            }
        }
        public static string _tcbkeinerueckgabe {
            get {
                return ResourceManager.GetString("_tcbkeinerueckgabe", resourceCulture);
            }
        }
        public static string _tcbkeineruecksendung {
            get {
                return ResourceManager.GetString("_tcbkeineruecksendung", resourceCulture);
            }
        }
        public static string _tcbkeinerundung {
            get {
                return ResourceManager.GetString("_tcbkeinerundung", resourceCulture);
            }
        }
        public static string _tcbkeinesammelabwicklung {
            get {
                return ResourceManager.GetString("_tcbkeinesammelabwicklung", resourceCulture);
            }
        }
        public static string _tcbkeinestaffelpreise {
            get {
                return ResourceManager.GetString("_tcbkeinestaffelpreise", resourceCulture);
            }
        }
        public static string _tcbkeinewerbung {
            get {
                return ResourceManager.GetString("_tcbkeinewerbung", resourceCulture);
            }
        }
        public static string _tcbkeinezahlung {
            get {
                return ResourceManager.GetString("_tcbkeinezahlung", resourceCulture);
            }
        }
        public static string _tcbkeinkoop {
            get {
                return ResourceManager.GetString("_tcbkeinkoop", resourceCulture);
            }
        }
        public static string _tcbkeinprov {
            get {
                return ResourceManager.GetString("_tcbkeinprov", resourceCulture);
            }
        }
        public static string _tcbkeinrabatt {
            get {
                return ResourceManager.GetString("_tcbkeinrabatt", resourceCulture);
            }
        }
        public static string _tcbkeinsammdruck {
            get {
                return ResourceManager.GetString("_tcbkeinsammdruck", resourceCulture);
            }
        }
        public static string _tcbkeintagesumsatz {
            get {
                return ResourceManager.GetString("_tcbkeintagesumsatz", resourceCulture);
            }
        }
        public static string _tcbkennworteuebertragen {
            get {
                return ResourceManager.GetString("_tcbkennworteuebertragen", resourceCulture);
            }
        }
        public static string _tcbkodruck {
            get {
                return ResourceManager.GetString("_tcbkodruck", resourceCulture);
            }
        }
        public static string _tcbkombiniert2 {
            get {
                return ResourceManager.GetString("_tcbkombiniert2", resourceCulture);
            }
        }
        public static string _tcbkombiniertbebuchte {
            get {
                return ResourceManager.GetString("_tcbkombiniertbebuchte", resourceCulture);
            }
        }
        public static string _tcbkombiniertbebuchteverdicht {
            get {
                return ResourceManager.GetString("_tcbkombiniertbebuchteverdicht", resourceCulture);
            }
        }
        public static string _tcbkombiniertsuchen {
            get {
                return ResourceManager.GetString("_tcbkombiniertsuchen", resourceCulture);
            }
        }
        public static string _tcbkompanz1 {
            get {
                return ResourceManager.GetString("_tcbkompanz1", resourceCulture);
            }
        }
        public static string _tcbkompanz2 {
            get {
                return ResourceManager.GetString("_tcbkompanz2", resourceCulture);
            }
        }
        public static string _tcbkompanz3 {
            get {
                return ResourceManager.GetString("_tcbkompanz3", resourceCulture);
            }
        }
        public static string _tcbkompanz4 {
            get {
                return ResourceManager.GetString("_tcbkompanz4", resourceCulture);
            }
        }
        public static string _tcbkompanz5 {
            get {
                return ResourceManager.GetString("_tcbkompanz5", resourceCulture);
            }
        }
        public static string _tcbkomponentenbestandbeigruppen {
            get {
                return ResourceManager.GetString("_tcbkomponentenbestandbeigruppen", resourceCulture);
            }
        }
        public static string _tcbkontenexport {
            get {
                return ResourceManager.GetString("_tcbkontenexport", resourceCulture);
            }
        }
        public static string _tcbkontenimport {
            get {
                return ResourceManager.GetString("_tcbkontenimport", resourceCulture);
            }
        }
        public static string _tcbkontenzuordnung {
            get {
                return ResourceManager.GetString("_tcbkontenzuordnung", resourceCulture);
            }
        }
        public static string _tcbkontoauszug {
            get {
                return ResourceManager.GetString("_tcbkontoauszug", resourceCulture);
            }
        }
        public static string _tcbkopierenin {
            get {
                return ResourceManager.GetString("_tcbkopierenin", resourceCulture);
            }
        }
        public static string _tcbkopiestattoriginal {
            get {
                return ResourceManager.GetString("_tcbkopiestattoriginal", resourceCulture);
            }
        }
        public static string _tcbkostenarten {
            get {
                return ResourceManager.GetString("_tcbkostenarten", resourceCulture);
            }
        }
        public static string _tcbkostenbrutto {
            get {
                return ResourceManager.GetString("_tcbkostenbrutto", resourceCulture);
            }
        }
        public static string _tcbkostenpflichtig {
            get {
                return ResourceManager.GetString("_tcbkostenpflichtig", resourceCulture);
            }
        }
        public static string _tcbkostenstellen {
            get {
                return ResourceManager.GetString("_tcbkostenstellen", resourceCulture);
            }
        }
        public static string _tcbkostentraeger {
            get {
                return ResourceManager.GetString("_tcbkostentraeger", resourceCulture);
            }
        }
        public static string _tcbkrecardnachlfn {
            get {
                return ResourceManager.GetString("_tcbkrecardnachlfn", resourceCulture);
            }
        }
        public static string _tcbkreditkarte {
            get {
                return ResourceManager.GetString("_tcbkreditkarte", resourceCulture);
            }
        }
        public static string _tcbkreditoren {
            get {
                return ResourceManager.GetString("_tcbkreditoren", resourceCulture);
            }
        }
        public static string _tcbkreis1 {
            get {
                return ResourceManager.GetString("_tcbkreis1", resourceCulture);
            }
        }
        public static string _tcbkreis2 {
            get {
                return ResourceManager.GetString("_tcbkreis2", resourceCulture);
            }
        }
        public static string _tcbkulanz {
            get {
                return ResourceManager.GetString("_tcbkulanz", resourceCulture);
            }
        }
        public static string _tcbkulanzanfrage {
            get {
                return ResourceManager.GetString("_tcbkulanzanfrage", resourceCulture);
            }
        }
        public static string _tcbkumulsaldgesamt {
            get {
                return ResourceManager.GetString("_tcbkumulsaldgesamt", resourceCulture);
            }
        }
        public static string _tcbkundenautomatisch {
            get {
                return ResourceManager.GetString("_tcbkundenautomatisch", resourceCulture);
            }
        }
        public static string _tcbkundeneu {
            get {
                return ResourceManager.GetString("_tcbkundeneu", resourceCulture);
            }
        }
        public static string _tcbkundenueberanspr {
            get {
                return ResourceManager.GetString("_tcbkundenueberanspr", resourceCulture);
            }
        }
        public static string _tcbkundenuebernummer {
            get {
                return ResourceManager.GetString("_tcbkundenuebernummer", resourceCulture);
            }
        }
        public static string _tcbkundesuchen {
            get {
                return ResourceManager.GetString("_tcbkundesuchen", resourceCulture);
            }
        }
        public static string _tcbkursdiffbuchung {
            get {
                return ResourceManager.GetString("_tcbkursdiffbuchung", resourceCulture);
            }
        }
        public static string _tcbkvwa {
            get {
                return ResourceManager.GetString("_tcbkvwa", resourceCulture);
            }
        }
        public static string _tcbkzctrl1 {
            get {
                return ResourceManager.GetString("_tcbkzctrl1", resourceCulture);
            }
        }
        public static string _tcbkzctrl10 {
            get {
                return ResourceManager.GetString("_tcbkzctrl10", resourceCulture);
            }
        }
        public static string _tcbkzctrl2 {
            get {
                return ResourceManager.GetString("_tcbkzctrl2", resourceCulture);
            }
        }
        public static string _tcbkzctrl3 {
            get {
                return ResourceManager.GetString("_tcbkzctrl3", resourceCulture);
            }
        }
        public static string _tcbkzctrl4 {
            get {
                return ResourceManager.GetString("_tcbkzctrl4", resourceCulture);
            }
        }
        public static string _tcbkzctrl5 {
            get {
                return ResourceManager.GetString("_tcbkzctrl5", resourceCulture);
            }
        }
        public static string _tcbkzctrl6 {
            get {
                return ResourceManager.GetString("_tcbkzctrl6", resourceCulture);
            }
        }
        public static string _tcbkzctrl7 {
            get {
                return ResourceManager.GetString("_tcbkzctrl7", resourceCulture);
            }
        }
        public static string _tcbkzctrl8 {
            get {
                return ResourceManager.GetString("_tcbkzctrl8", resourceCulture);
            }
        }
        public static string _tcbkzctrl9 {
            get {
                return ResourceManager.GetString("_tcbkzctrl9", resourceCulture);
            }
        }
        public static string _tcblaganforderung {
            get {
                return ResourceManager.GetString("_tcblaganforderung", resourceCulture);
            }
        }
        public static string _tcblagbedarfsmeldung {
            get {
                return ResourceManager.GetString("_tcblagbedarfsmeldung", resourceCulture);
            }
        }
        public static string _tcblager {
            get {
                return ResourceManager.GetString("_tcblager", resourceCulture);
            }
        }
        public static string _tcblagerreichweitebestellt {
            get {
                return ResourceManager.GetString("_tcblagerreichweitebestellt", resourceCulture);
            }
        }
        public static string _tcblagf {
            get {
                return ResourceManager.GetString("_tcblagf", resourceCulture);
            }
        }
        public static string _tcblagk {
            get {
                return ResourceManager.GetString("_tcblagk", resourceCulture);
            }
        }
        public static string _tcblagm {
            get {
                return ResourceManager.GetString("_tcblagm", resourceCulture);
            }
        }
        public static string _tcblagr {
            get {
                return ResourceManager.GetString("_tcblagr", resourceCulture);
            }
        }
        public static string _tcblagt {
            get {
                return ResourceManager.GetString("_tcblagt", resourceCulture);
            }
        }
        public static string _tcblagu {
            get {
                return ResourceManager.GetString("_tcblagu", resourceCulture);
            }
        }
        public static string _tcblagumlagerung {
            get {
                return ResourceManager.GetString("_tcblagumlagerung", resourceCulture);
            }
        }
        public static string _tcblagv {
            get {
                return ResourceManager.GetString("_tcblagv", resourceCulture);
            }
        }
        public static string _tcblagwareneingang {
            get {
                return ResourceManager.GetString("_tcblagwareneingang", resourceCulture);
            }
        }
        public static string _tcblangfristig {
            get {
                return ResourceManager.GetString("_tcblangfristig", resourceCulture);
            }
        }
        public static string _tcblastschrift {
            get {
                return ResourceManager.GetString("_tcblastschrift", resourceCulture);
            }
        }
        public static string _tcblastschriftabbuch {
            get {
                return ResourceManager.GetString("_tcblastschriftabbuch", resourceCulture);
            }
        }
        public static string _tcblastschriftabbuch1 {
            get {
                return ResourceManager.GetString("_tcblastschriftabbuch1", resourceCulture);
            }
        }
        public static string _tcblastschrifteinzug {
            get {
                return ResourceManager.GetString("_tcblastschrifteinzug", resourceCulture);
            }
        }
        public static string _tcblastschrifteinzug1 {
            get {
                return ResourceManager.GetString("_tcblastschrifteinzug1", resourceCulture);
            }
        }
        public static string _tcblastschriften {
            get {
                return ResourceManager.GetString("_tcblastschriften", resourceCulture);
            }
        }
        public static string _tcblastschriften1 {
            get {
                return ResourceManager.GetString("_tcblastschriften1", resourceCulture);
            }
        }
        public static string _tcblaufsernr {
            get {
                return ResourceManager.GetString("_tcblaufsernr", resourceCulture);
            }
        }
        public static string _tcbleasing {
            get {
                return ResourceManager.GetString("_tcbleasing", resourceCulture);
            }
        }
        public static string _tcbleistungen {
            get {
                return ResourceManager.GetString("_tcbleistungen", resourceCulture);
            }
        }
        public static string _tcbletzgedrms {
            get {
                return ResourceManager.GetString("_tcbletzgedrms", resourceCulture);
            }
        }
        public static string _tcblfdnumerierung {
            get {
                return ResourceManager.GetString("_tcblfdnumerierung", resourceCulture);
            }
        }
        public static string _tcblieferanschrift {
            get {
                return ResourceManager.GetString("_tcblieferanschrift", resourceCulture);
            }
        }
        public static string _tcblieferant {
            get {
                return ResourceManager.GetString("_tcblieferant", resourceCulture);
            }
        }
        public static string _tcblieferantonlinebestand {
            get {
                return ResourceManager.GetString("_tcblieferantonlinebestand", resourceCulture);
            }
        }
        public static string _tcblieferschein {
            get {
                return ResourceManager.GetString("_tcblieferschein", resourceCulture);
            }
        }
        public static string _tcblieferung {
            get {
                return ResourceManager.GetString("_tcblieferung", resourceCulture);
            }
        }
        public static string _tcbliefneu {
            get {
                return ResourceManager.GetString("_tcbliefneu", resourceCulture);
            }
        }
        public static string _tcbliefspbs {
            get {
                return ResourceManager.GetString("_tcbliefspbs", resourceCulture);
            }
        }
        public static string _tcbliefspxx {
            get {
                return ResourceManager.GetString("_tcbliefspxx", resourceCulture);
            }
        }
        public static string _tcbliefsuchen {
            get {
                return ResourceManager.GetString("_tcbliefsuchen", resourceCulture);
            }
        }
        public static string _tcbliefuebernummer {
            get {
                return ResourceManager.GetString("_tcbliefuebernummer", resourceCulture);
            }
        }
        public static string _tcblinear {
            get {
                return ResourceManager.GetString("_tcblinear", resourceCulture);
            }
        }
        public static string _tcblinks {
            get {
                return ResourceManager.GetString("_tcblinks", resourceCulture);
            }
        }
        public static string _tcbliste {
            get {
                return ResourceManager.GetString("_tcbliste", resourceCulture);
            }
        }
        public static string _tcbloeschen {
            get {
                return ResourceManager.GetString("_tcbloeschen", resourceCulture);
            }
        }
        public static string _tcbmahnsperre {
            get {
                return ResourceManager.GetString("_tcbmahnsperre", resourceCulture);
            }
        }
        public static string _tcbmahnung {
            get {
                return ResourceManager.GetString("_tcbmahnung", resourceCulture);
            }
        }
        public static string _tcbmahnungba {
            get {
                return ResourceManager.GetString("_tcbmahnungba", resourceCulture);
            }
        }
        public static string _tcbmahnungfact {
            get {
                return ResourceManager.GetString("_tcbmahnungfact", resourceCulture);
            }
        }
        public static string _tcbmahnungfactfax {
            get {
                return ResourceManager.GetString("_tcbmahnungfactfax", resourceCulture);
            }
        }
        public static string _tcbmahnungfactpdf {
            get {
                return ResourceManager.GetString("_tcbmahnungfactpdf", resourceCulture);
            }
        }
        public static string _tcbmahnungfax {
            get {
                return ResourceManager.GetString("_tcbmahnungfax", resourceCulture);
            }
        }
        public static string _tcbmahnungpdf {
            get {
                return ResourceManager.GetString("_tcbmahnungpdf", resourceCulture);
            }
        }
        public static string _tcbmailing {
            get {
                return ResourceManager.GetString("_tcbmailing", resourceCulture);
            }
        }
        public static string _tcbmanbest {
            get {
                return ResourceManager.GetString("_tcbmanbest", resourceCulture);
            }
        }
        public static string _tcbmanbest2 {
            get {
                return ResourceManager.GetString("_tcbmanbest2", resourceCulture);
            }
        }
        public static string _tcbmanbestwe {
            get {
                return ResourceManager.GetString("_tcbmanbestwe", resourceCulture);
            }
        }
        public static string _tcbmandantensammelabwicklung {
            get {
                return ResourceManager.GetString("_tcbmandantensammelabwicklung", resourceCulture);
            }
        }
        public static string _tcbmanmbf {
            get {
                return ResourceManager.GetString("_tcbmanmbf", resourceCulture);
            }
        }
        public static string _tcbmanmbr {
            get {
                return ResourceManager.GetString("_tcbmanmbr", resourceCulture);
            }
        }
        public static string _tcbmanmbv {
            get {
                return ResourceManager.GetString("_tcbmanmbv", resourceCulture);
            }
        }
        public static string _tcbmanrepetikett {
            get {
                return ResourceManager.GetString("_tcbmanrepetikett", resourceCulture);
            }
        }
        public static string _tcbmanuell {
            get {
                return ResourceManager.GetString("_tcbmanuell", resourceCulture);
            }
        }
        public static string _tcbmarkart {
            get {
                return ResourceManager.GetString("_tcbmarkart", resourceCulture);
            }
        }
        public static string _tcbmarkierte {
            get {
                return ResourceManager.GetString("_tcbmarkierte", resourceCulture);
            }
        }
        public static string _tcbmarkierunglassen {
            get {
                return ResourceManager.GetString("_tcbmarkierunglassen", resourceCulture);
            }
        }
        public static string _tcbmeldebestandautomatisch {
            get {
                return ResourceManager.GetString("_tcbmeldebestandautomatisch", resourceCulture);
            }
        }
        public static string _tcbmeldebestanddeaktivieren {
            get {
                return ResourceManager.GetString("_tcbmeldebestanddeaktivieren", resourceCulture);
            }
        }
        public static string _tcbmeldebestandmanuell {
            get {
                return ResourceManager.GetString("_tcbmeldebestandmanuell", resourceCulture);
            }
        }
        public static string _tcbmeldebestandproartikel {
            get {
                return ResourceManager.GetString("_tcbmeldebestandproartikel", resourceCulture);
            }
        }
        public static string _tcbmfpp {
            get {
                return ResourceManager.GetString("_tcbmfpp", resourceCulture);
            }
        }
        public static string _tcbmindestbestellwert {
            get {
                return ResourceManager.GetString("_tcbmindestbestellwert", resourceCulture);
            }
        }
        public static string _tcbmit {
            get {
                return ResourceManager.GetString("_tcbmit", resourceCulture);
            }
        }
        public static string _tcbmit_preisen {
            get {
                return ResourceManager.GetString("_tcbmit_preisen", resourceCulture);
            }
        }
        public static string _tcbmitanfangzwsum {
            get {
                return ResourceManager.GetString("_tcbmitanfangzwsum", resourceCulture);
            }
        }
        public static string _tcbmitanschriften {
            get {
                return ResourceManager.GetString("_tcbmitanschriften", resourceCulture);
            }
        }
        public static string _tcbmitansp {
            get {
                return ResourceManager.GetString("_tcbmitansp", resourceCulture);
            }
        }
        public static string _tcbmitarchiv {
            get {
                return ResourceManager.GetString("_tcbmitarchiv", resourceCulture);
            }
        }
        public static string _tcbmitausgleichwws {
            get {
                return ResourceManager.GetString("_tcbmitausgleichwws", resourceCulture);
            }
        }
        public static string _tcbmitbankaufteilung {
            get {
                return ResourceManager.GetString("_tcbmitbankaufteilung", resourceCulture);
            }
        }
        public static string _tcbmitbeleg {
            get {
                return ResourceManager.GetString("_tcbmitbeleg", resourceCulture);
            }
        }
        public static string _tcbmitbestand {
            get {
                return ResourceManager.GetString("_tcbmitbestand", resourceCulture);
            }
        }
        public static string _tcbmitbezeichnung {
            get {
                return ResourceManager.GetString("_tcbmitbezeichnung", resourceCulture);
            }
        }
        public static string _tcbmitdokumenten {
            get {
                return ResourceManager.GetString("_tcbmitdokumenten", resourceCulture);
            }
        }
    }
}
