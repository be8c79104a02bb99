/*
 * Supplies the captions for the program's fixed selection lists. Each list is named by a string
 * key held in a LISTCAPINDEX_ constant, and a LISTCAPCOUNT_ constant records how many entries that
 * list has. ListCapCases maps a key through one switch to a freshly built string array, taking
 * most captions from two Properties.Resources classes and the rest from literals; for any key it
 * does not know it returns the one-element array {"EMPTY"}. GetListCap returns that array
 * unchanged, TryGetListCap turns the sentinel into false, and GetListCapByIndex picks one caption
 * by zero-based position and throws for an unknown key. Static dictionaries hold the short code
 * that goes with each position of some lists, a code-to-German legend for document types, and
 * German names for four chart types.
 */
namespace dnI18n
{
  using System;
  using System.Collections.Generic;
  using dnI18n.Properties;

  /// <summary>
  /// Holds only constants, static methods and static fields, so nothing here needs an instance and
  /// no method changes shared state. Each LISTCAPINDEX_ constant declared here is used as a case
  /// label in ListCapCases. C# rejects duplicate case labels, so giving a new key the same string
  /// value as an existing one stops compilation.
  /// </summary>
  public class DDlistCap
  {
    /// <summary>
    /// MwSt-Schluessel
    /// 4
    /// 1 - ja
    /// 2 - ja (bei Rechnungsstellung)
    /// 3 - nein
    /// </summary>
    public const string LISTCAPINDEX_akdMwstkz = "_akdMwstkz";
    /// <summary>
    /// Equals the length of the array ListCapCases builds for _akdMwstkz, which holds four _tsg_
    /// resources. The summary above numbers options from 1, but GetListCapByIndex takes a
    /// zero-based index. Index 0 therefore selects _tsg_1713, and index 4 already returns
    /// string.Empty.
    /// </summary>
    public const int LISTCAPCOUNT_akdMwstkz = 4;

    /// <summary>
    /// Preise drucken
    /// 3
    /// 1 - keine Angabe
    /// 2 - ohne Preise
    /// 3 - mit Preisen
    /// </summary>
    public const string LISTCAPINDEX_akdlspreis = "_akdlspreis";
    /// <summary>
    /// Three entries, matching the array for _akdlspreis. Worked example:
    /// GetListCapByIndex(LISTCAPINDEX_akdlspreis, 2) returns the third caption, the one the summary
    /// numbers 3. Passing 3 falls outside 0..2 and returns string.Empty instead of throwing. Index
    /// 1 is read from the namespace-qualified resource class, and the other two entries come from
    /// the imported one.
    /// </summary>
    public const int LISTCAPCOUNT_akdlspreis = 3;

    /// <summary>
    /// Rabatt drucken
    /// 3
    /// 1 - keine Angabe
    /// 2 - nein
    /// 3 - ja
    /// </summary>
    public const string LISTCAPINDEX_akdRabDruck = "_akdRabDruck";
    /// <summary>
    /// Three entries. The case for this key sits further down the switch than its declaration order
    /// suggests, next to _aEmTrWeg. Case order in a string switch does not affect which array is
    /// returned.
    /// </summary>
    public const int LISTCAPCOUNT_akdRabDruck = 3;

    // Einkauf Datenabgleich, Lfserr: Uebertragungsweg
    /// <summary>
    /// Uebertragungsweg
    /// 8
    /// 1 - EMail mit Anhang
    /// 2 - EMail mit Textteil
    /// 3 - Datei
    /// 4 - SQL-Datenbank
    /// 5 - FTP
    /// 6 - HTTP
    /// 7 - MXML-Connector
    /// 8 - PREDI
    /// </summary>
    public const string LISTCAPINDEX_aEmTrWeg = "_aEmTrWeg";
    /// <summary>
    /// Eight entries: four resource captions, three literals, and a resource string with " PREDI"
    /// appended at index 7. GetListCapByIndex addresses entries only by position, so reordering
    /// this array shifts which caption each index returns.
    /// </summary>
    public const int LISTCAPCOUNT_aEmTrWeg = 8;

    /// <summary>
    /// Ausgabeformat
    /// 10
    /// 1 - mention(eme)
    /// 2 - openTRANS 1.0
    /// 3 - EANCOM D96A(AMAZON)
    /// 4 - openTRANS 2.1
    /// 5 - IDoc
    /// 6 - EANCOM D96A(CONRAD)
    /// 7 - EANCOM D96A(METRO)
    /// 8 - EANCOM D96A(GLOBUS)
    /// 9 - EANCOM D01B(MediaSaturn)
    /// 10 - EANCOM D96A(ALSO)
    /// </summary>
    public const string LISTCAPINDEX_aEmVkFormat = "_aEmVkFormat";
    /// <summary>
    /// Ten entries, all literal strings, so this list does not change with the resource culture.
    /// The summary's options 1 to 10 are indexes 0 to 9.
    /// </summary>
    public const int LISTCAPCOUNT_aEmVkFormat = 10;

    /// <summary>
    /// Ausgabeformat
    /// 9
    /// 1 - mention(eme)
    /// 2 - openTRANS(xml)
    /// 3 - EANCOM D96A
    /// 4 - actebis(xml)
    /// 5 - TechData(xml)
    /// 6 - Ingram(xml)
    /// 7 - cop(xml)
    /// 8 - openTRANS 2.1
    /// 9 - EANCOM D96A(TE CONN)
    /// </summary>
    public const string LISTCAPINDEX_aEmFormat = "_aEmFormat";
    /// <summary>
    /// Nine entries, all literals. This key is separate from _aEmVkFormat above even though both
    /// summaries carry the same title, and the same text can sit at different indexes: the entry at
    /// index 7 here is at index 3 in the _aEmVkFormat list.
    /// </summary>
    public const int LISTCAPCOUNT_aEmFormat = 9;

    // Kunde, Konto: Versicherungsschutz
    /// <summary>
    /// Versicherungsschutz
    /// 7
    /// 1 - nein
    /// 2 - Antrag
    /// 3 - ja
    /// 4 - Abgelehnt
    /// 5 - Gesperrt
    /// 6 - Neu
    /// 7 - Gekündigt
    /// </summary>
    public const string LISTCAPINDEX_akdversich = "_akdversich";
    /// <summary>
    /// Seven entries. The first and sixth come from the resource class qualified by its full
    /// namespace, and the rest from the Resources class brought in by the using directive. Both
    /// classes are read each time ListCapCases runs.
    /// </summary>
    public const int LISTCAPCOUNT_akdversich = 7;

    /// <summary>
    /// Mahnkennung
    /// 6
    /// 1 - keine Angabe
    /// 2 - Kontoauszug
    /// 3 - nein
    /// 4 - Lastschrift
    /// 5 - OP ohne Kennwort
    /// 6 - Rechtsabteilung
    /// </summary>
    public const string LISTCAPINDEX_akdmahnkz = "_akdmahnkz";
    /// <summary>
    /// Six entries. The namespace-qualified _tcbnein resource sits at index 2 here but at index 0
    /// in the _akdversich and _akdliefsp lists, so an equal caption does not mean an equal index
    /// across lists.
    /// </summary>
    public const int LISTCAPCOUNT_akdmahnkz = 6;

    /// <summary>
    /// Sperrung
    /// 4
    /// 1 - nein
    /// 2 - ja
    /// 3 - Reparaturkunden bestellen
    /// 4 - Alle Kunden bestellen
    /// </summary>
    public const string LISTCAPINDEX_akdliefsp = "_akdliefsp";
    /// <summary>
    /// Four entries: _tcbnein from the namespace-qualified class, _tcbja, then _tcbliefspbs and
    /// _tcbliefspxx. In the shown switch, _tcbliefspbs and _tcbliefspxx are used by no other case.
    /// </summary>
    public const int LISTCAPCOUNT_akdliefsp = 4;


    // Nachnahmekennung
    /// <summary>
    /// Nachnahmekennung
    /// 7
    /// 1 - keine Angabe
    /// 2 - Rechnung
    /// 3 - Verrechnungsscheck
    /// 4 - Nachnahme nur bar
    /// 5 - Vorkasse
    /// 6 - Lastschrift
    /// 7 - EC-Cash
    /// </summary>
    public const string LISTCAPINDEX_akznn = "_akznn";
    /// <summary>
    /// Seven entries. ListCapCases builds the same seven resources in the same order for _aZbKznn,
    /// so the two keys give equal captions at every index.
    /// </summary>
    public const int LISTCAPCOUNT_akznn = 7;

    /// <summary>
    /// Eigene Anschrift
    /// 3
    /// 1 - Lieferanschrift
    /// 2 - Rechanschrift
    /// 3 - keine
    /// </summary>
    public const string LISTCAPINDEX_akdEigAnschr = "_akdEigAnschr";
    /// <summary>
    /// Three entries, all resource strings: _tsg_2083 from the imported class, then _tsg_94 and
    /// _tsg_95 from the namespace-qualified one.
    /// </summary>
    public const int LISTCAPCOUNT_akdEigAnschr = 3;


    /// <summary>
    /// Uebertragungsweg
    /// 7
    /// 1 - keine Angabe
    /// 2 - EMail mit PDF-Drucker
    /// 3 - EMail mit PDF-Mailer
    /// 4 - EMail mit Anhang
    /// 5 - Datei
    /// 6 - FTP
    /// 7 - SOAP
    /// </summary>
    public const string LISTCAPINDEX_aDrVkTrWeg = "_aDrVkTrWeg";
    /// <summary>
    /// Seven entries: five resource captions, then the literals at indexes 5 and 6. Index 3 uses
    /// the same resource as index 0 of _aEmTrWeg, and index 4 the same as its index 2, so these
    /// lists share captions at different positions.
    /// </summary>
    public const int LISTCAPCOUNT_aDrVkTrWeg = 7;

    /// <summary>
    /// Ausgabeformat
    /// 6
    /// 1 - PDF
    /// 2 - openTRANS 1.0
    /// 3 - EANCOM D96A
    /// 4 - AlleLio
    /// 5 - openTRANS 2.1
    /// 6 - Secrypt
    /// </summary>
    public const string LISTCAPINDEX_aDrVkFormat = "_aDrVkFormat";
    /// <summary>
    /// Six literal entries. For example, GetListCapByIndex(LISTCAPINDEX_aDrVkFormat, 0) returns
    /// "PDF" without touching either resource class.
    /// </summary>
    public const int LISTCAPCOUNT_aDrVkFormat = 6;

    /// <summary>
    /// Mahnung drucken
    /// 5
    /// 1 - nicht drucken
    /// 2 - drucken sofort
    /// 3 - drucken am
    /// 4 - versenden sofort
    /// 5 - versenden am
    /// </summary>
    public const string LISTCAPINDEX_apamahn = "_apamahn";
    /// <summary>
    /// Five entries, and position n holds summary option n+1. For example, index 4 returns the
    /// _tsg_1559 resource, which is option 5.
    /// </summary>
    public const int LISTCAPCOUNT_apamahn = 5;

    /// <summary>
    /// Ursprungsmandant für Fremdkunden 
    /// (finale Zuordnung des Fremdkunden zu einem Mandanten)
    /// 2
    /// 1 - Betrachten/Drucken/Exportieren
    /// 2 - Überschreiben
    /// </summary>
    public const string LISTCAPINDEX_apaokundums = "_apaokundums";
    /// <summary>
    /// Two entries, one from each resource class: index 0 is _tsg_517 from the namespace-qualified
    /// class, and index 1 is _tsg_1952 from the imported one.
    /// </summary>
    public const int LISTCAPCOUNT_apaokundums = 2;

    /// <summary>
    /// Funktionskennung
    /// 7
    /// 1 - keine Angabe
    /// 2 - Buchhaltung
    /// 3 - Einkauf
    /// 4 - Verkauf
    /// 5 - Versand
    /// 6 - Service
    /// 7 - Warenannahme
    /// </summary>
    public const string LISTCAPINDEX_aFunkKenn = "_aFunkKenn";
    /// <summary>
    /// Seven resource entries with _tcbkeineangabe at index 0. Only the index 5 caption,
    /// _tcbservice, comes from the namespace-qualified class.
    /// </summary>
    public const int LISTCAPCOUNT_aFunkKenn = 7;

    /// <summary>
    /// 6
    /// 1 - Voreinstellung
    /// 2 - manuell
    /// 3 - prozentual
    /// 4 - pauschal
    /// 5 - automatisch
    /// </summary>
    public const string LISTCAPINDEX_aVArtKenn = "_aVArtKenn";
    /// <summary>
    /// Six entries; the sixth is _tsg_517 from the namespace-qualified class. ListCapCases returns
    /// arrays with identical content for this key, _aVersandkosten and _aZbKzvskenn.
    /// </summary>
    public const int LISTCAPCOUNT_aVArtKenn = 6;

    /// <summary>
    /// Kasse Belegart:
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aKassBelegArt = "_aKassBelegArt";
    /// <summary>
    /// Three entries, each built as a one-letter code, two spaces, a dash and two more spaces in
    /// front of the resource caption, e.g. "A  -  " + _tcbkasaus. That prefix is wider than the "X
    /// - " form most coded lists use, so code that extracts the letter cannot assume a fixed prefix
    /// length across lists.
    /// </summary>
    public const int LISTCAPCOUNT_aKassBelegArt = 3;

    /// <summary>
    /// Garantieabweichung
    /// 5
    /// </summary>
    public const string LISTCAPINDEX_aWGarantie = "_aWGarantie";
    /// <summary>
    /// Five entries whose order lines up with the letters of the _aWBSGara list. Index 0 is
    /// _tcbpruefen where _aWBSGara has "P", index 1 is _tcbgarantie with "G", index 2
    /// _tcbkostenpflichtig with "K", index 3 _tcbkulanz with "U", and index 4 _tcbkulanzanfrage
    /// with "A".
    /// </summary>
    public const int LISTCAPCOUNT_aWGarantie = 5;

    /// <summary>
    /// Werkstatt-Garantie/BS/Kostenpflichtig
    /// 5
    /// </summary>
    public const string LISTCAPINDEX_aWBSGara = "_aWBSGara";
    /// <summary>
    /// Five entries. The case returns bare letters instead of captions, so this key serves as the
    /// code list that pairs by position with _aWGarantie.
    /// </summary>
    public const int LISTCAPCOUNT_aWBSGara = 5;

    /// <summary>
    /// The _bsgara_ letters are the same five that make up the _aWBSGara array. That array spells
    /// them as literals rather than referencing these constants, so changing a value here does not
    /// change what ListCapCases returns.
    /// </summary>
    public const string _bsgara_Garantie = "G";
    public const string _bsgara_Kulanz = "U";
    public const string _bsgara_Kostenpflichtig = "K";
    /// <summary>
    /// "P" is index 0 of the _aWBSGara array even though it is declared fourth here; the
    /// declaration order of these constants says nothing about list order.
    /// </summary>
    public const string _bsgara_Pruefen = "P";
    public const string _bsgara_KulanzAnfrage = "A";

    // View, Warengruppen, Warengruppen-Bestellvorschlag
    /// <summary>
    /// Gruppe:
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_avGruppe = "_avGruppe";
    /// <summary>
    /// Three entries: a single space at index 0, then the "G - " and "B - " prefixed resource
    /// captions. Because no entry is empty, a string.Empty result from GetListCapByIndex for this
    /// list can only mean an out-of-range index. Lists such as _aRtyp start with "" and lose that
    /// distinction.
    /// </summary>
    public const int LISTCAPCOUNT_avGruppe = 3;

    /// <summary>
    /// Gruppe:
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_avGruppe0 = "_avGruppe0";
    /// <summary>
    /// Same shape as _avGruppe, but index 2 carries the "U - " prefix and the _tcbuntergruppe
    /// caption instead of the "B - " entry.
    /// </summary>
    public const int LISTCAPCOUNT_avGruppe0 = 3;

    /// <summary>
    /// Gruppe:
    /// 4
    /// </summary>
    public const string LISTCAPINDEX_avGruppeG = "_avGruppeG";
    /// <summary>
    /// Four entries with mixed prefix styles. Index 0 is "+" directly followed by _tcbmitbestand,
    /// index 3 is "-" plus three spaces before the namespace-qualified _tcbohnebestand, and indexes
    /// 1 and 2 use the "G - " and "B - " form.
    /// </summary>
    public const int LISTCAPCOUNT_avGruppeG = 4;

    /// <summary>
    /// Gruppe:
    /// 2
    /// </summary>
    public const string LISTCAPINDEX_aeGruppe0 = "_aeGruppe0";
    /// <summary>
    /// Two entries, equal to the first two entries of _avGruppe0: the single-space index 0 and the
    /// "G - " group caption.
    /// </summary>
    public const int LISTCAPCOUNT_aeGruppe0 = 2;

    /// <summary>
    /// Gruppe:
    /// 2
    /// </summary>
    public const string LISTCAPINDEX_aeGruppeG = "_aeGruppeG";
    /// <summary>
    /// Two entries: index 0 equals index 0 of _avGruppeG, and index 1 equals index 2 of _avGruppeG,
    /// the "B - " caption.
    /// </summary>
    public const int LISTCAPCOUNT_aeGruppeG = 2;

    // Positionsdaten, Import aus Werkstattbelegen/Eingang/Export
    /// <summary>
    /// Art:
    /// 2
    /// </summary>
    public const string LISTCAPINDEX_aePosArt = "_aePosArt";
    /// <summary>
    /// Two entries, the "A - " and "E - " captions. ListStringKeysForListCaption maps this key to
    /// the codes "A" and "E", so a chosen index converts to its code by indexing that array; for
    /// example, index 1 gives "E".
    /// </summary>
    public const int LISTCAPCOUNT_aePosArt = 2;

    // View, Importieren/Exporieren, Positionsdaten
    /// <summary>
    /// Art:
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aepPosArt = "_aepPosArt";
    /// <summary>
    /// Three entries: the two _aePosArt captions plus "P - " followed by _tcbpreisliste from the
    /// namespace-qualified class.
    /// </summary>
    public const int LISTCAPCOUNT_aepPosArt = 3;

    // View, Gewährleistung - Historie
    /// <summary>
    /// Art:
    /// 4
    /// </summary>
    public const string LISTCAPINDEX_ahPosArt = "_ahPosArt";
    /// <summary>
    /// Four entries whose prefix letters A, E, L and K are also this key's codes in
    /// ListStringKeysForListCaption. The index 3 caption is the namespace-qualified _tmzsdko
    /// resource.
    /// </summary>
    public const int LISTCAPCOUNT_ahPosArt = 4;

    // View, Importieren/Exportieren, Belegverwaltung
    /// <summary>
    /// Art:
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_avPosArt = "_avPosArt";
    /// <summary>
    /// Three entries, built identically to the _akPosArt case: the same prefixes and resources in
    /// the same order.
    /// </summary>
    public const int LISTCAPCOUNT_avPosArt = 3;

