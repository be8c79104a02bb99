namespace dnI18n.Properties
{
    public partial class Resources
    {
        public static string _tpbmandanten
        {
            get { return ResourceManager.GetString("_tpbmandanten", resourceCulture); }
        }

        public static string _tpbmarkieren
        {
            get { return ResourceManager.GetString("_tpbmarkieren", resourceCulture); }
        }

        public static string _tpbmarkieren2
        {
            get { return ResourceManager.GetString("_tpbmarkieren2", resourceCulture); }
        }

        public static string _tpbmedien
        {
            get { return ResourceManager.GetString("_tpbmedien", resourceCulture); }
        }

        public static string _tpbmehrfachauswahl
        {
            get { return ResourceManager.GetString("_tpbmehrfachauswahl", resourceCulture); }
        }

        public static string _tpbmehrfachauswahlkategorien
        {
            get { return ResourceManager.GetString("_tpbmehrfachauswahlkategorien", resourceCulture); }
        }

        public static string _tpbmehrfacheingabe
        {
            get { return ResourceManager.GetString("_tpbmehrfacheingabe", resourceCulture); }
        }

        public static string _tpbmeldebestand
        {
            get { return ResourceManager.GetString("_tpbmeldebestand", resourceCulture); }
        }

        public static string _tpbmeldebestand2
        {
            get { return ResourceManager.GetString("_tpbmeldebestand2", resourceCulture); }
        }

        public static string _tpbmengebuchen
        {
            get { return ResourceManager.GetString("_tpbmengebuchen", resourceCulture); }
        }

        public static string _tpbmengeentnommen
        {
            get { return ResourceManager.GetString("_tpbmengeentnommen", resourceCulture); }
        }

        public static string _tpbmengenaendern
        {
            get { return ResourceManager.GetString("_tpbmengenaendern", resourceCulture); }
        }

        public static string _tpbmengenbegrenzung
        {
            get { return ResourceManager.GetString("_tpbmengenbegrenzung", resourceCulture); }
        }

        public static string _tpbmerkitscope
        {
            get { return ResourceManager.GetString("_tpbmerkitscope", resourceCulture); }
        }

        public static string _tpbmerkmale
        {
            get { return ResourceManager.GetString("_tpbmerkmale", resourceCulture); }
        }

        public static string _tpbmerkmalgruppen
        {
            get { return ResourceManager.GetString("_tpbmerkmalgruppen", resourceCulture); }
        }

        public static string _tpbmitverpflichtete
        {
            get { return ResourceManager.GetString("_tpbmitverpflichtete", resourceCulture); }
        }

        public static string _tpbmontagedaten
        {
            get { return ResourceManager.GetString("_tpbmontagedaten", resourceCulture); }
        }

        public static string _tpbmontagen
        {
            get { return ResourceManager.GetString("_tpbmontagen", resourceCulture); }
        }

        public static string _tpbnachbearbeiten
        {
            get { return ResourceManager.GetString("_tpbnachbearbeiten", resourceCulture); }
        }

        public static string _tpbnachfuellen
        {
            get { return ResourceManager.GetString("_tpbnachfuellen", resourceCulture); }
        }

        public static string _tpbnachrechts
        {
            get { return ResourceManager.GetString("_tpbnachrechts", resourceCulture); }
        }

        public static string _tpbnachtext
        {
            get { return ResourceManager.GetString("_tpbnachtext", resourceCulture); }
        }

        public static string _tpbnachunten
        {
            get { return ResourceManager.GetString("_tpbnachunten", resourceCulture); }
        }

        public static string _tpbnaechstegruppe
        {
            get { return ResourceManager.GetString("_tpbnaechstegruppe", resourceCulture); }
        }

        public static string _tpbnaechstenkartonauspacken
        {
            get { return ResourceManager.GetString("_tpbnaechstenkartonauspacken", resourceCulture); }
        }

        public static string _tpbnaechsterbehaelter
        {
            get { return ResourceManager.GetString("_tpbnaechsterbehaelter", resourceCulture); }
        }

        public static string _tpbnaechsterwagenbehaelter
        {
            get { return ResourceManager.GetString("_tpbnaechsterwagenbehaelter", resourceCulture); }
        }

        public static string _tpbnaechstespaket
        {
            get { return ResourceManager.GetString("_tpbnaechstespaket", resourceCulture); }
        }

        public static string _tpbnettoaendern
        {
            get { return ResourceManager.GetString("_tpbnettoaendern", resourceCulture); }
        }

        public static string _tpbneu
        {
            get { return ResourceManager.GetString("_tpbneu", resourceCulture); }
        }

        public static string _tpbneubewertung
        {
            get { return ResourceManager.GetString("_tpbneubewertung", resourceCulture); }
        }

        public static string _tpbneuegruppe
        {
            get { return ResourceManager.GetString("_tpbneuegruppe", resourceCulture); }
        }

        public static string _tpbneuerap
        {
            get { return ResourceManager.GetString("_tpbneuerap", resourceCulture); }
        }

        public static string _tpbneuerbelegtyp
        {
            get { return ResourceManager.GetString("_tpbneuerbelegtyp", resourceCulture); }
        }

        public static string _tpbneuerlieferant
        {
            get { return ResourceManager.GetString("_tpbneuerlieferant", resourceCulture); }
        }

        public static string _tpbneuerordner
        {
            get { return ResourceManager.GetString("_tpbneuerordner", resourceCulture); }
        }

        public static string _tpbneuerparameter
        {
            get { return ResourceManager.GetString("_tpbneuerparameter", resourceCulture); }
        }

        public static string _tpbneuertext
        {
            get { return ResourceManager.GetString("_tpbneuertext", resourceCulture); }
        }

        public static string _tpbneueruecksendung
        {
            get { return ResourceManager.GetString("_tpbneueruecksendung", resourceCulture); }
        }

        public static string _tpbneueslager
        {
            get { return ResourceManager.GetString("_tpbneueslager", resourceCulture); }
        }

        public static string _tpbneuewaehrung
        {
            get { return ResourceManager.GetString("_tpbneuewaehrung", resourceCulture); }
        }

        public static string _tpbneuewaehrung2
        {
            get { return ResourceManager.GetString("_tpbneuewaehrung2", resourceCulture); }
        }

        public static string _tpbneuewarengruppe
        {
            get { return ResourceManager.GetString("_tpbneuewarengruppe", resourceCulture); }
        }

        public static string _tpbneupruefen
        {
            get { return ResourceManager.GetString("_tpbneupruefen", resourceCulture); }
        }

        public static string _tpbneuueberhsnr
        {
            get { return ResourceManager.GetString("_tpbneuueberhsnr", resourceCulture); }
        }

        public static string _tpbnichtbestellt
        {
            get { return ResourceManager.GetString("_tpbnichtbestellt", resourceCulture); }
        }

        public static string _tpbnotizen
        {
            get { return ResourceManager.GetString("_tpbnotizen", resourceCulture); }
        }

        public static string _tpbnotizen2
        {
            get { return ResourceManager.GetString("_tpbnotizen2", resourceCulture); }
        }

        public static string _tpbnurgeaenderte
        {
            get { return ResourceManager.GetString("_tpbnurgeaenderte", resourceCulture); }
        }

        public static string _tpbnurgesperrte
        {
            get { return ResourceManager.GetString("_tpbnurgesperrte", resourceCulture); }
        }

        public static string _tpbnurrggs
        {
            get { return ResourceManager.GetString("_tpbnurrggs", resourceCulture); }
        }

        public static string _tpbnurwerkstattmontagen
        {
            get { return ResourceManager.GetString("_tpbnurwerkstattmontagen", resourceCulture); }
        }

        public static string _tpbohneausgedruckte
        {
            get { return ResourceManager.GetString("_tpbohneausgedruckte", resourceCulture); }
        }

        public static string _tpbohnegesperrten
        {
            get { return ResourceManager.GetString("_tpbohnegesperrten", resourceCulture); }
        }

        public static string _tpbok
        {
            get { return ResourceManager.GetString("_tpbok", resourceCulture); }
        }

        public static string _tpbokpackdaten
        {
            get { return ResourceManager.GetString("_tpbokpackdaten", resourceCulture); }
        }

        public static string _tpbonline
        {
            get { return ResourceManager.GetString("_tpbonline", resourceCulture); }
        }

        public static string _tpbonline2
        {
            get { return ResourceManager.GetString("_tpbonline2", resourceCulture); }
        }

        public static string _tpbonlineinfo
        {
            get { return ResourceManager.GetString("_tpbonlineinfo", resourceCulture); }
        }

        public static string _tpbonlineinfo2
        {
            get { return ResourceManager.GetString("_tpbonlineinfo2", resourceCulture); }
        }

        public static string _tpbonlineinfo3
        {
            get { return ResourceManager.GetString("_tpbonlineinfo3", resourceCulture); }
        }

        public static string _tpbonlineinfox
        {
            get { return ResourceManager.GetString("_tpbonlineinfox", resourceCulture); }
        }

        public static string _tpbop_daten
        {
            get { return ResourceManager.GetString("_tpbop_daten", resourceCulture); }
        }

        public static string _tpbopbuchen
        {
            get { return ResourceManager.GetString("_tpbopbuchen", resourceCulture); }
        }

        public static string _tpbopspeichern
        {
            get { return ResourceManager.GetString("_tpbopspeichern", resourceCulture); }
        }

        public static string _tpboptversart
        {
            get { return ResourceManager.GetString("_tpboptversart", resourceCulture); }
        }

        public static string _tpbopwaehlen
        {
            get { return ResourceManager.GetString("_tpbopwaehlen", resourceCulture); }
        }

        public static string _tpboriginal
        {
            get { return ResourceManager.GetString("_tpboriginal", resourceCulture); }
        }

        public static string _tpbpackdaten
        {
            get { return ResourceManager.GetString("_tpbpackdaten", resourceCulture); }
        }

        public static string _tpbpackliste
        {
            get { return ResourceManager.GetString("_tpbpackliste", resourceCulture); }
        }

        public static string _tpbpackliste2
        {
            get { return ResourceManager.GetString("_tpbpackliste2", resourceCulture); }
        }

        public static string _tpbpacklisteaend
        {
            get { return ResourceManager.GetString("_tpbpacklisteaend", resourceCulture); }
        }

        public static string _tpbpacklisten
        {
            get { return ResourceManager.GetString("_tpbpacklisten", resourceCulture); }
        }

        public static string _tpbpaketdaten
        {
            get { return ResourceManager.GetString("_tpbpaketdaten", resourceCulture); }
        }

        public static string _tpbpalettendaten
        {
            get { return ResourceManager.GetString("_tpbpalettendaten", resourceCulture); }
        }

        public static string _tpbpalettenzuordnung
        {
            get { return ResourceManager.GetString("_tpbpalettenzuordnung", resourceCulture); }
        }

        public static string _tpbpapierkorb
        {
            get { return ResourceManager.GetString("_tpbpapierkorb", resourceCulture); }
        }

        public static string _tpbparameter
        {
            get { return ResourceManager.GetString("_tpbparameter", resourceCulture); }
        }

        public static string _tpbparameter2
        {
            get { return ResourceManager.GetString("_tpbparameter2", resourceCulture); }
        }

        public static string _tpbparameteraendern
        {
            get { return ResourceManager.GetString("_tpbparameteraendern", resourceCulture); }
        }

        public static string _tpbparameterhinzufuegen
        {
            get { return ResourceManager.GetString("_tpbparameterhinzufuegen", resourceCulture); }
        }

        public static string _tpbparameterhinzufuegen2
        {
            get { return ResourceManager.GetString("_tpbparameterhinzufuegen2", resourceCulture); }
        }

        public static string _tpbparameterloeschen
        {
            get { return ResourceManager.GetString("_tpbparameterloeschen", resourceCulture); }
        }

        public static string _tpbpdf
        {
            get { return ResourceManager.GetString("_tpbpdf", resourceCulture); }
        }

        public static string _tpbpdf2
        {
            get { return ResourceManager.GetString("_tpbpdf2", resourceCulture); }
        }

        public static string _tpbpdfanzeigen
        {
            get { return ResourceManager.GetString("_tpbpdfanzeigen", resourceCulture); }
        }

        public static string _tpbpdfdateien
        {
            get { return ResourceManager.GetString("_tpbpdfdateien", resourceCulture); }
        }

        public static string _tpbpdfdateien2
        {
            get { return ResourceManager.GetString("_tpbpdfdateien2", resourceCulture); }
        }

        public static string _tpbpdfmail
        {
            get { return ResourceManager.GetString("_tpbpdfmail", resourceCulture); }
        }

        public static string _tpbpdfspeichern
        {
            get { return ResourceManager.GetString("_tpbpdfspeichern", resourceCulture); }
        }

        public static string _tpbperbrief
        {
            get { return ResourceManager.GetString("_tpbperbrief", resourceCulture); }
        }

        public static string _tpbperiodeanzeigen
        {
            get { return ResourceManager.GetString("_tpbperiodeanzeigen", resourceCulture); }
        }

        public static string _tpbperiodensalden
        {
            get { return ResourceManager.GetString("_tpbperiodensalden", resourceCulture); }
        }

        public static string _tpbpfad
        {
            get { return ResourceManager.GetString("_tpbpfad", resourceCulture); }
        }

        public static string _tpbplandrucken
        {
            get { return ResourceManager.GetString("_tpbplandrucken", resourceCulture); }
        }

        public static string _tpbplanveredelung
        {
            get { return ResourceManager.GetString("_tpbplanveredelung", resourceCulture); }
        }

        public static string _tpbplanzahlen
        {
            get { return ResourceManager.GetString("_tpbplanzahlen", resourceCulture); }
        }

        public static string _tpbplausi
        {
            get { return ResourceManager.GetString("_tpbplausi", resourceCulture); }
        }

        public static string _tpbposaendern
        {
            get { return ResourceManager.GetString("_tpbposaendern", resourceCulture); }
        }

        public static string _tpbposanz
        {
            get { return ResourceManager.GetString("_tpbposanz", resourceCulture); }
        }

        public static string _tpbposbelegnotiz
        {
            get { return ResourceManager.GetString("_tpbposbelegnotiz", resourceCulture); }
        }

        public static string _tpbposelo
        {
            get { return ResourceManager.GetString("_tpbposelo", resourceCulture); }
        }

        public static string _tpbpositionen
        {
            get { return ResourceManager.GetString("_tpbpositionen", resourceCulture); }
        }

        public static string _tpbpositionen2
        {
            get { return ResourceManager.GetString("_tpbpositionen2", resourceCulture); }
        }

        public static string _tpbpositionteilen
        {
            get { return ResourceManager.GetString("_tpbpositionteilen", resourceCulture); }
        }

        public static string _tpbposkalk
        {
            get { return ResourceManager.GetString("_tpbposkalk", resourceCulture); }
        }

        public static string _tpbposkalkulation
        {
            get { return ResourceManager.GetString("_tpbposkalkulation", resourceCulture); }
        }

        public static string _tpbposliefpreise
        {
            get { return ResourceManager.GetString("_tpbposliefpreise", resourceCulture); }
        }

        public static string _tpbposloeschen
        {
            get { return ResourceManager.GetString("_tpbposloeschen", resourceCulture); }
        }

        public static string _tpbposmarkieren
        {
            get { return ResourceManager.GetString("_tpbposmarkieren", resourceCulture); }
        }

        public static string _tpbposneu
        {
            get { return ResourceManager.GetString("_tpbposneu", resourceCulture); }
        }

        public static string _tpbposoffeneposten
        {
            get { return ResourceManager.GetString("_tpbposoffeneposten", resourceCulture); }
        }

        public static string _tpbposspeichern
        {
            get { return ResourceManager.GetString("_tpbposspeichern", resourceCulture); }
        }

        public static string _tpbposverfueg
        {
            get { return ResourceManager.GetString("_tpbposverfueg", resourceCulture); }
        }

        public static string _tpbposzubehoer
        {
            get { return ResourceManager.GetString("_tpbposzubehoer", resourceCulture); }
        }

        public static string _tpbpreise
        {
            get { return ResourceManager.GetString("_tpbpreise", resourceCulture); }
        }

        public static string _tpbpreisliste
        {
            get { return ResourceManager.GetString("_tpbpreisliste", resourceCulture); }
        }

        public static string _tpbpreisliste2
        {
            get { return ResourceManager.GetString("_tpbpreisliste2", resourceCulture); }
        }

        public static string _tpbpreisstaffeln
        {
            get { return ResourceManager.GetString("_tpbpreisstaffeln", resourceCulture); }
        }

        public static string _tpbprioritaetaendern
        {
            get { return ResourceManager.GetString("_tpbprioritaetaendern", resourceCulture); }
        }

        public static string _tpbprodukt_ueber_ebay_suchen
        {
            get { return ResourceManager.GetString("_tpbprodukt_ueber_ebay_suchen", resourceCulture); }
        }

        public static string _tpbprodukte
        {
            get { return ResourceManager.GetString("_tpbprodukte", resourceCulture); }
        }

        public static string _tpbprodukte2
        {
            get { return ResourceManager.GetString("_tpbprodukte2", resourceCulture); }
        }

        public static string _tpbproduktion
        {
            get { return ResourceManager.GetString("_tpbproduktion", resourceCulture); }
        }

        public static string _tpbproduktion2
        {
            get { return ResourceManager.GetString("_tpbproduktion2", resourceCulture); }
        }

        public static string _tpbproduktion3
        {
            get { return ResourceManager.GetString("_tpbproduktion3", resourceCulture); }
        }

        public static string _tpbprofisuche
        {
            get { return ResourceManager.GetString("_tpbprofisuche", resourceCulture); }
        }

        public static string _tpbprojekte
        {
            get { return ResourceManager.GetString("_tpbprojekte", resourceCulture); }
        }

        public static string _tpbprojzuordn
        {
            get { return ResourceManager.GetString("_tpbprojzuordn", resourceCulture); }
        }

        public static string _tpbprotokoll
        {
            get { return ResourceManager.GetString("_tpbprotokoll", resourceCulture); }
        }

        public static string _tpbprotokoll2
        {
            get { return ResourceManager.GetString("_tpbprotokoll2", resourceCulture); }
        }

        public static string _tpbprovision
        {
            get { return ResourceManager.GetString("_tpbprovision", resourceCulture); }
        }

        public static string _tpbpruefen
        {
            get { return ResourceManager.GetString("_tpbpruefen", resourceCulture); }
        }

        public static string _tpbqualitaet
        {
            get { return ResourceManager.GetString("_tpbqualitaet", resourceCulture); }
        }

        public static string _tpbquickwebuchen
        {
            get { return ResourceManager.GetString("_tpbquickwebuchen", resourceCulture); }
        }

        public static string _tpbrabatte
        {
            get { return ResourceManager.GetString("_tpbrabatte", resourceCulture); }
        }

        public static string _tpbrealtimecheck
        {
            get { return ResourceManager.GetString("_tpbrealtimecheck", resourceCulture); }
        }

        public static string _tpbrechnung
        {
            get { return ResourceManager.GetString("_tpbrechnung", resourceCulture); }
        }

        public static string _tpbrechnunglieferschein
        {
            get { return ResourceManager.GetString("_tpbrechnunglieferschein", resourceCulture); }
        }

        public static string _tpbrechnungsanschrift
        {
            get { return ResourceManager.GetString("_tpbrechnungsanschrift", resourceCulture); }
        }

        public static string _tpbreferenzen
        {
            get { return ResourceManager.GetString("_tpbreferenzen", resourceCulture); }
        }

        public static string _tpbreferenzenanzeigen
        {
            get { return ResourceManager.GetString("_tpbreferenzenanzeigen", resourceCulture); }
        }

        public static string _tpbreichweitenanalyse_mtl
        {
            get { return ResourceManager.GetString("_tpbreichweitenanalyse_mtl", resourceCulture); }
        }

        public static string _tpbreichweitenanalyse_wtl
        {
            get { return ResourceManager.GetString("_tpbreichweitenanalyse_wtl", resourceCulture); }
        }

        public static string _tpbreihenfolge
        {
            get { return ResourceManager.GetString("_tpbreihenfolge", resourceCulture); }
        }

        public static string _tpbrep
        {
            get { return ResourceManager.GetString("_tpbrep", resourceCulture); }
        }

        public static string _tpbrgdrucken
        {
            get { return ResourceManager.GetString("_tpbrgdrucken", resourceCulture); }
        }

        public static string _tpbrgspeichern
        {
            get { return ResourceManager.GetString("_tpbrgspeichern", resourceCulture); }
        }

        public static string _tpbrmaantrag
        {
            get { return ResourceManager.GetString("_tpbrmaantrag", resourceCulture); }
        }

        public static string _tpbrmanr
        {
            get { return ResourceManager.GetString("_tpbrmanr", resourceCulture); }
        }

        public static string _tpbrourungsinf
        {
            get { return ResourceManager.GetString("_tpbrourungsinf", resourceCulture); }
        }

        public static string _tpbrsspdrucken
        {
            get { return ResourceManager.GetString("_tpbrsspdrucken", resourceCulture); }
        }

        public static string _tpbrueckgaengig
        {
            get { return ResourceManager.GetString("_tpbrueckgaengig", resourceCulture); }
        }

        public static string _tpbruecksendeetikett
        {
            get { return ResourceManager.GetString("_tpbruecksendeetikett", resourceCulture); }
        }

        public static string _tpbruecksendung
        {
            get { return ResourceManager.GetString("_tpbruecksendung", resourceCulture); }
        }

        public static string _tpbruecksendungauswaehlen
        {
            get { return ResourceManager.GetString("_tpbruecksendungauswaehlen", resourceCulture); }
        }

        public static string _tpbruecksendungfertig
        {
            get { return ResourceManager.GetString("_tpbruecksendungfertig", resourceCulture); }
        }

        public static string _tpbrunden
        {
            get { return ResourceManager.GetString("_tpbrunden", resourceCulture); }
        }

        public static string _tpbrunden2
        {
            get { return ResourceManager.GetString("_tpbrunden2", resourceCulture); }
        }

        public static string _tpbsamauftrag
        {
            get { return ResourceManager.GetString("_tpbsamauftrag", resourceCulture); }
        }

        public static string _tpbsamauftrag2
        {
            get { return ResourceManager.GetString("_tpbsamauftrag2", resourceCulture); }
        }

        public static string _tpbsammelabwicklung
        {
            get { return ResourceManager.GetString("_tpbsammelabwicklung", resourceCulture); }
        }

        public static string _tpbsammelabwicklung2
        {
            get { return ResourceManager.GetString("_tpbsammelabwicklung2", resourceCulture); }
        }

        public static string _tpbsammelgutschrift
        {
            get { return ResourceManager.GetString("_tpbsammelgutschrift", resourceCulture); }
        }

        public static string _tpbsammelrg
        {
            get { return ResourceManager.GetString("_tpbsammelrg", resourceCulture); }
        }

        public static string _tpbsammpackueb
        {
            get { return ResourceManager.GetString("_tpbsammpackueb", resourceCulture); }
        }

        public static string _tpbsastatloeschen
        {
            get { return ResourceManager.GetString("_tpbsastatloeschen", resourceCulture); }
        }

        public static string _tpbsateilen
        {
            get { return ResourceManager.GetString("_tpbsateilen", resourceCulture); }
        }

        public static string _tpbsateillager
        {
            get { return ResourceManager.GetString("_tpbsateillager", resourceCulture); }
        }

        public static string _tpbsawemoloeschen
        {
            get { return ResourceManager.GetString("_tpbsawemoloeschen", resourceCulture); }
        }

        public static string _tpbschadenmeldung
        {
            get { return ResourceManager.GetString("_tpbschadenmeldung", resourceCulture); }
        }

        public static string _tpbscheck
        {
            get { return ResourceManager.GetString("_tpbscheck", resourceCulture); }
        }

        public static string _tpbscheck1
        {
            get { return ResourceManager.GetString("_tpbscheck1", resourceCulture); }
        }

        public static string _tpbschliessen
        {
            get { return ResourceManager.GetString("_tpbschliessen", resourceCulture); }
        }

        public static string _tpbsdkurz1
        {
            get { return ResourceManager.GetString("_tpbsdkurz1", resourceCulture); }
        }

        public static string _tpbsdkurz2
        {
            get { return ResourceManager.GetString("_tpbsdkurz2", resourceCulture); }
        }

        public static string _tpbseite
        {
            get { return ResourceManager.GetString("_tpbseite", resourceCulture); }
        }

        public static string _tpbseite2
        {
            get { return ResourceManager.GetString("_tpbseite2", resourceCulture); }
        }

        public static string _tpbseitenfuss
        {
            get { return ResourceManager.GetString("_tpbseitenfuss", resourceCulture); }
        }

        public static string _tpbseitenkopf
        {
            get { return ResourceManager.GetString("_tpbseitenkopf", resourceCulture); }
        }

        public static string _tpbsenden
        {
            get { return ResourceManager.GetString("_tpbsenden", resourceCulture); }
        }

        public static string _tpbsendungsnummermanuell
        {
            get { return ResourceManager.GetString("_tpbsendungsnummermanuell", resourceCulture); }
        }

        public static string _tpbsepa
        {
            get { return ResourceManager.GetString("_tpbsepa", resourceCulture); }
        }

        public static string _tpbsepa_p
        {
            get { return ResourceManager.GetString("_tpbsepa_p", resourceCulture); }
        }

        public static string _tpbsepapaypal
        {
            get { return ResourceManager.GetString("_tpbsepapaypal", resourceCulture); }
        }

        public static string _tpbserchargen
        {
            get { return ResourceManager.GetString("_tpbserchargen", resourceCulture); }
        }

        public static string _tpbseriennummern
        {
            get { return ResourceManager.GetString("_tpbseriennummern", resourceCulture); }
        }

        public static string _tpbsern
        {
            get { return ResourceManager.GetString("_tpbsern", resourceCulture); }
        }

        public static string _tpbsern2
        {
            get { return ResourceManager.GetString("_tpbsern2", resourceCulture); }
        }

        public static string _tpbsern3
        {
            get { return ResourceManager.GetString("_tpbsern3", resourceCulture); }
        }

        public static string _tpbsonderpreise
        {
            get { return ResourceManager.GetString("_tpbsonderpreise", resourceCulture); }
        }

        public static string _tpbsonstiges
        {
            get { return ResourceManager.GetString("_tpbsonstiges", resourceCulture); }
        }

        public static string _tpbsonstigesped
        {
            get { return ResourceManager.GetString("_tpbsonstigesped", resourceCulture); }
        }

        public static string _tpbsozialemedien
        {
            get { return ResourceManager.GetString("_tpbsozialemedien", resourceCulture); }
        }

        public static string _tpbspaltenfuss
        {
            get { return ResourceManager.GetString("_tpbspaltenfuss", resourceCulture); }
        }

        public static string _tpbspaltenkopf
        {
            get { return ResourceManager.GetString("_tpbspaltenkopf", resourceCulture); }
        }

        public static string _tpbspeicherbsammeln
        {
            get { return ResourceManager.GetString("_tpbspeicherbsammeln", resourceCulture); }
        }

        public static string _tpbspeichern
        {
            get { return ResourceManager.GetString("_tpbspeichern", resourceCulture); }
        }

        public static string _tpbspeichern2
        {
            get { return ResourceManager.GetString("_tpbspeichern2", resourceCulture); }
        }

        public static string _tpbspeichern3
        {
            get { return ResourceManager.GetString("_tpbspeichern3", resourceCulture); }
        }

        public static string _tpbspeichernunddrucken
        {
            get { return ResourceManager.GetString("_tpbspeichernunddrucken", resourceCulture); }
        }

        public static string _tpbsperr
        {
            get { return ResourceManager.GetString("_tpbsperr", resourceCulture); }
        }

        public static string _tpbsperre
        {
            get { return ResourceManager.GetString("_tpbsperre", resourceCulture); }
        }

        public static string _tpbsql
        {
            get { return ResourceManager.GetString("_tpbsql", resourceCulture); }
        }

        public static string _tpbstaelonline
        {
            get { return ResourceManager.GetString("_tpbstaelonline", resourceCulture); }
        }

        public static string _tpbstaffel
        {
            get { return ResourceManager.GetString("_tpbstaffel", resourceCulture); }
        }

        public static string _tpbstammdaten
        {
            get { return ResourceManager.GetString("_tpbstammdaten", resourceCulture); }
        }

        public static string _tpbstammdaten1
        {
            get { return ResourceManager.GetString("_tpbstammdaten1", resourceCulture); }
        }

        public static string _tpbstammdaten2
        {
            get { return ResourceManager.GetString("_tpbstammdaten2", resourceCulture); }
        }

        public static string _tpbstammdaten3
        {
            get { return ResourceManager.GetString("_tpbstammdaten3", resourceCulture); }
        }

        public static string _tpbstammdaten4
        {
            get { return ResourceManager.GetString("_tpbstammdaten4", resourceCulture); }
        }

        public static string _tpbstammdaten5
        {
            get { return ResourceManager.GetString("_tpbstammdaten5", resourceCulture); }
        }

        public static string _tpbstammdaten6
        {
            get { return ResourceManager.GetString("_tpbstammdaten6", resourceCulture); }
        }

        public static string _tpbstammdaten7
        {
            get { return ResourceManager.GetString("_tpbstammdaten7", resourceCulture); }
        }

        public static string _tpbstammdaten8
        {
            get { return ResourceManager.GetString("_tpbstammdaten8", resourceCulture); }
        }

        public static string _tpbstandard
        {
            get { return ResourceManager.GetString("_tpbstandard", resourceCulture); }
        }

        public static string _tpbstart
        {
            get { return ResourceManager.GetString("_tpbstart", resourceCulture); }
        }

        public static string _tpbstatus
        {
            get { return ResourceManager.GetString("_tpbstatus", resourceCulture); }
        }

        public static string _tpbstatusaendern
        {
            get { return ResourceManager.GetString("_tpbstatusaendern", resourceCulture); }
        }

        public static string _tpbstatusloeschen
        {
            get { return ResourceManager.GetString("_tpbstatusloeschen", resourceCulture); }
        }

        public static string _tpbstatuszurueck
        {
            get { return ResourceManager.GetString("_tpbstatuszurueck", resourceCulture); }
        }

        public static string _tpbstatuszuruecksetzen
        {
            get { return ResourceManager.GetString("_tpbstatuszuruecksetzen", resourceCulture); }
        }

        public static string _tpbsteueraenderung
        {
            get { return ResourceManager.GetString("_tpbsteueraenderung", resourceCulture); }
        }

        public static string _tpbsteuerwerte
        {
            get { return ResourceManager.GetString("_tpbsteuerwerte", resourceCulture); }
        }

        public static string _tpbstop
        {
            get { return ResourceManager.GetString("_tpbstop", resourceCulture); }
        }

        public static string _tpbstorno
        {
            get { return ResourceManager.GetString("_tpbstorno", resourceCulture); }
        }
    }
}
