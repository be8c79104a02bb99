/*
 * Defines the field layout of the `eigbest` table and validates and writes its rows for the active
 * mandant. For an added row it checks stock, cost centre, inventory number, serial number and
 * storage location. It then gets an "EIB" document number, inserts the row and reads back its
 * identity into `ebsatzid`, books the stock reduction, and for collective processing writes a
 * `lagerk` record. For a modified row it runs a direct UPDATE, and a serial number is copied into
 * `serien` with belegtyp "E" for both added and modified rows. Deleting a row cancels those
 * `serien` entries. The row's table must carry the flags `lSammelabwicklung`, `lMeldungFrage`,
 * `lLagerortEingabeErforderlich` and a `ViewTabelle` in its ExtendedProperties.
 */
using priteTor;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Table descriptor for `eigbest`; the base class DDW000 drives it through fInit, fInitFilter,
    /// fRowPruefenPlus and fRelationsLoeschen.
    /// </summary>
    internal sealed class DDWeigbest : DDW000
    {
        public string _nMandantFibuVonMan { get; }

        /// <summary>
        /// One stock-booking object per descriptor instance, reused for every row passed to
        /// fRowPruefenPlus; each booking calls Bestand0 before setting Bestand and Bemerkung.
        /// </summary>
        BfSqlAelTran _aelTransaction = new BfSqlAelTran();

        /// <summary>
        /// Sets table name, key names and mandant value first, then builds the field list, assigns
        /// it to eFelder and only then calls fInit.
        /// </summary>
        public DDWeigbest()
        {
            this.ecDbTabName = "eigbest";
            // The primary key is composite: cost centre, date and the identity `ebsatzid`, given
            // as one comma-separated string.
            this.ecPrimKeyFeldName1 = "ebkst, ebdatum, ebsatzid";
            this.ecManKeyFeldName = "ebmankey";
            // The mandant key value is taken once, when the descriptor is constructed, and is also
            // used as a value in the `ebmankey` field definition below.
            this.enManKeyWert = ExeStart.DDman.nAktiverMandant;

            DDtabFelderDef tFelder = new DDtabFelderDef();

            tFelder.Add(key: "ebdatum", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebidnr", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
            tFelder.Add(key: "arben", new DDfeldDef("C", 150, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, true, "", "", -1, false));
            // The maximum for `ebmenge` keeps as many decimal nines as the decimal-places setting
            // says, e.g. a setting of 3 gives "999999999.999" and 2 gives "999999999.99";
            // Substring(1, n) on "9999" only accepts n from 0 to 3.
            tFelder.Add(key: "ebmenge", new DDfeldDef("N", 15, 3, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "999999999." + "9999".Substring(1, ExeStart.DDve._ve002MaxZulDezimalst), "", -1, false));
            tFelder.Add(key: "ebekpreis", new DDfeldDef("N", 15, 2, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "999999999.99", "", -1, false));
            tFelder.Add(key: "ebeklager", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            tFelder.Add(key: "ebmwst", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            tFelder.Add(key: "ebnotizen", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebwsdatum", new DDfeldDef("D", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebmandwaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebseriennr", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebinvnr", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebliefnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "xxgesamt", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, true, "999999999.99", "", -1, false));
            tFelder.Add(key: "ebbeakz", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "kobea", false, false, "", "", -1, false));
            // The lookup name "fiskst" is attached only when `_nMandantFibuVonMan` is non-blank;
            // otherwise the field gets an empty lookup.
            tFelder.Add(key: "ebkst", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, (string.IsNullOrWhiteSpace(_nMandantFibuVonMan) ? "" : "fiskst"), false, false, "", "", -1, false));
            tFelder.Add(key: "ebort", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "anlort", false, false, "", "", -1, false));
            tFelder.Add(key: "ebbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "eblager", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
            tFelder.Add(key: "ebmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, this.enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            // The `kolago1` lookup "kolago" depends on the storage-location check setting, and the
            // following flag is the inverse of the per-location stock setting, so both follow the
            // configuration read at construction time.
            tFelder.Add(key: "kolago1", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, (ExeStart.DDve._ve1031EingabeLagerortpruefen ? "kolago" : ""), (!ExeStart.DDve._ve1030BestaendeJeLagerortbuchen), true, "", "", -1, false));

            this.eFelder = tFelder;

            this.elBerNichtDefiniert = true;
            this.fInit();
        }

        /// <summary>
        /// Restricts the rows to one article: only a filter value that parses as an integer above
        /// zero sets `ebidnr` as a mandatory extra filter, so "0", "-5", "" or "abc" leave the
        /// filter unchanged.
        /// </summary>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            if (int.TryParse(cFilterWert, out int test) && (test > 0))
            {
                this.ecZusatzFilterFeldName = "ebidnr";
                this.ecZusatzFilterFeldWert = cFilterWert;

                // The mandatory flag and value are also copied onto the `ebidnr` field definition
                // itself, besides the descriptor's own filter name and value.
                this.eFelder[this.ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                this.eFelder[this.ecZusatzFilterFeldName].ecZusatzFilterWert = this.ecZusatzFilterFeldWert;
            }
        }

        /// <summary>
        /// Validates one row in a fixed order and stops at the first failed check. If all checks
        /// pass it writes the row: an added row is inserted and booked, a modified row is updated,
        /// and a serial number is transferred in either case. Errors are collected in the returned
        /// list, and a failed check leaves the database untouched.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oePruefListe = new DDretPruefListe();
            // FMVONMAN from the fibu mandant settings; a non-zero value switches on the
            // cost-centre description check further down.
            int nAktiverMandant70 = ExeStart.DDfimand.FMVONMAN;

            // Defaults apply when no stock record is found: stock 0, "no stock keeping" true, last
            // purchase price 0, so the quantity comparison below cannot fail on its own in that
            // case.
            decimal nBestand = 0;
            bool lOhneBestand = true;
            decimal nEKLetzter = 0;
            int nMwSt = 0;
            int nBelegnr = 0;

            bool lok = true;

            // These casts unbox directly, so each key must be present in the table's
            // ExtendedProperties as a bool.
            bool lSammelabwicklung = (bool)oRow.Table.ExtendedProperties["lSammelabwicklung"];
            bool lMeldungFrage = (bool)oRow.Table.ExtendedProperties["lMeldungFrage"];
            bool lLagerortEingabeErforderlich = (bool)oRow.Table.ExtendedProperties["lLagerortEingabeErforderlich"];

            DDretBool dlok = new DDretBool(true);

            // Reads the article's stock record for the row's article, warehouse and the active
            // mandant, with language-specific names taken from the join text in DDTabJoin; only
            // the first result row is used.
            string cSqlText = string.Format(@"
SELECT ISNULL(aspben, arben) as arben
 , ardez, arekdez, arintrast, ISNULL(asperwben, arerwben) as arerwben,
 armwstsatz, arohnebest, arintrast, mlekpreis, mlbestand
 FROM aellager WITH(NOLOCK)
 INNER JOIN ael WITH(NOLOCK) ON aridnr = mlidnr
 {0}
 WHERE mlidnr = {1}
 AND mllager = {2} 
 AND mlmankey = {3}",
                DorteRex.DDTabJoin.LeftJoin_Ael_Aelsprach,
                oRow["ebidnr"].CharExp(),
                oRow["eblager"].CharExp(),
                ExeStart.DDman.nAktiverMandant);

            DDretDataTable tAelbestard = DDRFreeSelect.bSuchToDataTable(cSqlText);

            // A result comparing greater than zero supplies stock, the no-stock flag, last
            // purchase price and VAT rate from its first row.
            if (tAelbestard > 0)
            {
                DataRow tRow = tAelbestard.fGetDataTable().Rows[0];

                nBestand = tRow.Field<decimal>("mlbestand");
                lOhneBestand = tRow.Field<bool>("arohnebest");
                nEKLetzter = tRow.Field<decimal>("mlekpreis");
                nMwSt = tRow.Field<int>("armwstsatz");
            }
            else if (!string.IsNullOrWhiteSpace(tAelbestard.ecMessage))
            {
                // A query message is reported against the table as a whole and sets lok false,
                // which skips every later check and write.
                oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "", tAelbestard.ecMessage);
                lok = false;
            }

            //----------------------------------------------------------------
            //Spalten
            //----------------------------------------------------------------
            if (lok)
            {
                // Lookup table supplied by the caller; it is used below for the inventory-number
                // duplicate check.
                DataTable tdtAelbest = oRow.Table.ExtendedProperties["ViewTabelle"] as DataTable;

                // Prüfen ob Mandantenfibu vorhanden ist, ob fiskst leer ist(für Mandantenfibu benötigt) und ob fibu vom hauptman vorhanden ist.
                if (!oRow.IsFieldEmpty("ebkst") && nAktiverMandant70 != 0 && (oRow.IsFieldEmpty("ebkstbez")))
                {
                    // Raised when a cost centre is entered, FMVONMAN is non-zero and the row's
                    // `ebkstbez` column is empty, so the row must carry an `ebkstbez` column.
                    oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "ebkst", dnI18n.Properties.Resources._tsg_400);
                    lok = false;
                }
                //Nachfrage ob ein ausreichender bestand vorhanden ist 
                else if (!((oRow["artyp"].ToString() == "L") || oRow.RowState != DataRowState.Added || tAelbestard != 0) || (nBestand < oRow.GetDec("ebmenge") && !lOhneBestand))
                {
                    // Reached for an added row whose artyp is not "L" when the stock query
                    // compares equal to zero, or whenever stock is below the quantity for an
                    // article that keeps stock, e.g. stock 5, `ebmenge` 8, `arohnebest` false.
                    oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "ebmenge", dnI18n.Properties.Resources._t0080_1_kein_ausreichender_bestand);
                    lok = false;
                }

                // Prüfen ob Inventarnummer in der Eigbest Tabelle vorhanden
                else
                {
                    // Abrufen ob Datensatz aus der View Tabelle gleich einem Datensatz aus der Eigbestand-tabelle ist.
                    String csel = "ebinvnr='" + (oRow["ebinvnr"]?.ToString().Replace("'", "''")) + "'";
                    // Single quotes in the inventory number are doubled so the RowFilter
                    // expression stays valid; the filter remains set on the shared view's
                    // DefaultView after this call.
                    tdtAelbest.DefaultView.RowFilter = csel;
                    var lVorhanden = tdtAelbest.DefaultView.ToTable().Rows.Count > 0;

                    // A duplicate blocks the row only if the number is non-empty and the row is
                    // new, or is modified with an `ebinvnr` that differs from its original
                    // version; an unchanged number on an edited row is not rechecked.
                    if (!oRow.IsFieldEmpty("ebinvnr") && (oRow.RowState == DataRowState.Added || (oRow.RowState == DataRowState.Modified && !object.Equals(oRow["ebinvnr"], oRow["ebinvnr", System.Data.DataRowVersion.Original]))) && lVorhanden)
                    {
                        oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "ebinvnr", dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden);
                        lok = false;
                    }

                    //Serienübertrag wird erst dann benötigt, wenn die Methode erfolgreich abgelaufen wurde. 
                    else
                    {
                        // Pruefungen für Seriennummern
                        string csernr = Pruefen_Sesernr(oRow);
                        // Pruefen_Sesernr returns an empty string when the serial number is
                        // acceptable, otherwise the message to show.
                        bool serilok = string.IsNullOrWhiteSpace(csernr);

                        // Fehlermeldung
                        if (!lSammelabwicklung && oRow.RowState == DataRowState.Added && !serilok && (oRow["artyp"].ToString() != "L"))
                        {
                            // A serial-number message blocks only new rows outside collective
                            // processing whose artyp is not "L"; in other cases the message is
                            // ignored.
                            oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "ebseriennr", csernr);
                            lok = false;
                        }
                        // Prüfen für das Lager.
                        else if (lLagerortEingabeErforderlich && (oRow.RowState == DataRowState.Added) && (oRow.IsFieldEmpty("kolago1")) && (oRow["artyp"].ToString() != "L"))
                        {
                            // A new non-"L" row must name a storage location when location input
                            // is required; the message is added only when `kolago1` is empty, and
                            // lok is set false either way.
                            if (oRow.IsFieldEmpty("kolago1"))
                            {
                                oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "", dnI18n.Properties.Resources._t0010_eingabe_ungueltig + " "
                                                                                          + dnI18n.Properties.Resources._tsg_207
                                                                                          + " (<> 0)");
                            }
                            lok = false;
                        }
                    }
                }
            }

            //----------------------------------------------------------------
            //Datatable in Ähnliche Tabellen schreiben
            //----------------------------------------------------------------
            if (lok)
            {
                // Only added rows get a document number, an insert and stock bookings; modified
                // rows go to the UPDATE further down.
                if (oRow.RowState == DataRowState.Added)
                {
                    // bewertugspreis
                    decimal nBewertungspreis = oRow.Field<decimal>("ebekpreis");
                    //--------------------------------------------------------
                    //weitere restriktionen
                    //--------------------------------------------------------
                    if (oRow["artyp"].ToString() == "L")
                    {
                        // For artyp "L" the VAT rate is reread from the article master alone,
                        // because such rows may have no stock record.
                        cSqlText = @"
SELECT armwstsatz, ISNULL(aspben, arben) as arben, ardez, arekdez, arintrast, 
 ISNULL(asperwben, arerwben) as arerwben
 FROM ael WITH(NOLOCK)
 " + DorteRex.DDTabJoin.LeftJoin_Ael_Aelsprach + @"
 WHERE aridnr = " + oRow["ebidnr"].CharExp();


                        //----------------------------------------------------
                        //MwSt-Satz des Artikels ermitteln
                        //----------------------------------------------------
                        DDretDataTable tAel = DDRFreeSelect.bSuchToDataTable(cSqlText);

                        if (tAel > 0)
                        {
                            DataRow tRow = tAel.fGetDataTable().Rows[0];

                            nMwSt = tRow.Field<int>("armwstsatz");
                        }
                    }

                    //--------------------------------------------------------
                    // Belegnummer besorgen
                    //--------------------------------------------------------
                    DDretInt oiAntwBelegnr = Bf.Get_Belegnr("EIB", 0, 0, "", 0, false);

                    // A document number of type "EIB" is written into the row before the insert,
                    // so the INSERT and later the serien record carry it.
                    if (string.IsNullOrWhiteSpace(oiAntwBelegnr.ecMessage))
                    {
                        oRow["ebbelnr"] = oiAntwBelegnr.enIntValue;
                        nBelegnr = oRow.Field<int>("ebbelnr");
                    }
                    else
                    {
                        string cMessage = oiAntwBelegnr.ecMessage;
                        oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "ebbelnr", cMessage);
                        // Without a document number nothing of the row is written or booked.
                        return oePruefListe;
                    }

                    //--------------------------------------------------------
                    // Erfassen
                    //--------------------------------------------------------
                    BfSqlWrite oTran = new BfSqlWrite("oTran");
                    // This connection is shared by the insert and the `lagerk_speichern` call
                    // below.
                    oTran.bConnect();

                    // The returned identity is stored in `ebsatzid` right away;
                    // Serien_aus_Eigbest_insert and fRelationsLoeschen link the `serien` entries
                    // through that value.
                    DDretInt oiEigbestId = fInsertEigbestUndGetIdentity(oTran, oRow);

                    oRow["ebsatzid"] = oiEigbestId.enIntValue;

                    //--------------------------------------------------------
                    // Bestand buchen, bei Eigenbestand nicht erfolgt
                    //--------------------------------------------------------
                    if (lok && !lSammelabwicklung && ((oRow["artyp"].ToString() == "L") ? lOhneBestand : true))
                    {
                        // Stock is booked outside collective processing, always for non-"L" rows
                        // and for "L" rows only when the article has the no-stock flag; the
                        // quantity is booked negative, e.g. `ebmenge` 3 books -3 under code "HBB".
                        this._aelTransaction.Bestand0();
                        this._aelTransaction.Bestand = oRow.GetDec("ebmenge") * -1;
                        this._aelTransaction.Bemerkung = oRow.GetString("ebnotizen");

                        // `dlok` starts as true, so when no booking is made the storage-location
                        // booking below still depends only on its own conditions.
                        dlok = _aelTransaction.BestandBuchen(oRow.Field<int>("ebidnr"), oRow.Field<string>("eblager"), "HBB", "", "", false, false);

                        if (!string.IsNullOrWhiteSpace(dlok.ecMessage))
                        {
                            oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "BestandBuchen", dlok.ecMessage);
                            lok = false;
                        }
                    }

                    // The per-location booking runs only after a booking result without failure
                    // and when location input is required and `kolago1` is filled.
                    if (dlok && (lLagerortEingabeErforderlich && !oRow.IsFieldEmpty("kolago1")))
                    {
                        pelveRel.Logistik.BuchenBestaendeJeLagerOrt Lagerorte = new pelveRel.Logistik.BuchenBestaendeJeLagerOrt();

                        Lagerorte.Bestand0();
                        Lagerorte.BookInventory.Control = "BUCHEN";
                        Lagerorte.BookInventory.TransProtTyp = "";
                        Lagerorte.BookInventory.LagoProtTyp = "EIB";
                        Lagerorte.BookInventory.Table = null;
                        Lagerorte.BookInventory.BelID = 0;
                        Lagerorte.BookInventory.BelTyp = "";
                        Lagerorte.BookInventory.BelNr = 0;
                        Lagerorte.BookInventory.IdNr = oRow.Field<int>("ebidnr");
                        Lagerorte.BookInventory.PosNr = 0;
                        Lagerorte.BookInventory.Lager = oRow.Field<string>("eblager");
                        Lagerorte.BookInventory.Lago1 = oRow.Field<string>("kolago1");
                        // Negated like the main stock booking so both reduce stock by the same
                        // quantity.
                        Lagerorte.BookInventory.Menge = -oRow.Field<decimal>("ebmenge");
                        Lagerorte.BookInventory.ManKey = ExeStart.DDman.nAktiverMandant;

                        dlok = Lagerorte.BBL(null);
                    }

                    //--------------------------------------------------------
                    // Darstellung im Kassenbericht
                    //--------------------------------------------------------
                    if ((lSammelabwicklung && (oRow["artyp"].ToString() == "L") && !lOhneBestand) & lMeldungFrage)
                    {
                        // In collective processing an "L" article that keeps stock is written to
                        // `lagerk` with type "E" and the new document number. The purchase price
                        // comes from `ebekpreis` and the stock value from the stock record's last
                        // purchase price. The condition combines its parts with a
                        // non-short-circuit `&`.
                        DDretBool oibool = Dsprod.lagerk_speichern(oTran,
                                                                   pcBelTyp: "E",
                                                                   plBestandbuchen: true,
                                                                   pcUbeltyp: "E",
                                                                   pnUbelnr: nBelegnr,
                                                                   pcAksammstat: "N",
                                                                   pnAkbeakz: oRow.Field<int>("ebbeakz"),
                                                                   pnApidnr: oRow.Field<int>("ebidnr"),
                                                                   pcLager: oRow.Field<string>("eblager"),
                                                                   pnMenge: oRow.Field<decimal>("ebmenge"),
                                                                   pnEKPreis: nBewertungspreis,
                                                                   pnEKLager: nEKLetzter);

                        lok = oibool.elOk;
                        string ucfhler = oibool.ecMessage;

                        if (!lok) oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "", ucfhler);
                    }
                }

                //--------------------------------------------------------
                // Seriennummer in Serien-Tabelle übertragen
                //--------------------------------------------------------
                if (lok && !lSammelabwicklung)
                {
                    // Runs for added and modified rows alike whenever validation and earlier
                    // writes succeeded, outside collective processing and with a serial number
                    // entered.
                    if (!oRow.IsFieldEmpty("ebseriennr"))
                    {
                        lok = Serien_aus_Eigbest_insert(oRow);
                    }
                }

                // Edits go straight to `eigbest` by `ebsatzid` and stamp workstation, today's date
                // and the current time as hhmm; quantity, article and warehouse are not part of
                // this UPDATE.
                if (oRow.RowState == DataRowState.Modified)
                {
                    string cSqlArtikelUpd =
$@"
UPDATE eigbest
SET ebdatum = {oRow["ebdatum"].CharExp()}
, ebkst = {oRow["ebkst"].CharExp()}
, ebekpreis = {oRow["ebekpreis"].CharExp()}
, ebnotizen = {oRow["ebnotizen"].CharExp()}
, ebwsname =  {ExeStart.DDdspath._dWorkStation.CharExp(false)}
, ebwsdatum = {System.DateTime.Today.CharExp(false)}
, ebwszeit =  {System.DateTime.Now.TimeOfDay.ToString("hhmm").CharExp(false)}
, ebort = {oRow["ebort"].CharExp()}
, ebseriennr = {oRow["ebseriennr"].CharExp()}
, ebinvnr = {oRow["ebinvnr"].CharExp()}
, ebliefnr = {oRow["ebliefnr"].CharExp()}
WHERE ebsatzid = {oRow["ebsatzid"].CharExp()}"
;
                    // Runs through its own BfSqlWrite instance, separate from the insert
                    // connection used for added rows.
                    DDretBool fein = new BfSqlWrite("oTranAel").bTranConnExecCommit(cSqlArtikelUpd, "update_eigbest");
                    lok = fein.elOk;
                    string gcfhler = fein.ecMessage;

                    if (!lok) oePruefListe.fAddFeldFehlerText(this.ecDbTabName, "", gcfhler);
                }
            }

            return oePruefListe;
        }

        /// <summary>
        /// On deletion, every `serien` entry with belegtyp "E" and `sebelid` equal to the deleted
        /// row's `ebsatzid` is marked cancelled with 'S' and stamped with date, workstation and
        /// 24-hour time.
        /// </summary>
        protected override DDretBool fRelationsLoeschen(DDprimKey oPrimKey)
        {
            DDretBool oRetVal = new DDretBool(true);
            string cSqlUpd =
            $@"
UPDATE serien
SET sestorno = 'S' 
, sestdatum = {System.DateTime.Today.CharExp(false)}
, sestname = {ExeStart.DDdspath._dWorkStation.CharExp(false)}
, sestzeit = {System.DateTime.Now.ToString("HHmm").CharExp(false)}
 WHERE sebeltyp = {'E'.CharExp()}
 AND sebelid = {SqlFuncString.CharExp(oPrimKey["ebsatzid"])}";

            oRetVal = new BfSqlWrite("oTranAel").bTranConnExecCommit(cSqlUpd, "upd_eigb_ser");
            return oRetVal;
        }


        #region Diese Methode andere Tabellen
        /// <summary>
        /// Seriennummer eigbest
        /// </summary>
        /// <param name="oRow"></param>
        /// <returns></returns>
        public static string Pruefen_Sesernr(DataRow oRow)
        {
            // Stays empty when no check applies, which callers read as success.
            string message = "";
            // wenn gewissen voraussetzung erfüllt sind. Nachher soll entweder die eingabe bestätigt werden oder man wird direkt
            // wieder aufgefordert die Eingabe zu korrigieren.
            if ((!((Convert.ToInt32(oRow["arsernr"]) != 1) && (Convert.ToInt32(oRow["archargen"]) != 1)) && ExeStart.DDve._ve1317SernZwangEigbest)
                || !oRow.IsFieldEmpty("ebseriennr"))
            {
                // Checks run only when serial entry is forced for serial or batch articles by the
                // `_ve1317` setting, or when a serial number was typed in. A non-serial, non-batch
                // article therefore gets here only with a typed number and is rejected.
                if ((Convert.ToInt32(oRow["arsernr"]) != 1) && !(Convert.ToInt32(oRow["archargen"]) == 1))
                    // Kein Seriennummern-/Chargenartikel:
                    // arsernr = 1 lässt auf Seriennummernartikel schließen
                    // archargen = 1 lässt auf einen Chargenartikel schließen
                    message = dnI18n.Properties.Resources._t1233_seriennummer_ungueltig;
                else if (oRow.IsFieldEmpty("ebseriennr"))
                    // Seriennummern-/Chargenartikel ohne Eingabe
                    message = mellaVio.Properties.Resources._t0307_sernr_leer;
                else if ((Convert.ToInt32(oRow["arsernr"]) == 1) && (Convert.ToInt32(oRow["ebmenge"]) > 1))
                    // Seriennummernartikel mit Menge größer 1
                    message = dnI18n.Properties.Resources._t1629_position_nur_menge_1;

                // Neue Daten besorgen
                else
                {
                    // Looks up non-cancelled serien entries (`sestorno` blank) for the number, the
                    // article `aridnr` and the active mandant, ordered by `seserid` so the last
                    // row is the newest.
                    string cSelSer = string.Format(@"
SELECT sesernr,seidnr,selager
,seaus,sechargen,seserac
FROM serien WITH(NOLOCK)
WHERE sesernr = {0} 
AND seidnr = {1} 
AND semankey = {2}
AND sestorno = {3}
ORDER BY seserid",
                        oRow["ebseriennr"].CharExp(),
                        oRow["aridnr"].CharExp(),
                        ExeStart.DDman.nAktiverMandant,
                        " ".CharExp(false));

                    // A result comparing equal to zero means the number is unknown; if it neither
                    // equals nor exceeds zero, the message stays empty.
                    DDretDataTable tSel = DDRFreeSelect.bSuchToDataTable(cSelSer);

                    // Wenn keine Werte ermittelt werden konnten
                    if (tSel == 0)
                    {
                        message = dnI18n.Properties.Resources._t1613_snr_nicht_vorhanden;
                    }
                    // Wenn welche ermittelt werden konnten. Geprüft wird der letzte Satz.
                    else if (tSel > 0)
                    {
                        // Only the newest entry decides the warehouse comparison.
                        DataRow drow = tSel.fGetDataTable().Rows[tSel.enCount - 1];
                        string clager = drow.Field<string>("selager");

                        // Abweichende Läger werden abgelehnt
                        if (!(oRow["eblager"].ToString() == clager))
                            message = dnI18n.Properties.Resources._t1615_snr_abweichendes_lager;
                        // Die Menge der Serien-Nr.-Menge muss "größer" sein als die gelistete im Lager"
                        else
                        {
                            // Methode zur Prüfung ob im Lager
                            bool pruefimlager = Pruefen_Ob_Im_Lager(tSel, Convert.ToDecimal(oRow["ebmenge"]));

                            // Fehlermeldungstext setzen
                            if (!pruefimlager)
                            {
                                // A failed stock check gives the batch message for batch articles
                                // and the "already issued" serial message otherwise.
                                message = (oRow.GetInt("archargen") == 1) ? dnI18n.Properties.Resources._t1234_chargennrnichtoderinnichtausreichenderanzahlimlager : mellaVio.Properties.Resources._t0316_sernr_aus_erfasst;
                            }
                        }
                    }

                }
            }
            return message;
        }

        /// <summary>
        /// Prüfung ob im Lager vorhanden
        /// </summary>
        /// <param name="pcCursor"></param>
        /// <param name="pnMengeDieImLagerVorhandenseinMuss"></param>
        /// <returns></returns>
        public static bool Pruefen_Ob_Im_Lager(DDretDataTable pcCursor, decimal pnMengeDieImLagerVorhandenseinMuss)
        {
            // Decides from the newest entry whether it is a batch; batch entries are summed over
            // all rows, serial entries are judged by the newest row alone.
            bool lok = true;
            DataRow tLetzteGefundeneSerie = pcCursor.fGetDataTable().Rows[pcCursor.enCount - 1];

            if (Convert.ToInt32(tLetzteGefundeneSerie["sechargen"]) == 1)
            {
                var nVerwenden = default(decimal);
                var nGeliefert = default(decimal);

                // The column index of `seserac` is looked up by name and then used in
                // Field<decimal>(i); without that column both sums stay 0.
                for (int i = 0; i < pcCursor.DataTable.Columns.Count; i++)
                {
                    if (pcCursor.DataTable.Columns[i].ColumnName == "seserac")
                    {
                        // Entries with `seaus` false count as received and those with true as
                        // issued, e.g. received 10 and issued 6 allow a further 4 but reject 5,
                        // because 6 + 5 = 11 exceeds 10.
                        nVerwenden = pcCursor.DataTable.AsEnumerable().Where(r => r.Field<bool>("seaus") == false).Sum(x => Convert.ToDecimal(x.Field<decimal>(i)));
                        nGeliefert = pcCursor.DataTable.AsEnumerable().Where(r => r.Field<bool>("seaus") == true).Sum(x => Convert.ToDecimal(x.Field<decimal>(i)));
                    }
                }

                // Meldung wenn bei Chargenartikel nicht ausreichend auf dem Lager vorhanden.
                if (nGeliefert + pnMengeDieImLagerVorhandenseinMuss > nVerwenden)
                    lok = false;
                else
                    lok = true;
            }
            else
            {
                // A serial number counts as already issued when `seaus` reads "1" or "True",
                // covering both numeric and boolean column types.
                if (tLetzteGefundeneSerie["seaus"].ToString().Equals("1") || tLetzteGefundeneSerie["seaus"].ToString().Equals(bool.TrueString))
                    lok = false;
                else
                    lok = true;
            }

            return lok;
        }

        /// <summary>
        /// Neuen Satz in Eigbest einfügen
        /// </summary>
        /// <returns> INSERT in die Tabelle eigbest. Dabei wird der Identity Key als nInt geliefert. </returns>
        internal DDretInt fInsertEigbestUndGetIdentity(BfSqlWrite oTran, DataRow oRow)
        {
            // Inserts the row through the caller's open BfSqlWrite and returns the new identity
            // wrapped in a DDretInt.
            DDretInt oRetVal = new DDretInt(0);

            // `ebmwst` is written with this local value 19, not with the row's `ebmwst` field.
            int MWSt = 19;

            // Mandant, workstation, today's date and currency come from the program state;
            // `ebwszeit` and all other values come from the row.
            string cSqlInsert =
       $@"
       INSERT INTO eigbest(ebmankey, ebidnr, ebmenge, ebekpreis, ebeklager, ebmwst, ebbeakz
       , ebdatum, ebbelnr, ebkst, ebnotizen, ebwsname, ebwsdatum, ebwszeit
       , eblager, ebmandwaeh, ebort, ebseriennr, ebinvnr, ebliefnr)
       VALUES(
       {ExeStart.DDman.nAktiverMandant},
       {oRow["ebidnr"].CharExp()},
       {oRow["ebmenge"].CharExp()},
       {oRow["ebekpreis"].CharExp()},
       {oRow["ebeklager"].CharExp()}, 
       {MWSt.CharExp()},
       {oRow["ebbeakz"].CharExp()},
       {oRow["ebdatum"].CharExp()},
       {oRow["ebbelnr"].CharExp()},
       {oRow["ebkst"].CharExp()},
       {oRow["ebnotizen"].CharExp()},
       {ExeStart.DDdspath._dWorkStation.CharExp(false)},
       {System.DateTime.Today.CharExp(false)},
       {oRow["ebwszeit"].CharExp()},
       {oRow["eblager"].CharExp()},
       {ExeStart.DDve._ve006Waehrungskuerzel.CharExp(false)},
       {oRow["ebort"].CharExp()},
       {oRow["ebseriennr"].CharExp()},
       {oRow["ebinvnr"].CharExp()},
       {oRow["ebliefnr"].CharExp()}
       )
       ";

            oRetVal = oTran.fInsertUndGetIdentity(cSqlInsert);
            return oRetVal;
        }

        /// <summary>
        /// Records the eigbest entry as an issue in `serien` (`seaus` "1", belegtyp "E", `sebelid`
        /// = `ebsatzid`), so it must run after `ebsatzid` holds the inserted identity.
        /// </summary>
        public static bool Serien_aus_Eigbest_insert(DataRow oRow)
        {
            // Chargenartikel
            int r = oRow.Field<int>("archargen") == 1 ? 1 : 0;

            // Menge: bei Chargenartikel die eingegebene, sonst 1
            decimal o = oRow.Field<int>("archargen") == 1 ? oRow.Field<decimal>("ebmenge") : 1;

            // A batch article stores `sechargen` 1 and the entered quantity in `seserac`; any
            // other article stores 0 and 1, e.g. a serial article with `ebmenge` 1 gives 0 and 1.
            string cSqlInsert = string.Format(@"
INSERT INTO serien
(seaus, 
sesernr,
seidnr,
sechargen,
seserac,
sekdnummer,
sebeltyp,
sebelnr,
sebelid,
sedatum,
sezeit,
sebea,
seposnr,
selager,
semankey,
seseridgr
) VALUES (
{0},
{1},
{2},
{3},
{4},
{5},
{6},
{7},
{8},
{9},
{10},
{11},
{12},
{13},
{14},
{15}
)",
                    "1".CharExp(false),
                    oRow["ebseriennr"].CharExp(),
                    oRow["ebidnr"].CharExp().CharExp(false),
                    r.CharExp(),
                    o.CharExp(),
                    "0".CharExp(false),
                    "E".CharExp(false),
                    oRow["ebbelnr"].CharExp(),
                    oRow["ebsatzid"].CharExp(),
                    System.DateTime.Today.CharExp(false),
                    oRow["ebwszeit"].CharExp(),
                    oRow["ebbeakz"].CharExp(),
                    "1".CharExp(false),
                    oRow["eblager"].CharExp(),
                    ExeStart.DDman.nAktiverMandant,
                    "0".CharExp(false));

            // The insert runs on its own BfSqlWrite instance and does not share the connection
            // used for the eigbest insert.
            DDretBool oRetVal = new BfSqlWrite("oTranAel").bTranConnExecCommit(cSqlInsert, "serien_aus_eigbest_uebernehm");

            // The result object is converted to bool, which callers use as the success flag.
            return (bool)oRetVal;
        }
        #endregion
    }
}