    // View, Warenannahme
    /// <summary>
    /// Art:
    /// 10
    /// </summary>
    public const string LISTCAPINDEX_awaPosArt = "_awaPosArt";
    /// <summary>
    /// Ten entries. Indexes 6 to 8 repeat the captions of indexes 3, 4 and 5 with "(E)" appended
    /// and the two-letter prefixes RE, TE and BE. Index 9 uses the prefix "P -" with no space after
    /// the dash.
    /// </summary>
    public const int LISTCAPCOUNT_awaPosArt = 10;

    /// <summary>
    /// Art:
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_akPosArt = "_akPosArt";
    /// <summary>
    /// Three entries, identical in content and order to the _avPosArt list.
    /// </summary>
    public const int LISTCAPCOUNT_akPosArt = 3;

    // View, Artikelbewegungen
    /// <summary>
    /// Art
    /// 4
    /// </summary>
    public const string LISTCAPINDEX_avpPosArt = "_avpPosArt";
    /// <summary>
    /// Four entries: the A, E and L captions of _avPosArt, followed by "P - " with the
    /// namespace-qualified _tcbpreisliste caption.
    /// </summary>
    public const int LISTCAPCOUNT_avpPosArt = 4;


    // View, Warenbestand
    /// <summary>
    /// Warenbestand
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_avBestand = "_avBestand";
    /// <summary>
    /// Three entries prefixed B, R and O. The R and O captions come from the namespace-qualified
    /// resource class.
    /// </summary>
    public const int LISTCAPCOUNT_avBestand = 3;

    // View, Debitoren, Zahlungseingang
    /// <summary>
    /// OP's
    /// 4
    /// </summary>
    public const string LISTCAPINDEX_aZEOPs = "_aZEOPs";
    /// <summary>
    /// Four entries without prefix letters, so position is the only way to tell the options apart.
    /// The first two come from the namespace-qualified class and the last two from the imported
    /// one.
    /// </summary>
    public const int LISTCAPCOUNT_aZEOPs = 4;

    // Kunde, Zahlungseingang, Belegart:
    /// <summary>
    /// Belegart
    /// 9
    /// </summary>
    public const string LISTCAPINDEX_aZEBelegart = "_aZEBelegart";
    /// <summary>
    /// Nine entries starting with _tcbkeineangabe. The _aZbKzzart list has the same length and
    /// mostly the same resources. It differs at index 3, where it uses _tcbueber instead of
    /// _tcbueberweisung, and at indexes 6 and 7, whose captions here carry an extra leading
    /// backslash.
    /// </summary>
    public const int LISTCAPCOUNT_aZEBelegart = 9;

    /// <summary>
    /// Factor
    /// 19
    /// </summary>
    public const string LISTCAPINDEX_aZEFactor = "_aZEFactor";
    /// <summary>
    /// Nineteen entries: _tcbkeineangabe at index 0, then the eighteen entries of _aFactprinFactor
    /// in the same order. Index i here therefore equals index i-1 there; for example, index 2 here
    /// and index 1 there both give _tcbfactheller + "1".
    /// </summary>
    public const int LISTCAPCOUNT_aZEFactor = 19;

    /// <summary>
    /// Its list is the _aZEFactor list without the leading _tcbkeineangabe entry, so index 0 is
    /// already _tcbfactsued.
    /// </summary>
    public const string LISTCAPINDEX_aFactprinFactor = "_aFactprinFactor";
    /// <summary>
    /// Eighteen entries, one fewer than LISTCAPCOUNT_aZEFactor, because the leading _tcbkeineangabe
    /// entry is missing.
    /// </summary>
    public const int LISTCAPCOUNT_aFactprinFactor = 18;


    /// <summary>
    /// Six entries, all also found in _aZEBelegart at the same indexes 0 to 3 and 5. At index 4
    /// this list uses _tcblastschrift where _aZEBelegart has _tcblastschrifteinzug1.
    /// </summary>
    public const string LISTCAPINDEX_aZABelegart = "_aZABelegart";
    public const int LISTCAPCOUNT_aZABelegart = 6;

    /// <summary>
    /// Rechnungskreis
    /// 2
    /// </summary>
    public const string LISTCAPINDEX_aRkreis = "_aRkreis";
    /// <summary>
    /// Two entries, _tcbkreis1 and _tcbkreis2. The _aZbKzrkreis key returns the same pair in the
    /// same order.
    /// </summary>
    public const int LISTCAPCOUNT_aRkreis = 2;

    /// <summary>
    /// Kz.Ctrl1
    /// 10
    /// </summary>
    public const string LISTCAPINDEX_aKzCtrl1 = "_aKzCtrl1";
    /// <summary>
    /// Ten entries, the resources _tcbkzctrl1 to _tcbkzctrl10 in numeric order, so index i holds
    /// _tcbkzctrl(i+1). The _aZbKzctrl1 list uses the first seven of the same resources.
    /// </summary>
    public const int LISTCAPCOUNT_aKzCtrl1 = 10;

    // Kunde, Firma, Weitere Daten, Sprache
    /// <summary>
    /// Sprache
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_ave1 = "_ave1";
    /// <summary>
    /// Three entries in the fixed order _tcbdeutsch, _tcbenglisch, _tcbfranzoesisch; for example,
    /// index 2 returns the _tcbfranzoesisch caption.
    /// </summary>
    public const int LISTCAPCOUNT_ave1 = 3;

    /// <summary>
    /// Three entries. Index 0 joins _tcb_keineangabe and _tsg_1236 with a backslash between them.
    /// Indexes 1 and 2 are _tsg_1237 and _tsg_1238, the same resources as indexes 2 and 3 of
    /// _akdMwstkz.
    /// </summary>
    public const string LISTCAPINDEX_alfeu = "_alfeu";
    public const int LISTCAPCOUNT_alfeu = 3;

    /// <summary>
    /// Rücknahmeantrag
    /// 6
    /// 1 - keine Angabe
    /// 2 - Umtausch Barzahlung
    /// 3 - Umtausch Verrechnungsscheck
    /// 4 - Anweisung an Kreditnehmer
    /// 5 - Umtausch
    /// 6 - Reparaturauftrag
    /// </summary>
    public const string LISTCAPINDEX_alfRmaAntr = "_alfRmaAntr";
    /// <summary>
    /// Six entries: _tcbkeineangabe followed by five numbered _tsg_ resources, matching the
    /// summary's six options by position.
    /// </summary>
    public const int LISTCAPCOUNT_alfRmaAntr = 6;

    /// <summary>
    /// Two resource entries: _tsg_1841 at index 0 and _tsg_1842 at index 1.
    /// </summary>
    public const string LISTCAPINDEX_asktyp = "_asktyp";
    public const int LISTCAPCOUNT_asktyp = 2;

    /// <summary>
    /// Kondition auf Brutto umstellen
    /// 2
    /// 1 - Netto
    /// 2 - Brutto
    /// </summary>
    public const string LISTCAPINDEX_aarNettoBrutto = "_aarNettoBrutto";
    /// <summary>
    /// Two entries, _tsg_162 and _tsg_205. Summary option 1 is index 0, and option 2 is index 1.
    /// </summary>
    public const int LISTCAPCOUNT_aarNettoBrutto = 2;

    /// <summary>
    /// AbschreibungsartenId
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aafaart = "_aafaart";
    /// <summary>
    /// Three entries taken in order from _tcblinear, _tcbgwg and _tcbdegressiv.
    /// </summary>
    public const int LISTCAPCOUNT_aafaart = 3;

    /// <summary>
    /// Anzahlung verbucht
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aVorkasse = "_aVorkasse";
    /// <summary>
    /// Three entries: _tcbkeineangabe, then _tsg_1477 and _tsg_1579.
    /// </summary>
    public const int LISTCAPCOUNT_aVorkasse = 3;

    /// <summary>
    /// Rundungsart
    /// </summary>
    public const string LISTCAPINDEX_aRundArt = "_aRundArt";
    /// <summary>
    /// Three entries, all from the namespace-qualified class: _tcbrundenkein, _tcbrundennetto and
    /// _tcbrundenbrutto.
    /// </summary>
    public const int LISTCAPCOUNT_aRundArt = 3;

    /// <summary>
    /// Companion list to _aRundArt. Its three entries are _tcbrundennorm, _tcbrundenauf and
    /// _tcbrundenab from the same namespace-qualified class.
    /// </summary>
    public const string LISTCAPINDEX_aRundRich = "_aRundRich";
    public const int LISTCAPCOUNT_aRundRich = 3;

    /// <summary>
    /// The string this constant holds, "_aarhinctrl", is what ListCapCases compares against, and
    /// the count for this list is LISTCAPCOUNT_aarhinctrl. Callers should pass the constant rather
    /// than a string built from its name.
    /// </summary>
    public const string LISTCAPINDEX_aarhinctrlh = "_aarhinctrl";
    /// <summary>
    /// Eight entries. Index 7 joins the index 3 caption (_tcbnurstamm), a backslash and _tsg_1819,
    /// so it is built from index 3 rather than being a separate resource.
    /// </summary>
    public const int LISTCAPCOUNT_aarhinctrl = 8;

    /// <summary>
    /// UPS-Nachnahmekennung
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aUpsNNArt = "_aUpsNNArt";
    /// <summary>
    /// Three entries: _tcbupsfr, _tcbupsnnb and _tcbupsnnv, in that order.
    /// </summary>
    public const int LISTCAPCOUNT_aUpsNNArt = 3;

    /// <summary>
    /// UPS-Analyse Nachnahmekennung
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aGpaNNArt = "_aGpaNNArt";
    /// <summary>
    /// Three entries. Index 0 (_tcbupsfr) is shared with _aUpsNNArt, but here _tcbupsnnv sits at
    /// index 1 instead of 2 and index 2 is _tsg_787. The same caption therefore has different
    /// indexes in the two lists.
    /// </summary>
    public const int LISTCAPCOUNT_aGpaNNArt = 3;

    /// <summary>
    /// Belegtext
    /// </summary>
    public const string LISTCAPINDEX_vetext_belegtexte = "_vetext_belegtexte";
    /// <summary>
    /// Five entries: _tsg_420, then _tsg_32 with " 1" to " 4" appended. For i of 1 or more, the
    /// entry at index i ends in the digit i.
    /// </summary>
    public const int LISTCAPCOUNT_vetext_belegtexte = 5;

    /// <summary>
    /// Serienwaren - Buchung
    /// </summary>
    public const string LISTCAPINDEX_awsarbkenn = "_awsarbkenn";
    /// <summary>
    /// Two entries: _tcbisdnverkauf at index 0 and _tcbisdneinkauf at index 1.
    /// </summary>
    public const int LISTCAPCOUNT_awsarbkenn = 2;

    /// <summary>
    /// Provisionsberechnungsbasis
    /// </summary>
    public const string LISTCAPINDEX_aprovpbart = "_aprovpbart";
    /// <summary>
    /// Three entries from the namespace-qualified class. The ProvktabArt list also has _tcbprovfir
    /// at index 0 and _tcbprovbea at index 2, but it uses _tcbprovgru2 at index 1 and adds a fourth
    /// entry.
    /// </summary>
    public const int LISTCAPCOUNT_aprovpbart = 3;

    /// <summary>
    /// Bonusart
    /// </summary>
    public const string LISTCAPINDEX_aBonusArt = "_aBonusArt";
    /// <summary>
    /// Two entries, _tcbpauschal then _tcbprozentual. In the _aVArtKenn list the same two resources
    /// appear in the reverse order, at indexes 3 and 2.
    /// </summary>
    public const int LISTCAPCOUNT_aBonusArt = 2;

    #region Dispatch

    /// <summary>
    /// Versandart
    /// </summary>
    public const string LISTCAPINDEX_aVersandTyp = "_aVersandTyp";
    /// <summary>
    /// Five entries: _tcbkeineangabe followed by four _tcbversand resources. The _aVartVtyp list
    /// shares indexes 0 and 1 with this one.
    /// </summary>
    public const int LISTCAPCOUNT_aVersandTyp = 5;

    /// <summary>
    /// Kunde, Meldebestand, Art
    /// </summary>
    public const string LISTCAPINDEX_aMinAuto = "_aMinAuto";
    /// <summary>
    /// Four entries from the _tcbmeldebestand resources, in the order deaktivieren, automatisch,
    /// manuell, proartikel.
    /// </summary>
    public const int LISTCAPCOUNT_aMinAuto = 4;

    /// <summary>
    /// Kunde, Preis, Preisart
    /// </summary>
    public const string LISTCAPINDEX_aNettoBrutto = "_aNettoBrutto";
    /// <summary>
    /// Three entries: indexes 0 and 2 come from the namespace-qualified class, and index 1
    /// (_tcbbruttopreise) from the imported one.
    /// </summary>
    public const int LISTCAPCOUNT_aNettoBrutto = 3;

    /// <summary>
    /// Essential Kundendaten, Factoring, Factor
    /// </summary>
    public const string LISTCAPINDEX_aFact = "_aFact";
    /// <summary>
    /// Two entries: _tcbfactsued and _tcbfactheller. These are the first two resources of the
    /// _aFactprinFactor list, except that _tcbfactheller appears here without a digit suffix.
    /// </summary>
    public const int LISTCAPCOUNT_aFact = 2;

    /// <summary>
    /// Schriftverkehr, Aktionen, Faxtyp
    /// </summary>
    public const string LISTCAPINDEX_aFaxTyp = "_aFaxTyp";
    /// <summary>
    /// Five entries; the last is a literal name rather than a resource, so it reads the same
    /// whatever resource culture is active.
    /// </summary>
    public const int LISTCAPCOUNT_aFaxTyp = 5;

    /// <summary>
    /// Artikel, Stammdaten, Lagerort Steuerung (SOS_REF)
    /// </summary>
    public const string LISTCAPINDEX_aLagerort_SOS_Ref = "_aLagerort_SOS_Ref";
    /// <summary>
    /// Five entries, each prefixed with its 1-based number from "1 - " to "5 - ", so the number is
    /// one more than the index. The _aSosrefLrsosid key returns an array with identical content.
    /// </summary>
    public const int LISTCAPCOUNT_aLagerort_SOS_ref = 5;

    /// <summary>
    /// Optionen, Drucken, Gruppen
    /// </summary>
    public const string LISTCAPINDEX_aGruppenDrucken = "_aGruppenDrucken";
    /// <summary>
    /// Three entries from the namespace-qualified class: _tcbohnekomp, _tcbmitkompohnepreisen and
    /// _tcbmitkompmitpreisen.
    /// </summary>
    public const int LISTCAPCOUNT_aGruppenDrucken = 3;

    /// <summary>
    /// Optionen, Email, Ausgabe
    /// </summary>
    public const string LISTCAPINDEX_aDruckEmail = "_aDruckEmail";
    /// <summary>
    /// Five entries: four _tcbdruckemail resources, then _tcbohnedateianhang from the
    /// namespace-qualified class.
    /// </summary>
    public const int LISTCAPCOUNT_aDruckEmail = 5;

    /// <summary>
    /// Optionen, Email, Pdf-Typ
    /// </summary>
    public const string LISTCAPINDEX_aPdfTyp = "_aPdfTyp";
    /// <summary>
    /// Four entries: literal names at indexes 0, 2 and 3, and the resource _tsg_1778 at index 1.
    /// </summary>
    public const int LISTCAPCOUNT_aPdfTyp = 4;
    #endregion

    #region Preise 

    /// <summary>
    /// Aktionsanfragen - Vorhandenen Dokumente
    /// </summary>
    public const string LISTCAPINDEX_arr_dok_exist = "arr_dok_exist";
    /// <summary>
    /// Unlike most keys, this key's value has no leading underscore. The switch compares exact
    /// strings, so callers must use the constant. The list's three entries are _tcbdokalle,
    /// _tcbdoknichtvorhand and _tcbdokvorhand.
    /// </summary>
    public const int LISTCAPCOUNT_arr_dok_exist = 3;

    /// <summary>
    /// Höchstbetrag pro Zweck:
    /// </summary>
    public const string LISTCAPINDEX_aHoechstBetrag_pro = "_aHoechstBetrag_pro";
    /// <summary>
    /// Four entries: _tcbkeineangabe, _tcbtag, _tcbmonat from the namespace-qualified class, and
    /// _tcbjahr.
    /// </summary>
    public const int LISTCAPCOUNT_aHoechstBetrag_pro = 4;

    /// <summary>
    /// Four entries, the consecutive resources _tsg_1368 to _tsg_1371.
    /// </summary>
    public const string LISTCAPINDEX_aAdresseGueltig = "_aAdresseGueltig";
    public const int LISTCAPCOUNT_aAdresseGueltig = 4;

    /// <summary>
    /// Berechnungsart
    /// </summary>
    public const string LISTCAPINDEX_aCalcTyp = "_aCalcTyp";
    /// <summary>
    /// Four entries from the _tcbcalctyp resources: alle, proz, ohnel and nurl.
    /// </summary>
    public const int LISTCAPCOUNT_aCalcTyp = 4;

    /// <summary>
    /// Sammelstatus
    /// </summary>
    public const string LISTCAPINDEX_aSammStat = "_aSammStat";
    /// <summary>
    /// Four entries, each led by a one-letter code and " - ". Index 0 has two spaces where a letter
    /// would be, so every entry has the same four-character prefix before its caption.
    /// </summary>
    public const int LISTCAPCOUNT_aSammStat = 4;

    /// <summary>
    /// Sammelrueckfrage
    /// </summary>
    public const string LISTCAPINDEX_aSammPollingErstellen = "_aSammPollingErstellen";
    /// <summary>
    /// Three entries, all from the namespace-qualified class: _tcbohnerueckfrage,
    /// _tcbnachrueckfrage and _tcbnichterstellen.
    /// </summary>
    public const int LISTCAPCOUNT_aSammPollingErstellen = 3;

    /// <summary>
    /// Bestellstatus
    /// </summary>
    public const string LISTCAPINDEX_aBestellStat = "_aBestellStat";
    /// <summary>
    /// Same prefix layout as _aSammStat: a two-space code at index 0, then the codes A, R and D at
    /// indexes 1 to 3.
    /// </summary>
    public const int LISTCAPCOUNT_aBestellStat = 4;

    /// <summary>
    /// Four entries: _tsg_517 from the namespace-qualified class, _tsg_35, _tsg_302 and
    /// _tcbautomatisch.
    /// </summary>
    public const string LISTCAPINDEX_aEmailTyp = "_aEmailTyp";
    public const int LISTCAPCOUNT_aEmailTyp = 4;
    #endregion

    #region Tabellen

    // Kunde, Gemä
    public const string LISTCAPINDEX_aGemaTyp = "_aGemaTyp";
    /// <summary>
    /// Three entries: _tcbkeineangabe, _tcbinklusive, and _tcbpflichtig from the
    /// namespace-qualified class.
    /// </summary>
    public const int LISTCAPCOUNT_aGemaTyp = 3;


