/*
 * Books stock changes of one article in one aellager row of a client key and keeps the article's
 * averaged prices in step. A caller sets the delta properties and incoming prices, then calls
 * BestandBuchen. It loads article, aelek and aellager values into _tmpAelTranRow, rejects bookings
 * that would drive a stock column below zero, and lets AlleMischEkBerechnen and
 * AlleKalkEkBerechnen compute new weighted averages. It then sends the aellager UPDATE with the
 * text gathered in SqlKalkEk, SqlPrepEk and SqlProt as one batch, and Bestand0 clears the deltas.
 * Connection and transaction live in the BfSqlWrite held by InnerTransaction.
 */
using pelveRel.DorteRex;
using fenvoBex;
using zaldeTra;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel
{
    /// <summary>
    /// <para>2024-09-16: Grundgerüst für Minimale Funktionen eines BfSqlAelTran (Bestand/Preis fortschreiben)</para>
    /// </summary>
    internal sealed class BfSqlAelTran : IDisposable
    {
        #region Class Consts&Fields&Props&Ctor

        /// <summary>
        /// <para>2024-09-16: Soll für Diverse Korrekturen keine Messagebox angezeigt werden, muss dies zuvor auf TRUE gesetzt werden, da ./NET hier Keine Messagebox verwendbar</para>
        /// </summary>
        [Obsolete("In .NET nicht sinnvoll, da Datenklasse keine Messagebox anzeigt")]
        internal bool OhneMeldung { get; set; } = false;
        /// <summary>
        /// <para>2024-09-16: Hier wird je nach Transaktionstyp die zu verwendende ConnectionstypFunktion aufgerufen</para>
        /// </summary>
        internal BfSqlWrite InnerTransaction { get; private set; }

        /// <summary>
        /// Row loaded by BestandBuchen holding ael, aelek and aellager values with ISNULL defaults.
        /// AlleKalkEkBerechnen, AlleMischEkBerechnen, ReinEkBerechnen and
        /// GetSelectEkAusEk2AusFremdNehmen throw ArgumentException while it is null, so they only
        /// work after BestandBuchen has stored a row. It is stored only on its stock-keeping path.
        /// Dispose clears the table behind it.
        /// </summary>
        private DataRow _tmpAelTranRow
        {
            get;
            set;
        }
        /// <summary>
        /// Default name used by BeginnTransaction, CommitTransaction and RollbackTransaction when
        /// they get a blank name, and the prefix of the one-shot commit name in BestandBuchen. Only
        /// the string constructor sets it; the protocol constructor leaves it null.
        /// </summary>
        private readonly string _transactionName;
        /// <summary>
        /// Static, so it is shared by every instance. Null means not yet counted. BestandBuchen
        /// fills it once from the active client's active type-1 koereig rows; a failed count leaves
        /// it null, so the next booking tries again. A value above zero makes BestandBuchen call
        /// Bestand_Ereignis after a successful write.
        /// </summary>
        private static int? _gnEreigCount_Typ1_Bestand;
        /// <summary>
        /// Written to bestammnr in protocol inserts. BestandsProtokoll derives a value from
        /// TmpStamm or TmpRsLief only while this is 0. EkPreis2_SqlPrbest overwrites it, and
        /// Bestand0 resets it to 0.
        /// </summary>
        internal int StammNr { get; set; }
        /// <summary>
        /// Row whose kdnummer, or failing that lfnummer, supplies the protocol's stamm number when
        /// StammNr is 0.
        /// </summary>
        internal DataRow TmpStamm { get; set; }
        /// <summary>
        /// Fallback row whose lfnummer supplies the stamm number. BestandsProtokoll only reads it
        /// when TmpStamm is null.
        /// </summary>
        internal DataRow TmpRsLief { get; set; }
        /// <summary>
        /// Written to beprotnr of every protocol insert.
        /// </summary>
        internal int ProtokollNr { get; set; }
        /// <summary>
        /// Written to beoper. BestandsProtokoll pads it to 5 characters, and EkPreis2_SqlPrbest
        /// truncates it to 5.
        /// </summary>
        internal string ProtokollOper { get; set; }
        /// <summary>
        /// Written to beform when BestandsProtokoll gets no form. It is padded to 10 characters
        /// there and truncated to 10 in EkPreis2_SqlPrbest.
        /// </summary>
        internal string CallingFormName { get; set; }

        /// <summary>
        /// Builds the article-level Kalk-EK over all warehouses of ManKey. With bestandTyp "B" it
        /// uses aeekpreis; any other value uses aeekprep. It executes nothing: the UPDATE goes into
        /// SqlKalkEk or SqlPrepEk, and the protocol goes into SqlProt via BestandsProtokoll.
        /// BestandBuchen then sends all of it. It is reached through AlleMischEkBerechnen, which
        /// passes the new warehouse Misch-EK as neuerMischEkLager.
        /// </summary>
        internal decimal AlleKalkEkBerechnen(string bestandTyp, decimal bestandsAenderung, decimal kalkEkAenderung, string lager, decimal neuerMischEkLager)
        {
            #region Deklarationen und Prüfung
            if (_tmpAelTranRow == null) throw new ArgumentException("AelTranRow wurde nicht erstellt! (Kommt aus BestandBuchen)");
            // Starts true, so a booking without quantity change or with an unchanged price still
            // reaches the assignment of KalkEk or MischPrep. No SQL is produced then, because
            // neuerKalkEk equals the stored price.
            bool kalkUpdate = true;
            string sql;
            decimal altKalkEk = (bestandTyp == "B" ? _tmpAelTranRow.Field<decimal>("aeekpreis") : _tmpAelTranRow.Field<decimal>("aeekprep"));
            decimal neuerKalkEk = altKalkEk;
            decimal neuerGesamtbestand = 0;
            
            string sqlArIdNr = _tmpAelTranRow.Field<int>("aridnr").CharExp();
            #endregion

            #region Eigentlicher Code
            // Only a real quantity change at a different price can move the average. Otherwise
            // neuerKalkEk stays the stored price.
            if (bestandsAenderung != 0 && kalkEkAenderung != altKalkEk)
            {
                string sqlLager = _tmpAelTranRow.Field<string>("mllager").CharExp(false);
                string bestandsTypenASL = "mlbestand + mlbestwe + mlresbest + mlfvorfakt + mlonlres";
                if (!ExeStart.DDve._ve771Bestand2NichtInMischEk) { bestandsTypenASL += " + mlbest2"; }

                // Sums the weighted quantities of all warehouses of the client, each row
                // multiplied by vmlek from the joined vemand data. xMisch is the vmlek of the
                // booked warehouse, xLagCount the sum of vmlek over all rows, and xEkDez the
                // decimal count for rounding. The aellager UPDATE of the running booking is sent
                // only later by BestandBuchen, so these sums hold the stock before the booking.
                sql = $@"
SELECT SUM(({bestandsTypenASL}) * vmlek) AS xBestand,
       SUM(mlrepbest * vmlek) AS xRepBest,
       SUM(CASE WHEN vmllager = {sqlLager} THEN vmlek ELSE 0 END) AS xMisch,
       SUM(vmlek) AS xLagCount,
       MAX(arekdez) AS xEkDez
FROM aellager WITH(NOLOCK)
{DDTabJoin.InnerJoin_Aellager_Ael}
{DDTabJoin.LeftJoin_Aellager_Vemand}
WHERE mlidnr = {sqlArIdNr} AND mlmankey = {ManKey}
GROUP BY mlidnr";
                var dtEk = DDRFreeSelect.bSuchToDataTable(sql, "AlleKalkEkBerechen_Bestand");
                if (dtEk.elOk && dtEk.fGetTopOne() is DataRow rowEk)
                {
                    // The booked warehouse has vmlek 0, so its price does not count toward the
                    // Kalk-EK. Nothing is written and KalkEk or MischPrep is not touched.
                    if (rowEk.Field<int>("xMisch") == 0)
                    {
                        kalkUpdate = false;
                    }
                    else
                    {
                        neuerGesamtbestand = bestandTyp == "B" ? rowEk.Field<decimal>("xBestand") : rowEk.Field<decimal>("xRepBest");
                        // When only one warehouse counts, the Kalk-EK simply takes that
                        // warehouse's new Misch-EK.
                        if (rowEk.Field<int>("xLagCount") == 1)
                        {
                            kalkUpdate = true;
                            neuerKalkEk = neuerMischEkLager;
                        }
                        else
                        {
                            if ((neuerGesamtbestand + bestandsAenderung) != 0)
                            {
                                // Weighted average over the client total. Example: altKalkEk 10.00
                                // on 30 units, 10 units arriving at 16.00 gives (300 + 160) / 40 =
                                // 11.50, rounded away from zero to xEkDez decimals.
                                neuerKalkEk = Math.Round(((altKalkEk * neuerGesamtbestand) + (kalkEkAenderung * bestandsAenderung)) / (neuerGesamtbestand + bestandsAenderung), rowEk.Field<byte>("xEkDez"), MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // A change that brings the client total to exactly zero would
                                // divide by zero, so the incoming price is taken as it is.
                                neuerKalkEk = kalkEkAenderung;
                            }
                        }
                    }
                }
                else
                {
                    // A failed query or one without a row leaves the price untouched and skips the
                    // update block.
                    kalkUpdate = false;
                }
            }

            if (kalkUpdate)
            {
                if (bestandTyp == "B")
                {
                    if (_tmpAelTranRow.Field<decimal>("aeekpreis") != neuerKalkEk)
                    {
                        // Assigns rather than appends, so only the last Kalk-EK update of a
                        // booking is kept. It also resets aemark to 0.
                        SqlKalkEk = $@"
UPDATE aelek SET 
    aeekpreis = {neuerKalkEk.CharExp()}, 
    updtime = default, 
    aemark = 0
WHERE aeidnr = {sqlArIdNr}
AND aemankey = {ManKey.CharExp()}";

                        // Protocol key is the first character of ProtKey plus "EM"; for example,
                        // ProtKey "VBB" gives "VEM". The stored quantity is menge minus vorMenge,
                        // which equals bestandsAenderung.
                        BestandsProtokoll(
                            _tmpAelTranRow.Field<int>("aridnr"),
                            ProtKey.FirstOrDefault() + "EMP".Substring(0, 2),
                            BelegTypNr,
                            vorMenge: neuerGesamtbestand,
                            menge: neuerGesamtbestand + bestandsAenderung,
                            vorWert: _tmpAelTranRow.Field<decimal>("aeekpreis"),
                            wert: neuerKalkEk,
                            kennzeichen_kokomanb: "",
                            ekPreisEingang: kalkEkAenderung
                        );

                        // With no cross-client surcharge configured, clients that carry no stock
                        // of the article get the same Kalk-EK. Their UPDATE and insert text is
                        // appended to SqlKalkEk, so it goes out in the same batch.
                        if (ExeStart.DDve._ve980EKMandantenuebegreifendAufschlag == 0)
                        {
                            string sqlEkFremdMandant = SetEkFremdMandantOhneBestand(_tmpAelTranRow.Field<int>("aridnr"), neuerKalkEk);
                            SqlKalkEk += sqlEkFremdMandant;
                        }
                    }

                    // Set even when the price did not change, so callers can read the current
                    // Kalk-EK after a booking.
                    KalkEk = neuerKalkEk;
                }
                else
                {
                    if (_tmpAelTranRow.Field<decimal>("aeekprep") != neuerKalkEk)
                    {
                        SqlPrepEk = $@"
UPDATE aelek SET 
    aeekprep = {neuerKalkEk.CharExp()},
    updtime = default
WHERE aeidnr = {sqlArIdNr}
AND aemankey = {ManKey.CharExp()}";

                        BestandsProtokoll(
                            _tmpAelTranRow.Field<int>("aridnr"),
                            ProtKey.FirstOrDefault() + "EMP".Substring(0, 2),
                            BelegTypNr,
                            vorMenge: neuerGesamtbestand,
                            menge: neuerGesamtbestand + bestandsAenderung,
                            vorWert: _tmpAelTranRow.Field<decimal>("aeekprep"),
                            wert: neuerKalkEk,
                            kennzeichen_kokomanb: "",
                            ekPreisEingang: kalkEkAenderung
                        );
                    }
                    // For the repair type, AlleMischEkBerechnen overwrites this value right after
                    // the call with the warehouse Misch value.
                    MischPrep = neuerKalkEk;
                }
            }
            
            #endregion

            // AlleMischEkBerechnen does not use the returned value; the results travel through
            // KalkEk, MischPrep and the SQL buffers.
            return neuerKalkEk;
        }

        /// <summary>
        /// Berechnet den neuen Misch-EK des Lagers und anschließend den Kalk-EK des Artikels.
        /// </summary>
        /// <param name="bestand">Bestandstyp: 'B' für Bestand; 'R' für Reparaturbestand</param>
        /// <param name="bestandaenderung">Bestands-Änderung ggü. bisherigem Wert</param>
        /// <param name="ekAenderung">EK-Änderung ggü. bisherigem Wert</param>
        /// <returns>Gibt den neuen Misch-EK des Lagers zurück, welcher sich durch die Bestandsänderung und EK-Änderung ergibt.</returns>
        internal decimal AlleMischEkBerechnen(string bestand, decimal bestandaenderung, decimal ekAenderung, decimal kalkEkAenderung)
        {
            #region Deklarationen + Prüfung
            // Same precondition as the other price helpers: BestandBuchen must have stored the row
            // first.
            if (_tmpAelTranRow == null) throw new ArgumentException("AelTranRow wurde nicht erstellt! (Kommt aus BestandBuchen)");
            string lager = _tmpAelTranRow.Field<string>("mllager");
            decimal altMischEk = (bestand == "B" ? _tmpAelTranRow.Field<decimal>("mlekpreis") : _tmpAelTranRow.Field<decimal>("mlekprep")); //alter Misch-EK
            decimal neuerMischEk; //neuer Misch-EK
            
            #endregion

            #region Eigentlichen Code
            //Preis im Lager setzen
            if (bestandaenderung != 0 && ekAenderung != altMischEk)
            {
                // "B" sums the five stock columns that carry the Misch-EK, and any other type uses
                // mlrepbest. Unless _ve771Bestand2NichtInMischEk is set, mlbest2 is added below
                // for either type. These are the stored values before the booking.
                decimal gesamtbestand = (bestand == "B"
                    ? _tmpAelTranRow.Field<decimal>("mlbestand")
                    + _tmpAelTranRow.Field<decimal>("mlbestwe")
                    + _tmpAelTranRow.Field<decimal>("mlresbest")
                    + _tmpAelTranRow.Field<decimal>("mlonlres")
                    + _tmpAelTranRow.Field<decimal>("mlfvorfakt")
                        : _tmpAelTranRow.Field<decimal>("mlrepbest"));
                if (!ExeStart.DDve._ve771Bestand2NichtInMischEk) { gesamtbestand += _tmpAelTranRow.Field<decimal>("mlbest2"); }
                if ((gesamtbestand + bestandaenderung) != 0)
                {
                    // Weighted average in the warehouse. Example: altMischEk 5.00 on 20 units, 10
                    // units at 8.00 gives (100 + 80) / 30 = 6.00, rounded to arekdez decimals.
                    neuerMischEk = Math.Round(((altMischEk * gesamtbestand) + (ekAenderung * bestandaenderung)) / (gesamtbestand + bestandaenderung), _tmpAelTranRow.Field<byte>("arekdez"), MidpointRounding.AwayFromZero);
                } 
                else
                {
                    // When the booking empties the warehouse exactly, the old Misch-EK is kept.
                    // AlleKalkEkBerechnen and ReinEkBerechnen take the incoming price in this case
                    // instead.
                    neuerMischEk = altMischEk;
                }
            }
            else
            {
                // No quantity change, or the incoming price equals the stored one, leaves the
                // Misch-EK as it is.
                neuerMischEk = altMischEk;
            }

            /*  Der Algorithmus ist wie folgt:
             *      Wird erst ein Artikel nur auf Kalk gepflegt und hat somit noch keinen Mischpreis, dann ist auch der Kalkpreis die Wertermittlungsgrundlage
             * 
             *      Erhält der Artikel nun aber einen Korrekten Preis, dann wird jeweils der Kalk- & Mischpreis angepasst, wobei im Kalk-ek trotzdem stehen bleibt,
             *          was bisher abgerechnet wurde.
             *      Dies führt zu dem Umstand, dass es zunächst erst einen Preis aktuell vom Kalkulations-EK und dann einen Preis vom Mischlager vorhanden ist
             *      */
            if (kalkEkAenderung == 0 && ekAenderung != 0) kalkEkAenderung = ekAenderung;

            // Must run before MischEk or MischPrep is set below. For type "R" this is what
            // replaces the MischPrep value AlleKalkEkBerechnen writes. The call also fills
            // SqlKalkEk or SqlPrepEk and adds protocol lines.
            AlleKalkEkBerechnen(bestand, bestandaenderung, kalkEkAenderung, lager, neuerMischEk);

            // "B" stores the result in MischEk; every other type stores it in MischPrep.
            if (bestand == "B")
                MischEk = neuerMischEk;
            else
                MischPrep = neuerMischEk;
            #endregion

            return neuerMischEk;
        }

        /// <summary>
        /// <inheritdoc cref="BfSqlAelTran"/>
        /// </summary>
        /// <param name="transactionName">Transaktionname</param>
        /// <param name="connect">Soll direkt eine Connection geöffnet werden?</param>
        public BfSqlAelTran(bool connect = true, string transactionName = null) : this(transactionName)
        {
            // Opens the BfSqlWrite connection at once unless connect is false. The protocol-values
            // constructor opens nothing, so Connect must be called before anything that needs
            // InnerTransaction.
            if (connect) Connect();
        }

        /// <summary>
        /// Set true only by a successful BeginnTransaction. CommitTransaction and
        /// RollbackTransaction throw while it is false. Insert_Aellager keeps a connection it
        /// opened itself while it is true.
        /// </summary>
        private bool _isInTransaction = false;

        /// <summary>
        /// 0 stands for the active client. BestandBuchen, InventPreisUpdate and BestandsProtokoll
        /// replace 0 with ExeStart.DDman.nAktiverMandant. Bestand0 resets it to 0, so a client key
        /// set for one booking does not carry over to the next.
        /// </summary>
        internal int ManKey { get; set; } = 0;

        internal string Bemerkung { get; set; }

        /// <summary>
        /// Copied from BestandBuchen's argument so AlleKalkEkBerechnen and
        /// SetEkFremdMandantOhneBestand can pass it to their protocol lines.
        /// </summary>
        internal string BelegTypNr { get; set; }
        /// <summary>
        /// Copied from BestandBuchen's argument. Its first character prefixes the "EM" protocol
        /// keys in the Kalk-EK helpers.
        /// </summary>
        internal string ProtKey { get; set; }

        #region decimal (Bestand und KalkPreis)
        /// <summary>
        /// Quantity delta for mlbestand. BestandBuchen adds it to the stored value and counts it
        /// toward the Misch-EK quantity. A negative value is checked against the stored stock
        /// first.
        /// </summary>
        internal decimal Bestand { get; set; } = 0;
        internal decimal Fvorfakt { get; set; } = 0;
        internal decimal Vorfakt { get; set; } = 0;
        internal decimal Onlres { get; set; } = 0;
        internal decimal Onlvor { get; set; } = 0;
        /// <summary>
        /// Output of AlleKalkEkBerechnen. Bestand0 does not reset it.
        /// </summary>
        internal decimal KalkEk { get; set; } = 0;
        internal decimal Prod { get; set; } = 0;
        internal decimal ResBest { get; set; } = 0;
        internal decimal Dirbest { get; set; } = 0;
        internal decimal Best2 { get; set; } = 0;
        internal decimal BestWe { get; set; } = 0;
        internal decimal KundBest { get; set; } = 0;
        internal decimal Bestellt { get; set; } = 0;
        internal decimal RepBest { get; set; } = 0;
        internal decimal Zurueck { get; set; } = 0;
        internal decimal ZurFremd { get; set; } = 0;
        internal decimal Abbuch { get; set; } = 0;
        internal decimal Zubuch { get; set; } = 0;
        /// <summary>
        /// When true, BestandBuchen clears mldispmen and mldispdat whatever the stored amount is.
        /// </summary>
        internal bool DispMen0 { get; set; } = false;
        internal decimal DispMen { get; set; } = 0;
        internal DateTime? WeDat { get; set; } = null;
        internal decimal WeMenge { get; set; } = 0;
        internal decimal Fehl { get; set; } = 0;
        internal decimal LVorbest { get; set; } = 0;
        internal decimal LBestand { get; set; } = 0;
        /// <summary>
        /// A negative value is split between ResBest and Bestand and overwrites both. Reserved
        /// stock is used first, up to mlresbest, and the rest comes from Bestand.
        /// </summary>
        internal decimal ResOderBest { get; set; } = 0;
        internal decimal InAbwick { get; set; } = 0;
        /// <summary>
        /// Incoming price used for the warehouse Misch-EK and as the price in stock protocol lines.
        /// BestandBuchen may replace it with the stored Misch-EK.
        /// </summary>
        internal decimal EkLager { get; set; } = 0;
        /// <summary>
        /// Incoming price for the article Kalk-EK and for the EK in Abwicklung average. On outgoing
        /// stock BestandBuchen replaces it with the stored Kalk-EK.
        /// </summary>
        internal decimal EkPreis { get; set; } = 0;
        /// <summary>
        /// A non-zero value shifts mlletztek1..3 down by one slot and writes this value into
        /// mlletztek1.
        /// </summary>
        internal decimal LetztEk1 { get; set; } = 0;
        internal decimal LetztEk2 { get; set; } = 0;
        internal decimal LetztEk3 { get; set; } = 0;
        internal decimal LetztEk4 { get; set; } = 0;
        /// <summary>
        /// When true, all four mlletztek columns are overwritten with LetztEk1 to LetztEk4.
        /// </summary>
        internal bool LetztEkAlle { get; set; } = false;
        internal decimal Transp { get; set; } = 0;
        /// <summary>
        /// Aka Ware im Umlauf (RGA)
        /// </summary>
        internal decimal RgaBest { get; set; } = 0;

        /// <summary>
        /// Set to the insufficient-stock message when BestandBuchen rejects a booking, otherwise
        /// emptied at the start of the check. Bestand0 keeps it.
        /// </summary>
        internal string BestandFehler { get; set; }
        /// <summary>
        /// Forces a Misch-EK recalculation even when the Misch-relevant change is not positive.
        /// Bestand_ZuFremdLager sets it for its outgoing booking and restores it afterwards.
        /// </summary>
        internal bool MischEkStorno { get; set; } = false; // Setzbar SNR-Funktion in DDLoc
        /// <summary>
        /// Suppresses the Misch-EK and repair Misch-EK recalculation. It also keeps BestandBuchen
        /// from replacing EkLager and EkPreis on outgoing stock.
        /// </summary>
        internal bool OhneMischEk { get; set; } = false;
        /// <summary>
        /// Output: repair Misch-EK after a booking. Bestand0 keeps it.
        /// </summary>
        internal decimal MischPrep { get; set; }
        /// <summary>
        /// Output: warehouse Misch-EK after a booking, or the stored value when nothing changed.
        /// Bestand0 keeps it.
        /// </summary>
        internal decimal MischEk { get; set; }
        /// <summary>
        /// A non-zero value makes BestandBuchen average mlekrein with ReinEkBerechnen, but only
        /// inside the Misch-EK branch.
        /// </summary>
        internal decimal EkRein { get; set; } // Setzbar SNR-Funktion in DDLoc
        /// <summary>
        /// Incoming price for the repair Misch-EK and the price logged with RepBest changes. It
        /// defaults to the stored mlekprep when 0.
        /// </summary>
        internal decimal PrepLager { get; set; } = 0; // Setzbar SNR-Funktion in DDLoc
        /// <summary>
        /// Incoming price for the article's repair Kalk-EK, passed as kalkEkAenderung with type
        /// "R".
        /// </summary>
        internal decimal Prep { get; set; } = 0; // Setzbar SNR-Funktion in DDLoc
        #endregion

        #region string
        /// <summary>
        /// Written to bembkey of stock protocol lines. Bestand0 sets it to null, not to an empty
        /// string.
        /// </summary>
        internal string Kennzeichen_Kokomanb { get; set; } = string.Empty;
        internal string ZuLager { get; set; }

        /// <summary>
        /// Kalk-EK UPDATE text from AlleKalkEkBerechnen, possibly followed by the cross-client
        /// statements. BestandBuchen empties it before computing and appends it to its batch.
        /// </summary>
        private string SqlKalkEk { get; set; }
        /// <summary>
        /// Repair Kalk-EK UPDATE text from AlleKalkEkBerechnen, emptied and sent by BestandBuchen
        /// the same way.
        /// </summary>
        private string SqlPrepEk { get; set; }
        /// <summary>
        /// Protocol inserts gathered by BestandsProtokoll. BestandBuchen and InventPreisUpdate
        /// empty it before they start adding lines.
        /// </summary>
        private string SqlProt { get; set; }
        #endregion

        #endregion

        #region Class Methods

        public BfSqlAelTran(string transactionName)
        {
            // Only stores the name; no connection is opened until Connect or BeginnTransaction.
            _transactionName = transactionName;
        }

        /// <summary>
        /// Übernimmt die Werte für die SqlErzeugung
        /// </summary>
        public BfSqlAelTran(int protokollNr, string protOper, string callingFormName)
        {
            // Stores the protocol values. _transactionName stays null and no connection is
            // created.
            ProtokollNr = protokollNr;
            ProtokollOper = protOper;
            CallingFormName = callingFormName;
        }

        #region Connection/Transaction pflegen/Commands ausführen

        internal DDretBool Connect()
        {
            // Creates the BfSqlWrite only once and reuses it, so later calls only reconnect the
            // same object.
            if (InnerTransaction == null) { InnerTransaction = new BfSqlWrite("oTran"); }
            return InnerTransaction.bConnect();
        }

        internal bool IsConnectionOpen()
        {
            // Only a System.Data.SqlClient connection in state Open counts. A missing
            // InnerTransaction or any other connection type yields false.
            if (InnerTransaction?.oConn is System.Data.SqlClient.SqlConnection sqlConn)
            {
                return sqlConn.State == ConnectionState.Open;
            }
            return false;
        }

        internal DDretBool BeginnTransaction(string transactionName = null)
        {
            // A blank name falls back to the constructor's name. A missing BfSqlWrite is created
            // and connected first.
            if (string.IsNullOrWhiteSpace(transactionName)) { transactionName = _transactionName; }
            if (InnerTransaction == null) { Connect(); }
            var res = InnerTransaction.bTranBegin(transactionName);

            // The flag is set only on success, so a failed begin keeps Commit and Rollback
            // throwing.
            if (res)
            {
                _isInTransaction = true;
            }
            return res;
        }

        internal DDretBool Lock(string tableName, string where, bool meldungWennNichtGefunden = false)
        {
            // Needs InnerTransaction to exist already; Connect or BeginnTransaction must have run.
            // A closed connection gives a failed result instead of an attempt.
            if (!InnerTransaction.bConnPruefen())
            {
                return new DDretBool(false, "Keine offene Connection");
            }

            return InnerTransaction.bLock(tableName, where, null, meldungWennNichtGefunden, false);
        }

        internal DDretBool ExecuteQuery(string sqlString)
        {
            // Passes the text straight to BfSqlWrite, so InnerTransaction must exist and be
            // connected.
            return InnerTransaction.bExec(sqlString);
        }

        /// <summary>
        /// Commits under the constructor's transaction name.
        /// </summary>
        internal DDretBool CommitTransaction(bool disconnectWhenFinished = false)
            => CommitTransaction(null, disconnectWhenFinished);
        internal DDretBool CommitTransaction(string transactionName, bool disconnectWhenFinished = false)
        {
            if (string.IsNullOrWhiteSpace(transactionName)) { transactionName = _transactionName; }
            // Throws instead of returning a failed result when this instance has never begun a
            // transaction.
            if (InnerTransaction == null || !_isInTransaction)
            {
                throw new ArgumentException("Keine Transaction gestartet!");
            }

            var res = InnerTransaction.bTranCommit(transactionName);

            // Disconnects only after a successful commit, so a failed commit leaves the connection
            // open for a rollback.
            if (res && disconnectWhenFinished) { Disconnect(); }
            return res;
        }

        /// <summary>
        /// Rolls back under the constructor's transaction name.
        /// </summary>
        internal DDretBool RollbackTransaction(bool disconnectWhenFinished = false)
               => RollbackTransaction(null, disconnectWhenFinished);
        internal DDretBool RollbackTransaction(string transactionName, bool disconnectWhenFinished = false)
        {
            if (string.IsNullOrWhiteSpace(transactionName)) { transactionName = _transactionName; }
            // Same guard as the commit: it throws when no transaction was begun here.
            if (InnerTransaction == null || !_isInTransaction)
            {
                throw new ArgumentException("Keine Transaction gestartet!");
            }

            var res = InnerTransaction.bTranRollback(transactionName);

            // Disconnects only when the rollback succeeded.
            if (res && disconnectWhenFinished) { Disconnect(); }
            return res;
        }

        internal DDretBool Disconnect()
        {
            // A closed or missing connection returns a failed result instead of throwing. Dispose
            // relies on that and ignores the result.
            if (IsConnectionOpen())
            {
                return InnerTransaction.bDisConnect();
            }
            else
            {
                return new DDretBool(false, "Keine Connection Offen");
            }
        }

        public void Dispose()
        {
            Disconnect();
            // Drops the BfSqlWrite, so a later Connect would create a new one.
            InnerTransaction = null;
            if (_tmpAelTranRow != null)
            {
                // Empties the tmpTranAel table that holds the loaded row, releasing its data.
                _tmpAelTranRow.Table?.Clear();
            }
        }

        #endregion

        #region Class Methods in SQL-Methoden 

        #region Bestand buchen

        /// <summary>
        /// Setzt alle Buchungswerte wieder auf ihren Ausgangswert zurück.
        /// </summary>
        internal void Bestand0()
        {
            // Resets every input delta and flag, including ManKey, StammNr, Bemerkung and ZuLager.
            // The outputs MischEk, MischPrep, KalkEk and BestandFehler are kept. BestandBuchen
            // calls it at its end, and Bestand_ZuFremdLager calls it before each of its two
            // bookings.
            Bestand = 0;
            InAbwick = 0;
            Prod = 0;
            ResBest = 0;
            Dirbest = 0;
            Fvorfakt = 0;
            Best2 = 0;
            BestWe = 0;
            Vorfakt = 0;
            KundBest = 0;
            Bestellt = 0;
            RepBest = 0;
            Zurueck = 0;
            ZurFremd = 0;
            Abbuch = 0;
            Zubuch = 0;
            DispMen = 0;
            Fehl = 0;
            ResOderBest = 0;
            LVorbest = 0;
            LBestand = 0;
            Transp = 0;
            EkLager = 0;
            PrepLager = 0;
            EkPreis = 0;
            Prep = 0;
            EkRein = 0;
            WeMenge = 0;
            ManKey = 0;
            LetztEk1 = 0;
            LetztEk2 = 0;
            LetztEk3 = 0;
            LetztEk4 = 0;
            StammNr = 0;
            Onlres = 0;
            Onlvor = 0;
            RgaBest = 0;
            LetztEkAlle = false;
            DispMen0 = false;
            Bemerkung = null;
            Kennzeichen_Kokomanb = null;
            WeDat = null;
            MischEkStorno = false;
            OhneMischEk = false;
            ZuLager = null;
        }

        /// <summary>
        /// Schreibt die gesetzten Bestandsänderungen samt Misch-/Kalk-EK und Bestandsprotokoll in das Lager des Artikels.
        /// </summary>
        internal DDretBool BestandBuchen(int idNr, string lager, string protKey = "", string belegTypNr = "", string transProtTyp = "", bool letzteBewegung = false, bool ausZurfremdlager = false)
        {
            // Stored as properties because the Kalk-EK helpers read them from there rather than
            // from parameters.
            BelegTypNr = belegTypNr;
            ProtKey = protKey;
            // Local copies of remark and mark, because protocol calls in this method and its local
            // function need them. Bestand0 clears the properties at the end.
            string bemerkung = Bemerkung;
            string kennzeichen_kokomanb = Kennzeichen_Kokomanb;
            DataRow tmpAelTranRow = null;
            // A booking without a client key goes to the active client. Bestand0 clears the key
            // again afterwards.
            if (ManKey == 0)
                ManKey = ExeStart.DDman.nAktiverMandant;

            DDretBool cDBResult = new DDretBool(true);
            // With the inventory lock setting on, a running inventory of this warehouse, see
            // Inventur_inarbeit, rejects the booking before anything is read.
            if (ExeStart.DDve._ve1962InventurMandantenLagerSperre && Inventur_inarbeit(lager, ManKey))
            {
                cDBResult = new DDretBool(false, dnI18n.Properties.Resources._t1808_inventurnichtabgeschlossen);
            }

            // The event count is fetched once per process and always for the active client, not
            // for ManKey.
            if (cDBResult && !_gnEreigCount_Typ1_Bestand.HasValue)
            {
                var ereigCount = DDRFreeSelect.bSuchCount("SELECT '' as x FROM koereig WHERE kertyp = 1 AND kermankey = " + ExeStart.DDman.nAktiverMandant.ToString() + " AND kernoaktiv = 0");
                if (ereigCount.elOk)
                {
                    _gnEreigCount_Typ1_Bestand = (int)ereigCount;
                }
            }

            // On a rejected inventory check everything below is skipped, but Bestand0 still clears
            // the deltas.
            if (cDBResult)
            {
                string sqlIdNr = idNr.CharExp();
                string sqlLager = lager.CharExp(false);
                // Filter for the final UPDATE and the EK2 takeover: article, client key and
                // warehouse.
                string sqlWhere = "mlidnr = " + sqlIdNr + " AND mlmankey = " + ManKey.CharExp() + " AND mllager = " + sqlLager;
                // LEFT JOINs keep the article row even without aelek or aellager rows. ISNULL
                // turns missing values into zeros, and mllager into an empty string, which later
                // signals a missing warehouse row.
                string sql = @"
SELECT aridnr, artyp, aranummer, arekdez, 
ISNULL(aeekpreis, 0.00) AS aeekpreis, ISNULL(aeekprep, 0.00) AS aeekprep, ISNULL(arohnebest, CAST(0 AS BIT)) AS arohnebest,
ISNULL(mllager, '') AS mllager, ISNULL(mlekpreis, 0.00) AS mlekpreis, ISNULL(mlekprep, 0.00) AS mlekprep, ISNULL(mlekrein, 0.00) AS mlekrein, ISNULL(mlekinabw, 0.00) AS mlekinabw,
ISNULL(mlbestand, 0.00) AS mlbestand, ISNULL(mlresbest, 0.00) AS mlresbest, ISNULL(mlfvorfakt, 0.00) AS mlfvorfakt,
ISNULL(mlbest2, 0.00) AS mlbest2, ISNULL(mlbestwe, 0.00) AS mlbestwe, ISNULL(mlrepbest, 0.00) AS mlrepbest, ISNULL(mlfehl, 0.00) AS mlfehl, ISNULL(mlinabwick, 0.00) AS mlinabwick,
ISNULL(mlprod, 0.00) AS mlprod, ISNULL(mlrgabest, 0.00) AS mlrgabest, ISNULL(mldispmen, 0.00) AS mldispmen, ISNULL(mlzurueck, 0.00) AS mlzurueck, ISNULL(mldirbest, 0.00) AS mldirbest,
ISNULL(mlonlres, 0.00) AS mlonlres, ISNULL(mlonlvor, 0.00) AS mlonlvor, ISNULL(mlkundbest, 0.00) AS mlkundbest,
ISNULL(mlinvsperr, 0) AS mlinvsperr
FROM ael WITH(NOLOCK)
LEFT JOIN aelek WITH(NOLOCK) ON aeidnr = aridnr AND aemankey = " + ManKey.CharExp() + @"
LEFT JOIN aellager WITH(NOLOCK) ON aridnr = mlidnr AND mlmankey = " + ManKey.CharExp() + " AND mllager = " + sqlLager + @"
WHERE aridnr = " + sqlIdNr;

                var dtAel = DDRFreeSelect.bSuchToDataTable(sql, "tmpTranAel");
                // Stays false for an unknown article, an article marked arohnebest, type "L", or a
                // warehouse listed as without stock. Then nothing is written, the result stays
                // successful and MischEk and MischPrep keep their earlier values.
                bool mitBestand = false;
                if (dtAel.elOk)
                {
                    tmpAelTranRow = dtAel.fGetTopOne();
                    if (tmpAelTranRow != null && !tmpAelTranRow.Field<bool>("arohnebest") && tmpAelTranRow.Field<string>("artyp") != "L")
                    {
                        mitBestand = !IstLagerOhneBestand(lager, ManKey);
                    }
                }

                if (mitBestand)
                {
                    // Stored before the checks so the price helpers can read it.
                    _tmpAelTranRow = tmpAelTranRow;
                    // A per-article inventory lock (mlinvsperr) blocks only changes to Bestand,
                    // InAbwick, Fvorfakt and Onlres; other columns may still change.
                    if (tmpAelTranRow.Field<byte>("mlinvsperr") != 0 && (Bestand != 0 || InAbwick != 0 || Fvorfakt != 0 || Onlres != 0))
                    {
                        cDBResult = new DDretBool(false, dnI18n.Properties.Resources._t1810_perminventur_artikelnichtfreigegeben);
                    }

                    if (cDBResult)
                    {
                        //Lager-Record anlegen, falls noch nicht vorhanden
                        if (string.IsNullOrWhiteSpace(tmpAelTranRow.Field<string>("mllager")) && !string.IsNullOrWhiteSpace(lager))
                        {
                            // Creates the missing warehouse row and reloads, so the checks and
                            // averages below see the real record instead of ISNULL defaults.
                            cDBResult = Insert_Aellager(idNr, lager, ManKey);
                            if (cDBResult)
                            {
                                dtAel = DDRFreeSelect.bSuchToDataTable(sql, "tmpTranAel");
                                tmpAelTranRow = dtAel.elOk ? dtAel.fGetTopOne() : null;
                                _tmpAelTranRow = tmpAelTranRow;
                            }
                        }
                        // A zero aeekpreis can mean a missing aelek row. Insert_AelEk only inserts
                        // when none exists and the row is reloaded, so an existing zero price
                        // stays zero.
                        if (tmpAelTranRow.Field<decimal>("aeekpreis") == 0)
                        {
                            cDBResult = Insert_AelEk(idNr, ManKey);
                            if (cDBResult)
                            {
                                dtAel = DDRFreeSelect.bSuchToDataTable(sql, "tmpTranAel");
                                tmpAelTranRow = dtAel.elOk ? dtAel.fGetTopOne() : null;
                                _tmpAelTranRow = tmpAelTranRow;
                            }
                        }

                        // Only quantity, date or flag inputs count as a change; prices such as
                        // EkLager, EkPreis or EkRein alone do not. Without a change nothing is
                        // written and the outputs take the stored prices.
                        bool mitAenderung = Bestand != 0 || InAbwick != 0 || Prod != 0 || ResBest != 0 || Dirbest != 0 || Fvorfakt != 0
                            || Best2 != 0 || BestWe != 0 || Vorfakt != 0 || KundBest != 0 || Bestellt != 0 || RepBest != 0
                            || Zurueck != 0 || ZurFremd != 0 || Abbuch != 0 || Zubuch != 0 || DispMen != 0 || WeDat.HasValue
                            || WeMenge != 0 || Fehl != 0 || LVorbest != 0 || LBestand != 0 || ResOderBest != 0 || LetztEk1 != 0
                            || LetztEkAlle || DispMen0 || Transp != 0 || Onlres != 0 || Onlvor != 0 || RgaBest != 0;

                        if (mitAenderung)
                        {
                            // Example: mlresbest 3 and ResOderBest -5 give ResBest = -min(3, 5) =
                            // -3 and Bestand = -5 - (-3) = -2. Without reserved stock all of -5
                            // goes to Bestand.
                            if (ResOderBest < 0)
                            {
                                if (tmpAelTranRow.Field<decimal>("mlresbest") > 0)
                                {
                                    ResBest = -Math.Min(tmpAelTranRow.Field<decimal>("mlresbest"), -ResOderBest);
                                    Bestand = ResOderBest - ResBest;
                                }
                                else
                                {
                                    Bestand = ResOderBest;
                                }
                            }

                            // With the limiting setting on, reserved stock may not exceed what
                            // customers still have on order after this booking. Example:
                            // mlkundbest 10 and KundBest -4 give 6; mlresbest 5 and ResBest 3 give
                            // 8; the excess 2 moves to Bestand, leaving ResBest 1. The shift only
                            // happens when ResBest can give up the whole excess.
                            if (ExeStart.DDve._ve1733ResBestandAufVorbestelltBegrenzen && KundBest != 0 && KundBest < 0)
                            {
                                decimal kundBestNeu = tmpAelTranRow.Field<decimal>("mlkundbest") + KundBest;
                                decimal resBestNeu = tmpAelTranRow.Field<decimal>("mlresbest") + ResBest;
                                if (resBestNeu > kundBestNeu)
                                {
                                    decimal differenz = resBestNeu - kundBestNeu;
                                    if (ResBest - differenz >= 0)
                                    {
                                        ResBest -= differenz;
                                        Bestand += differenz;
                                    }
                                }
                            }

                            // Only negative deltas are checked, in this fixed order, and only the
                            // first column that would go below zero is reported. Example:
                            // mlbestand 4 and Bestand -6 give -2, so the booking is rejected.
                            BestandFehler = string.Empty;
                            InternalMischEkErrorModel fehler = null;
                            if (Bestand < 0 && tmpAelTranRow.Field<decimal>("mlbestand") + Bestand < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_184, tmpAelTranRow.Field<decimal>("mlbestand"), Bestand);
                            }
                            else if (ResBest < 0 && tmpAelTranRow.Field<decimal>("mlresbest") + ResBest < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_189, tmpAelTranRow.Field<decimal>("mlresbest"), ResBest);
                            }
                            else if (Dirbest < 0 && tmpAelTranRow.Field<decimal>("mldirbest") + Dirbest < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_3014, tmpAelTranRow.Field<decimal>("mldirbest"), Dirbest);
                            }
                            else if (Fvorfakt < 0 && tmpAelTranRow.Field<decimal>("mlfvorfakt") + Fvorfakt < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_193, tmpAelTranRow.Field<decimal>("mlfvorfakt"), Fvorfakt);
                            }
                            else if (Best2 < 0 && tmpAelTranRow.Field<decimal>("mlbest2") + Best2 < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_184, tmpAelTranRow.Field<decimal>("mlbest2"), Best2);
                            }
                            else if (BestWe < 0 && tmpAelTranRow.Field<decimal>("mlbestwe") + BestWe < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_837, tmpAelTranRow.Field<decimal>("mlbestwe"), BestWe);
                            }
                            else if (RepBest < 0 && tmpAelTranRow.Field<decimal>("mlrepbest") + RepBest < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_190, tmpAelTranRow.Field<decimal>("mlrepbest"), RepBest);
                            }
                            else if (Fehl < 0 && tmpAelTranRow.Field<decimal>("mlfehl") + Fehl < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_1725, tmpAelTranRow.Field<decimal>("mlfehl"), Fehl);
                            }
                            else if (Onlres < 0 && tmpAelTranRow.Field<decimal>("mlonlres") + Onlres < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_3104, tmpAelTranRow.Field<decimal>("mlonlres"), Onlres);
                            }
                            else if (RgaBest < 0 && tmpAelTranRow.Field<decimal>("mlrgabest") + RgaBest < 0)
                            {
                                fehler = new InternalMischEkErrorModel(dnI18n.Properties.Resources._tsg_3995, tmpAelTranRow.Field<decimal>("mlrgabest"), RgaBest);
                            }

                            if (fehler != null)
                            {
                                // The message names the article by artyp and aranummer. cDBResult
                                // turns false, so no SQL is built or sent, and Bestand0 still
                                // clears the deltas.
                                BestandFehler = dnI18n.Properties.Resources._t0082_1_kein_ausreichender_bestand + Environment.NewLine + Environment.NewLine
                                    + dnI18n.Properties.Resources._t0082_2_position + ": " + tmpAelTranRow.JoinColumnsAsString(new string[] { "artyp", "aranummer" })
                                    + Environment.NewLine + fehler.ToString();
                                cDBResult = new DDretBool(false, BestandFehler);
                            }
                            else
                            {
                                // Emptied here so SQL text left over from an earlier booking on
                                // this instance is not sent again.
                                SqlKalkEk = string.Empty;
                                SqlPrepEk = string.Empty;
                                SqlProt = string.Empty;

                                // Only these columns move the Misch-EK quantity, the same set the
                                // averaging helpers sum. Dirbest, InAbwick, Prod, Fehl, Zurueck
                                // and RepBest are booked without touching it.
                                decimal bestandsAenderung = Bestand + ResBest + Fvorfakt + BestWe + Onlres;
                                if (!ExeStart.DDve._ve771Bestand2NichtInMischEk) { bestandsAenderung += Best2; }
                                decimal altMischEk = tmpAelTranRow.Field<decimal>("mlekpreis");
                                decimal altKalkEk = tmpAelTranRow.Field<decimal>("aeekpreis");
                                // Stock before the booking. It feeds the Misch protocol line and
                                // the EK2 check below.
                                decimal altGesamtbestand = tmpAelTranRow.Field<decimal>("mlbestand")
                                    + tmpAelTranRow.Field<decimal>("mlbestwe")
                                    + tmpAelTranRow.Field<decimal>("mlresbest")
                                    + tmpAelTranRow.Field<decimal>("mlfvorfakt")
                                    + tmpAelTranRow.Field<decimal>("mlonlres");
                                if (!ExeStart.DDve._ve771Bestand2NichtInMischEk) { altGesamtbestand += tmpAelTranRow.Field<decimal>("mlbest2"); }
                                // With ExtraRgaBestand, RgaBest and mlrgabest join the change and
                                // the old total used here for protocols, the Misch condition and
                                // the EK2 check.
                                if (fenvoBex.Global.ExtraRgaBestand)
                                {
                                    bestandsAenderung += RgaBest;
                                    altGesamtbestand += tmpAelTranRow.Field<decimal>("mlrgabest");
                                }

                                decimal neuerMischEk;
                                string sqlReinEkAndereLager = null;
                                // SET clauses of the final aellager UPDATE. Empty entries from
                                // unchanged columns are filtered out when they are joined.
                                List<string> updateSets = new List<string>();

                                #region Misch-EK
                                // The Misch-EK is recomputed only for incoming stock, or when
                                // MischEkStorno forces it, and never with OhneMischEk.
                                if ((bestandsAenderung > 0 || MischEkStorno) && !OhneMischEk)
                                {
                                    string minBest = null;
                                    // Two settings freeze the Misch-EK: ProtKey starting with 'V'
                                    // and belegTypNr starting with G, N, K or L, unless the
                                    // booking comes from Bestand_ZuFremdLager's target step; and
                                    // ProtKey 'E' with belegTypNr 'G'. Then no Kalk-EK work runs,
                                    // and minBest "E" marks the protocol line.
                                    if ((ExeStart.DDve._ve789MischEkVkGsNichtAendern && !ausZurfremdlager && protKey.FirstOrDefault() == 'V' && "GNKL".Contains(belegTypNr.FirstOrDefault()))
                                        || (ExeStart.DDve._ve799MischEkEkWeRsNichtAendern && protKey.FirstOrDefault() == 'E' && belegTypNr.FirstOrDefault() == 'G'))
                                    {
                                        neuerMischEk = altMischEk;
                                        minBest = "E";
                                    }
                                    else
                                    {
                                        // EkLager feeds the warehouse average and EkPreis the
                                        // article Kalk-EK. The call also fills SqlKalkEk and adds
                                        // its protocol lines.
                                        neuerMischEk = AlleMischEkBerechnen("B", bestandsAenderung, EkLager, EkPreis);
                                        updateSets.Add("mlekpreis = " + neuerMischEk.CharExp());
                                    }
                                    // Written in both branches. For example, ProtKey "VBB" gives
                                    // the key "VEK", with the quantity change and the price
                                    // difference between old and new Misch-EK.
                                    BestandsProtokoll(idNr, protKey.FirstOrDefault() + "EK", belegTypNr, altGesamtbestand, altGesamtbestand + bestandsAenderung, altMischEk, neuerMischEk, bemerkung, lager, kennzeichen_kokomanb, EkLager, minBest);

                                    // Rein-EK is averaged like the Misch-EK and logged under the
                                    // key prefix plus "YY".
                                    if (EkRein != 0)
                                    {
                                        decimal neuerReinEk = ReinEkBerechnen(bestandsAenderung, EkRein);
                                        updateSets.Add("mlekrein = " + neuerReinEk.CharExp());
                                        BestandsProtokoll(idNr, protKey.FirstOrDefault() + "YY", belegTypNr, altGesamtbestand, altGesamtbestand + bestandsAenderung, tmpAelTranRow.Field<decimal>("mlekrein"), neuerReinEk, bemerkung, lager, kennzeichen_kokomanb, EkRein);
                                        // For one license the new Rein-EK is also copied to every
                                        // other warehouse of the article in this client.
                                        if (ExeStart.DDdspath.LizLeft("FELDKAMP"))
                                        {
                                            sqlReinEkAndereLager = $@"
UPDATE aellager 
SET mlekrein = {neuerReinEk.CharExp()}
WHERE mlidnr = {sqlIdNr} AND mlmankey = {ManKey.CharExp()}
AND mllager != {sqlLager}";
                                        }
                                    }
                                }
                                else
                                {
                                    // Without recalculation the stored Misch-EK stays. A missing
                                    // EkLager takes it so stock protocol lines carry a price,
                                    // except for Dirbest bookings. Outgoing stock always logs the
                                    // stored Misch- and Kalk-EK, replacing caller prices unless
                                    // OhneMischEk is set.
                                    neuerMischEk = altMischEk;
                                    if (EkLager == 0 && altMischEk != 0 && Dirbest == 0)
                                    {
                                        EkLager = altMischEk;
                                    }
                                    if (bestandsAenderung < 0 && !OhneMischEk)
                                    {
                                        EkLager = altMischEk;
                                        EkPreis = altKalkEk;
                                    }
                                }
                                #endregion

                                #region EK aus EK2 des Fremdmandanten
                                string sqlEkAusEk2 = null;
                                // When _ve1046EKAusEk2FremdMandant holds another client key and
                                // this booking takes the warehouse total to zero or below, that
                                // client's positive aeekpreis2 is adopted.
                                if (ExeStart.DDve._ve1046EKAusEk2FremdMandant != 0 && bestandsAenderung < 0 && altGesamtbestand + bestandsAenderung <= 0)
                                {
                                    string sqlEk2 = $@"
SELECT aeekpreis2
FROM aelek WITH(NOLOCK)
WHERE aeidnr = {sqlIdNr}
AND aemankey = {ExeStart.DDve._ve1046EKAusEk2FremdMandant.CharExp()}";
                                    var dtEk2 = DDRFreeSelect.bSuchToDataTable(sqlEk2, "BestandBuchen_Preise");
                                    if (dtEk2.elOk && dtEk2.fGetTopOne() is DataRow rowEk2 && rowEk2.Field<decimal>("aeekpreis2") > 0)
                                    {
                                        decimal ek2 = rowEk2.Field<decimal>("aeekpreis2");
                                        // The aelek price changes only if the client-wide total
                                        // also reaches zero; the warehouse mlekpreis update is
                                        // appended in every case here.
                                        sqlEkAusEk2 = GetSelectEkAusEk2AusFremdNehmen(idNr, ek2, bestandsAenderung);
                                        sqlEkAusEk2 = sqlEkAusEk2 + " UPDATE aellager SET mlekpreis = " + ek2.CharExp() + " WHERE " + sqlWhere;
                                    }
                                }
                                #endregion

                                #region EK in Abwicklung
                                decimal inAbwickAenderung = InAbwick;
                                decimal ekInAbwick = EkPreis;
                                decimal altEkInAbwick = tmpAelTranRow.Field<decimal>("mlekinabw");
                                decimal altInAbwick = tmpAelTranRow.Field<decimal>("mlinabwick");
                                // EK in Abwicklung is averaged with EkPreis for incoming InAbwick
                                // while the stored quantity is not negative. Example: 2 units at
                                // 10.00 plus 2 at 14.00 gives (20 + 28) / 4 = 12.00, logged with
                                // the key prefix plus "EI".
                                if (inAbwickAenderung > 0 && altInAbwick >= 0 && altEkInAbwick != ekInAbwick)
                                {
                                    decimal neuerEkInAbwick;
                                    if (altInAbwick + inAbwickAenderung != 0)
                                    {
                                        neuerEkInAbwick = Math.Round(((altEkInAbwick * altInAbwick) + (ekInAbwick * inAbwickAenderung)) / (altInAbwick + inAbwickAenderung), tmpAelTranRow.Field<byte>("arekdez"), MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        neuerEkInAbwick = ekInAbwick;
                                    }
                                    updateSets.Add("mlekinabw = " + neuerEkInAbwick.CharExp());
                                    BestandsProtokoll(idNr, protKey.FirstOrDefault() + "EI", belegTypNr, altInAbwick, altInAbwick + inAbwickAenderung, altEkInAbwick, neuerEkInAbwick, bemerkung, lager, kennzeichen_kokomanb, ekInAbwick);
                                }
                                #endregion

                                #region Misch-EK Reparatur
                                decimal repBestAenderung = RepBest;
                                decimal altMischPrep = tmpAelTranRow.Field<decimal>("mlekprep");
                                decimal neuerMischPrep;
                                // Repair stock mirrors the Misch-EK with type "R", using PrepLager
                                // for the warehouse and Prep for the article. The protocol key
                                // ends in "ER".
                                if (repBestAenderung > 0 && !OhneMischEk)
                                {
                                    neuerMischPrep = AlleMischEkBerechnen("R", repBestAenderung, PrepLager, Prep);
                                    updateSets.Add("mlekprep = " + neuerMischPrep.CharExp());
                                    decimal altRepBest = tmpAelTranRow.Field<decimal>("mlrepbest");
                                    BestandsProtokoll(idNr, protKey.FirstOrDefault() + "ER", belegTypNr, altRepBest, altRepBest + repBestAenderung, altMischPrep, neuerMischPrep, bemerkung, lager, kennzeichen_kokomanb, PrepLager);
                                }
                                else
                                {
                                    MischPrep = tmpAelTranRow.Field<decimal>("aeekprep");
                                    neuerMischPrep = altMischPrep;
                                    // A missing PrepLager takes the stored repair Misch-EK so
                                    // RepBest protocol lines carry a price.
                                    if (PrepLager == 0 && altMischPrep != 0)
                                    {
                                        PrepLager = altMischPrep;
                                    }
                                }
                                #endregion

                                #region Bestände
                                // Each non-zero delta becomes "column = column + delta" plus a
                                // protocol line. Its key swaps ProtKey's second character for the
                                // given letter. These lines are added after the EK lines, using
                                // EkLager as possibly adjusted above; only RepBest logs PrepLager.
                                updateSets.Add(BestandSetSetzen(Bestand, "mlbestand", "B"));
                                updateSets.Add(BestandSetSetzen(ResBest, "mlresbest", "V"));
                                updateSets.Add(BestandSetSetzen(Dirbest, "mldirbest", "D"));
                                updateSets.Add(BestandSetSetzen(Fvorfakt, "mlfvorfakt", "F"));
                                updateSets.Add(BestandSetSetzen(Best2, "mlbest2", "2"));
                                updateSets.Add(BestandSetSetzen(BestWe, "mlbestwe", "W"));
                                updateSets.Add(BestandSetSetzen(Fehl, "mlfehl", "X"));
                                updateSets.Add(BestandSetSetzen(InAbwick, "mlinabwick", "I"));
                                updateSets.Add(BestandSetSetzen(Prod, "mlprod", "P"));
                                updateSets.Add(BestandSetSetzen(Zurueck, "mlzurueck", "Z"));
                                updateSets.Add(BestandSetSetzen(Onlres, "mlonlres", "O"));
                                updateSets.Add(BestandSetSetzen(RgaBest, "mlrgabest", "U"));
                                updateSets.Add(BestandSetSetzen(RepBest, "mlrepbest", "R", true));
                                // These columns change without protocol lines.
                                updateSets.Add(UpdateSetSetzen(Vorfakt, "mlvorfakt"));
                                updateSets.Add(UpdateSetSetzen(KundBest, "mlkundbest"));
                                updateSets.Add(UpdateSetSetzen(Onlvor, "mlonlvor"));
                                updateSets.Add(UpdateSetSetzen(Bestellt, "mlbestellt"));
                                updateSets.Add(UpdateSetSetzen(ZurFremd, "mlzurfremd"));
                                updateSets.Add(UpdateSetSetzen(Abbuch, "mlabbuch"));
                                updateSets.Add(UpdateSetSetzen(Transp, "mltransp"));
                                updateSets.Add(UpdateSetSetzen(Zubuch, "mlzubuch"));

                                // A reduction larger than the stored amount is capped. Example:
                                // mldispmen 3 and DispMen -5 become -3.
                                if (DispMen != 0 && DispMen < 0 && tmpAelTranRow.Field<decimal>("mldispmen") + DispMen < 0)
                                {
                                    DispMen = -tmpAelTranRow.Field<decimal>("mldispmen");
                                }
                                if (DispMen != 0)
                                {
                                    string sqlDispMen = DispMen.CharExp();
                                    if (DispMen < 0)
                                    {
                                        // The database clamps again at zero and clears mldispdat
                                        // once nothing is left.
                                        updateSets.Add("mldispmen = CASE WHEN mldispmen + " + sqlDispMen + " > 0 THEN mldispmen + " + sqlDispMen + " ELSE 0 END, mldispdat = CASE WHEN mldispmen + " + sqlDispMen + " > 0 THEN mldispdat ELSE NULL END");
                                    }
                                    else
                                    {
                                        updateSets.Add(UpdateSetSetzen(DispMen, "mldispmen"));
                                    }
                                }
                                if (DispMen0)
                                {
                                    // DispMen0 clears the column outright; DispMen records the
                                    // amount removed.
                                    DispMen = -tmpAelTranRow.Field<decimal>("mldispmen");
                                    updateSets.Add("mldispmen = 0, mldispdat = NULL");
                                }
                                if (WeDat.HasValue)
                                {
                                    updateSets.Add("mlwedat = " + WeDat.CharExp(false));
                                }
                                if (WeMenge != 0)
                                {
                                    updateSets.Add("mlwemenge = " + WeMenge.CharExp());
                                }
                                updateSets.Add(UpdateSetSetzen(LVorbest, "mlvorbest"));
                                updateSets.Add(UpdateSetSetzen(LBestand, "mllbestand"));
                                if (LetztEk1 != 0)
                                {
                                    // The previous four prices shift down by one slot. For
                                    // example, 1, 2, 3, 4 with LetztEk1 5 become 5, 1, 2, 3.
                                    updateSets.Add("mlletztek4 = mlletztek3, mlletztek3 = mlletztek2, mlletztek2 = mlletztek1, mlletztek1 = " + LetztEk1.CharExp());
                                }
                                if (LetztEkAlle)
                                {
                                    updateSets.Add("mlletztek1 = " + LetztEk1.CharExp() + ", mlletztek2 = " + LetztEk2.CharExp() + ", mlletztek3 = " + LetztEk3.CharExp() + ", mlletztek4 = " + LetztEk4.CharExp());
                                }
                                if (letzteBewegung)
                                {
                                    // Stamps today's date as the last movement.
                                    updateSets.Add("mlletztbew = " + ((DateTime?)DateTime.Today).CharExp(false));
                                }
                                #endregion

                                if (updateSets.Count > 0)
                                {
                                    // updtime = default resets the column to its database default
                                    // on every write.
                                    updateSets.Add("updtime = default");
                                    string sqlUpdate = "UPDATE aellager SET " + string.Join(", ", updateSets.Where(x => !string.IsNullOrWhiteSpace(x))) + " WHERE " + sqlWhere;
                                    // All pending SQL is sent as one batch: the lager update
                                    // first, then the rein-EK copy to the other lagers, the EK2
                                    // takeover, the kalk-EK and repair-EK updates, and last the
                                    // protocol inserts held in SqlProt. Null pieces join as
                                    // empty text, so a step that produced nothing drops out of the
                                    // batch.
                                    string sqlGesamt = sqlUpdate + " " + sqlReinEkAndereLager + " " + sqlEkAusEk2 + " " + SqlKalkEk + " " + SqlPrepEk + " " + SqlProt;
                                    // With an open connection, the caller's connection and any
                                    // begun transaction are used. Otherwise BfSqlWrite connects,
                                    // executes and commits on its own under the transaction name
                                    // plus "_BESTANDBUCHEN".
                                    if (IsConnectionOpen())
                                    {
                                        cDBResult = ExecuteQuery(sqlGesamt);
                                    }
                                    else
                                    {
                                        cDBResult = InnerTransaction.bTranConnExecCommit(sqlGesamt, _transactionName + "_BESTANDBUCHEN");
                                    }

                                    // Events are checked only after a successful write, with the
                                    // stored mlbestand before the booking and the Bestand delta
                                    // after the ResOderBest split.
                                    if (cDBResult && _gnEreigCount_Typ1_Bestand > 0)
                                    {
                                        Bestand_Ereignis(idNr, lager, tmpAelTranRow.Field<decimal>("mlbestand"), Bestand);
                                    }
                                }
                                // The outputs are set even when the batch failed; callers must
                                // check the returned result.
                                MischEk = neuerMischEk;
                                MischPrep = neuerMischPrep;
                            }
                        }
                        else
                        {
                            // Without any change the outputs report the stored warehouse prices.
                            MischEk = tmpAelTranRow.Field<decimal>("mlekpreis");
                            MischPrep = tmpAelTranRow.Field<decimal>("mlekprep");
                        }
                    }
                }
            }

            // Runs on every path that does not throw, so the caller's deltas, flags and ManKey are
            // gone after each call, also after a failure.
            Bestand0();
            return cDBResult;

            // protKey needs at least two characters whenever a delta is non-zero, or Remove
            // throws. Example: "VBB" with "V" gives "VVB". The line stores the stored quantity,
            // the delta and the EkLager or PrepLager price.
            string BestandSetSetzen(decimal value, string recordName, string protKz, bool protInPrepLager = false)
            {
                if (value != 0)
                {
                    string protKeyFeld = protKey.Remove(1, 1).Insert(1, protKz);
                    BestandsProtokoll(idNr, protKeyFeld, belegTypNr,
                        tmpAelTranRow.Field<decimal>(recordName.ToLower()),
                        tmpAelTranRow.Field<decimal>(recordName.ToLower()) + value,
                        0, 0, bemerkung, lager, kennzeichen_kokomanb,
                        protInPrepLager ? PrepLager : EkLager);
                    return recordName + " = " + recordName + " + " + value.CharExp();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same increment clause as BestandSetSetzen, but without a protocol line; zero gives an
        /// empty string that the join drops.
        /// </summary>
        private string UpdateSetSetzen(decimal value, string recordName)
        {
            if (value != 0)
            {
                return recordName + " = " + recordName + " + " + value.CharExp();
            }
            return string.Empty;
        }

        #endregion

        #region Diverse Kalk- und Mischek-Methoden

        /// <summary>
        /// Erzeugt das Protokoll-Insert für eine Änderung des EK-Preis 2.
        /// </summary>
        internal string EkPreis2_SqlPrbest(int arIdNr, decimal ekPreis2Alt, decimal ekPreis2Neu, string belegNr)
        {
            // Returns a prbest insert for an EK2 change, or an empty string when the price is
            // unchanged. The text is returned, not added to SqlProt, so the caller must execute
            // it.
            string sqlString = "";

            //Prokoll nur erstellen, wenn der EK2 geändert wurde:
            if (ekPreis2Alt != ekPreis2Neu)
            {
                #region Stammnummer ermitteln
                // TmpStamm must be set whenever the price changes, since its table is read here.
                // TmpRsLief is consulted only when TmpStamm has neither number column. The result
                // overwrites StammNr.
                if (TmpStamm.Table.Columns.Contains("kdnummer"))
                {
                    StammNr = TmpStamm.GetInt("kdnummer");
                }
                else if (TmpStamm.Table.Columns.Contains("lfnummer"))
                {
                    StammNr = TmpStamm.GetInt("lfnummer");
                }
                else if (TmpRsLief.Table.Columns.Contains("lfnummer"))
                {
                    StammNr = TmpRsLief.GetInt("lfnummer");
                }
                #endregion

                //BEBELTYP  Da Bel-Typ "ES" (Ersatz) keine Referenz hat (Bel-Nr = 0), wird nur der Typ angegeben
                sqlString = @"
 INSERT INTO prbest
 (BEMANKEY,
 BEIDNR,
 BEKEY,
 BEBELTYP,
 BEBELNR,
 BEWSDATUM,
 BEWSZEIT,
 BEWSNAME,
 BEVORMENGE,
 BEMENGE,
 BEVORWERT,
 BEWERT,
 beekpreis,
 beminbest,
 belager,
 beform,
 beprotnr,
 beoper,
 bembkey,
 BEBEM,
 bestammnr)
 VALUES (
 " + ExeStart.DDman.cAktiverMandant + @",
 " + arIdNr.CharExp() + @",
 " + "EK2".CharExp(false) + @",
 " + belegNr.GetBelTyp().CharExp(false) + @",
 " + belegNr.GetBelNr().CharExp() + @",
 " + DDsql.fSysDateC(false) + @",
 " + DDsql.fSysTimeC(false) + @",
 " + ExeStart.DDdspath._dWorkStation.CharExp(false) + @",
 " + 0.CharExp() + @",
 " + 0.CharExp() + @",
 " + ekPreis2Alt.CharExp() + @",
 " + (ekPreis2Neu - ekPreis2Alt).CharExp() + @",
 " + ekPreis2Neu.CharExp() + @",
 " + "".CharExp(false) + @",
 " + "".CharExp(false) + @",
 " + CallingFormName.Truncate(10).CharExp(false) + @", --Soll gesetzt werden
 " + ProtokollNr.CharExp() + @", --Soll gesetzt werden
 " + ProtokollOper.Truncate(5).CharExp(false) + @", --Soll gesetzt werden
 " + "".CharExp(false) + @",
 " + "".CharExp(false) + @",
 " + StammNr.CharExp() + @")";
            }
            // The insert stores the active client, BEMENGE and BEVORMENGE 0, the old price, the
            // difference and the new price. Example: 4.00 to 4.50 stores 4.00, 0.50 and 4.50.
            return sqlString;
        }

        internal string EkPreis2_SqlUpdate(int arIdNr, decimal ekPreis2Neu, string belegNr)
        {
            // Works on the active client, not ManKey.
            string sqlFilter = "aeidnr = " + arIdNr.CharExp() + " and aemankey = " + ExeStart.DDman.cAktiverMandant;
            //EK-PREIS 2 ermitteln
            var sql = @"SELECT aeekpreis2 FROM aelek WITH(NOLOCK) WHERE " + sqlFilter;

            var dt = DDRFreeSelect.bSuchToDataTable(sql,"");

            string sqlString = "";

            if (dt.elOk)
            {
                decimal ekPreis2Alt = 0;

                var eBoolRes = new DDretBool(true);
                // Without an aelek row one is created at once, since client 0 maps to the active
                // client, and the old EK2 counts as 0.
                if (dt.enCount == 0)
                {
                    eBoolRes = Insert_AelEk(arIdNr, 0);
                }
                else
                {
                    ekPreis2Alt = dt.DataTable.Rows[0].GetDec("aeekpreis2");
                }

                //Neuen EK-Preis2 bilden und entsprechend SQL query schreiben
                if (eBoolRes && ekPreis2Neu != ekPreis2Alt)
                {

                    // Returns the UPDATE followed by the protocol insert as one text. Nothing is
                    // executed here, except a missing row insert.
                    sqlString = "UPDATE aelek SET aeekpreis2 = " + ekPreis2Neu.CharExp() + ", updtime = default WHERE " + sqlFilter;
                    sqlString += this.EkPreis2_SqlPrbest(arIdNr, ekPreis2Alt, ekPreis2Neu, belegNr);
                }
            }
            return sqlString;
        }

        internal string GetSelectEkAusEk2AusFremdNehmen(int arIdNr, decimal ek2, decimal bestandsAenderung)
        {
            // Called by BestandBuchen when an EK2 takeover is possible. It returns an aelek UPDATE
            // only when the client-wide stock drops to zero or below, otherwise an empty string.
            if (_tmpAelTranRow == null) throw new ArgumentException("AelTranRow wurde nicht erstellt! (Kommt aus BestandBuchen)");
            string completedSql = string.Empty;

            string bestandsTypenASL = "mlbestand + mlbestwe + mlresbest + mlfvorfakt + mlonlres";
            if (!ExeStart.DDve._ve771Bestand2NichtInMischEk) { bestandsTypenASL += " + mlbest2"; }

            #region SqlStatement
            // Same vmlek-weighted stock sum over all warehouses of ManKey as in
            // AlleKalkEkBerechnen, again before the booking is written.
            var sql = @"
SELECT SUM((" + bestandsTypenASL + @") * vmlek) AS xBestand,
MAX(aeekpreis2) AS xEk
FROM aellager WITH(NOLOCK)
" + DDTabJoin.LeftJoin_Aellager_Vemand + @"
LEFT JOIN aelek WITH(NOLOCK) ON aeidnr = mlidnr AND aemankey = " + ManKey.CharExp() + @"
WHERE mlidnr = " + arIdNr.CharExp() + @"
AND mlmankey = " + ManKey.CharExp() + @"
GROUP BY mlidnr";
            #endregion

            var dt = DDRFreeSelect.bSuchToDataTable(sql,"GetSelectEkAusEk2AusFremdNehmen_Bestand");

            if (dt.elOk && dt.fGetTopOne() is DataRow rowSummenBestand)
            {
                decimal xBestand = rowSummenBestand.Field<decimal>("xBestand");
                // Example: client total 3 and change -3 give 0, so aeekpreis takes ek2.
                if (xBestand + bestandsAenderung <= 0) //kein Fremdmandant-Bestand? Dann EK auf den Ark. EK aus anderem Mandanten schreiben!
                {
                    completedSql = $@"
UPDATE aelek SET aeekpreis = {ek2.CharExp()}, updtime = default
WHERE aeidnr = {arIdNr.CharExp()}
AND aemankey = {ManKey.CharExp()}";
                    // The protocol line uses the fixed key "EMP" and bebem "EK2". It goes into
                    // SqlProt and travels with BestandBuchen's batch.
                    BestandsProtokoll(arIdNr, "EMP", vorWert: _tmpAelTranRow.Field<decimal>("aeekpreis"), wert: ek2, beBem: "EK2");
                }
            }
            return completedSql;
        }

        internal string GetSelectEkAusEk2FremdMandant(int arIdNr, decimal ek2)
        {
            return "";
        }

        /// <summary>
        /// Setzt für alle Fremdmandanten, welche einen AelEk-Record vor der <paramref name="neuerKalkEk"/>-Zuweisung noch nicht besitzen,
        /// einen Record und schreibt den <paramref name="neuerKalkEk"/> in den jeweiligen Fremdmandanten.
        /// </summary>
        /// <remarks>Dies erlaubt die Paralelle Bestandsführung in allen Mandanten in welchen dieser Artikel verwendet wird.</remarks>
        internal string SetEkFremdMandantOhneBestand(int arIdNr, decimal neuerKalkEk)
        {
            // Returns SQL text for each listed client that has no weighted stock of the article.
            // AlleKalkEkBerechnen appends it to SqlKalkEk. The list comes from _gcAelFremdManKey
            // and needs _ve875EinkaufMandantenuebegreifend; two licenses skip the step.
            string fremdmandanten = ExeStart.DDlag._gcAelFremdManKey;
            string resultingSql = string.Empty;
            if (!string.IsNullOrWhiteSpace(fremdmandanten) && ExeStart.DDve._ve875EinkaufMandantenuebegreifend && !ExeStart.DDdspath.LizLeft("NORDHOF", "BERGTAL"))
            {

                string bestandsTypenASL = "mlbestand + mlbestwe + mlresbest + mlfvorfakt + mlonlres";
                if (!ExeStart.DDve._ve771Bestand2NichtInMischEk) { bestandsTypenASL += " + mlbest2"; }

                string sqlArIdNr = arIdNr.CharExp();

                // Entries that are not numbers or are 0 are skipped. For example, "3,x,0,5" yields
                // clients 3 and 5.
                foreach (int manKey in (from x in fremdmandanten.Split(',') select int.TryParse(x, out int y) ? y : 0).Where(x => x != 0))
                {
                    #region Detaillierte Deklarationen zu jedem manKey
                    string sqlManKey = manKey.CharExp();
                    decimal fremdBestand = 0;
                    decimal fremdAlterEk = 0;
                    #endregion

                    #region Existierende Fremdmandanten-Bestände?
                    // The INNER JOIN on aelek returns no row for a client without an aelek record;
                    // that case is handled below.
                    var sqlFremdBestand = $@"
SELECT SUM(({bestandsTypenASL}) * vmlek) AS xBestand,
       ISNULL(MAX(aeekpreis), 0.00) AS xAltEk
FROM aellager WITH(NOLOCK)
{DDTabJoin.LeftJoin_Aellager_Vemand}
INNER JOIN aelek WITH(NOLOCK) ON aeidnr = mlidnr AND aemankey = {manKey.CharExp()}
WHERE mlidnr = {sqlArIdNr}
AND mlmankey = {sqlManKey}
GROUP BY mlidnr";

                    var dt = DDRFreeSelect.bSuchToDataTable(sqlFremdBestand, "SetEkFremdMandantOhneBestand_1");
                    // With a row, the client's weighted stock and current Kalk-EK are read.
                    // Without one, both stay 0.
                    if (dt.elOk && dt.fGetTopOne() is DataRow row)
                    {
                        fremdBestand = row.Field<decimal>("xBestand");
                        fremdAlterEk = row.Field<decimal>("xAltEk");
                    }
                    else if ((int)dt == 0 || fremdAlterEk == 0) //falls Fremdmandant schon Record besitzt - nicht nochmal!
                    {
                        //Fremdmandant-AelEk-Record muss der Vollständigkeit halber verfügbar sein
                        resultingSql += $@"
IF NOT EXISTS 
    (SELECT aeidnr FROM aelek
     WHERE aeidnr = {sqlArIdNr}
     AND aemankey = {sqlManKey}
    )
INSERT INTO aelek (aemankey, aeidnr)
            VALUES({sqlManKey}, {sqlArIdNr})";
                    }
                    #endregion

                    #region Fremdmand-AelEk?
                    // Only clients without weighted stock get the new price. Clients with stock
                    // keep their own. The protocol line carries the client's key through
                    // fremdMankey.
                    if (fremdBestand == 0)
                    {
                        resultingSql += $@"
UPDATE aelek SET aeekpreis = {neuerKalkEk.CharExp()},
                  updtime = default
WHERE aeidnr = {sqlArIdNr}
AND aemankey = {sqlManKey}";

                        //Von 'Korrektur' nach 'Vollzogen' immer!
                        //  (Tatsächliche Kalkulation findet ja auch so schon statt, wenn auch 'Geduldet' nach außen)
                        //  (Wird auch korrigiert, falls der 'Geduldete'-Kalk-Ek gleich dem neuen EK ist)
                        BestandsProtokoll(arIdNr, ProtKey.FirstOrDefault() + "EMP".Substring(0, 2), BelegTypNr, vorMenge: 0, vorWert: fremdAlterEk, wert: neuerKalkEk, kennzeichen_kokomanb: "", ekPreisEingang: 0, minBest: "", fremdMankey: manKey);
                    }
                    #endregion
                }
                //falls es 'Geduldeten'-Kalk-Ek gab - dies wurde überschrieben und somit stattgefunden (der Bestand entsprechend)
            }
            return resultingSql;
        }

        internal decimal ReinEkBerechnen(decimal bestandsAenderung, decimal ekAenderung)
        {
            if (_tmpAelTranRow == null) throw new ArgumentException("AelTranRow wurde nicht erstellt! (Kommt aus BestandBuchen)");
            // Same averaging as the Misch-EK but on mlekrein. Example: 4.00 on 6 units and 10
            // units at 6.00 give (24 + 60) / 16 = 5.25. An exactly zero total takes the incoming
            // price.
            decimal altReinEk = _tmpAelTranRow.Field<decimal>("mlekrein");
            decimal neuerReinEk;
            if (bestandsAenderung != 0 && ekAenderung != altReinEk)
            {
                decimal gesamtbestand = _tmpAelTranRow.Field<decimal>("mlbestand")
                    + _tmpAelTranRow.Field<decimal>("mlbestwe")
                    + _tmpAelTranRow.Field<decimal>("mlresbest")
                    + _tmpAelTranRow.Field<decimal>("mlfvorfakt")
                    + _tmpAelTranRow.Field<decimal>("mlonlres");
                if (!ExeStart.DDve._ve771Bestand2NichtInMischEk) { gesamtbestand += _tmpAelTranRow.Field<decimal>("mlbest2"); }
                if ((gesamtbestand + bestandsAenderung) != 0)
                {
                    neuerReinEk = Math.Round(((altReinEk * gesamtbestand) + (ekAenderung * bestandsAenderung)) / (gesamtbestand + bestandsAenderung), _tmpAelTranRow.Field<byte>("arekdez"), MidpointRounding.AwayFromZero);
                }
                else
                {
                    neuerReinEk = ekAenderung;
                }
            }
            else
            {
                neuerReinEk = altReinEk;
            }
            return neuerReinEk;
        }
        #endregion

        #region Lager-/EK-Records anlegen und prüfen
        internal DDretBool Insert_Aellager(int arIdNr, string lager, int manKeyToInsert, BfSqlAelTran aelTransaction = null)
        {
            // Can use another instance's connection, so a caller's transaction can cover the
            // insert.
            if (aelTransaction == null) aelTransaction = this;
            DDretBool cDBResult = new DDretBool(true);
            // A zero article id or blank warehouse does nothing and reports success.
            if (arIdNr != 0 && !string.IsNullOrWhiteSpace(lager))
            {
                // Remembers whether this call opened the connection, so it only closes its own
                // connection.
                DDretBool selbstVerbunden = new DDretBool(false);
                if (!aelTransaction.IsConnectionOpen())
                {
                    cDBResult = aelTransaction.Connect();
                    selbstVerbunden = cDBResult;
                }
                if (cDBResult)
                {
                    if (manKeyToInsert == 0) manKeyToInsert = ExeStart.DDman.nAktiverMandant;
                    // IF NOT EXISTS makes repeated calls for the same article, client and
                    // warehouse harmless to the data.
                    string sql = $@"
IF NOT EXISTS (SELECT mlidnr
FROM aellager
WHERE mlidnr = {arIdNr.CharExp()}
AND mlmankey = {manKeyToInsert.CharExp()}
AND mllager = {lager.CharExp(false)})
    INSERT INTO aellager (mlmankey, mlidnr, mllager)
    VALUES ({manKeyToInsert.CharExp()}, {arIdNr.CharExp()}, {lager.CharExp(false)})";
                    cDBResult = aelTransaction.ExecuteQuery(sql);
                }
                // Checks this instance's transaction flag. When it closes, the disconnect result
                // replaces the insert result.
                if (selbstVerbunden && !_isInTransaction)
                {
                    cDBResult = aelTransaction.Disconnect();
                }
            }
            return cDBResult;
        }

        internal DDretBool Insert_AelEk(int arIdNr, int manKeyToInsert)
        {
            // Same pattern as Insert_Aellager, but it always uses this instance's connection and
            // closes a connection it opened, whatever the transaction flag says.
            DDretBool selbstVerbunden = new DDretBool(false);
            DDretBool cDBResult = new DDretBool(true);
            if (!IsConnectionOpen())
            {
                cDBResult = Connect();
                selbstVerbunden = cDBResult;
            }
            if (cDBResult)
            {
                if (manKeyToInsert == 0) manKeyToInsert = ExeStart.DDman.nAktiverMandant;
                string sql = $@"
IF NOT EXISTS (SELECT aeidnr FROM aelek
WHERE aeidnr = {arIdNr.CharExp()}
AND aemankey = {manKeyToInsert.CharExp()})
    INSERT INTO aelek (aemankey, aeidnr)
    VALUES ({manKeyToInsert.CharExp()}, {arIdNr.CharExp()})";
                cDBResult = ExecuteQuery(sql);
            }
            if (selbstVerbunden)
            {
                cDBResult = Disconnect();
            }
            return cDBResult;
        }

        internal DDretBool InventPreisUpdate(int idNr, string lager, decimal ekPreis, decimal stueck, decimal versand, decimal verpack, decimal versich, string belTypNr, BfSqlAelTran aelTransaction = null)
        {
            // Averages mlinventbew for the warehouse. belTypNr "STAMMDATEN", in any case, sets the
            // price directly instead.
            if (aelTransaction == null) aelTransaction = this;
            DDretBool cDBResult = new DDretBool(true);
            bool ausStammdaten = belTypNr.TrimAll().ToUpper() == "STAMMDATEN";
            if (ManKey == 0)
                ManKey = ExeStart.DDman.nAktiverMandant;
            string sqlFilter = string.Format(" mlidnr = {0} and mlmankey = {1} and mllager = {2}", idNr.CharExp(), ManKey, lager.CharExp(false));

            // Ensures the warehouse row first; if that fails nothing is updated and the failed
            // result is returned.
            if (Insert_Aellager(idNr, lager, ManKey, aelTransaction))
            {
                // The quantity here includes mlbest2, mlinabwick, mlprod and mlrgabest, more than
                // the Misch-EK total. A zero mlinventbew falls back to mlletztek1.
                string sql = @" 
 SELECT mlbestand + mlbest2 + mlbestwe + mlresbest + mlonlres + mlfvorfakt + mlinabwick + mlprod + mlrgabest as qgesamt,
 case when mlinventbew = 0 then mlletztek1 else mlinventbew end as qinventbew 
 FROM aellager WITH(NOLOCK)
 WHERE " + sqlFilter;
                var dt = DDRFreeSelect.bSuchToDataTable(sql, "");
                decimal gesamt = 0;
                decimal inventBew = 0;
                decimal neuerInventBew = 0;
                // A zero total leaves both values 0, so the incoming price alone decides.
                if (dt.elOk && dt.fGetTopOne() is DataRow row && row.GetDec("qgesamt") != 0)
                {
                    gesamt = row.GetDec("qgesamt");
                    inventBew = row.GetDec("qinventbew");
                }

                // Outside master data, the resulting quantity must be positive or nothing changes.
                if (ausStammdaten || stueck + gesamt > 0)
                {
                    if (ausStammdaten)
                    {
                        neuerInventBew = ekPreis;
                    }
                    else if (stueck + gesamt != 0)
                    {
                        // Costs are spread over the new total. Example: 10 units at 5.00, 5 at
                        // 8.00, and 3 + 1 + 1 costs give (50 + 40 + 5) / 15 = 6.33. Rounding is
                        // fixed at 2 decimals, not arekdez.
                        neuerInventBew = Math.Round(((gesamt * inventBew) + (ekPreis * stueck) + versand + verpack + versich) / (gesamt + stueck), 2, MidpointRounding.AwayFromZero);
                    }

                    string sqlUpdate = @"
 UPDATE aellager
 SET mlinventbew = " + neuerInventBew.CharExp() + @",
 updtime = default
 WHERE " + sqlFilter + @"
";
                    string bemerkung = dnI18n.Properties.Resources._tsg_3549;
                    // Emptied so only this protocol line rides along with the UPDATE.
                    SqlProt = "";
                    if (!ausStammdaten)
                    {
                        BestandsProtokoll(idNr, "I9E", belTypNr, gesamt, stueck + gesamt, inventBew, neuerInventBew, bemerkung, lager, "", ekPreis);
                    }
                    else
                    {
                        // The master-data line records no quantity change and uses the form "UPD".
                        BestandsProtokoll(idNr, "I9E", "", gesamt, gesamt, inventBew, neuerInventBew, bemerkung, lager, "", 0, "", 0, "UPD");
                    }
                    sqlUpdate = sqlUpdate + " " + SqlProt;
                    // Runs through aelTransaction, so its connection must be open; the protocol
                    // text comes from this instance.
                    cDBResult = aelTransaction.ExecuteQuery(sqlUpdate);
                }
            }
            return cDBResult;
        }

        internal bool Inventur_inarbeit(string lager, int manKey)
        {
            // Looks at inventories of this warehouse and client with inart 'S' or blank from the
            // last ten days. HAVING keeps dates with exactly one '0' row and no 'X' row, because
            // '0' weighs 1 and 'X' weighs 2.
            string sql = $@"
SELECT MIN(insatzid) AS xSatzid, indatum
FROM inventur WITH(NOLOCK)
WHERE inkenn IN('0', 'X') AND inlager = {lager.CharExp(false)}
AND inmankey = {manKey.CharExp()}
AND inart IN('S', '')
AND indatum >= {((DateTime?)DateTime.Now.AddDays(-10)).CharExp(false)}
GROUP BY indatum
HAVING SUM(CASE WHEN inkenn = '0' THEN 1 WHEN inkenn = 'X' THEN 2 ELSE 0 END) = 1";
            var dt = DDRFreeSelect.bSuchToDataTable(sql, "InventurStart");
            // Only such a date with a non-zero minimum insatzid counts as running.
            return dt.enCount > 0 && dt.fGetTopOne().Field<int>("xSatzId") != 0;
        }

        internal bool IstLagerOhneBestand(string lager, int manKey)
        {
            // Matches ", (client)warehouse," inside _cListOhneBest. Only the search text is
            // lowercased, so list entries must be in lower case. Example: client 2, warehouse "A1"
            // searches ", (2)a1,".
            if (manKey == 0)
                manKey = ExeStart.DDman.nAktiverMandant;
            bool ohneBestand = false;
            if (!string.IsNullOrWhiteSpace(ExeStart.DDlag._cListOhneBest)
                && ExeStart.DDlag._cListOhneBest.IndexOf(string.Format(", ({0}){1},", manKey, lager).ToLower()) > -1)
            {
                ohneBestand = true;
            }
            return ohneBestand;
        }
        #endregion

        #region Infos in Bestandsprotokoll (Vermerk, welcher Artikel, in welchem Lager, in welcher Ausgangssituation und welche Änderung)
        internal void BestandsProtokoll(
            int Idnr,
            string key,
            string belegTypNr = "",
            decimal vorMenge = 0,
            decimal menge = 0,
            decimal vorWert = 0,
            decimal wert = 0,
            string beBem = "",
            string lager = "",
            string kennzeichen_kokomanb = "",
            decimal ekPreisEingang = 0,
            string minBest = "",
            int fremdMankey = 0,
            string form = ""
            )
        {
            // A blank minBest becomes "B" for the listed keys, otherwise a single space.
            if (string.IsNullOrWhiteSpace(minBest))
            {
                minBest = key.In(new string[] { "VBB", "VFB", "VVB", "VBS", "HBB" }) ? "B" : " ";//aus alter Bestandsmethode Min.-Bestandsunterschreitung anzeigen        
            }
            // The form falls back to CallingFormName and then to empty, so PadRight never sees
            // null.
            string currentform = string.IsNullOrWhiteSpace(form) ? CallingFormName : form;
            if (currentform is null) currentform = string.Empty;
            int protnr = ProtokollNr;
            string protoper = (ProtokollOper is null) ? string.Empty : ProtokollOper;
            // A zero ManKey is written back to the property, not only used here.
            if (ManKey == 0)
                ManKey = ExeStart.DDman.nAktiverMandant;
            // A derived stamm number is used for this line only; StammNr itself stays 0.
            int stammnr = this.StammNr;
            if (stammnr == 0)
            {
                if (this.TmpStamm != null)
                {
                    if (TmpStamm.ContainsColumn("kdnummer"))
                    {
                        stammnr = TmpStamm.Field<int>("kdnummer");
                    }
                    else if (TmpStamm.ContainsColumn("lfnummer"))
                    {
                        stammnr = TmpStamm.Field<int>("lfnummer");
                    }
                }
                else if (TmpRsLief != null && TmpRsLief.ContainsColumn("lfnummer"))
                { stammnr = TmpRsLief.Field<int>("lfnummer"); }
            }
            
            // BEMENGE and BEWERT store differences. Example: vorMenge 20 and menge 30 store 10;
            // vorWert 5.00 and wert 6.00 store 1.00. A non-zero fremdMankey replaces ManKey in
            // BEMANKEY, and the time is stored as "HHmm".
            string sql = @"
INSERT INTO prbest (BEMANKEY,BEIDNR,BEKEY,BEBELTYP,BEBELNR,BEWSDATUM,BEWSZEIT,BEWSNAME,BEVORMENGE,BEMENGE,BEVORWERT,BEWERT,beekpreis,beminbest,belager,beform,beprotnr,beoper,bembkey,BEBEM,bestammnr)
            VALUES (" + (fremdMankey != 0 ? fremdMankey : ManKey).CharExp() + ", " + (Idnr).CharExp() + ", " + key.CharExp(false) + ", " + belegTypNr.GetBelTyp().CharExp(false) + ", " + (belegTypNr.GetBelNr()).CharExp() + @",
                    " + ((DateTime?)DateTime.Today).CharExp(false) + ", " + DateTime.Now.ToString("HHmm").CharExp(false) + @",
                    " + ExeStart.DDdspath._dWorkStation.CharExp(false) + ", " + vorMenge.CharExp() + ", " + (menge - vorMenge).CharExp() + ", " + vorWert.CharExp() + ", " + (wert - vorWert).CharExp() + @",
                    " + ekPreisEingang.CharExp() + ", " + minBest.CharExp(false) + ", " + lager.CharExp(false) + ", " + currentform.PadRight(10).CharExp(false) + @",
                    " + protnr.CharExp() + ", " + protoper.PadRight(5).CharExp(false) + ", " + kennzeichen_kokomanb.CharExp(false) + ", " + beBem.CharExp(false) + ", " + stammnr.CharExp() + @"
                   )";
            // SqlProt is appended to, so every call in one booking adds its protocol insert.
            // Callers reset SqlProt before a booking.
            this.SqlProt += sql;
        }
        #endregion
        #region Ereignis bei Bestand <ODER> Bestellt? (KoEreig)
        internal void Bestand_Ereignis(int arIdNr, string lager, decimal bestandAlt, decimal bestandsAenderung)
        {
            // Checks active type-1 events of the active client for this article and warehouse
            // against the stock before and after the change.
            if (bestandsAenderung != 0)
            {
                decimal bestandNeu = bestandAlt + bestandsAenderung;
                string sql = @"
SELECT koereig.*, artyp, aranummer, arben
FROM koereig WITH(NOLOCK)
INNER JOIN ael WITH(NOLOCK) ON aridnr = keridnr
WHERE kertyp = 1
AND keridnr = " + arIdNr.CharExp() + @"
AND kerlager = " + lager.CharExp(false) + @"
AND kermankey = " + ExeStart.DDman.cAktiverMandant + @"
AND kernoaktiv = 0";
                var dt = DDRFreeSelect.bSuchToDataTable(sql,"tmpEreig");
                if (dt.enCount >= 0)
                {
                    foreach (var row in dt.fGetDataTable().AsEnumerable())
                    {
                        bool ereigBedingung = false;
                        var kervalue = row.Field<decimal>("kervalue");
                        var keroper = row.Field<string>("keroper");

                        // An event fires only when the stock crosses its threshold. Example for
                        // ">" with 10: 8 to 12 fires, 11 to 12 does not, because the old value
                        // must not already meet the condition.
                        ereigBedingung = keroper.Trim() switch
                        {
                            "=" => bestandNeu == kervalue && bestandAlt != kervalue,
                            "!=" => bestandNeu != kervalue && bestandAlt == kervalue,
                            ">" => bestandNeu > kervalue && bestandAlt <= kervalue,
                            ">=" => bestandNeu >= kervalue && bestandAlt < kervalue,
                            "<" => bestandNeu < kervalue && bestandAlt >= kervalue,
                            "<=" => bestandNeu <= kervalue && bestandAlt > kervalue,
                            _ => false,
                        };

                        if (ereigBedingung)
                        {
                            if (row.Field<int>("kerbeakz") != 0 || !string.IsNullOrWhiteSpace(row.Field<string>("kerbeaw")))
                            {
                                string betreff = row.Field<string>("kerbetreff").TrimAll();
                                string ereignis = row.Field<string>("kertext");
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Umbuchung Fremdlager-Bestand <Zu Fremdlager>
        internal DDretBool Bestand_ZuFremdLager(int arIdNr, string lager, string vLager, int vManKey, decimal menge, string belegTypNr = "", int vUmbId = 0, bool aufschlagStattAbschlag = false, string bestandTyp = "")
        {
            // Moves menge from warehouse lager of the active client to vLager of client vManKey
            // through two BestandBuchen calls. Then it writes a prbumb record.
            DDretBool cDBResult = new DDretBool(true);

            if (string.IsNullOrWhiteSpace(bestandTyp)) bestandTyp = "B";

            // Without a target warehouse, with the active client as target, or with a non-positive
            // quantity, nothing happens and the result is success.
            if (!string.IsNullOrWhiteSpace(vLager) && vManKey != 0 && vManKey != ExeStart.DDman.nAktiverMandant && menge > 0)
            {
                // BestandBuchen then runs its batch on this connection rather than committing on
                // its own.
                if (!IsConnectionOpen()) Connect();
                //Var die zwingend angepasst werden müssen:
                string sql = $@"
SELECT aellager.mlekpreis, aellager.mlekprep, aellager.mlbestand, aellager.mlresbest, aellager.mlrepbest,
ISNULL(aeekpreis, 00000000.00) as aeekpreis,
ISNULL(aeekprep, 00000000.00) as aeekprep,
mlmankey, mllager, arekdez
FROM aellager WITH(NOLOCK)
{DDTabJoin.InnerJoin_Aellager_Ael}
{DDTabJoin.LeftJoin_Aellager_Aellek}
WHERE mlidnr = {arIdNr.CharExp()}
AND mlmankey = {ExeStart.DDman.nAktiverMandant}
AND mllager = {lager.CharExp(false)}";

                var dt = DDRFreeSelect.bSuchToDataTable(sql, "tmpFrBest");
                decimal kalkEk = 0, ekPreis = 0, neuerKalkEk = 0, neuerEkLager = 0;
                int checkManKey = 0;
                if (dt.elOk)
                {
                    DataRow rowQuelle = dt.fGetTopOne();
                    // Type "B" needs mlbestand plus mlresbest to cover menge, and type "R" needs
                    // mlrepbest. Otherwise no booking runs.
                    if (dt.enCount != 0 && rowQuelle != null
                        && !(bestandTyp == "B" && rowQuelle.Field<decimal>("mlbestand") + rowQuelle.Field<decimal>("mlresbest") < menge)
                        && !(bestandTyp == "R" && rowQuelle.Field<decimal>("mlrepbest") < menge))
                    {
                        int dez = rowQuelle.Field<byte>("arekdez");
                        char belegTypChar = belegTypNr.FirstOrDefault();
                        string bestTyp = string.IsNullOrWhiteSpace(belegTypNr) ? belegTypChar.ToString() : belegTypNr;

                        // "B" and "O" take the normal prices and other types the repair prices. A
                        // prbumb record given by vUmbId overrides them with its puvkpreis.
                        if ("BO".Contains(bestandTyp))
                        {
                            kalkEk = rowQuelle.Field<decimal>("aeekpreis");
                            ekPreis = rowQuelle.Field<decimal>("mlekpreis");
                            if (vUmbId != 0)
                            {
                                sql = $@"
SELECT puvkpreis
FROM prbumb WITH(NOLOCK)
WHERE pusatzid = {vUmbId.CharExp()}";

                                var dnd = DDRFreeSelect.bSuchToDataTable(sql, "tmpPuvkpreis");
                                if (dnd.elOk && dnd.fGetTopOne() is DataRow puvkpreisRow)
                                {
                                    decimal ekPp = puvkpreisRow.Field<decimal>("puvkpreis");
                                    neuerKalkEk = ekPp;
                                    kalkEk = ekPp;
                                    ekPreis = ekPp;
                                }
                            }
                        }
                        else
                        {
                            kalkEk = rowQuelle.Field<decimal>("aeekprep");
                            ekPreis = rowQuelle.Field<decimal>("mlekprep");
                        }

                        // Clears any deltas left on the instance, including ManKey, so the
                        // outgoing booking runs in the active client.
                        Bestand0();

                        if (bestandTyp == "B")
                        {
                            // Reserved stock is taken first. Example: menge 5 and mlresbest 2 give
                            // ResBest -2 and Bestand -3.
                            ResBest = -Math.Min(menge, rowQuelle.Field<decimal>("mlresbest"));
                            Bestand = -(menge + ResBest);
                        }
                        else
                        {
                            RepBest = -menge;
                        }
                        EkLager = ekPreis;
                        EkPreis = kalkEk;

                        //Bestandstransport ohne 'Lager-Setzen'
                        decimal oldBestand = Bestand;

                        // Forces the Misch-EK branch for the outgoing booking; the caller's flag
                        // is restored afterwards. The prices set above still apply, because
                        // OhneMischEk is false after Bestand0.
                        bool mischekstorno = MischEkStorno; MischEkStorno = true;
                        cDBResult = this.BestandBuchen(arIdNr, lager, "VBB", bestTyp, "VK");
                        MischEkStorno = mischekstorno;

                        if (cDBResult)
                        {
                            // Target prices come from the prbumb record, from the cross-client
                            // surcharge, or are copied unchanged. With the surcharge the source
                            // prices are multiplied by (1 + setting / 100), or divided by it when
                            // aufschlagStattAbschlag is set.
                            if (vUmbId != 0)
                            {
                                sql = $@"
SELECT puekpreis, puvkpreis, pueklager
FROM prbumb WITH(NOLOCK)
WHERE pusatzid = {vUmbId.CharExp()}";
                                var dnd = DDRFreeSelect.bSuchToDataTable(sql, "tmpPrBumb");
                                if (dnd.elOk && dnd.fGetTopOne() is DataRow bumbekvkRow)
                                {
                                    neuerKalkEk = bumbekvkRow.Field<decimal>("puekpreis");
                                    neuerEkLager = bumbekvkRow.Field<decimal>("pueklager");
                                    kalkEk = bumbekvkRow.Field<decimal>("puvkpreis");
                                    ekPreis = kalkEk;
                                }
                                else
                                {
                                    neuerEkLager = ekPreis;
                                    neuerKalkEk = kalkEk;
                                }
                            }
                            else if (ExeStart.DDve._ve980EKMandantenuebegreifendAufschlag != 0)
                            {
                                if (aufschlagStattAbschlag)
                                {
                                    neuerEkLager = Math.Round(ekPreis / (1 + ExeStart.DDve._ve980EKMandantenuebegreifendAufschlag / 100), dez, MidpointRounding.AwayFromZero);
                                    neuerKalkEk = Math.Round(kalkEk / (1 + ExeStart.DDve._ve980EKMandantenuebegreifendAufschlag / 100), dez, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    neuerEkLager = Math.Round(ekPreis * (1 + ExeStart.DDve._ve980EKMandantenuebegreifendAufschlag / 100), dez, MidpointRounding.AwayFromZero);
                                    neuerKalkEk = Math.Round(kalkEk * (1 + ExeStart.DDve._ve980EKMandantenuebegreifendAufschlag / 100), dez, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                neuerEkLager = ekPreis;
                                neuerKalkEk = kalkEk;
                            }

                            // A second reset, then ManKey points at the target client.
                            // ausZurfremdlager lifts the Misch-EK freeze for the incoming booking.
                            Bestand0();
                            ManKey = vManKey;
                            if (bestandTyp == "B")
                                Bestand = menge;
                            else
                                RepBest = menge;
                            EkLager = neuerEkLager;
                            EkPreis = neuerKalkEk;
                            ZuLager = lager;

                            cDBResult = this.BestandBuchen(arIdNr, vLager, "VBB", bestTyp, "VK", false, true);
                        }
                    }
                }

                if (cDBResult)
                {
                    // pumankey holds the active client only while the result is still successful,
                    // and 0 otherwise.
                    checkManKey = ExeStart.DDman.nAktiverMandant;
                }

                // pustueck stores the quantity negated. aufschlagStattAbschlag swaps which price
                // goes to puekpreis and puvkpreis and picks the lager price.
                sql = @"
INSERT INTO prbumb
(puwsname, pudatum, puzeit, pulager, pumankey, puvlager, puvmankey, pustueck, puidnr, puekpreis, puvkpreis, pubesttyp, pueklager)
VALUES 
(
" + ExeStart.DDdspath._dWorkStation.CharExp(false) + @",
" + ((DateTime?)DateTime.Today).CharExp(false) + @",
" + DateTime.Now.ToString("HHmm").CharExp(false) + @",
" + lager.CharExp(false) + @",
" + checkManKey.CharExp() + @",
" + vLager.CharExp(false) + @",
" + vManKey.CharExp() + @",
" + (-menge).CharExp() + @",
" + arIdNr.CharExp() + @",
" + (aufschlagStattAbschlag ? kalkEk : neuerKalkEk).CharExp() + @",
" + (aufschlagStattAbschlag ? neuerKalkEk : kalkEk).CharExp() + @",
" + bestandTyp.CharExp(false) + @",
" + (aufschlagStattAbschlag ? neuerEkLager : ekPreis).CharExp() + @"
)";
                // The insert's result replaces the bookings' result as the method's return value.
                cDBResult = ExecuteQuery(sql);
            }

            return cDBResult;
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Formats one insufficient-stock line for BestandFehler as "label : stored value text :
        /// delta". The second value is the delta passed in, not the resulting stock.
        /// </summary>
        private class InternalMischEkErrorModel
        {
            private string ErrorField { get; set; }
            private string OldValue { get; set; }
            private string NewValue { get; set; }

            public InternalMischEkErrorModel(string fieldName, object oldValue, object newValue)
            {
                // Both values go through CharExp, so they appear in SQL literal formatting.
                ErrorField = fieldName.TrimAll();
                OldValue = SqlFuncString.CharExp(oldValue);
                NewValue = SqlFuncString.CharExp(newValue);
            }

            public override string ToString()
                => ErrorField.TrimAll() + " : " + OldValue + " " + dnI18n.Properties.Resources._tsg_1386.TrimAll() + " : " + NewValue;
        }
    }
}