    // Kunde, Browser, Tabelle, Balkenreferenz
    public const string LISTCAPINDEX_aGridBalk = "_aGridBalk";
    /// <summary>
    /// Three entries: _tcbzelle, _tcbzeile1 and _tcbzeile2.
    /// </summary>
    public const int LISTCAPCOUNT_aGridBalk = 3;
    #endregion

    #region Artikel

    // View, StandardListe
    // Artikel, Stammdaten, Artikelart
    public const string LISTCAPINDEX_aSbGsArt = "_aSbGsArt";
    /// <summary>
    /// Four entries. The _aSbKosbgart key returns the same four resources in the same order.
    /// </summary>
    public const int LISTCAPCOUNT_aSbGsArt = 4;

    // Artikel, Zolltarif, Alternativtarif 
    /// <summary>
    /// Zolltarif - Alternativtarif 1
    /// </summary>
    public const string LISTCAPINDEX_aAltern = "_aAltern";
    /// <summary>
    /// Four entries built on _tsg_2167 with the suffixes " 1", " 1,2,3" and " 3", plus _tsg_2168 at
    /// index 1.
    /// </summary>
    public const int LISTCAPCOUNT_aAltern = 4;

    // Artikel, Zolltarif, Alternative Hinweise 
    public const string LISTCAPINDEX_aAlternHinw = "_aAlternHinw";
    /// <summary>
    /// Three entries: _tcbkeineangabe, _tcbohnebestandbestellt from the namespace-qualified class,
    /// and _tpbimmer.
    /// </summary>
    public const int LISTCAPCOUNT_aAlternHinw = 3;


    // Artikel, Stammdaten, Barcode Reference
    /// <summary>
    /// Barcode Typ
    /// </summary>
    public const string LISTCAPINDEX_aBarCode = "_aBarCode";
    /// <summary>
    /// Five entries: _tcbkeineangabe followed by four literal code names.
    /// </summary>
    public const int LISTCAPCOUNT_aBarCode = 5;
    #endregion

    #region Mandanten

    // Mandant, Voreinstellungen, Begrenzungstyp
    /// <summary>
    /// Begrenzungstyp
    /// 2
    /// 1 - Voreinstellungen
    /// </summary>
    public const string LISTCAPINDEX_aMandBegrenz = "_aMandBegrenz";
    /// <summary>
    /// Two entries: _tgbvoreinstellungen and _tsg_95 from the namespace-qualified class. The
    /// summary numbers only the first.
    /// </summary>
    public const int LISTCAPCOUNT_aMandBegrenz = 2;
    #endregion

    // Lieferschein, 
    // Werkstattmanagement, 
    // Belege, Kundendaten Tabelle, 
    // Click2Send Faktorieung und Debitoren, Lieferschein, Abhängig vom Firmenstammsatz how to Receive
    /// <summary>
    /// Abhängig vom Firmenstammsatz how to Receive
    /// 2
    /// 1 - "RG - " + rechnung
    /// 2 - "GS - " + gutsc_
    /// </summary>
    public const string LISTCAPINDEX_aLiefRechBelegArt = "_aLiefRechBelegArt";
    /// <summary>
    /// Two entries with the "RG - " and "GS - " prefixes. The first caption is _tcbrechnung from
    /// the namespace-qualified class, and the second is _tcbguts.
    /// </summary>
    public const int LISTCAPCOUNT_aLiefRechBelegArt = 2;


    // Lieferschein,
    // Abhängig vom Firmenstammsatz how to Receive
    /// <summary>
    /// Abhängig vom Firmenstammsatz how to Receive
    /// 3
    /// 1 - "WB - " + bawb
    /// 2 - "WR - " + bawrs
    /// 3 - "ER - " + bawer
    /// </summary>
    public const string LISTCAPINDEX_aLiefWeBelegArt = "_aLiefWeBelegArt";
    /// <summary>
    /// Three entries prefixed WB, WR and ER. The same prefixes with the same resources appear again
    /// in _aeBelegArt at indexes 1, 4 and 5.
    /// </summary>
    public const int LISTCAPCOUNT_aLiefWeBelegArt = 3;

    /// <summary>
    /// Incoterms
    /// 16
    /// 1 - ""
    /// 2 - EXW
    /// 3 - FCA
    /// 4 - FAS
    /// 5 - FOB
    /// 6 - CFR
    /// 7 - CIF
    /// 8 - CPT
    /// 9 - CIP
    /// 10 - DAF
    /// 11 - DES
    /// 12 - DEQ
    /// 13 - DDU
    /// 14 - DDP
    /// 15 - DAP
    /// 16 - DAT
    /// </summary>
    public const string LISTCAPINDEX_aIncoterms = "_aIncoterms";
    /// <summary>
    /// Sixteen entries: three spaces at index 0, then fifteen codes. The entries at indexes 9 to 12
    /// begin with a backslash character in this list. _aVartInco holds the same codes with an empty
    /// index 0 and no backslashes.
    /// </summary>
    public const int LISTCAPCOUNT_aIncoterms = 16;

    /// <summary>
    /// Inventur, Art
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aInventur = "_aInventur";
    /// <summary>
    /// Three entries: _tcbstichtagsinventur, _tcbpermanenteinventur from the namespace-qualified
    /// class, and _tcbabschlussinventur.
    /// </summary>
    public const int LISTCAPCOUNT_aInventur = 3;


    // Dispatch and Sammelabwicklung, Ausgangsbelege, FormwriterARLIEFSCHEIN_DEV
    /// <summary>
    /// Drucker - WsComm
    /// 4
    /// 1 - com1
    /// 2 - com2
    /// 3 - com3
    /// 4 - com4
    /// </summary>
    public const string LISTCAPINDEX_aWsComm = "_aWsComm";
    /// <summary>
    /// Four entries: the resources _tcbisdncom1 to _tcbisdncom3, and the literal "COM4" at index 3.
    /// </summary>
    public const int LISTCAPCOUNT_aWsComm = 4;

    // Sammelabwicklung . Analyse UPS
    /// <summary>
    /// UPS - Kundenart
    /// 3
    /// 1 - "K - ".upsKd
    /// 2 - "L - ".upsLf
    /// 3 - "X - ".ups_an
    /// </summary>
    public const string LISTCAPINDEX_aUpsKdArt = "_aUpsKdArt";
    /// <summary>
    /// Three entries prefixed K, L and X, each followed by one _tcbups resource.
    /// </summary>
    public const int LISTCAPCOUNT_aUpsKdArt = 3;

    // Dispatch and Sammelabwicklung
    /// <summary>
    /// Versandkosten
    /// 6
    /// 1 - Voreinstellungen
    /// 2 - Manuell
    /// 3 - prozentual
    /// 4 - pauschal
    /// 5 - automatisch
    /// 6 - aktuellen Versandkostenzusatz übernehmen
    /// </summary>
    public const string LISTCAPINDEX_aVersandkosten = "_aVersandkosten";
    /// <summary>
    /// Six entries. ListCapCases returns arrays with identical content for this key, _aVArtKenn and
    /// _aZbKzvskenn.
    /// </summary>
    public const int LISTCAPCOUNT_aVersandkosten = 6;

    // Posdata, View javascript.php
    /// <summary>
    /// 
    /// 2
    /// 1 - drucken
    /// 2 - nicht drucken
    /// </summary>
    public const string LISTCAPINDEX_aArSerNk = "_aArSerNk";
    /// <summary>
    /// Two entries: ResourceText2425 at index 0 and ResourceText2426 at index 1.
    /// </summary>
    public const int LISTCAPCOUNT_aArSerNk = 2;

    // Werkstatt, Status
    /// <summary>
    /// Status
    /// 13
    /// </summary>
    public const string LISTCAPINDEX_aWStatus = "_aWStatus";
    /// <summary>
    /// Thirteen entries. Index 12 is the literal "Neuer Werkstattauftrag", which stays German
    /// whatever resource culture is active. Indexes 9 to 11 are _tcbbestandb, _tcbbestandr and
    /// _tcbbestando.
    /// </summary>
    public const int LISTCAPCOUNT_aWStatus = 13;

    // Artikel, Werkstattdaten, Wartung
    /// <summary>
    /// Zyklus
    /// 6
    /// </summary>
    public const string LISTCAPINDEX_aWartZyklus = "_aWartZyklus";
    /// <summary>
    /// Six entries from the _tcbzyklus resources, in the order monat, quartal, jahr, halbjahr,
    /// 2monate, 3jahre.
    /// </summary>
    public const int LISTCAPCOUNT_aWartZyklus = 6;

    // Artikel, Werkstattdaten, Wartung
    /// <summary>
    /// Fälligkeit
    /// 3
    /// </summary>
    public const string LISTCAPINDEX_aWartFael = "_aWartFael";
    /// <summary>
    /// Three entries: _tcbanfang, _tcbende and _tcbtagesdatum. VefavorAlin2 consists of the first
    /// two of these.
    /// </summary>
    public const int LISTCAPCOUNT_aWartFael = 3;

    // Kunde, Mandat, SepaLSTyp
    /// <summary>
    /// SEPA-Lastschrift-Typ
    /// 6
    /// 1 - keine Angabe
    /// 2 - Wiederkehrende Lastschrift
    /// 3 - Basis-Lastschrift
    /// 4 - Firmen-Lastschrift
    /// 5 - Einmalige Lastschrift
    /// 6 - Letzte Lastschrift bei Wiederk. Lastschrift
    /// </summary>
    public const string LISTCAPINDEX_aSepaLSTyp = "_aSepaLSTyp";
    /// <summary>
    /// Six entries: _tcbkeineangabe, then the consecutive resources _tsg_3523 to _tsg_3527.
    /// </summary>
    public const int LISTCAPCOUNT_aSepaLSTyp = 6;

    // Einkauf Fremdkatalog Formulare
    /// <summary>
    /// Ausgabeformat
    /// 3
    /// 1 - "PDF"
    /// 2 - "openTRANS 1.0"
    /// 3 - "openTRANS 2.1"
    /// </summary>
    public const string LISTCAPINDEX_aDrEkFormat = "_aDrEkFormat";
    /// <summary>
    /// Three literal entries, equal to the entries at indexes 0, 1 and 4 of the _aDrVkFormat list.
    /// </summary>
    public const int LISTCAPCOUNT_aDrEkFormat = 3;

    // Ereignisse
    /// <summary>
    /// Objekttyp
    /// 5
    /// 1 - keine Angabe
    /// 2 - Cube-Report
    /// 3 - Procedure
    /// 4 - externer Connect
    /// 5 - Basic-Programm
    /// </summary>
    public const string LISTCAPINDEX_aEreigTyp = "_aEreigTyp";
    /// <summary>
    /// Five entries: _tcbkeineangabe, then _tsg_3954, _tsg_3955, _tsg_3960 and _tsg_3961.
    /// </summary>
    public const int LISTCAPCOUNT_aEreigTyp = 5;

    /// <summary>
    /// Ereignisvergleich
    /// 7
    /// 1 - nicht ausgefüllt
    /// 2 - gleich
    /// 3 - ungleich
    /// 4 - größer als
    /// 5 - größer als oder gleich
    /// 6 - kleiner als
    /// 7 - kleiner als oder gleich
    /// </summary>
    public const string LISTCAPINDEX_aEreigOper = "_aEreigOper";
    /// <summary>
    /// Seven entries: two spaces, then comparison symbols. This key's code array in
    /// ListStringKeysForListCaption pads the one-character symbols with a trailing space ("= ",
    /// "&gt; ", "&lt; "), so every code is two characters long while some captions are one.
    /// </summary>
    public const int LISTCAPCOUNT_aEreigOper = 7;

    /// <summary>
    /// Ereignis, RType
    /// 4
    /// 1 - keine Angabe
    /// 2 - array
    /// 3 - empty
    /// 4 - long
    /// </summary>
    public const string LISTCAPINDEX_aRtyp = "_aRtyp";
    /// <summary>
    /// Four entries that equal their own codes: "", "A", "E" and "L", identical to this key's array
    /// in ListStringKeysForListCaption.
    /// </summary>
    public const int LISTCAPCOUNT_aRtyp = 4;

    /// <summary>
    /// Ereignis, LvlPrio 
    /// 4
    /// 1 - keine Angabe
    /// 2 - niedrig
    /// 3 - normal
    /// 4 - hoch
    /// </summary>
    public const string LISTCAPINDEX_aEreigPrio = "_aEreigPrio";
    /// <summary>
    /// Four entries. Index 0 is a resource and indexes 1 to 3 are German literals, so only index 0
    /// follows the resource culture.
    /// </summary>
    public const int LISTCAPCOUNT_aEreigPrio = 4;

    // Werkstattbelege, Belegattribute, Beleg nach Archiv vergleichen
    /// <summary>
    /// Ja Nein
    /// 2
    /// 1 - Ja
    /// 2 - Nein
    /// </summary>
    public const string LISTCAPINDEX_aBeaArchiv = "_aBeaArchiv";
    /// <summary>
    /// Two entries with _tcbja first. This is the reverse of _akdRabDruck, which places the
    /// namespace-qualified _tcbnein before _tcbja.
    /// </summary>
    public const int LISTCAPCOUNT_aBeaArchiv = 2;

    // Verweise
    /// <summary>
    /// Link-Typ Auswahl
    /// 5
    /// 1 - "AR - " + $lamp["artikel"]
    /// 2 - "KD - " + $lamp["impkunden"]
    /// 3 - "AN - " + anschu_ot
    /// 4 - "LF - " + $lamp["implieferanten"]
    /// 5 - "XX - " + keineangabe
    /// </summary>
    public const string LISTCAPINDEX_aLinks = "_aLinks";
    /// <summary>
    /// Five entries prefixed AR, KD, AN, LF and XX. _aKolinksLnkart uses the same prefixes, and its
    /// code array in ListStringKeysForListCaption is exactly those five prefixes.
    /// </summary>
    public const int LISTCAPCOUNT_aLinks = 5;


    // Konfiguration, Sachkonten, Kobel-Kz
    /// <summary>
    /// Anwendugsart:
    /// 4
    /// 1 - keine Angabe
    /// 2 - ZA-Eingangsbelege
    /// ZA-Kreditbeleg
    /// ZA-Debitbeleg
    /// </summary>
    public const string LISTCAPINDEX_aKobelkzBztyp = "_aKobelkzBztyp";
    /// <summary>
    /// Four entries: _tcbkeineangabe, then _tsg_3616 to _tsg_3618.
    /// </summary>
    public const int LISTCAPCOUNT_aKobelkzBztyp = 4;


    // Konfiguration, KO-Optionen
    /// <summary>
    /// 4
    /// 1 - nichts anzeigen
    /// 2 - EK-Preis
    /// 3 - VK-Preis(Grundpreis)
    /// 4 - EK-Preis und VK-Preis (Rückvergütung-Handelsspanne)
    /// </summary>
    public const string LISTCAPINDEX_aKokoopKoonurek = "_aKokoopKoonurek";
    /// <summary>
    /// Four entries: three resources, then a German literal at index 3.
    /// </summary>
    public const int LISTCAPCOUNT_aKokoopKoonurek = 4;

    /// <summary>
    /// 2
    /// 1 - openTRANS 1.0
    /// 2 - openTRANS 2.1
    /// </summary>
    public const string LISTCAPINDEX_aKokoopKooexpformat = "_aKokoopKooexpformat";
    /// <summary>
    /// Two literal entries, equal to the entries at indexes 1 and 2 of the _aDrEkFormat list.
    /// </summary>
    public const int LISTCAPCOUNT_aKokoopKooexpformat = 2;

    /// <summary>
    /// Art
    /// 5
    /// 1 - keine Angabe
    /// 2 - UPS
    /// </summary>
    public const string LISTCAPINDEX_aVartVtyp = "_aVartVtyp";
    /// <summary>
    /// Five entries: _tcbkeineangabe, _tcbversandups, _tsg_821, the namespace-qualified _tsg_959
    /// and _twtvstabxxx. The summary numbers only the first two.
    /// </summary>
    public const int LISTCAPCOUNT_aVartVtyp = 5;

    /// <summary>
    /// Incoterms
    /// 16
    /// 1 - ""
    /// 2 - EXW
    /// 3 - FCA
    /// 4 - FAS
    /// 5 - FOB
    /// 6 - CFR
    /// 7 - CIF
    /// 8 - CPT
    /// 9 - CIP
    /// 10 - DAF
    /// 11 - DES
    /// 12 - DEQ
    /// 13 - DDU
    /// 14 - DDP
    /// 15 - DAP
    /// 16 - DAT
    /// </summary>
    public const string LISTCAPINDEX_aVartInco = "_aVartInco";
    /// <summary>
    /// Sixteen entries with an empty string at index 0. This key's code array in
    /// ListStringKeysForListCaption has three spaces at index 0 and the same codes after it, so
    /// caption and code differ only at that position.
    /// </summary>
    public const int LISTCAPCOUNT_aVartInco = 16;

    /// <summary>
    /// Paketdienst- und Produktauswahl
    /// 23
    /// 1 - keine Angabe
    /// 2 - CS5/GLS
    /// 3 - CS5/UPS
    /// 4 - CS5/DHL Classic
    /// 5 - Easylog/National
    /// 6 - Easylog/International
    /// 7 - Easylog/DHL Europack
    /// 8 - Easylog/Europremium
    /// 9 - Easylog/DHL Europlus
    /// 10 - Easylog/Express
    /// 11 - Easylog/International Express
    /// 12 - UPS Worldship/UPS Standard
    /// 13 - UPS Worldship/UPS Express Saver
    /// 14 - UPS Worldship/UPS Express
    /// 15 - UPS Worldship/UPS Express Plus
    /// 16 - UPS Worldship/UPS Expedited
    /// 17 - GLS Gepard
    /// 18 - trans-o-flex
    /// 19 - Heidler Versandsystem
    /// 20 - DSV
    /// 21 - EasyFlex
    /// 22 - DPD
    /// 23 - Amazon Shipping Services
    /// </summary>
    public const string LISTCAPINDEX_aVartVpgpffid = "_aVartVpgffid";
    /// <summary>
    /// Twenty-three entries: _tcbkeineangabe, then twenty-two literals, one for each summary line
    /// after the first. Index n is summary option n+1; for example, index 21 is option 22.
    /// </summary>
    public const int LISTCAPCOUNT_aVartVpgpffid = 23;


    /// <summary>
    /// Versandkostenart/Belegart ohne Packvorschrift
    /// 4
    /// 1 - keine Angabe
    /// </summary>
    public const string LISTCAPINDEX_aVartkosaohnepv = "aVartkosaohnepv";
    /// <summary>
    /// Four entries: _tcbkeineangabe, _tsg_4011, _tsg_4012, and _tsg_4011 again with " (mit
    /// Packliste)" appended. This key's value has no leading underscore, so callers must pass the
    /// constant.
    /// </summary>
    public const int LISTCAPCOUNT_aVartkosaohnepc = 4;

    /// <summary>
    /// Versandkostenart/Belegart bei durch Rechnungsstellung entstandenen Belegen
    /// 4
    /// 1 - keine Angabe
    /// 2 - externe und interne Versandkosten
    /// 3 - nur externe Versandkosten
    /// 4 - nur interne Versandkosten
    /// </summary>
    public const string LISTCAPINDEX_aVartkovintpack = "aVartkovintpack";
    /// <summary>
    /// Four entries: _tcbkeineangabe followed by three German literals.
    /// </summary>
    public const int LISTCAPCOUNT_aVartkovintpack = 4;

    /// <summary>
    /// Versandkostenart/Belegart für Lieferscheine
    /// 6
    /// 1 - gemäss Voreinstellung Sammelabwicklung
    /// 2 - Lieferschein erstellen und drucken
    /// 3 - Lieferschein erstellen und nicht drucken
    /// 4 - Lieferschein erstellen und nur Lieferschein drucken
    /// 5 - Lieferschein erstellen und nur Rechnung drucken
    /// 6 - Reinschreibattribut nicht speichern(d.h. die Sammelabwicklung erzeugt muss Belege erzeugen, die eventuell von anderen Mandanten)
    /// </summary>
    public const string LISTCAPINDEX_aVartkosarginl = "aVartkosarginl";
    /// <summary>
    /// Six entries. This case label shares one return statement with _aVartkosargaus and
    /// _aVartkosargdri, so all three keys get the same captions even though their summaries are
    /// worded for different document types.
    /// </summary>
    public const int LISTCAPCOUNT_aVartkosarginl = 6;

    /// <summary>
    /// Versandkostenart/Belegart für Gutschriften
    /// 6
    /// 1 - gemäss Voreinstellung Sammelabwicklung
    /// 2 - Gutschrift erstellen und drucken
    /// 3 - Gutschrift erstellen und nicht drucken
    /// 4 - Gutschrift erstellen und nur Lieferschein drucken
    /// 5 - Gutschrift erstellen und nur Rechnung drucken
    /// 6 - Reinschreibattribut nicht speichern(d.h. die Sammelabwicklung erzeugt muss Belege erzeugen, die eventuell von anderen Mandanten routgehen soll)
    /// </summary>
    public const string LISTCAPINDEX_aVartkosargaus = "aVartkosargaus";
    /// <summary>
    /// Six entries, the shared array described for _aVartkosarginl. Editing that one case changes
    /// all three lists.
    /// </summary>
    public const int LISTCAPCOUNT_aVartkosargaus = 6;

    /// <summary>
    /// Versandkostenart/Belegart für Rechnungen
    /// 6
    /// 1 - gemäss Voreinstellung Sammelabwicklung
    /// 2 - Rechnung erstellen und drucken
    /// 3 - Rechnung erstellen und nicht drucken
    /// 4 - Rechnung erstellen und nur Lieferschein drucken
    /// 5 - Rechnung erstellen und nur Rechnung drucken
    /// 6 - Reinschreibattribut nicht speichern(d.h. die Sammelabwicklung erzeugt muss Belege erzeugen, die eventuell von anderen Mandanten routgehen soll)
    /// </summary>
    public const string LISTCAPINDEX_aVartkosargdri = "kosargdri";
    /// <summary>
    /// Six entries, the same shared array as the two keys above. The string this constant holds is
    /// what the switch compares, so callers must pass the constant.
    /// </summary>
    public const int LISTCAPCOUNT_aVartkosargdri = 6;

    /// <summary>
    /// Mit Lieferschein
    /// 3
    /// 1 - keine Angabe
    /// 2 - immer
    /// 3 - nur am gleichen Tag
    /// </summary>
    public const string LISTCAPINDEX_aVartVmitls = "_aVartVmitls";
    /// <summary>
    /// Three entries: _tcbkeineangabe, _tsg_3038 and _tsg_3039.
    /// </summary>
    public const int LISTCAPCOUNT_aVartVmitls = 3;

    /// <summary>
    /// Zuzahlungsart
    /// 3
    /// 1 - keine Angabe
    /// 2 - immer
    /// 3 - nur bei Reparaturauftrag
    /// </summary>
    public const string LISTCAPINDEX_aWzubKowzart = "_aWzubKowzart";
    /// <summary>
    /// Three entries: _tcbkeineangabe, ResourceText2545 and ResourceText2546.
    /// </summary>
    public const int LISTCAPCOUNT_aWzubKowzart = 3;

    /// <summary>
    /// 13
    /// 1 - keine Angabe
    /// 2 - Barzahlung
    /// 3 - Scheckzahlung
    /// 4 - Überweisung
    /// 5 - Lastschrifteinzug
    /// 6 - sonstiges
    /// 7 - Ausgleichgutschrift
    /// 8 - Verrechnung
    /// 9 - Lastschriftabbuchung
    /// 10 - Importfinanzierung
    /// 11 - Zeitkasse
    /// 12 - Gutschrift über Überweisung
    /// 13 - Gutschrift über Scheck
    /// </summary>
    public const string LISTCAPINDEX_aKozalimitZlzawws = "_aKozalimitZlzawws";
    /// <summary>
    /// Thirteen entries. Indexes 0 to 8 line up with _aZbKzzart but use _tcb_keineangabe,
    /// _tcbueberweisung, and _tcblastschrifteinzug and _tcblastschriftabbuch without the "1"
    /// suffix. Indexes 9 to 12 add four more resources.
    /// </summary>
    public const int LISTCAPCOUNT_aKozalimitZlzawws = 13;

    /// <summary>
    /// Konfiguration, Service-Only, Kosten/Berechnung, Bs/Gs-Kennung
    /// 4
    /// 1 - keine Angabe
    /// 2 - nicht mehr benutzen
    /// 3 - kundenangeklagte Gebühr
    /// 4 - kundenangelastete Gebühr
    /// </summary>
    public const string LISTCAPINDEX_aSbKosbgart = "_aSbKosbgart";
    /// <summary>
    /// Four entries, the same resources in the same order as _aSbGsArt.
    /// </summary>
    public const int LISTCAPCOUNT_aSbKosbgart = 4;


    /// <summary>
    /// Four entries: _tcbkeineangabe, _tsg_3856, _tsg_3666 and _tsg_3762.
    /// </summary>
    public const string LISTCAPINDEX_aLagoKoloprop = "_aLagoKoloprop";
    public const int LISTCAPCOUNT_aLagoKoloprop = 4;


    /// <summary>
    /// Konfiguration, Kostenberechnung, KOT-Berechnung, Berechnung, KOT-Nummernart
    /// 3
    /// 1 - Beide
    /// 2 - Einkauf
    /// 3 - Verkauf
    /// </summary>
    public const string LISTCAPINDEX_aKotbezKotnummer = "_aKotbezKotnummer";
    /// <summary>
    /// Three entries: _tcbbeide, _tcbeinkauf and _tcbverkauf. The last two are also indexes 1 and 2
    /// of the _aarhinctrl list.
    /// </summary>
    public const int LISTCAPCOUNT_aKotbezKotnummer = 3;

    /// <summary>
    /// 3
    /// 1 - keine Angabe
    /// 2 - Rechnungsanschrift
    /// 3 - Versandanschrift
    /// </summary>
    public const string LISTCAPINDEX_aZbkzinland = "_aZbkzinland";
    /// <summary>
    /// Three entries: _tcbkeineangabe, _tcbrechanschrift from the namespace-qualified class, and
    /// _tcbversanschrift.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzinland = 3;

    /// <summary>
    /// 7
    /// 1 - Postanweisung
    /// 2 - Bank
    /// 3 - Sch. Verrchnung
    /// 4 - Verrchnung
    /// 5 - Scheckzahlung
    /// 6 - alle Gutschriften
    /// 7 - Kostenausumme
    /// </summary>
    public const string LISTCAPINDEX_aZbKzctrl1 = "_aZbkzctrl1";
    /// <summary>
    /// Seven entries, _tcbkzctrl1 to _tcbkzctrl7, which are the first seven entries of the
    /// _aKzCtrl1 list.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzctrl1 = 7;

    /// <summary>
    /// 6
    /// 1 - Voreinstellung
    /// 2 - manuell
    /// 3 - prozentual
    /// 4 - pauschal
    /// 5 - automatisch
    /// </summary>
    public const string LISTCAPINDEX_aZbKzvskenn = "_aZbKzvskenn";
    /// <summary>
    /// Six entries, the same content as the _aVArtKenn and _aVersandkosten lists.
    /// </summary>
    public const int LISTCAPCOUNT_aZbkzvskenn = 6;


    /// <summary>
    /// 3
    /// 1 - keine Angabe
    /// </summary>
    public const string LISTCAPINDEX_aZbKzgebkenn = "_aZbKzgebkenn";
    /// <summary>
    /// Three entries: _tcbkeineangabe, _tsg_44 from the namespace-qualified class, and _tsg_3564.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzgebkenn = 3;

    /// <summary>
    /// Konfiguration, Zahlungskontrolle, Zahlungskontrolle, Anzeigebeleg
    /// 8
    /// 1 - keine Angabe
    /// 2 - gesperrt
    /// 3 - Angebot
    /// 4 - Bestellung/Werkstattauftrag/Rechnung
    /// 5 - Gutschrift
    /// 6 - Kundenvereinbarung
    /// 7 - Werkstattauftrag
    /// </summary>
    public const string LISTCAPINDEX_aZbKzbeleg = "_aZbKzbeleg";
    /// <summary>
    /// Eight entries. Its code array in ListStringKeysForListCaption starts with "" and "X " (a
    /// letter plus a space), followed by two-letter codes, so every code is at most two characters;
    /// for example, index 2 (_tmzvknag) pairs with "AG".
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzbeleg = 8;

    /// <summary>
    /// 2
    /// 1 - Rechnung
    /// 2 - Lieferschein
    /// </summary>
    public const string LISTCAPINDEX_aZbKzrkreis = "_aZbKzrkreis";
    /// <summary>
    /// Two entries, the same pair as _aRkreis.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzrkreis = 2;

    /// <summary>
    /// 19
    /// 1 - keine Angabe
    /// 2 - Süd
    /// 3 - Heller 1
    /// 4 - Heller 2
    /// 5 - Disko
    /// 6 - Bertelsmann
    /// 7 - EuroFactor
    /// 8 - IFN
    /// 9 - Airplus
    /// 10 - Bmp
    /// 11 - VR-Disko
    /// 12 - RBS
    /// 13 - DFB
    /// 14 - GE
    /// 15 - Klarna
    /// 16 - BFS
    /// 17 - ISG
    /// 18 - Coface
    /// 19 - CREFO
    /// </summary>
    public const string LISTCAPINDEX_aZbKzfactor = "_aZbKzfactor";
    /// <summary>
    /// Nineteen entries like _aZEFactor, except that indexes 2 and 3 append " 1" and " 2" with a
    /// space, where _aZEFactor appends "1" and "2" directly.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzfactor = 19;

    /// <summary>
    /// 9
    /// 1 - keine Angabe
    /// 2 - Bar
    /// 3 - Scheck
    /// 4 - Überweisung
    /// 5 - Lastschrifteinzug
    /// 6 - sonstiges
    /// 7 - Ausgleichgutschrift
    /// 8 - Verrechnung
    /// 9 - Lastschriftabbuchung
    /// </summary>
    public const string LISTCAPINDEX_aZbKzzart = "_aZbKzzart";
    /// <summary>
    /// Nine entries, the same length as _aZEBelegart. The two lists differ at index 3 and at
    /// indexes 6 and 7.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzzart = 9;

    /// <summary>
    /// 7
    /// 1 - keine Angabe
    /// 2 - Rechnung
    /// 3 - Vorscheck/Verrchnungsscheck
    /// 4 - Nachnahme bar
    /// 5 - Vorkasse
    /// 6 - Lastschrift
    /// 7 - EC-Cash
    /// </summary>
    public const string LISTCAPINDEX_aZbKznn = "_aZbKznn";
    /// <summary>
    /// Seven entries, identical in content and order to _akznn.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKznn = 7;

    // Zahlungsabwicklung, EC-Begleitschein, Drucker=0, 1, 2
    /// <summary>
    /// 4
    /// 1 - 0
    /// 2 - 1
    /// 3 - 2
    /// 4 - 3
    /// </summary>
    public const string LISTCAPINDEX_aZbKzdrucker = "_aZbKzdrucker";
    /// <summary>
    /// Four literal digits, so index i holds the text of i. For example,
    /// GetListCapByIndex(LISTCAPINDEX_aZbKzdrucker, 2) returns "2", while the summary numbers that
    /// option 3.
    /// </summary>
    public const int LISTCAPCOUNT_aZbKzdrucker = 4;


    // Merkmal, Kz-Merkmal, Artikel/Werkstatt, ist ...
    /// <summary>
    /// 3
    /// 1 - keine Angabe
    /// 2 - IT-Scope
    /// 3 - % vom EK
    /// </summary>
    public const string LISTCAPINDEX_aMerkKmmsource = "_aMerkKmmsource";
    /// <summary>
    /// Three entries: _tcbkeineangabe, _tic_itscope and _tsg_3668.
    /// </summary>
    public const int LISTCAPCOUNT_aMerkKmmsource = 3;

    /// <summary>
    /// 5
    /// 1 - 1 - Niedrigste Menge
    /// 2 - 2 - FirstIn-FirstOut
    /// 3 - 3 - Beste Menge
    /// 4 - 4 - Erst Inventur, dann FirstIn-FirstOut
    /// 5 - 5 - Erst Inventur, dann Niedrigste Menge
    /// </summary>
    public const string LISTCAPINDEX_aSosrefLrsosid = "_aSosrefLrsosid";
    /// <summary>
    /// Five entries with the same content as _aLagerort_SOS_Ref. Each caption carries its own
    /// 1-based number, one more than its index.
    /// </summary>
    public const int LISTCAPCOUNT_aSosrefLrsosid = 5;

    /// <summary>
    /// 2
    /// 1 - keine Angabe
    /// </summary>
    public const string LISTCAPINDEX_aGeraetKgbeltyp = "_aGeraetKgbeltyp";
    /// <summary>
    /// Two entries: _tsg_77 and _tve_147.
    /// </summary>
    public const int LISTCAPCOUNT_aGeraetKgbeltyp = 2;

    /// <summary>
    /// 8
    /// 1 -1 Manuelle Bestellung
    /// 2 -1 Manuelle Bestellung 2
    /// 3- Bestellung mit Notmenge
    /// 4- Bestellung mit Mindestbestand + Reservierung
    /// 5- Bestellung mit Mindestbestand
    /// 6 - Bestellung mit Lagermindestbestand
    /// 7 - Bestellung mit Pickmindestbestand
    /// 8 - Bestellung mit Werkstattmindestbestand
    /// </summary>
    public const string LISTCAPINDEX_aLobewaKmbestidv = "_aLobewaKmbestidv";
    /// <summary>
    /// Eight entries. Index 0 joins _tsg_517 and _tsg_1176 with a space, and each of the other
    /// entries is a single resource.
    /// </summary>
    public const int LISTCAPCOUNT_aLobewaKmbestidv = 8;


    /// <summary>
    /// 8
    /// 1 - keine Angabe
    /// 2 - Nach Lager/Fläche sortiert
    /// 3 - Einlagern-Stapeln
    /// 4 - Reordering
    /// 5 - Nach Artikel sortiert
    /// 6 - Nach Produktionsauftrag sortiert
    /// 7 - Ohne Stapel
    /// 8 - Einlagern-Lageranordnung
    /// </summary>
    public const string LISTCAPINDEX_aKolagpLppfunc = "_aKolagpLppfunc";
    /// <summary>
    /// Eight resource entries, from _tsg_3460 through _tsg_3235 in the order listed in the case.
    /// </summary>
    public const int LISTCAPCOUNT_aKolagpLppfunc = 8;


    /// <summary>
    /// 4
    /// 1 - EK-Prüfung
    /// 2 - WE-Prüfung
    /// 3 - VK-Prüfung
    /// 4 - Verbindlich
    /// </summary>
    public const string LISTCAPINDEX_aQualitAqtyp = "_aQualitAqtyp";
    /// <summary>
    /// Four entries. Its code array in ListStringKeysForListCaption is N, C, L, D, so choosing
    /// index 3 gives the code "D".
    /// </summary>
    public const int LISTCAPCOUNT_aQualitAqtyp = 4;

    /// <summary>
    /// Typ 5
    /// 1 - AR
    /// 2 - KD
    /// 3 - AN
    /// 4 - LF
    /// 5 - XX
    /// </summary>
    public const string LISTCAPINDEX_aKolinksLnkart = "_aKolinksLnkart";
    /// <summary>
    /// Five entries prefixed AR, KD, AN, LF and XX, matching its code array one to one; for
    /// example, index 3 gives "LF".
    /// </summary>
    public const int LISTCAPCOUNT_aKolinksLnkart = 5;

    /// <summary>
    /// Hauptdaten, Hardwaredaten, Maßeinheit
    /// 4
    /// 1 - keine Angabe
    /// 2 - Tag(e)
    /// 3 - Stunde(n)
    /// 4 - Minute(n)
    /// </summary>
    public const string LISTCAPINDEX_aHdmainHdzeiteinh = "_aHdmainHdzeiteinh";
    /// <summary>
    /// Four entries with a single space at index 0. The code array is "", D, H, M, so the blank
    /// caption pairs with an empty code.
    /// </summary>
    public const int LISTCAPCOUNT_aHdmainHdzeiteinh = 4;

    /// <summary>
    /// Geräte-Typ
    /// 3
    /// 1 - keine Angabe
    /// 2 - RG-Barg
    /// 3 - WR-Bawr
    /// </summary>
    public const string LISTCAPINDEX_aBelGeraet = "_aBelGeraet";
    /// <summary>
    /// Three entries whose caption prefixes are RG and WR, while the codes are "", "F" and "M".
    /// Prefix text and code therefore differ: index 1, the "RG - " caption, pairs with "F".
    /// </summary>
    public const int LISTCAPCOUNT_aBelGeraet = 3;


    /// <summary>
    /// Belegbestätigung blockieren für x Stunden, Typ
    /// 3
    /// 1 - kein Wert
    /// 2 - Tage
    /// 3 - Stunden
    /// </summary>
    public const string LISTCAPINDEX_tofageinh = "_tofageinh";
    /// <summary>
    /// Three entries with an empty string at index 0. For this list GetListCapByIndex returns
    /// string.Empty both for index 0 and for any out-of-range index, so a caller cannot tell the
    /// two apart from the result.
    /// </summary>
    public const int LISTCAPCOUNT_tofageinh = 3;


    /// <summary>
    /// 4
    /// 1 - F - Rechnung
    /// 2 - G - Gutschrift
    /// 3 - M - Werkstattrechnung
    /// 4 - N - Werkstattgutschrift
    /// </summary>
    public const string LISTCAPINDEX_aBelegtypen = "_belegtypen";
    /// <summary>
    /// Four entries prefixed F, G, M and N. The last four entries of _aUmsatzDatenBelege use the
    /// same resources, but that list prefixes the _tmzvknwrg caption with "WR - " where this one
    /// uses "M - ".
    /// </summary>
    public const int LISTCAPCOUNT_aBelegtypen = 4;

    /// <summary>
    /// Verkaufsbelege
    /// 7
    /// 1 - Wartung
    /// 2 - M - Miete
    /// 3 - R - Mietkauf
    /// 4 - F - Rechnung
    /// 5 - G - Gutschrift
    /// 6 - WR - Werkstattrechnung
    /// 7 - N - Werkstattgutschrift
    /// </summary>
    public const string LISTCAPINDEX_aUmsatzDatenBelege = "_kundenDatenBelege";
    /// <summary>
    /// Seven entries; index 0 is the literal "Wartung" with no code prefix.
    /// ListStringKeysForBelegeAndStatusKz maps "J" to that same text, and the other codes here (M,
    /// R, F, G, WR, N) to German names.
    /// </summary>
    public const int LISTCAPCOUNT_aUmsatzDatenBelege = 7;


    /// <summary>
    /// Angebote
    /// 2
    /// 1 - AX - Angebot Status Verloren
    /// 2 - NX - Angebot Status Aktiv
    /// </summary>
    public const string LISTCAPINDEX_aAngebotBelege = "_angebotBelege";
    /// <summary>
    /// Two literal entries prefixed AX and NX. ListStringKeysForBelegeAndStatusKz holds the same
    /// texts under those two codes.
    /// </summary>
    public const int LISTCAPCOUNT_aAngebotBelege = 2;

    /// <summary>
    /// Bestellungen
    /// 4
    /// ohne Status
    /// Auftragsbestätigung
    /// Proforma-Rechnung
    /// Lieferschein
    /// </summary>
    public const string LISTCAPINDEX_aBestellungsBelege = "_bestellungsBelege";
    /// <summary>
    /// Four entries prefixed BX, AB, PR and LS; each of these codes is also a key of
    /// ListStringKeysForBelegeAndStatusKz.
    /// </summary>
    public const int LISTCAPCOUNT_aBestellungsBelege = 4;

    /// <summary>
    /// Importieren/Exportieren
    /// 2
    /// KVA
    /// Werkstattauftrag
    /// </summary>
    public const string LISTCAPINDEX_aWerkstattBelege = "_werkstattbelege";
    /// <summary>
    /// Two entries prefixed KVA and WA; both codes are also keys of
    /// ListStringKeysForBelegeAndStatusKz.
    /// </summary>
    public const int LISTCAPCOUNT_aWerkstattBelege = 2;

    #region Statistiken
    /// <summary>
    /// Statistiken
    /// 2
    /// 1 - Wert
    /// 2 - Anzahl
    /// </summary>
    public const string LISTCAPINDEX_aWertOderAnzahl = "_WertOderAnzahl";
    /// <summary>
    /// Two entries: _tsg_291, then _tsg_47 from the namespace-qualified class.
    /// </summary>
    public const int LISTCAPCOUNT_aWertOderAnzahl = 2;

    /// <summary>
    /// fuer Kategorie oder Artikelaus, Auswertung, Umsatz-Stat.
    /// 2
    /// 1 - "Kategorie"
    /// 2 - "Artikel"
    /// </summary>
    public const string LISTCAPINDEX_aKategorienArtikelUndArtikel = "_KatergorienArtikelUndArtikel";
    /// <summary>
    /// Two entries: _tsg_544 from the namespace-qualified class, and _tsg_134.
    /// </summary>
    public const int LISTCAPCOUNT_aKategorienArtikelUndArtikel = 2;
    #endregion

    #region Mandantenadministration

    /// <summary>
    /// 10
    /// </summary>
    public const string LISTCAPINDEX_aProtTyp = "_aProtTypen";
    /// <summary>
    /// Ten entries: _tcbkeineangabe and three base resources; then those three with _tsg_4204
    /// joined directly in front; then the three again with _tsg_4208 and a space in front.
    /// </summary>
    public const int LISTCAPCOUNT_aProtTyp = 10;

    // und Bs-Lieferant
    // 2
    // keine
    // Nm
    /// <summary>
    /// Bestellhistorie und mehr
    /// </summary>
    public const string LISTCAPINDEX_aBestHistGruppierung = "_BestHistGruppierung";
    /// <summary>
    /// Two entries: _tcbkeineangabe and _tsg_37.
    /// </summary>
    public const int LISTCAPCOUNT_aBestHistGruppierung = 2;
    #endregion

    // Nur-VOB UBAU, Hauptdaten, Bausoll, Sammelabwicklung
    // Ja,Nein
    /// <summary>
    /// Belegimport Programm 
    /// </summary>
    public const string LISTCAPINDEX_aCBbelimprg = "_belimprgTyp";
    /// <summary>
    /// Two entries: _tsg_2374 at index 0 and _tsg_2341 at index 1.
    /// </summary>
    public const int LISTCAPCOUNT_aCBbelimprg = 2;


    /// <summary>
    /// InEK Belegtyp 
    /// </summary>
    public const string LISTCAPINDEX_InekgsrpBelTyp = "_inekgsrpBelTyp";
    /// <summary>
    /// Three entries: _tcbkeineangabe, _tcbbars and _tcbbagr.
    /// </summary>
    public const int LISTCAPCOUNT_InekgsrpBelTyp = 3;

    /// <summary>
    /// Angebotsstatus für Aktionen
    /// </summary>
    public const string LISTCAPINDEX_Aelkon_Axstatus = "_aelkonAxstatus";
    /// <summary>
    /// Two entries, _tsg_955 then _tsg_954 from the namespace-qualified class, paired with the
    /// codes "E" and "V" in ListStringKeysForListCaption.
    /// </summary>
    public const int LISTCAPCOUNT_Aelkon_Axstatus = 2;

    /// <summary>
    /// Angebotsstatus in Aktiom
    /// 6
    /// 1 - keineAngabe
    /// 2 - Inbearbeitung
    /// 3 - zugestellt
    /// 4 - aufgenommen
    /// 5 - verloren
    /// 6 - geloescht
    /// </summary>
    public const string LISTCAPINDEX_Aelkon_Axsts = "_aelkonAxsts";
    /// <summary>
    /// Six entries paired with the codes "", O, I, B, S and R. Index 4 joins _tsg_1199, a space and
    /// _tsg_1473, the same resource used alone at index 0.
    /// </summary>
    public const int LISTCAPCOUNT_Aelkon_Axsts = 6;

    /// <summary>
    /// Versandart für Aktionen
    /// 5
    /// 1 - aktionconcept (Aelkon)
    /// 2 - aktionconcept LO (Aelkon)
    /// 3 - aelkondispatcher (Aelkon)
    /// 4 - dnVE (Lieferant)
    /// 5 - dnVE LO (Lieferant)
    /// </summary>
    public const string LISTCAPINDEX_Aelkon_Axversand = "_aelkonAxversand";
    /// <summary>
    /// Five entries paired with the codes V, P, S, M and W. The captions are _tsg_111 to _tsg_113,
    /// then _tsg_2791 and _tsg_2792.
    /// </summary>
    public const int LISTCAPCOUNT_Aelkon_Axversand = 5;

    /// <summary>
    /// Auswahl RTTYP für Kobel-ERP
    /// 4
    /// 1 - keine Angabe
    /// 2 - Kursabweichung Einkauf
    /// 3 - Kursabweichung Verkauf
    /// 4 - Rundungsdifferenz Waneneinsatz
    /// </summary>
    public const string LISTCAPINDEX_Kokdarting_Krttyp = "_kokdratingKrttyp";
    /// <summary>
    /// Four entries; index 3 is the index 2 resource, _tsg_269, with " 2" appended.
    /// </summary>
    public const int LISTCAPCOUNT_Kokdarting_Krttyp = 4;

    /// <summary>
    /// Sortierung
    /// 4
    /// 1 - Wert
    /// 2 - Hersteller
    /// 3 - Kategorie
    /// 4 - Anteil
    /// </summary>
    public const string LISTCAPINDEX_InwartSortierung = "_invkVerfSortierung";
    /// <summary>
    /// Four entries: _tsg_40, _tsg_167, _tsg_4 and _tsg_312. Index 0 is shared with the
    /// UmsbeaSortierung list.
    /// </summary>
    public const int LISTCAPCOUNT_InwartSortierung = 4;

    /// <summary>
    /// Four entries: _tsg_40 first, as in InwartSortierung, then _tsg_131, _tsg_1512 and _tsg_1515.
    /// </summary>
    public const string LISTCAPINDEX_UmsbeaSortierung = "_umsbeaSortierung";
    public const int LISTCAPCOUNT_UmsbeaSortierung = 4;

    /// <summary>
    /// Two entries holding the _Aelkon_Axstatus resources in reverse order (_tsg_954 then
    /// _tsg_955), with the codes "A" and "E". In both lists the code "E" therefore pairs with
    /// _tsg_955.
    /// </summary>
    public const string LISTCAPINDEX_Kdkatkon_Axstatus = "_kdKatkonAxstatus";
    public const int LISTCAPCOUNT_Kdkatkon_Axstatus = 2;


    /// <summary>
    /// Incoterms-Postleitzahl
    /// 4
    /// 1 - Nicht Editierbar
    /// 2 - Editierbar
    /// 3 - Incoterms Beleg verwenden - nicht editierbar
    /// 4 - Incoterms Beleg verwenden - editierbar
    /// </summary>
    public const string LISTCAPINDEX_Vekundpoid = "_vekundpoid";
    /// <summary>
    /// Four German literal entries, so they do not vary with the resource culture.
    /// </summary>
    public const int LISTCAPCOUNT_Vekundpoid = 4;

    /// <summary>
    /// Defaultbelegarten für Vorgaengerbelege
    /// 11
    /// AG - Angebot, 
    /// BS - Bestellung, 
    /// GS - Gutschrift, 
    /// KV - Kundenvereinbarung, 
    /// NR - Neue Retoure, 
    /// NW - Neuer Werkstattauftrag, 
    /// RG - Rechnung, 
    /// WA - Werkstattauftrag, 
    /// WG - Werkstattgutschrift, 
    /// WR - Werkstattrechnung
    /// WV - Wartungsvertrag
    /// </summary>
    public const string LISTCAPINDEX_avDoBelegArt = "_avDoBelegArt";
    /// <summary>
    /// Eleven entries with two-letter prefixes. Its code array (A, B, G, K, H, O, F, L, N, M, J)
    /// uses different letters, so the prefix is display text rather than the code: index 0, "AG -
    /// ...", pairs with "A", and index 10, "WV - ...", pairs with "J".
    /// </summary>
    public const int LISTCAPCOUNT_avDoBelegArt = 11;

    /// <summary>
    /// Belegart auswahlen
    /// 8
    /// BS - Bestellung
    /// WB - Wareneingang
    /// RS - Retoureneingang
    /// GS - Gutschrift
    /// WR - Werkstatt-Retoureneingang
    /// ER - Reparatureingang Kunde
    /// BA - Bestandseingang
    /// AN - Angebot
    /// </summary>
    public const string LISTCAPINDEX_aeBelegArt = "_aeBelegArt";
    /// <summary>
    /// Eight entries paired with the codes B, F, C, D, G, HG, HB and A; for example, index 5, the
    /// "ER - " caption, pairs with "HG".
    /// </summary>
    public const int LISTCAPCOUNT_aeBelegArt = 8;

    /// <summary>
    ///
    /// 3
    /// Standard-Liste 1
    /// Standard-Liste 2
    /// Standard-Liste 3
    /// </summary>
    public const string LISTCAPINDEX_StdoKatwahl = "_stdoKatwahl";
    /// <summary>
    /// Three entries: _tsg_37 with " 1", " 2" and " 3" appended.
    /// </summary>
    public const int LISTCAPCOUNT_StdoKatwahl = 3;

    /// <summary>
    /// 12
    /// BS - Bestellung
    /// WB - Wareneingang
    /// RS - Retoureneingang
    /// GS - Gutschrift
    /// WR - Werkstatt-Retoureneingang
    /// ER - Reparatureingang Kunde
    /// BA - Bestandseingang
    /// AN - Angebot
    /// </summary>
    public const string LISTCAPINDEX_aeBelegArtRg = "_aeBelegArtRg";
    /// <summary>
    /// Twelve entries: the eight entries of _aeBelegArt in the same order, followed by RG, 2R, VE
    /// and WV entries. Its code array likewise starts with the eight _aeBelegArt codes and then
    /// adds R, I, E and P.
    /// </summary>
    public const int LISTCAPCOUNT_aeBelegArtRg = 12;

    /// <summary>
    /// 5
    ///BS - Bestellung
    ///RS - Retoureneingang
    ///GS - Gutschrift
    ///WR - Werkstatt-Retoureneingang
    ///BA - Bestandseingang
    /// </summary>
    public const string LISTCAPINDEX_aeUrBelegart = "_aeUrBelegart";
    /// <summary>
    /// Five entries paired with B, C, D, G and HB. Each caption and code equals the _aeBelegArt
    /// entry with the same prefix; for example, "BA - " pairs with "HB" in both lists.
    /// </summary>
    public const int LISTCAPCOUNT_aeUrBelegart = 5;

    /// <summary>
    /// 4
    /// BS - Bestellung
    /// RG - Rechnung
    /// WA - Werkstattauftrag
    /// AG - Angebot
    /// </summary>
    public const string LISTCAPINDEX_aeKdBelegArt = "_aeKdBelegArt";
    /// <summary>
    /// Four entries paired with B, F, L and A. "RG - " pairs with "F" and "WA - " with "L", the
    /// same codes those prefixes have in _avDoBelegArt. The "BS - " caption here is _tcbbaeb rather
    /// than _tcbbabs.
    /// </summary>
    public const int LISTCAPCOUNT_aeKdBelegArt = 4;

    /// <summary>
    /// 2
    /// RS - Retoureneingang
    /// BA - Bestandseingang
    /// </summary>
    public const string LISTCAPINDEX_aUpsLBelegArt = "_aUpsLBelegArt";
    /// <summary>
    /// Two entries paired with C and D. The captions equal the RS and GS entries of _aeBelegArt,
    /// which use the same two codes.
    /// </summary>
    public const int LISTCAPCOUNT_aUpsLBelegArt = 2;

    /// <summary>
    /// 6
    /// BS - Bestellung
    /// WB - Wareneingang
    /// GS - Gutschrift
    /// RS - Retoureneingang
    /// WR - Werkst.-Retoure
    /// ER - Rep.-Eingang Kunde
    /// </summary>
    public const string LISTCAPINDEX_aSerEkBelegArt = "_aSerEkBelegArt";
    /// <summary>
    /// Six entries paired with B, F, D, C, G and H. GS and RS are swapped relative to _aeBelegArt
    /// and their codes are swapped with them, so GS still pairs with "D" and RS with "C". ER pairs
    /// with "H" here, not with the "HG" it has in _aeBelegArt.
    /// </summary>
    public const int LISTCAPCOUNT_aSerEkBelegArt = 6;

    /// <summary>
    /// 30
    /// AG - Angebot
    /// BS - Bestellung
    /// GS - Gutschrift
    /// KV - Kundenvereinbarung
    /// RG - Rechnung
    /// UM - Umsatzdaten
    /// WA - Werkstattauftrag
    /// WG - Werkstattgutschrift
    /// WR - Werkstattrechnung
    /// WV - Wartungsvertrag
    /// </summary>
    public const string LISTCAPINDEX_avBelegArt = "_avBelegArt";
    /// <summary>
    /// Thirty entries, one for each code in this key's thirty-element code array. The codes are one
    /// or two characters and may include symbols: index 13 ("BO - ") pairs with "B-", and index 24
    /// ("BX - ") pairs with "B=".
    /// </summary>
    public const int LISTCAPCOUNT_avBelegArt = 30;

    /// <summary>
    /// 8
    /// AG - Angebot
    /// BS - Bestellung
    /// KV - Kundenvereinbarung
    /// RG - Rechnung
    /// WA - Werkstattauftrag
    /// WR - Werkstattrechnung
    /// KR - Rechnung Kasse
    /// KG - Gutschrift Kasse
    /// </summary>
    public const string LISTCAPINDEX_avUrBelegArt = "_avUrBelegArt";
    /// <summary>
    /// Eight entries paired with A, B, K, F, L, M, X and Y. The KR and KG entries at indexes 6 and
    /// 7 pair with X and Y.
    /// </summary>
    public const int LISTCAPCOUNT_avUrBelegArt = 8;

    /// <summary>
    /// Vorbestellt
    /// 8
    /// 1 - keineAngabe
    /// 2 - vorfakturiert
    /// 3 - auflösbar
    /// 4 - nur auflösbare Belege
    /// 5 - Belege ohne vorbestellt
    /// 6 - teilauflösbar
    /// 7 - nur abw
    /// 8 - abw auflösbar in Filiale
    /// </summary>
    public const string LISTCAPINDEX_aBsvkVorbestellt = "_aBsvkVorbestellt";
    /// <summary>
    /// Eight entries. Indexes 3 and 6 come from the namespace-qualified class, and the rest from
    /// the imported one.
    /// </summary>
    public const int LISTCAPCOUNT_aBsvkVorbestellt = 8;


    /// <summary>
    /// 4
    /// Provisionsart
    /// </summary>
    public const string LISTCAPINDEX_ProvktabArt = "_provktabArt";
    /// <summary>
    /// Four entries from the namespace-qualified class: _tcbprovfir, _tcbprovgru2, _tcbprovbea and
    /// _tcbprovpm.
    /// </summary>
    public const int LISTCAPCOUNT_ProvktabArt = 4;

    /// <summary>
    /// 5
    /// 1 -KD-Artikel
    /// 2 -VK-Artikel
    /// 3 -AR-Artikel
    /// 4 -XX-Artikel
    /// 5 -LF-Artikel
    /// </summary>
    public const string LISTCAPINDEX_VekontMenuArt = "_vekontmenuArt";
    /// <summary>
    /// Five entries whose prefixes equal their codes KD, VK, AR, XX and LF. VefavorArt is this same
    /// list without the LF entry.
    /// </summary>
    public const int LISTCAPCOUNT_VekontMenuArt = 5;

    /// <summary>
    /// 4
    /// 1 -KD-Favorit
    /// 2 -VK-Favoritn
    /// 3 -AR-Favorit
    /// 4 -XX-Favorit
    /// </summary>
    public const string LISTCAPINDEX_VefavorArt = "_vefavorArt";
    /// <summary>
    /// Four entries, matching the first four entries of VekontMenuArt in both captions and codes.
    /// </summary>
    public const int LISTCAPCOUNT_VefavorArt = 4;

    /// <summary>
    /// 2
    /// 1 -vefavorAlinr
    /// 2 -ve_favorAlilinks
    /// </summary>
    public const string LISTCAPINDEX_VefavorAlin = "_vefavorAlin";
    /// <summary>
    /// Two entries: _tcbalirechts at index 0 and _tcbalilinks at index 1.
    /// </summary>
    public const int LISTCAPCOUNT_VefavorAlin = 2;

    /// <summary>
    /// 2
    /// 1 - ve_favorAlifirst
    /// 2 - ve_favorAlilast
    /// </summary>
    public const string LISTCAPINDEX_VefavorAlin2 = "_vefavorAlin2";
    /// <summary>
    /// Two entries, _tcbanfang and _tcbende, the same as the first two entries of _aWartFael.
    /// </summary>
    public const int LISTCAPCOUNT_VefavorAlin2 = 2;

    /// <summary>
    /// 3
    /// 1 - ve_favorFlexflex
    /// </summary>
    public const string LISTCAPINDEX_VefavorFlex = "_vefavorFlex";
    /// <summary>
    /// Three entries: _tcbflexibel, _tcbfixiertmin and _tcbfixiertmax.
    /// </summary>
    public const int LISTCAPCOUNT_VefavorFlex = 3;

    /// <summary>
    /// 9
    /// 1 - lagerplan_msg_KD
    /// 2 - lagerplan_msg_IN
    /// 3 - lagerplan_msg_LF
    /// 4 - lagerplan_msg_AR
    /// 5 - lagerplan_msg_LV
    /// 6 - lagerplan_msg_GR
    /// 7 - lagerplan_msg_LE
    /// 8 - lagerplan_msg_AD
    /// 9 - lagerplan_msg_KO
    /// </summary>
    public const string LISTCAPINDEX_Vecheck = "_vecheck";
    /// <summary>
    /// Nine entries paired with KD, IN, LF, AR, LV, GR, LE, AD and KO. Index 3 joins _tsg_134, a
    /// slash and _tsg_135.
    /// </summary>
    public const int LISTCAPCOUNT_Vecheck = 9;

    /// <summary>
    /// Five entries paired with SK, FD, FK, FA and AD. The matching count constant is
    /// LISTCAPCOUNT_VecheckFina.
    /// </summary>
    public const string LISTCAPINDEX_VecheckDsFina = "_vecheckDsFina";
    public const int LISTCAPCOUNT_VecheckFina = 5;

    /// <summary>
    /// 4
    /// 1 - "keine Angabe",
    /// 2 - "Eigenbedarf",
    /// 3 - "Fremdbedarf - Verkauf",
    /// 4 - "Frembedarf - Kulanz"
    /// </summary>
    public const string LISTCAPINDEX_KoprojmappePjmziel = "_koprojmappePjmziel";
    /// <summary>
    /// Four entries: _tcbkeineangabe followed by three German literals.
    /// </summary>
    public const int LISTCAPCOUNT_KoprojmappePjmziel = 4;




    // Artikel, Lieferanten, 
    /// <summary>
    /// 4
    /// </summary>
    public const string LISTCAPINDEX_KategorienMitLieferanten = "_kategorienMitLieferanten";
    /// <summary>
    /// Four entries: _tsg_544 and _tsg_134, each combined by a space first with _tsg_1749 and then
    /// with _tsg_1750.
    /// </summary>
    public const int LISTCAPCOUNT_KategorienMitLieferanten = 4;

    /// <summary>
    /// Returns the ListCapCases array without checking for the sentinel, so an unknown or null key
    /// yields the one-element array {"EMPTY"} rather than null or an exception. Every call builds a
    /// new array, so a caller can change its copy without affecting later calls.
    /// </summary>
    public static string[] GetListCap(string kz)
    {
      return ListCapCases(kz);
    }

    /// <summary>
    /// Returns one caption by zero-based position. Worked example: for LISTCAPINDEX_aWsComm the
    /// list has four entries, so index 3 returns "COM4", and index 4 or -1 returns string.Empty. An
    /// unknown key throws NullReferenceException, whose message is the key followed by " ist keine
    /// definierte Liste!".
    /// </summary>
    public static string GetListCapByIndex(string kz, int index)
    {
      string[] values;
      // TryGetListCap separates a missing list from a real one, so the bounds check below only
      // runs on a real list.
      if (TryGetListCap(kz, out values))
      {
        // The range test stops an out-of-range index from throwing IndexOutOfRangeException and
        // returns string.Empty instead. For lists that contain "" (such as _aRtyp at index 0),
        // that result looks the same as a real caption.
        return index >= 0 && index < values.Length ? values[index] : string.Empty;
      }
      // Reached only for an unknown key. Callers that want to handle that case must catch
      // NullReferenceException, or call TryGetListCap first.
      throw new NullReferenceException(kz + " ist keine definierte Liste!");
    }

    /// <param name="kz">Die Caption-Liste</param>
    /// <param name="values">Die gefundenen Werte; EMPTY falls nichts gefunden wird.</param>
    /// <returns>true falls gefunden. false falls nicht.</returns>
    public static bool TryGetListCap(string kz, out string[] values)
    {
      // values is always assigned, so on a false result the caller still receives the sentinel
      // array rather than null.
      values = ListCapCases(kz);
      // Tests for the sentinel. Every case in ListCapCases builds at least two entries and only
      // the default branch returns a single one, so a real list never matches this test.
      if (values.Length == 1 && values[0] == "EMPTY")
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// The single source of every caption list. C# compares string case labels by exact,
    /// case-sensitive equality, so "_AKDMWSTKZ" falls through to the default branch. Each return
    /// builds a new array and reads the resource properties at that moment; nothing is cached in
    /// this class.
    /// </summary>
    private static string[] ListCapCases(string kz)
    {
      switch (kz)
      {
        // Index 0 is _tsg_1713, and indexes 1 to 3 are the consecutive resources _tsg_1236 to
        // _tsg_1238.
        case LISTCAPINDEX_akdMwstkz:
          return new[] { Resources._tsg_1713, Resources._tsg_1236, Resources._tsg_1237, Resources._tsg_1238 };
        case LISTCAPINDEX_akdlspreis:
          return new[] { Resources._tcbkeineangabe, mellaVio.Properties.Resources._tcbohne_preise, Resources._tcbmit_preisen };
        case LISTCAPINDEX_aEmFormat:
          return new[]
          {
            "mention(eme)", "openTRANS(xml)", "\\EANCOM D96A", "actebis(xml)", "TechData(xml)",
            "Ingram(xml)", "cop(xml)", "openTRANS 2.1", "EANCOM D96A(TE CONN)"
          };
        case LISTCAPINDEX_aKassBelegArt:
          return new[] { "A  -  " + Resources._tcbkasaus, "E  -  " + Resources._tcbkasein, "U  -  " + Resources._tcbkasumb };
        case LISTCAPINDEX_aWGarantie:
          return new[]
          {
            mellaVio.Properties.Resources._tcbpruefen, Resources._tcbgarantie, Resources._tcbkostenpflichtig,
            Resources._tcbkulanz, Resources._tcbkulanzanfrage
          };
        case LISTCAPINDEX_aWBSGara:
          // Returns the bare code letters with no captions. Each index gives a distinct letter, so
          // a position can be recovered from the value.
          return new[] { "P", "G", "K", "U", "A" };
        case LISTCAPINDEX_avGruppe:
          return new[] { " ", "G - " + Resources._tcbgruppe, "B - " + Resources._tcbbeendengruppe };
        case LISTCAPINDEX_avGruppe0:
          return new[] { " ", "G - " + Resources._tcbgruppe, "U - " + Resources._tcbuntergruppe };
        case LISTCAPINDEX_avGruppeG:
          return new[]
          {
            "+" + Resources._tcbmitbestand, "G - " + Resources._tcbgruppe,
            "B - " + Resources._tcbbeendengruppe, "-   " + mellaVio.Properties.Resources._tcbohnebestand
          };
        case LISTCAPINDEX_aeGruppe0:
          return new[] { " ", "G - " + Resources._tcbgruppe };
        case LISTCAPINDEX_aeGruppeG:
          return new[] { "+" + Resources._tcbmitbestand, "B - " + Resources._tcbbeendengruppe };
        case LISTCAPINDEX_aePosArt:
          return new[] { "A - " + Resources._tcbartikel, "E - " + Resources._tcbersatzteile };
        case LISTCAPINDEX_aepPosArt:
          return new[] { "A - " + Resources._tcbartikel, "E - " + Resources._tcbersatzteile, "P - " + mellaVio.Properties.Resources._tcbpreisliste };
        case LISTCAPINDEX_ahPosArt:
          return new[]
          {
            "A - " + Resources._tcbartikel, "E - " + Resources._tcbersatzteile,
            "L - " + Resources._tcbleistungen, "K - " + mellaVio.Properties.Resources._tmzsdko
          };
        case LISTCAPINDEX_avPosArt:
          return new[] { "A - " + Resources._tcbartikel, "E - " + Resources._tcbersatzteile, "L - " + Resources._tcbleistungen };
        case LISTCAPINDEX_awaPosArt:
          return new[]
          {
            "A - " + Resources._tcbartikel,
            "E - " + Resources._tcbersatzteile,
            "L - " + Resources._tcbleistungen,
            "R - " + mellaVio.Properties.Resources._tcbreparaturartikel,
            "T - " + mellaVio.Properties.Resources._tcbreparatureingang,
            "B - " + Resources._tcbbestandseingang,
            "RE - " + mellaVio.Properties.Resources._tcbreparaturartikel + "(E)",
            "TE - " + mellaVio.Properties.Resources._tcbreparatureingang + "(E)",
            "BE - " + Resources._tcbbestandseingang + "(E)",
            "P -" + mellaVio.Properties.Resources._tcbpreisliste
          };
        case LISTCAPINDEX_akPosArt:
          return new[] { "A - " + Resources._tcbartikel, "E - " + Resources._tcbersatzteile, "L - " + Resources._tcbleistungen };
        case LISTCAPINDEX_avpPosArt:
          return new[]
          {
            "A - " + Resources._tcbartikel, "E - " + Resources._tcbersatzteile,
            "L - " + Resources._tcbleistungen, "P - " + mellaVio.Properties.Resources._tcbpreisliste
          };
        case LISTCAPINDEX_avBestand:
          return new[]
          {
            "B - " + Resources._tcbbestandseingang, "R - " + mellaVio.Properties.Resources._tcbreparatureingang, "O - " + mellaVio.Properties.Resources._tcbohnebestand
          };
        case LISTCAPINDEX_aZEOPs:
          return new[] { mellaVio.Properties.Resources._tcbop, mellaVio.Properties.Resources._tcbrgoffen, Resources._tcbgutschriftenoffen, Resources._tcbvorkasseoffen };
        case LISTCAPINDEX_aZEBelegart:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbbar, mellaVio.Properties.Resources._tcbscheck, Resources._tcbueberweisung,
            Resources._tcblastschrifteinzug1, Resources._tcbsonstiges, "\\" + Resources._tcbausgleichgutschrift,
            "\\" + Resources._tcbverrechnung, Resources._tcblastschriftabbuch1
          };
        case LISTCAPINDEX_aZEFactor:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbfactsued, Resources._tcbfactheller + "1", Resources._tcbfactheller + "2",
            Resources._tcbfactdisko, Resources._tcbfactbertelsmann, Resources._tcbfacteurofactor, Resources._tcbfactifn,
            Resources._tcbairplus, Resources._tcbbmp, Resources._tcbfactvrdiskont, Resources._tcbfactrbs,
            Resources._tcbfactdfb, Resources._tcbfactge, Resources._tcbfactklarna, Resources._tcbfactbfs,
            Resources._tcbfactisg, Resources._tcbfactcoface, Resources._tcbfactcrefo
          };
        case LISTCAPINDEX_aFactprinFactor:
          return new[]
          {
            Resources._tcbfactsued, Resources._tcbfactheller + "1", Resources._tcbfactheller + "2",
            Resources._tcbfactdisko, Resources._tcbfactbertelsmann, Resources._tcbfacteurofactor, Resources._tcbfactifn,
            Resources._tcbairplus, Resources._tcbbmp, Resources._tcbfactvrdiskont, Resources._tcbfactrbs,
            Resources._tcbfactdfb, Resources._tcbfactge, Resources._tcbfactklarna, Resources._tcbfactbfs,
            Resources._tcbfactisg, Resources._tcbfactcoface, Resources._tcbfactcrefo
          };
        case LISTCAPINDEX_aZABelegart:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbbar, mellaVio.Properties.Resources._tcbscheck,
            Resources._tcbueberweisung, Resources._tcblastschrift, Resources._tcbsonstiges
          };
        case LISTCAPINDEX_aRkreis:
          return new[] { Resources._tcbkreis1, Resources._tcbkreis2 };
        case LISTCAPINDEX_aKzCtrl1:
          return new[]
          {
            Resources._tcbkzctrl1, Resources._tcbkzctrl2, Resources._tcbkzctrl3, Resources._tcbkzctrl4, Resources._tcbkzctrl5,
            Resources._tcbkzctrl6, Resources._tcbkzctrl7, Resources._tcbkzctrl8, Resources._tcbkzctrl9, Resources._tcbkzctrl10
          };
        case LISTCAPINDEX_ave1:
          return new[] { Resources._tcbdeutsch, Resources._tcbenglisch, Resources._tcbfranzoesisch };
        case LISTCAPINDEX_alfeu:
          return new[] { Resources._tcb_keineangabe + "\\" + Resources._tsg_1236, Resources._tsg_1237, Resources._tsg_1238 };
        case LISTCAPINDEX_alfRmaAntr:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tsg_2150, Resources._tsg_11,
            Resources._tsg_35, Resources._tsg_1673, Resources._tsg_64
          };
        case LISTCAPINDEX_asktyp:
          return new[] { Resources._tsg_1841, Resources._tsg_1842 };
        case LISTCAPINDEX_aarNettoBrutto:
          return new[] { Resources._tsg_162, Resources._tsg_205 };
        case LISTCAPINDEX_aafaart:
          return new[] { Resources._tcblinear, Resources._tcbgwg, Resources._tcbdegressiv };
        case LISTCAPINDEX_aVorkasse:
          return new[] { Resources._tcbkeineangabe, Resources._tsg_1477, Resources._tsg_1579 };
        case LISTCAPINDEX_aRundArt:
          return new[] { mellaVio.Properties.Resources._tcbrundenkein, mellaVio.Properties.Resources._tcbrundennetto, mellaVio.Properties.Resources._tcbrundenbrutto };
        case LISTCAPINDEX_aRundRich:
          return new[] { mellaVio.Properties.Resources._tcbrundennorm, mellaVio.Properties.Resources._tcbrundenauf, mellaVio.Properties.Resources._tcbrundenab };
        case LISTCAPINDEX_aarhinctrlh:
          return new[]
          {
            Resources._ttxeinkaufverkauf, Resources._tcbeinkauf, Resources._tcbverkauf, mellaVio.Properties.Resources._tcbnurstamm,
            Resources.ResourceText253, Resources._ttxeinkaufwareneingang, Resources._ttxeinkaufweverkauf,
            mellaVio.Properties.Resources._tcbnurstamm + "\\" + Resources._tsg_1819
          };
        case LISTCAPINDEX_aUpsNNArt:
          return new[] { Resources._tcbupsfr, Resources._tcbupsnnb, Resources._tcbupsnnv };
        case LISTCAPINDEX_aGpaNNArt:
          return new[] { Resources._tcbupsfr, Resources._tcbupsnnv, Resources._tsg_787 };
        case LISTCAPINDEX_vetext_belegtexte:
          return new[]
          {
            Resources._tsg_420, Resources._tsg_32 + " 1", Resources._tsg_32 + " 2",
            Resources._tsg_32 + " 3", Resources._tsg_32 + " 4"
          };
        case LISTCAPINDEX_awsarbkenn:
          return new[] { Resources._tcbisdnverkauf, Resources._tcbisdneinkauf };
        case LISTCAPINDEX_aprovpbart:
          return new[] { mellaVio.Properties.Resources._tcbprovfir, mellaVio.Properties.Resources._tcbprovgru, mellaVio.Properties.Resources._tcbprovbea };
        case LISTCAPINDEX_aBonusArt:
          return new[] { mellaVio.Properties.Resources._tcbpauschal, mellaVio.Properties.Resources._tcbprozentual };
        case LISTCAPINDEX_aVersandTyp:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbversandups, Resources._tcbversandtof,
            Resources._tcbversandgpa, Resources._tcbversandxxx
          };
        case LISTCAPINDEX_aMinAuto:
          return new[]
          {
            Resources._tcbmeldebestanddeaktivieren, Resources._tcbmeldebestandautomatisch,
            Resources._tcbmeldebestandmanuell, Resources._tcbmeldebestandproartikel
          };
        case LISTCAPINDEX_aNettoBrutto:
          return new[] { mellaVio.Properties.Resources._tcbnettopreise, Resources._tcbbruttopreise, mellaVio.Properties.Resources._tcbprokunde };
        case LISTCAPINDEX_aFact:
          return new[] { Resources._tcbfactsued, Resources._tcbfactheller };
        case LISTCAPINDEX_aFaxTyp:
          return new[]
          {
            Resources._tcbfaxtypferrari16, Resources._tcbfaxtypferrari32, Resources._tcbfaxtypc3,
            Resources._tcbfaxtypandere, "Tobit"
          };
        case LISTCAPINDEX_aLagerort_SOS_Ref:
          return new[]
          {
            "1 - " + mellaVio.Properties.Resources._ttx_1851_niedrigste_menge, "2 - " + mellaVio.Properties.Resources._ttx_1851_firstin_firstout,
            "3 - " + Resources._tsg_3771, "4 - " + Resources._tsg_4032, "5 - " + Resources._tsg_4033
          };
        case LISTCAPINDEX_aGruppenDrucken:
          return new[] { mellaVio.Properties.Resources._tcbohnekomp, mellaVio.Properties.Resources._tcbmitkompohnepreisen, mellaVio.Properties.Resources._tcbmitkompmitpreisen };
        case LISTCAPINDEX_aDruckEmail:
          return new[]
          {
            Resources._tcbdruckemailtxt, Resources._tcbdruckemailanhtxt, Resources._tcbdruckemailanhpdfwriter,
            Resources._tcbdruckemailanhpdfmailer, mellaVio.Properties.Resources._tcbohnedateianhang
          };
        case LISTCAPINDEX_aPdfTyp:
          return new[] { "Acrobat PDFWriter", Resources._tsg_1778, "GhostScript", "maxxPDFMAILER" };
        case LISTCAPINDEX_arr_dok_exist:
          return new[] { Resources._tcbdokalle, Resources._tcbdoknichtvorhand, Resources._tcbdokvorhand };
        case LISTCAPINDEX_aHoechstBetrag_pro:
          return new[] { Resources._tcbkeineangabe, Resources._tcbtag, mellaVio.Properties.Resources._tcbmonat, Resources._tcbjahr };
        case LISTCAPINDEX_aAdresseGueltig:
          return new[] { Resources._tsg_1368, Resources._tsg_1369, Resources._tsg_1370, Resources._tsg_1371 };
        case LISTCAPINDEX_aCalcTyp:
          return new[]
          {
            Resources._tcbcalctypalle, Resources._tcbcalctypproz, Resources._tcbcalctypohnel, Resources._tcbcalctypnurl
          };
        case LISTCAPINDEX_aSammStat:
          return new[]
          {
            "  - " + Resources._tcbkeineangabe, "S - " + mellaVio.Properties.Resources._tcbsammeln,
            "I - " + Resources._tcbinarbeit, "F - " + Resources._tcbfertig
          };
        case LISTCAPINDEX_aSammPollingErstellen:
          return new[] { mellaVio.Properties.Resources._tcbohnerueckfrage, mellaVio.Properties.Resources._tcbnachrueckfrage, mellaVio.Properties.Resources._tcbnichterstellen };
        case LISTCAPINDEX_aBestellStat:
          return new[]
          {
            "  - " + Resources._tcbkeineangabe, "A - " + Resources._tcbakzeptiert,
            "R - " + Resources._tcbabgelehnt, "D - " + Resources._tcbgeaendert
          };
        case LISTCAPINDEX_aEmailTyp:
          return new[] { mellaVio.Properties.Resources._tsg_517, Resources._tsg_35, Resources._tsg_302, Resources._tcbautomatisch };
        case LISTCAPINDEX_aGemaTyp:
          return new[] { Resources._tcbkeineangabe, Resources._tcbinklusive, mellaVio.Properties.Resources._tcbpflichtig };
        case LISTCAPINDEX_aGridBalk:
          return new[] { Resources._tcbzelle, Resources._tcbzeile1, Resources._tcbzeile2 };
        case LISTCAPINDEX_aSbGsArt:
          return new[] { mellaVio.Properties.Resources._tsg_517, Resources._tsg_2116, Resources._tsg_2117, Resources._tsg_2118 };
        case LISTCAPINDEX_aAltern:
          return new[]
          {
            Resources._tsg_2167 + " 1", Resources._tsg_2168, Resources._tsg_2167 + " 1,2,3", Resources._tsg_2167 + " 3"
          };
        case LISTCAPINDEX_aAlternHinw:
          return new[] { Resources._tcbkeineangabe, mellaVio.Properties.Resources._tcbohnebestandbestellt, Resources._tpbimmer };
        case LISTCAPINDEX_aBarCode:
          return new[] { Resources._tcbkeineangabe, "EAN13", "Code39", "Code128B", "Code128B_bcw" };
        case LISTCAPINDEX_aMandBegrenz:
          return new[] { Resources._tgbvoreinstellungen, mellaVio.Properties.Resources._tsg_95 };
        case LISTCAPINDEX_aLiefRechBelegArt:
          return new[] { "RG - " + mellaVio.Properties.Resources._tcbrechnung, "GS - " + Resources._tcbguts };
        case LISTCAPINDEX_aLiefWeBelegArt:
          return new[] { "WB - " + Resources._tcbbawb, "WR - " + Resources._tcbbawrs, "ER - " + Resources._tcbbawer };
        case LISTCAPINDEX_aIncoterms:
          return new[]
          {
            "   ", "EXW", "FCA", "FAS", "FOB", "CFR", "CIF", "CPT", "CIP",
            "\\DAF", "\\DES", "\\DEQ", "\\DDU", "DDP", "DAP", "DAT"
          };
        case LISTCAPINDEX_aInventur:
          return new[] { Resources._tcbstichtagsinventur, mellaVio.Properties.Resources._tcbpermanenteinventur, Resources._tcbabschlussinventur };
        case LISTCAPINDEX_aWsComm:
          return new[] { Resources._tcbisdncom1, Resources._tcbisdncom2, Resources._tcbisdncom3, "COM4" };
        case LISTCAPINDEX_aUpsKdArt:
          return new[] { "K - " + Resources._tcbupskd, "L - " + Resources._tcbupslf, "X - " + Resources._tcbupsan };
        case LISTCAPINDEX_aVersandkosten:
          return new[]
          {
            Resources._tcbvorein, Resources._tcbmanuell, mellaVio.Properties.Resources._tcbprozentual,
            mellaVio.Properties.Resources._tcbpauschal, Resources._tcbautomatisch, mellaVio.Properties.Resources._tsg_517
          };
        case LISTCAPINDEX_aArSerNk:
          return new[] { Resources.ResourceText2425, Resources.ResourceText2426 };
        case LISTCAPINDEX_aWStatus:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbfertig, Resources._tcbbars, mellaVio.Properties.Resources._tcbreparaturartikel,
            Resources.ResourceText2548, Resources._tsg_3241, Resources._tsg_3242, mellaVio.Properties.Resources._tcbrueckholservice,
            Resources._tcbgeraetetausch, Resources._tcbbestandb, Resources._tcbbestandr, Resources._tcbbestando,
            "Neuer Werkstattauftrag"
          };
        case LISTCAPINDEX_aWartZyklus:
          return new[]
          {
            Resources._tcbzyklusmonat, Resources._tcbzyklusquartal, Resources._tcbzyklusjahr,
            Resources._tcbzyklushalbjahr, Resources._tcbzyklus2monate, Resources._tcbzyklus3jahre
          };
        case LISTCAPINDEX_aWartFael:
          return new[] { Resources._tcbanfang, Resources._tcbende, Resources._tcbtagesdatum };
        case LISTCAPINDEX_aSepaLSTyp:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tsg_3523, Resources._tsg_3524,
            Resources._tsg_3525, Resources._tsg_3526, Resources._tsg_3527
          };
        case LISTCAPINDEX_aDrEkFormat:
          return new[] { "PDF", "openTRANS 1.0", "openTRANS 2.1" };
        case LISTCAPINDEX_aEreigTyp:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tsg_3954, Resources._tsg_3955, Resources._tsg_3960, Resources._tsg_3961
          };
        case LISTCAPINDEX_aEreigOper:
          return new[] { "  ", "=", "!=", ">", ">=", "<", "<=" };
        case LISTCAPINDEX_aRtyp:
          return new[] { "", "A", "E", "L" };
        case LISTCAPINDEX_aEreigPrio:
          return new[] { Resources._tcbkeineangabe, "niedrig", "normal", "hoch" };
        case LISTCAPINDEX_akdRabDruck:
          return new[] { Resources._tcbkeineangabe, mellaVio.Properties.Resources._tcbnein, Resources._tcbja };
        case LISTCAPINDEX_aEmTrWeg:
          return new[]
          {
            Resources._tcbememailanh, Resources._tcbememailtxt, Resources._tcbemdatei, Resources._tcbemsql,
            "FTP", "HTTP", "MXML-Connector", mellaVio.Properties.Resources._tsg_542 + " PREDI"
          };
        case LISTCAPINDEX_aEmVkFormat:
          return new[]
          {
            "mention(eme)", "openTRANS 1.0", "EANCOM D96A(AMAZON)", "openTRANS 2.1", "IDoc",
            "EANCOM D96A(CONRAD)", "EANCOM D96A(METRO)", "EANCOM D96A(GLOBUS)", "EANCOM D01B(MediaSaturn)", "EANCOM D96A(ALSO)"
          };
        case LISTCAPINDEX_akdversich:
          return new[]
          {
            mellaVio.Properties.Resources._tcbnein, Resources._tcbantrag, Resources._tcbja, Resources._tcbabgelehnt,
            Resources._tcbgesperrt, mellaVio.Properties.Resources._tcbneu, Resources._tcbgekuendigt
          };
        case LISTCAPINDEX_akdmahnkz:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbkontoauszug, mellaVio.Properties.Resources._tcbnein,
            Resources._tcblastschrift, mellaVio.Properties.Resources._tcbopkeinkennwort, mellaVio.Properties.Resources._tcbrechtabteilung
          };
        case LISTCAPINDEX_akdliefsp:
          return new[] { mellaVio.Properties.Resources._tcbnein, Resources._tcbja, Resources._tcbliefspbs, Resources._tcbliefspxx };
        case LISTCAPINDEX_akznn:
          return new[]
          {
            Resources._tcbkeineangabe, mellaVio.Properties.Resources._tcbrechnung, Resources._tcbvscheck, mellaVio.Properties.Resources._tcbnachnahmebar,
            Resources._tcbvorkasse, Resources._tcblastschrift, Resources._tsg_2141
          };
        case LISTCAPINDEX_akdEigAnschr:
          return new[] { Resources._tsg_2083, mellaVio.Properties.Resources._tsg_94, mellaVio.Properties.Resources._tsg_95 };
        case LISTCAPINDEX_aDrVkTrWeg:
          return new[]
          {
            Resources._tcb_keineangabe, Resources._tcbemailmitpdfdrucker, Resources._tcbemailmitpdfmailer,
            Resources._tcbememailanh, Resources._tcbemdatei, "FTP", "SOAP"
          };
        case LISTCAPINDEX_aDrVkFormat:
          return new[] { "PDF", "openTRANS 1.0", "EANCOM D96A", "AlleLio", "openTRANS 2.1", "Secrypt" };
        case LISTCAPINDEX_apamahn:
          return new[]
          {
            Resources._tcb_keineangabe, Resources._tgbdruckenversenden, Resources._tsg_35,
            Resources._tsg_302, Resources._tsg_1559
          };
        case LISTCAPINDEX_apaokundums:
          return new[] { mellaVio.Properties.Resources._tsg_517, Resources._tsg_1952 };
        case LISTCAPINDEX_aFunkKenn:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbbuchhaltung, Resources._tcbeinkauf, Resources._tcbverkauf,
            Resources._tcbversand, mellaVio.Properties.Resources._tcbservice, Resources._tcbwarenannahme
          };
        case LISTCAPINDEX_aVArtKenn:
          return new[]
          {
            Resources._tcbvorein, Resources._tcbmanuell, mellaVio.Properties.Resources._tcbprozentual,
            mellaVio.Properties.Resources._tcbpauschal, Resources._tcbautomatisch, mellaVio.Properties.Resources._tsg_517
          };
        case LISTCAPINDEX_aBeaArchiv:
          return new[] { Resources._tcbja, mellaVio.Properties.Resources._tcbnein };
        case LISTCAPINDEX_aLinks:
          return new[]
          {
            "AR - " + Resources._tcbartikel, "KD - " + Resources._tcbimpkunden, "AN - " + Resources._tsg_360,
            "LF - " + Resources._tcbimplieferanten, "XX - " + Resources._tcbkeineangabe
          };
        case LISTCAPINDEX_aKobelkzBztyp:
          return new[] { Resources._tcbkeineangabe, Resources._tsg_3616, Resources._tsg_3617, Resources._tsg_3618 };
        case LISTCAPINDEX_aKokoopKoonurek:
          return new[]
          {
            Resources._tsg_3712, Resources._tsg_3713, Resources._tsg_3714,
            "EK-Preis und VK-Preis (Rückvergütung-Handelsspane)"
          };
        case LISTCAPINDEX_aKokoopKooexpformat:
          return new[] { "openTRANS 1.0", "openTRANS 2.1" };
        case LISTCAPINDEX_aVartVtyp:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbversandups, Resources._tsg_821,
            mellaVio.Properties.Resources._tsg_959, Resources._twtvstabxxx
          };
        case LISTCAPINDEX_aVartInco:
          return new[]
          {
            "", "EXW", "FCA", "FAS", "FOB", "CFR", "CIF", "CPT", "CIP",
            "DAF", "DES", "DEQ", "DDU", "DDP", "DAP", "DAT"
          };
        case LISTCAPINDEX_aVartVpgpffid:
          return new[]
          {
            Resources._tcbkeineangabe,
            "CS5/GLS",
            "CS5/UPS",
            "CS5/DHL Classic",
            "Easylog/National",
            "Easylog/International",
            "Easylog/DHL Europack",
            "Easylog/Europremium",
            "Easylog/DHL Europlus",
            "Easylog/Express",
            "Easylog/International Express",
            "UPS Worldship/UPS Standard",
            "UPS Worldship/UPS Express Saver",
            "UPS Worldship/UPS Express",
            "UPS Worldship/UPS Express Plus",
            "UPS Worldship/UPS Expedited",
            "GLS Gepard",
            "trans-o-flex",
            "Heidler Versandsystem",
            "DSV",
            "EasyFlex",
            "DPD",
            "Amazon Shipping Services"
          };
        case LISTCAPINDEX_aVartkosaohnepv:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tsg_4011, Resources._tsg_4012, Resources._tsg_4011 + " (mit Packliste)"
          };
        case LISTCAPINDEX_aVartkovintpack:
          return new[]
          {
            Resources._tcbkeineangabe, "externe und interne Versandkosten", "nur externe Versandkosten", "nur interne Versandkosten"
          };
        // Three labels share one return. C# allows this because the first two labels have no
        // statements of their own, so all three keys reach the same array.
        case LISTCAPINDEX_aVartkosarginl:
        case LISTCAPINDEX_aVartkosargaus:
        case LISTCAPINDEX_aVartkosargdri:
          return new[]
          {
            "gemäss Voreinstellung Sammelabwicklung", Resources._ttx_und_drucken, Resources._ttx_und_nicht_drucken,
            Resources._ttx_und_nur_lieferschein_drucken, Resources._ttx_und_nur_rechnung_drucken, Resources._ttx_nicht_speichern
          };
        case LISTCAPINDEX_aVartVmitls:
          return new[] { Resources._tcbkeineangabe, Resources._tsg_3038, Resources._tsg_3039 };
        case LISTCAPINDEX_aWzubKowzart:
          return new[] { Resources._tcbkeineangabe, Resources.ResourceText2545, Resources.ResourceText2546 };
        case LISTCAPINDEX_aSbKosbgart:
          return new[] { mellaVio.Properties.Resources._tsg_517, Resources._tsg_2116, Resources._tsg_2117, Resources._tsg_2118 };
        case LISTCAPINDEX_aKozalimitZlzawws:
          return new[]
          {
            Resources._tcb_keineangabe, Resources._tcbbar, mellaVio.Properties.Resources._tcbscheck, Resources._tcbueberweisung,
            Resources._tcblastschrifteinzug, Resources._tcbsonstiges, Resources._tcbausgleichgutschrift,
            Resources._tcbverrechnung, Resources._tcblastschriftabbuch, Resources._tcbimportfinanc,
            Resources._tcbzekasse, Resources._tcbgutueberweisung, Resources._tcbgutscheck
          };
        case LISTCAPINDEX_aLagoKoloprop:
          return new[] { Resources._tcbkeineangabe, Resources._tsg_3856, Resources._tsg_3666, Resources._tsg_3762 };
        case LISTCAPINDEX_aKotbezKotnummer:
          return new[] { Resources._tcbbeide, Resources._tcbeinkauf, Resources._tcbverkauf };
        case LISTCAPINDEX_aZbkzinland:
          return new[] { Resources._tcbkeineangabe, mellaVio.Properties.Resources._tcbrechanschrift, Resources._tcbversanschrift };
        case LISTCAPINDEX_aZbKzctrl1:
          return new[]
          {
            Resources._tcbkzctrl1, Resources._tcbkzctrl2, Resources._tcbkzctrl3, Resources._tcbkzctrl4,
            Resources._tcbkzctrl5, Resources._tcbkzctrl6, Resources._tcbkzctrl7
          };
        case LISTCAPINDEX_aZbKzvskenn:
          return new[]
          {
            Resources._tcbvorein, Resources._tcbmanuell, mellaVio.Properties.Resources._tcbprozentual,
            mellaVio.Properties.Resources._tcbpauschal, Resources._tcbautomatisch, mellaVio.Properties.Resources._tsg_517
          };
        case LISTCAPINDEX_aZbKzgebkenn:
          return new[] { Resources._tcbkeineangabe, mellaVio.Properties.Resources._tsg_44, Resources._tsg_3564 };
        case LISTCAPINDEX_aZbKzbeleg:
          return new[]
          {
            Resources._tcb_keineangabe, Resources._tcbgesperrt, Resources._tmzvknag, "Bestellung/Werkstattauftrag/Rechnung",
            Resources._tcbguts, Resources._tmzvknkv, Resources._tmzvknwa, Resources._tsg_3497
          };
        case LISTCAPINDEX_aZbKzrkreis:
          return new[] { Resources._tcbkreis1, Resources._tcbkreis2 };
        case LISTCAPINDEX_aZbKzfactor:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbfactsued, Resources._tcbfactheller + " 1", Resources._tcbfactheller + " 2",
            Resources._tcbfactdisko, Resources._tcbfactbertelsmann, Resources._tcbfacteurofactor, Resources._tcbfactifn,
            Resources._tcbairplus, Resources._tcbbmp, Resources._tcbfactvrdiskont, Resources._tcbfactrbs,
            Resources._tcbfactdfb, Resources._tcbfactge, Resources._tcbfactklarna, Resources._tcbfactbfs,
            Resources._tcbfactisg, Resources._tcbfactcoface, Resources._tcbfactcrefo
          };
        case LISTCAPINDEX_aZbKzzart:
          return new[]
          {
            Resources._tcbkeineangabe, Resources._tcbbar, mellaVio.Properties.Resources._tcbscheck, Resources._tcbueber,
            Resources._tcblastschrifteinzug1, Resources._tcbsonstiges, Resources._tcbausgleichgutschrift,
            Resources._tcbverrechnung, Resources._tcblastschriftabbuch1
          };
        case LISTCAPINDEX_aZbKznn:
          return new[]
          {
            Resources._tcbkeineangabe, mellaVio.Properties.Resources._tcbrechnung, Resources._tcbvscheck, mellaVio.Properties.Resources._tcbnachnahmebar,
            Resources._tcbvorkasse, Resources._tcblastschrift, Resources._tsg_2141
          };
        case LISTCAPINDEX_aZbKzdrucker:
          return new[] { "0", "1", "2", "3" };
        case LISTCAPINDEX_aMerkKmmsource:
          return new[] { Resources._tcbkeineangabe, Resources._tic_itscope, Resources._tsg_3668 };
        case LISTCAPINDEX_aSosrefLrsosid:
          return new[]
          {
            "1 - " + mellaVio.Properties.Resources._ttx_1851_niedrigste_menge, "2 - " + mellaVio.Properties.Resources._ttx_1851_firstin_firstout,
            "3 - " + Resources._tsg_3771, "4 - " + Resources._tsg_4032, "5 - " + Resources._tsg_4033
          };
        case LISTCAPINDEX_aGeraetKgbeltyp:
          return new[] { Resources._tsg_77, Resources._tve_147 };
        case LISTCAPINDEX_aLobewaKmbestidv:
          return new[]
          {
            mellaVio.Properties.Resources._tsg_517 + " " + Resources._tsg_1176, Resources._tsg_184, Resources._tcb1manbest2, Resources._tsg_837,
            Resources._tsg_189, Resources._tsg_193, Resources._tcblagr, Resources._tsg_1725
          };
        case LISTCAPINDEX_aKolagpLppfunc:
          return new[]
          {
            Resources._tsg_3460, Resources._tsg_3461, Resources._tsg_3462, Resources._tsg_3463,
            Resources._tsg_3640, Resources._tsg_3759, Resources._tsg_3872, Resources._tsg_3235
          };
        case LISTCAPINDEX_aQualitAqtyp:
          return new[] { Resources._tsg_2732, Resources._tsg_1226, Resources._tsg_2736, Resources._tsg_41 };
        case LISTCAPINDEX_aKolinksLnkart:
          return new[]
          {
            "AR - " + Resources._tsg_134, "KD - " + Resources._tsg_131, "AN - " + Resources._tsg_360,
            "LF - " + Resources._tsg_133, "XX - " + Resources._tcbkeineangabe
          };
        case LISTCAPINDEX_aHdmainHdzeiteinh:
          return new[] { " ", mellaVio.Properties.Resources._tsg_976, Resources._tsg_1701, Resources.ResourceText2405 };
        case LISTCAPINDEX_aBelGeraet:
          return new[] { Resources._tcbkeineangabe, "RG - " + Resources._tcbbarg, "WR - " + Resources._tcbbawr };
        case LISTCAPINDEX_tofageinh:
          return new[] { "", Resources._tsg_807, Resources._tsg_808 };
        case LISTCAPINDEX_aBelegtypen:
          return new[]
          {
            "F - " + mellaVio.Properties.Resources._tcbrechnung, "G - " + Resources._tcbbags,
            "M - " + Resources._tmzvknwrg, "N - " + Resources._tmzvknwg
          };
        case LISTCAPINDEX_aWertOderAnzahl:
          return new[] { Resources._tsg_291, mellaVio.Properties.Resources._tsg_47 };
        case LISTCAPINDEX_aUmsatzDatenBelege:
          return new[]
          {
            "Wartung", "M - " + Resources._tsg_3615, "R - " + Resources._tsg_3614, "F - " + mellaVio.Properties.Resources._tcbrechnung,
            "G - " + Resources._tcbbags, "WR - " + Resources._tmzvknwrg, "N - " + Resources._tmzvknwg
          };
        case LISTCAPINDEX_aAngebotBelege:
          return new[] { "AX - Angebot Status Verloren", "NX - Angebot Status Aktiv" };
        case LISTCAPINDEX_aBestellungsBelege:
          return new[]
          {
            "BX - " + Resources._tve_1171, "AB - " + Resources._tve_1172,
            "PR - " + Resources._tve_1173, "LS - " + Resources._tve_1899
          };
        case LISTCAPINDEX_aWerkstattBelege:
          return new[] { "KVA - " + Resources._tsg_146, "WA - " + Resources._tsg_147 };
        case LISTCAPINDEX_aKategorienArtikelUndArtikel:
          return new[] { mellaVio.Properties.Resources._tsg_544, Resources._tsg_134 };
        case LISTCAPINDEX_aProtTyp:
          return new[]
          {
            Resources._tcbkeineangabe,
            Resources._tsg_131,
            Resources._tsg_133,
            mellaVio.Properties.Resources._tsg_847,
            Resources._tsg_4204 + Resources._tsg_131,
            Resources._tsg_4204 + Resources._tsg_133,
            Resources._tsg_4204 + mellaVio.Properties.Resources._tsg_847,
            Resources._tsg_4208 + " " + Resources._tsg_131,
            Resources._tsg_4208 + " " + Resources._tsg_133,
            Resources._tsg_4208 + " " + mellaVio.Properties.Resources._tsg_847
          };
        case LISTCAPINDEX_aBestHistGruppierung:
          return new[] { Resources._tcbkeineangabe, Resources._tsg_37 };
        case LISTCAPINDEX_aCBbelimprg:
          return new[] { Resources._tsg_2374, Resources._tsg_2341 };
        case LISTCAPINDEX_InekgsrpBelTyp:
          return new[] { Resources._tcbkeineangabe, Resources._tcbbars, Resources._tcbbagr };
        case LISTCAPINDEX_Aelkon_Axstatus:
          return new[] { mellaVio.Properties.Resources._tsg_955, mellaVio.Properties.Resources._tsg_954 };
        case LISTCAPINDEX_Aelkon_Axsts:
          return new[]
          {
            Resources._tsg_1473, Resources._tsg_1534, Resources._tsg_1535, Resources._tsg_1238,
            Resources._tsg_1199 + " " + Resources._tsg_1473, Resources._tsg_2974
          };
        case LISTCAPINDEX_Aelkon_Axversand:
          return new[] { Resources._tsg_111, Resources._tsg_112, Resources._tsg_113, Resources._tsg_2791, Resources._tsg_2792 };
        case LISTCAPINDEX_Kokdarting_Krttyp:
          return new[] { Resources._tcbkeineangabe, mellaVio.Properties.Resources._tsg_57, Resources._tsg_269, Resources._tsg_269 + " 2" };
        case LISTCAPINDEX_InwartSortierung:
          return new[] { Resources._tsg_40, Resources._tsg_167, Resources._tsg_4, Resources._tsg_312 };
        case LISTCAPINDEX_UmsbeaSortierung:
          return new[] { Resources._tsg_40, Resources._tsg_131, Resources._tsg_1512, Resources._tsg_1515 };
        case LISTCAPINDEX_Kdkatkon_Axstatus:
          return new[] { mellaVio.Properties.Resources._tsg_954, mellaVio.Properties.Resources._tsg_955 };
        case LISTCAPINDEX_Vekundpoid:
          return new[]
          {
            "Nicht Editierbar", "Editierbar",
            "Incoterms Beleg verwenden - nicht editierbar", "Incoterms Beleg verwenden - editierbar"
          };
        case LISTCAPINDEX_avDoBelegArt:
          return new[]
          {
            "AG - " + Resources._tcbbaag,
            "BS - " + Resources._tcbbabs,
            "GS - " + Resources._tcbbags,
            "KV - " + Resources._tcbbakv,
            "NR - " + Resources._tcbbanr,
            "NW - " + Resources._tcbbanw,
            "RG - " + Resources._tcbbarg,
            "WA - " + Resources._tcbbawa,
            "WG - " + Resources._tcbbawg,
            "WR - " + Resources._tcbbawr,
            "WV - " + Resources._tcbbawv
          };
        case LISTCAPINDEX_aeBelegArt:
          return new[]
          {
            "BS - " + Resources._tcbbaeb,
            "WB - " + Resources._tcbbawb,
            "RS - " + Resources._tcbbars,
            "GS - " + Resources._tcbbagr,
            "WR - " + Resources._tcbbawrs,
            "ER - " + Resources._tcbbawer,
            "BA - " + Resources._tcbbawba,
            "AN - " + Resources._tcbbaea
          };
        case LISTCAPINDEX_StdoKatwahl:
          return new[] { Resources._tsg_37 + " 1", Resources._tsg_37 + " 2", Resources._tsg_37 + " 3" };
        case LISTCAPINDEX_aeBelegArtRg:
          return new[]
          {
            "BS - " + Resources._tcbbaeb,
            "WB - " + Resources._tcbbawb,
            "RS - " + Resources._tcbbars,
            "GS - " + Resources._tcbbagr,
            "WR - " + Resources._tcbbawrs,
            "ER - " + Resources._tcbbawer,
            "BA - " + Resources._tcbbawba,
            "AN - " + Resources._tcbbaea,
            "RG - " + mellaVio.Properties.Resources._tcbrggs,
            "2R - " + Resources._tsg_2151,
            "VE - " + Resources.ResourceText2524,
            "WV - " + Resources.ResourceText2526
          };
        case LISTCAPINDEX_aeUrBelegart:
          return new[]
          {
            "BS - " + Resources._tcbbaeb,
            "RS - " + Resources._tcbbars,
            "GS - " + Resources._tcbbagr,
            "WR - " + Resources._tcbbawrs,
            "BA - " + Resources._tcbbawba
          };
        case LISTCAPINDEX_aeKdBelegArt:
          return new[]
          {
            "BS - " + Resources._tcbbaeb, "RG - " + Resources._tcbbarg,
            "WA - " + Resources._tcbbawa, "AG - " + Resources._tcbbaag
          };
        case LISTCAPINDEX_aUpsLBelegArt:
          return new[] { "RS - " + Resources._tcbbars, "GS - " + Resources._tcbbagr };
        case LISTCAPINDEX_aSerEkBelegArt:
          return new[]
          {
            "BS - " + Resources._tcbbaeb,
            "WB - " + Resources._tcbbawb,
            "GS - " + Resources._tcbbagr,
            "RS - " + Resources._tcbbars,
            "WR - " + Resources._tcbbawrs,
            "ER - " + Resources._tcbbawer
          };
        case LISTCAPINDEX_avBelegArt:
          return new[]
          {
            "AG - " + Resources._tcbbaag,
            "BS - " + Resources._tcbbabs,
            "GS - " + Resources._tcbbags,
            "KV - " + Resources._tcbbakv,
            "LS - " + Resources._tcbbals,
            "LT - " + Resources._tcbbalt,
            "KO - " + Resources._tcbbako,
            "VA - " + Resources._tcbbavt,
            "NR - " + Resources._tcbbanr,
            "NW - " + Resources._tcbbanw,
            "RG - " + Resources._tcbbarg,
            "AB - " + Resources._tcbbaab,
            "SA - " + Resources._tcbbasa,
            "BO - " + Resources._tcbbabsohnestatus,
            "WA - " + Resources._tcbbawa,
            "WE - " + Resources._tcbbawe,
            "WF - " + Resources._tcbbawf,
            "WG - " + Resources._tcbbawg,
            "WH - " + Resources._tcbbawh,
            "WI - " + Resources._tcbbawi,
            "WM - " + Resources._tcbbawm,
            "WR - " + Resources._tcbbawr,
            "WV - " + Resources._tcbbawv,
            "WVR - " + Resources._tcbbawartrg,
            "BX - " + Resources._tcbbabsohnestatus + " L,T,K,V",
            "UM - " + Resources._tcbumsatzdaten + " (F,G,M,N)",
            "PR - " + Resources._tcbbapr,
            "AX - " + Resources._tcbbaag + " - " + Resources._tsg_3630,
            "AY - " + Resources._tcbbaag + " - " + Resources._tsg_3631,
            "AZ - " + Resources._tcbbaag + " - " + mellaVio.Properties.Resources._tcbpreisliste
          };
        case LISTCAPINDEX_avUrBelegArt:
          return new[]
          {
            "AG - " + Resources._tcbbaag,
            "BS - " + Resources._tcbbabs,
            "KV - " + Resources._tcbbakv,
            "RG - " + Resources._tcbbarg,
            "WA - " + Resources._tcbbawa,
            "WR - " + Resources._tcbbawr,
            "KR - " + Resources._tcbbargkasse,
            "KG - " + Resources._tcbbagskasse
          };
        case LISTCAPINDEX_aBsvkVorbestellt:
          return new[]
          {
            Resources._tcb_keineangabe, Resources._tcbvorfakturiert, Resources._tcbaufloesbar,
            mellaVio.Properties.Resources._tcbnuraufloesbarebelege, Resources._tcbbelegeohnevorbestellt, Resources._tcbteilaufloesbar,
            mellaVio.Properties.Resources._tcbnurinabw, Resources._tcbinabwauflinfiliale
          };
        case LISTCAPINDEX_ProvktabArt:
          return new[] { mellaVio.Properties.Resources._tcbprovfir, mellaVio.Properties.Resources._tcbprovgru2, mellaVio.Properties.Resources._tcbprovbea, mellaVio.Properties.Resources._tcbprovpm };
        case LISTCAPINDEX_VekontMenuArt:
          return new[]
          {
            "KD - " + Resources._tsg_167, "VK - " + mellaVio.Properties.Resources._tsg_954, "AR - " + Resources._tsg_134,
            "XX - " + Resources._tcbkeineangabe, "LF - " + Resources._tsg_168
          };
        case LISTCAPINDEX_VefavorArt:
          return new[]
          {
            "KD - " + Resources._tsg_167, "VK - " + mellaVio.Properties.Resources._tsg_954,
            "AR - " + Resources._tsg_134, "XX - " + Resources._tcbkeineangabe
          };
        case LISTCAPINDEX_VefavorAlin:
          return new[] { Resources._tcbalirechts, Resources._tcbalilinks };
        case LISTCAPINDEX_VefavorAlin2:
          return new[] { Resources._tcbanfang, Resources._tcbende };
        case LISTCAPINDEX_VefavorFlex:
          return new[] { Resources._tcbflexibel, Resources._tcbfixiertmin, Resources._tcbfixiertmax };
        case LISTCAPINDEX_KoprojmappePjmziel:
          return new[] { Resources._tcbkeineangabe, "Eigenbedarf", "Fremdbedarf - Verkauf", "Frembedarf - Kulanz" };
        case LISTCAPINDEX_Vecheck:
          return new[]
          {
            Resources._tsg_131, Resources._tsg_132, Resources._tsg_133, Resources._tsg_134 + "/" + Resources._tsg_135,
            Resources._tsg_136, Resources._tsg_840, Resources._tsg_1359, mellaVio.Properties.Resources._tsg_847, mellaVio.Properties.Resources._tmzsdko
          };
        case LISTCAPINDEX_VecheckDsFina:
          return new[] { Resources._tsg_1066, Resources._tsg_1067, Resources._tsg_1068, Resources._tsg_1870, mellaVio.Properties.Resources._tsg_847 };
        case LISTCAPINDEX_KategorienMitLieferanten:
          return new[]
          {
            mellaVio.Properties.Resources._tsg_544 + " " + Resources._tsg_1749, mellaVio.Properties.Resources._tsg_544 + " " + Resources._tsg_1750,
            Resources._tsg_134 + " " + Resources._tsg_1749, Resources._tsg_134 + " " + Resources._tsg_1750
          };
        // Any string that matches no label ends here, including null and keys that differ only in
        // case. TryGetListCap and GetListCapByIndex treat this one-element array as not found.
        default:
          return new[] { "EMPTY" };
      }
    }

    /// <summary>
    /// Parallel code arrays for some lists: for key k, ListStringKeysForListCaption[k][i] is the
    /// code that goes with caption ListCapCases(k)[i], so the two arrays must keep the same length
    /// and order. For example, for _aeBelegArt, index 5 has a caption starting "ER - " and the code
    /// "HG". A key that is missing throws KeyNotFoundException through the indexer, while
    /// TryGetValue returns false instead.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, string[]> ListStringKeysForListCaption = new System.Collections.Generic.Dictionary<string, string[]>() 
    { { LISTCAPINDEX_aQualitAqtyp, new[]{ "N", "C", "L", "D" } },
      { LISTCAPINDEX_aKolinksLnkart, new[] {"AR", "KD", "AN", "LF", "XX"}},
      { LISTCAPINDEX_aVartInco, new[] {"   ","EXW", "FCA", "FAS", "FOB", "CFR", "CIF", "CPT", "CIP", "DAF", "DES", "DEQ", "DDU", "DDP", "DAP", "DAT"}},
      { LISTCAPINDEX_aHdmainHdzeiteinh, new[]{ "", "D", "H", "M"}},
      { LISTCAPINDEX_aBelGeraet, new[]{"", "F", "M"}},
      { LISTCAPINDEX_aEreigOper, new[] {"  ", "= ", "!=", "> ",">=","< ", "<="}},
      { LISTCAPINDEX_aRtyp, new[] {"","A","E","L"}},
      { LISTCAPINDEX_Aelkon_Axstatus, new[] { "E", "V" }},
      { LISTCAPINDEX_Aelkon_Axsts, new[] { "", "O", "I", "B", "S", "R" }},
      { LISTCAPINDEX_Aelkon_Axversand, new[] { "V", "P", "S", "M", "W" }},
      { LISTCAPINDEX_aePosArt, new[] { "A","E" }},
      { LISTCAPINDEX_Kdkatkon_Axstatus, new[] { "A","E"} },
      { LISTCAPINDEX_aeBelegArtRg, new[] { "B","F","C","D","G", "HG", "HB", "A", "R", "I", "E","P"} },
      { LISTCAPINDEX_aeUrBelegart, new[] { "B","C","D","G", "HB"} },
      { LISTCAPINDEX_aeKdBelegArt, new[] { "B","F","L", "A" } } ,
      { LISTCAPINDEX_aUpsLBelegArt, new[] { "C","D" } },
      { LISTCAPINDEX_aSerEkBelegArt, new[] { "B","F","D","C","G", "H"} },
      { LISTCAPINDEX_avDoBelegArt, new[] { "A","B","G","K", "H", "O", "F", "L", "N", "M", "J"} },
      { LISTCAPINDEX_avBelegArt, new[] { "A","B","G","K", "BL", "BT", "BK", "BV", "H", "O", "F", "BA", "BS", "B-","L","W", "BF","N", "BH","BI", "BW","M","J", "FJ","B=","U*", "BP", "Ax", "AY" , "Az"} },
      { LISTCAPINDEX_avUrBelegArt, new[] { "A","B", "K", "F", "L", "M", "X", "Y"} },
      { LISTCAPINDEX_aeBelegArt, new[] { "B","F","C","D","G", "HG", "HB", "A"} },
      { LISTCAPINDEX_ahPosArt, new[] {"A","E","L","K"} },
      { LISTCAPINDEX_VekontMenuArt, new[] {"KD", "VK", "AR", "XX", "LF"}},
      { LISTCAPINDEX_VefavorArt, new[] {"KD", "VK", "AR", "XX"}},
      { LISTCAPINDEX_aZbKzbeleg, new[] {"", "X ","AG", "BS", "GS", "KV", "WA", "GW"}},
      { LISTCAPINDEX_Vecheck , new[] {"KD","IN","LF","AR","LV","GR","LE","AD","KO"}},
      { LISTCAPINDEX_VecheckDsFina, new[] {"SK","FD","FK","FA","AD"}}
    };

    /// <summary>
    /// Maps four English chart type names to German display names. Lookups use the default
    /// case-sensitive string comparer, so "pie" is not found, and the indexer throws
    /// KeyNotFoundException for any name that is not listed.
    /// </summary>
    public static Dictionary<string, string> ListEnglishChartTypeToGerman = new Dictionary<string, string>()
    {
      { "Row", "Zeilendiagramm"}, { "Column", "Säulendiagramm"}, { "Pie", "Kreisdiagramm"}, { "Doughnut", "Donut-Diagramm"}
    };

    /// <summary>
    /// 1.Legende (Belegtypen)
    /// </summary>
    public static Dictionary<string, string> ListStringKeysForBelegeAndStatusKz = new Dictionary<string, string>()
    {
      {"J", "Wartung"}, { "M", "Miete"},
      {"R", "Mietkauf"}, { "F", "Rechnung" },
      { "G", "Gutschrift" }, { "WR", "Werkstattrechnung" },
      { "N", "Werkstattgutschrift" }, { "AX",  "Angebot Status Verloren" },
      { "NX", "Angebot Status Aktiv" }, { "BX", "Bestellung ohne Status" },
      { "AB", "Auftragsbestätigung"}, { "PR", "Proforma-Rechnung" },
      { "LS", "Lieferschein" }, { "KVA" , "Kostenvoranschlag" },
      { "WA", "Werkstattauftrag"},
    };
  }
}
