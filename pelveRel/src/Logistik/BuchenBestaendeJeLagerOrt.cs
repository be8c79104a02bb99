/*
 * Books item stock per storage location in SQL Server tables, either adding a quantity at one
 * location or taking a requested quantity off several locations. BBL is the entry point: it picks
 * a branch by BookInventory.Control. Most branches build a T-SQL batch with
 * SqlStringZusammenstellen, which finds or creates the aellago location row and adds an aellagm
 * quantity row, optionally with a prlago protocol insert from Protokoll. The removal branches go
 * through Abbuchen instead. It loads the candidate stock rows into _tmpTranLago with
 * Select_TmpTranLago, lets a strategy class or Lagerort and Lagerort_Vpe mark amounts in
 * xBuchMenge while BookInventory.Bookings.RestMenge counts down, and then writes aellagm changes
 * and per-location document rows. _tmpTranLago must be loaded before any of the marking methods
 * run, and every write goes through the BfSqlWrite returned by BblSqlWrite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace pelveRel.Logistik
{
    /// <summary>
    /// One instance carries one booking at a time in BookInventory, including the running Bookings
    /// state that Abbuchen and the marking methods share; Bestand0 swaps in a fresh
    /// BookInventoryInfo but keeps _tmpTranLago, SosRow and the write object.
    /// </summary>
    internal sealed class BuchenBestaendeJeLagerOrt
    {
        /// <summary>
        /// Write object set by the constructor; when it is null, the BblSqlWrite getter creates and
        /// connects its own on first use, so every statement of one instance is sent through the
        /// same object.
        /// </summary>
        private BfSqlWrite _innerTransaction;
        /// <summary>
        /// Candidate stock rows, one per aellagm quantity row, loaded by Abbuchen. The strategies,
        /// Lagerort and Lagerort_Vpe change xBuchMenge in these rows in place, and Abbuchen later
        /// turns those values into SQL. It stays null until a select succeeds.
        /// </summary>
        private IEnumerable<DataRow> _tmpTranLago = null;

        /// <summary>
        /// Bucht die Menge von den Lagerorten ab
        /// </summary>
        /// <returns></returns>
        internal DDretBool Abbuchen()
        {
            // A ManKey of 0 counts as unset and is replaced by the active client, because the
            // stock select and every insert filter or store by this key.
            if (this.BookInventory.ManKey == 0)
                this.BookInventory.ManKey = ExeStart.DDman.nAktiverMandant;

            // Resets the booking state. MengeGebucht is set only by a marking step of this run, so
            // it alone decides whether anything is written below. RestMenge starts at the full
            // Menge and each marked row reduces it.
            this.BookInventory.Bookings.MengeGebucht = false;
            this.BookInventory.Bookings.RestMenge = this.BookInventory.Menge;

            // With location properties switched on and an item number present, Sos_Get_Sos with
            // saveInSosRow false fills Arloprop, AvpStueck and LrSosID on BookInventory; the
            // strategy switch below reads LrSosID. Otherwise LrSosID keeps whatever the caller
            // set.
            if (ExeStart.DDve._ve1721Lagerorteigenschaften == 1 && this.BookInventory.IdNr != 0)
                Sos_Get_Sos(this.BookInventory.IdNr, false, this.BookInventory.BelID, this.BookInventory.PosNr);

            // The pack location is looked up only for StatLVS "P" with location properties on. Its
            // being non-empty changes the location-function filter in Select_TmpTranLago and
            // triggers the Lagerort(5) call below.
            string packLagerOrt = this.BookInventory.StatLVS == "P" && ExeStart.DDve._ve1721Lagerorteigenschaften == 1
                                      ? Packlagerort()
                                      : string.Empty;

            // Loads the candidates sorted by the item's strategy (sortierungEntsprechendSosId
            // true) and keeps the lppkomm = 1 condition (ohneLppKomm false). When the select does
            // not report elOk, _tmpTranLago keeps its previous value, which is null on a fresh
            // instance.
            DDretDataTable rDT = Select_TmpTranLago(packLagerOrt, true, false);
            if (rDT.elOk)
                _tmpTranLago = rDT.fGetDataTable().AsEnumerable();

            // With location properties on, the per-item strategy LrSosID picks the class. Without
            // them, the global setting _ve1851AellagoMethode picks it. Values other than 1 to 5,
            // including 0, run no strategy at all.
            if (ExeStart.DDve._ve1721Lagerorteigenschaften == 1)
            {
                // Runs Lagerort with function 5, the function value that Packlagerort searches
                // for, before the strategy runs, so the strategy sees any RestMenge and xBuchMenge
                // already changed there.
                if (!string.IsNullOrWhiteSpace(packLagerOrt))
                    Lagerort(5);

                // Each strategy gets this instance and the loaded rows; it reads and reduces
                // BookInventory.Bookings.RestMenge and marks xBuchMenge or xAbgMenge on the shared
                // DataRow objects.
                switch (this.BookInventory.LrSosID)    // Auslagerstrategie
                {
                    case 1:
                        new Auslagerstrategien.NiedrigsteMenge(this, _tmpTranLago).Transact();
                        break;
                    case 2:
                        new Auslagerstrategien.FiFo(this, _tmpTranLago).Transact();
                        break;
                    case 3:
                        new Auslagerstrategien.VollstMenge(this, _tmpTranLago).Transact();
                        break;
                    case 4:
                        new Auslagerstrategien.Verpackungseinheiten(this, _tmpTranLago).Transact();
                        break;
                    case 5:
                        new Auslagerstrategien.VerpEinheitenUeberVPE(this, _tmpTranLago).Transact();
                        break;
                }
            }
            else
            {
                // Global method branch: methods 1 and 2 call Buchen(-1) instead of Transact, and
                // methods 3 to 5 use Transact as in the branch above.
                switch (ExeStart.DDve._ve1851AellagoMethode)
                {
                    case 1:
                        // -1 is the location function that HasTranLagoRowValidStorageFunction and
                        // GetValidStockRowCount in this class treat as "every row".
                        new Auslagerstrategien.NiedrigsteMenge(this, _tmpTranLago).Buchen(-1);
                        break;
                    case 2:
                        new Auslagerstrategien.FiFo(this, _tmpTranLago).Buchen(-1);
                        break;
                    case 3:
                        new Auslagerstrategien.VollstMenge(this, _tmpTranLago).Transact();
                        break;
                    case 4:
                        new Auslagerstrategien.Verpackungseinheiten(this, _tmpTranLago).Transact();
                        break;
                    case 5:
                        new Auslagerstrategien.VerpEinheitenUeberVPE(this, _tmpTranLago).Transact();
                        break;
                }
            }

            // Starts as a success result built with true, so when no strategy marked anything,
            // Abbuchen writes nothing and returns this value.
            var breValue = new DDretBool(true, "", "", 0);

            // MengeGebucht is true only if some marking step booked a quantity into a row during
            // this call.
            if (this.BookInventory.Bookings.MengeGebucht)
            {
                // Mengen an den Lagerorten buchen
                foreach (var drDS in _tmpTranLago.Where(x => x.Field<decimal>("xBuchMenge") != 0 || x.Field<decimal>("xAbgMenge") != 0))
                {
                    // Each loaded row with a nonzero xBuchMenge or xAbgMenge produces exactly one
                    // statement against aellagm, chosen below.
                    string sBblBuchung;

                    // xBuchMenge takes precedence: a row with both values nonzero is only reduced,
                    // and xAbgMenge leads to an insert only when xBuchMenge is zero.
                    if (drDS.Field<decimal>("xBuchMenge") != 0)
                    {
                        // ammenge is the value as loaded, not reduced by xBuchMenge. The select
                        // excludes rows with zero, so this branch deletes only rows whose stored
                        // quantity is negative. Example: ammenge 10 and xBuchMenge 4 give "ammenge
                        // = ammenge - 4", leaving 6 in the table; ammenge -3 deletes the row.
                        if (drDS.Field<decimal>("ammenge") <= 0)
                            sBblBuchung = "DELETE FROM aellagm WHERE amkey = " 
                                          + SqlFuncString.CharExp(drDS.Field<int>("amkey"));
                        else
                            sBblBuchung = "UPDATE aellagm SET ammenge = ammenge - " 
                                          + SqlFuncString.CharExp(drDS.Field<decimal>("xBuchMenge")) 
                                          + " WHERE amkey = " 
                                          + SqlFuncString.CharExp(drDS.Field<int>("amkey"));
                    }
                    else
                        sBblBuchung = "INSERT INTO aellagm(amaokey, ammenge, amdate) VALUES (" 
                                      + SqlFuncString.CharExp(drDS.Field<int>("aokey")) + ", " 
                                      + SqlFuncString.CharExp(drDS.Field<decimal>("xAbgMenge")) + ", GETDATE())";

                    // Each statement is sent as its own call through the shared write object, so
                    // earlier statements in the loop are already sent when a later one fails.
                    breValue = BblSqlWrite.bSql(sBblBuchung, false);
                    // The first failing statement ends the loop, and breValue then holds that
                    // failure, which also skips the per-location summary below.
                    if (!(bool)breValue) break;
                }

                // Per-location document rows are written only after every aellagm statement above
                // reported success.
                if ((bool)breValue)
                {
                    // Gebuchte Mengen je Lagerort zusammenfassen
                    var lagerortBuchungen = this.BookInventory.LrSosID == 2
                        ? _tmpTranLago.Where(row => row.Field<decimal>("xBuchMenge") != 0 || row.Field<decimal>("xAbgMenge") != 0)
                                      .GroupBy(row => row.Field<string>("aolago1"))
                                      .Select(grpRow => new
                                      {
                                          aolago1 = grpRow.Key,
                                          xBuchMenge = grpRow.Sum(x => x.Field<decimal>("xBuchMenge")),
                                          xAbgMenge = grpRow.Sum(x => x.Field<decimal>("xAbgMenge")),
                                          amkey = grpRow.Min(x => x.Field<int>("amkey")),
                                          amdate = grpRow.Min(x => x.Field<DateTime?>("amdate"))
                                      })
                        : _tmpTranLago.Where(row => row.Field<decimal>("xBuchMenge") != 0 || row.Field<decimal>("xAbgMenge") != 0)
                                      .GroupBy(row => row.Field<string>("aolago1"))
                                      .Select(grpRow => new
                                      {
                                          aolago1 = grpRow.Key,
                                          xBuchMenge = grpRow.Sum(x => x.Field<decimal>("xBuchMenge")),
                                          xAbgMenge = grpRow.Sum(x => x.Field<decimal>("xAbgMenge")),
                                          amkey = 0,
                                          amdate = (DateTime?)null
                                      });

                    // The rows were grouped by aolago1 with their xBuchMenge and xAbgMenge summed.
                    // Only for LrSosID 2 does a group also keep its smallest amkey and earliest
                    // amdate; every other strategy sets amkey to 0, so the boamkey and boamdate
                    // columns are left out of the insert. Example: two rows at location A with
                    // xBuchMenge 3 and 5 give one group A with 8.
                    foreach (var lagerortBuchung in lagerortBuchungen)
                    {
                        // Reductions are stored positive and additions negative. Example:
                        // xBuchMenge 0 and xAbgMenge 2 give -2. A group with both sums nonzero
                        // records only its xBuchMenge.
                        decimal vgBuchMenge = lagerortBuchung.xBuchMenge != 0 
                                                  ? lagerortBuchung.xBuchMenge 
                                                  : lagerortBuchung.xAbgMenge * -1;

                        // One row per location goes into bestkplago for Control DRUBUC and into
                        // lagerplago otherwise, tied to the document by BelID, BelTyp, BelNr and
                        // PosNr; DRUSTO and LAGSTO in BBL delete these rows again by BelID.
                        string sBblLagoInsert = $@"
INSERT INTO {(this.BookInventory.Control == "DRUBUC" ? "bestkplago" : "lagerplago")}(
bomankey, bobelid, bobeltyp, bobelnr, boposnr, boidnr, bolager, bolago1, bostueck
{(lagerortBuchung.amkey != 0 ? ", boamkey, boamdate" : string.Empty)}
) VALUES (
{SqlFuncString.CharExp(this.BookInventory.ManKey)},
{SqlFuncString.CharExp(this.BookInventory.BelID)},
{SqlFuncString.CharExp(this.BookInventory.BelTyp, false)},
{SqlFuncString.CharExp(this.BookInventory.BelNr)},
{SqlFuncString.CharExp(this.BookInventory.PosNr)},
{SqlFuncString.CharExp(this.BookInventory.IdNr)},
{SqlFuncString.CharExp(this.BookInventory.Lager, false)},
{SqlFuncString.CharExp(lagerortBuchung.aolago1, false)},
{SqlFuncString.CharExp(vgBuchMenge)}
{(lagerortBuchung.amkey != 0 ? ", " + SqlFuncString.CharExp(lagerortBuchung.amkey) + ", " + SqlFuncString.CharExp(lagerortBuchung.amdate, false) : string.Empty)})";

                        // Protokoll returns either an empty string or a prlago insert, which is
                        // appended so that both statements go out in one call; its location
                        // argument is BookInventory.AoLago1.
                        sBblLagoInsert += Protokoll(this.BookInventory.LagoProtTyp, 
                                                    this.BookInventory.ManKey, 
                                                    this.BookInventory.BelTyp, 
                                                    this.BookInventory.BelNr, 
                                                    this.BookInventory.IdNr, 
                                                    vgBuchMenge, 
                                                    this.BookInventory.Lager, 
                                                    this.BookInventory.AoLago1);

                        // breValue is overwritten for every group and a failure does not stop this
                        // loop, so the method returns the result of the last group's insert.
                        breValue = BblSqlWrite.bSql(sBblLagoInsert, false);

                        // When the caller supplied a table, each booked location is also added to
                        // it; the table must have the columns boidnr, boposnr, bostueck, bolager
                        // and bolago1, or SetField throws.
                        if (this.BookInventory.Table != null)
                        {
                            DataRow newRow = this.BookInventory.Table.NewRow();
                            newRow.SetField("boidnr", this.BookInventory.IdNr);
                            newRow.SetField("boposnr", this.BookInventory.PosNr);
                            newRow.SetField("bostueck", vgBuchMenge);
                            newRow.SetField("bolager", this.BookInventory.Lager);
                            newRow.SetField("bolago1", lagerortBuchung.aolago1);
                            this.BookInventory.Table.Rows.Add(newRow);
                        }
                    }
                }
            }

            // Either the success value from the start, the first failing aellagm statement, or the
            // result of the last location insert.
            return breValue;
        }

        /// <summary>
        /// Input and running state of the current booking; the marking methods read and change its
        /// Bookings member.
        /// </summary>
        internal BookInventoryInfo BookInventory { get; set; } = new BookInventoryInfo();

        /// <summary>
        /// A caller can pass its own BfSqlWrite so that these statements go through it; with null,
        /// the getter below creates one on first use.
        /// </summary>
        public BuchenBestaendeJeLagerOrt(BfSqlWrite sqlWriteTarget = null) => this._innerTransaction = sqlWriteTarget;

        internal BfSqlWrite BblSqlWrite
        {
            get
            {
                // Created once with the name "Logistik_BBL" and connected immediately; later calls
                // return the same object.
                if (this._innerTransaction == null)
                {
                    this._innerTransaction = new BfSqlWrite("Logistik_BBL");
                    this._innerTransaction.bConnect();
                }
                return this._innerTransaction;
            }
        }

        /// <summary>
        /// Löscht den Datensatz aus der Klasse Bestaende
        /// </summary>
        internal void Bestand0()
        {
            // Drops every booking value, including RestMenge and MengeGebucht, so the next BBL or
            // Abbuchen call starts from defaults unless a new BookInventoryInfo is passed.
            this.BookInventory = new BookInventoryInfo();
        }

        /// <summary>
        /// BBL
        /// </summary>
        /// <param name="bookInventory">BBL Parameter</param>
        /// <returns></returns>
        internal DDretBool BBL(BookInventoryInfo bookInventory = null)
        {
            // A null argument keeps the current BookInventory, so a caller can fill the properties
            // first and then call BBL without an argument.
            if (bookInventory != null) this.BookInventory = bookInventory;

            // Default result for Control values that match no case and for branches that skip
            // booking or only build SQL.
            var breValue = new DDretBool();

            // The missing client key is filled in only for storno controls with per-location
            // booking on and a nonzero quantity, or for an LVS warehouse; in every other case a
            // ManKey of 0 goes into the SQL as given.
            if ((ExeStart.DDve._ve1030BestaendeJeLagerortbuchen
                 && this.BookInventory.Menge != 0
                 && this.BookInventory.Control.In("STO", "vtlagostorno"))
                || Logistik.IstLVSLager(this.BookInventory.Lager))
                if (this.BookInventory.ManKey == 0)
                    this.BookInventory.ManKey = ExeStart.DDman.nAktiverMandant;

            // Control is upper-cased, so case labels match regardless of the caller's casing; a
            // null Control throws here.
            switch (this.BookInventory.Control.ToUpper())
	        {
                    // Adds Menge at Lago1. With GetSqlStringOnly the batch is only stored in
                    // SqlString for the caller to run, and breValue stays at its default.
                    case  "BUCHEN": //Buchen
                        string bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr, 
                                                                        blKey: this.BookInventory.LagoProtTyp, 
                                                                        blBelTyp: this.BookInventory.BelTyp, 
                                                                        blBelNr: this.BookInventory.BelNr, 
                                                                        idNr: this.BookInventory.IdNr, 
                                                                        lagerName: this.BookInventory.Lager, 
                                                                        lago1: this.BookInventory.Lago1, 
                                                                        lago2: null, 
                                                                        lago3: null, 
                                                                        lago4: null, 
                                                                        lago5: null, 
                                                                        menge: this.BookInventory.Menge, 
                                                                        manKey: this.BookInventory.ManKey);

                        if (this.BookInventory.GetSqlStringOnly) this.BookInventory.SqlString = bblSBblSelect;
                        else breValue = BblSqlWrite.bSql(bblSBblSelect);
                        break;
                    // Both controls take stock off several locations through Abbuchen; DRUBUC
                    // later writes its document rows to bestkplago, LAGBUC to lagerplago.
                    case "DRUBUC": //Druck abbuchen
                    case "LAGBUC": //Lager abbuchen
                        breValue = Abbuchen();
                        break;
                    case "BUCHWE": //Buchen WE
                        // LaufendeNr is passed as the location function to look up. The found
                        // location only decides whether anything is booked; the statement itself
                        // is built for Lago1. When no location has that function, nothing happens
                        // and breValue stays at its default.
                        string buchWeLO = ErmittelnWeLagerOrt(this.BookInventory.LaufendeNr);

                        if (!string.IsNullOrWhiteSpace(buchWeLO))
                        {
                            bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr, 
                                                                     blKey: this.BookInventory.LagoProtTyp, 
                                                                     blBelTyp: this.BookInventory.BelTyp, 
                                                                     blBelNr: this.BookInventory.BelNr,
                                                                     idNr: this.BookInventory.IdNr, 
                                                                     lagerName: this.BookInventory.Lager, 
                                                                     lago1: this.BookInventory.Lago1, 
                                                                     lago2: null, 
                                                                     lago3: null, 
                                                                     lago4: null, 
                                                                     lago5: null,
                                                                     menge: this.BookInventory.Menge, 
                                                                     manKey: this.BookInventory.ManKey);

                            breValue = BblSqlWrite.bSql(bblSBblSelect);
                        }
                        break;
                    // Same batch as BUCHEN but always executed, with no SQL-only option.
                    case "VTLAGOLOZE": //LVS Auslagerlogistik E2 LHM
                        bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr, 
                                                                 blKey: this.BookInventory.LagoProtTyp, 
                                                                 blBelTyp: this.BookInventory.BelTyp, 
                                                                 blBelNr: this.BookInventory.BelNr, 
                                                                 idNr: this.BookInventory.IdNr, 
                                                                 lagerName: this.BookInventory.Lager, 
                                                                 lago1: this.BookInventory.Lago1, 
                                                                 lago2: null, 
                                                                 lago3: null, 
                                                                 lago4: null, 
                                                                 lago5: null,
                                                                 menge: this.BookInventory.Menge, 
                                                                 manKey: this.BookInventory.ManKey);

                        breValue = BblSqlWrite.bSql(bblSBblSelect);
                        break;
                    // Same batch as BUCHEN and always executed.
                    case "VTLAGOLOZV": //LVS Verpackungslogistik 925 / 3035
                        bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr,
                                                                 blKey: this.BookInventory.LagoProtTyp,
                                                                 blBelTyp: this.BookInventory.BelTyp, 
                                                                 blBelNr: this.BookInventory.BelNr,
                                                                 idNr: this.BookInventory.IdNr,
                                                                 lagerName: this.BookInventory.Lager, 
                                                                 lago1: this.BookInventory.Lago1,
                                                                 lago2: null, 
                                                                 lago3: null, 
                                                                 lago4: null, 
                                                                 lago5: null,
                                                                 menge: this.BookInventory.Menge, 
                                                                 manKey: this.BookInventory.ManKey);

                        breValue = BblSqlWrite.bSql(bblSBblSelect);
                        break;
                    case "VTLAGOVWAB": //LVS Verp Logistik Wareneingangsablage
                        // The target location comes from the workstation setting
                        // _wsloglagerortwerkst instead of Lago1; when that setting is blank
                        // nothing is booked.
                        if (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsloglagerortwerkst))
                        {
                            bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr, 
                                                                     blKey: this.BookInventory.LagoProtTyp, 
                                                                     blBelTyp: this.BookInventory.BelTyp, 
                                                                     blBelNr: this.BookInventory.BelNr,
                                                                     idNr: this.BookInventory.IdNr,
                                                                     lagerName: this.BookInventory.Lager,
                                                                     lago1: ExeStart.DDws._wsloglagerortwerkst, 
                                                                     lago2: null, 
                                                                     lago3: null, 
                                                                     lago4: null, 
                                                                     lago5: null,
                                                                     menge: this.BookInventory.Menge, 
                                                                     manKey: this.BookInventory.ManKey);

                            breValue = BblSqlWrite.bSql(bblSBblSelect);
                        }
                        break;
                    case "VTLAGOVGSB": //LVS-Warenwirtschaft_Verpackungslogistik – Verpacken von Gutteilen in Standardbehälter
                        string vtlVgsbLO = string.Empty;

                        // For protocol type RST with the ECOM licence, the first location with
                        // function 4 is tried first; the workstation setting _wsloglagerortvguts
                        // is the fallback, and with neither nothing is booked.
                        if (this.BookInventory.LagoProtTyp == "RST" && ExeStart.DDdspath.LizLeft("ECOM"))
                            vtlVgsbLO = ErmittelnWeLagerOrt(4);
                        if (string.IsNullOrWhiteSpace(vtlVgsbLO))
                            vtlVgsbLO = ExeStart.DDws._wsloglagerortvguts;
                        if (!string.IsNullOrWhiteSpace(vtlVgsbLO))
                        {
                            // AmKey and AmDate are passed along, so an existing aellagm row with
                            // that key is increased instead of a new dated row being added.
                            bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr, 
                                                                     blKey: this.BookInventory.LagoProtTyp, 
                                                                     blBelTyp: this.BookInventory.BelTyp, 
                                                                     blBelNr: this.BookInventory.BelNr,
                                                                     idNr: this.BookInventory.IdNr, 
                                                                     lagerName: this.BookInventory.Lager, 
                                                                     lago1: vtlVgsbLO, 
                                                                     lago2: null, 
                                                                     lago3: null, 
                                                                     lago4: null, 
                                                                     lago5: null,
                                                                     menge: this.BookInventory.Menge, 
                                                                     manKey: this.BookInventory.ManKey,
                                                                     amKey: this.BookInventory.AmKey, 
                                                                     amDate: this.BookInventory.AmDate);

                            breValue = BblSqlWrite.bSql(bblSBblSelect);
                        }
                        break;
                    case "DRUSTO":  //Druck Storno
                    case "LAGSTO":  //Lager Storno
                        // Puts the quantity back at Lago1 and then deletes every document row with
                        // this BelID from bestkplago (DRUSTO) or lagerplago (LAGSTO). Both
                        // statements go out in one batch, in that order.
                        bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr, 
                                                                 blKey: this.BookInventory.LagoProtTyp, 
                                                                 blBelTyp: this.BookInventory.BelTyp, 
                                                                 blBelNr: this.BookInventory.BelNr, 
                                                                 idNr: this.BookInventory.IdNr, 
                                                                 lagerName: this.BookInventory.Lager, 
                                                                 lago1: this.BookInventory.Lago1, 
                                                                 lago2: null, 
                                                                 lago3: null, 
                                                                 lago4: null, 
                                                                 lago5: null,
                                                                 menge: this.BookInventory.Menge, 
                                                                 manKey: this.BookInventory.ManKey);

                        bblSBblSelect += " DELETE FROM " 
                                        + (this.BookInventory.Control == "DRUSTO" ? "bestkplago" : "lagerplago") 
                                        + " WHERE bobelid = " 
                                        + SqlFuncString.CharExp(this.BookInventory.BelID);

                        breValue = BblSqlWrite.bSql(bblSBblSelect);
                        break;
                    case "STO": //Storno
                    case "VTLAGOSTORNO":
                        // Storno with AmKey and AmDate: when the aellagm row with AmKey still
                        // exists, its quantity is increased; otherwise a new row gets AmDate
                        // instead of the current date, which keeps the original date for
                        // date-ordered removal.
                        bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr,
                                                                 blKey: this.BookInventory.LagoProtTyp,
                            blBelTyp: this.BookInventory.BelTyp, 
                            blBelNr: this.BookInventory.BelNr, 
                            idNr: this.BookInventory.IdNr, 
                            lagerName: this.BookInventory.Lager, 
                            lago1: this.BookInventory.Lago1, 
                                                                 lago2: null, 
                                                                 lago3: null, 
                                                                 lago4: null, 
                                                                 lago5: null,
                                                                 menge: this.BookInventory.Menge, 
                                                                 manKey: this.BookInventory.ManKey,
                                                                 amKey: this.BookInventory.AmKey, 
                                                                 amDate: this.BookInventory.AmDate);

                        breValue = BblSqlWrite.bSql(bblSBblSelect);
                        break;
                    case "WSBUCHEN": //Buchen (WaWi Teil)
                        // Books at WsLagerOrt instead of Lago1.
                        bblSBblSelect = SqlStringZusammenstellen(lfdNr: this.BookInventory.LaufendeNr,
                                                                 blKey: this.BookInventory.LagoProtTyp, 
                                                                 blBelTyp: this.BookInventory.BelTyp,
                                                                 blBelNr: this.BookInventory.BelNr, 
                                                                 idNr: this.BookInventory.IdNr, 
                                                                 lagerName: this.BookInventory.Lager,
                                                                 lago1: this.BookInventory.WsLagerOrt, 
                                                                 lago2: null, 
                                                                 lago3: null, 
                                                                 lago4: null, 
                                                                 lago5: null,
                                                                 menge: this.BookInventory.Menge, 
                                                                 manKey: this.BookInventory.ManKey);

                        // The flag here works the other way from BUCHEN: Execute true runs the
                        // batch, and false only stores it in SqlString and leaves breValue at its
                        // default.
                        if (this.BookInventory.Execute)
                            breValue = BblSqlWrite.bSql(bblSBblSelect);
                        else this.BookInventory.SqlString = bblSBblSelect;
                        break;
            }

            return breValue;
        }

        /// <summary>
        /// Ermittelt den Wareneingangslagerort abhänging der Lagerortfunktion
        /// </summary>
        /// <param name="eigenschaft"></param>
        /// <returns></returns>
        internal string ErmittelnWeLagerOrt(int eigenschaft)
        {
            // Finds the alphabetically first location of the location client nMandantLagerorte
            // whose location type has lppfunc equal to the given function.
            var sBbl_EwLo = string.Format(@"
SELECT TOP 1 kolago1
FROM kolago WITH(NOLOCK)
INNER JOIN kolagp WITH(NOLOCK) ON lpplvstype = kolvstype
WHERE kolamankey = {0}
AND lppfunc = {1}
ORDER BY kolago1", ExeStart.DDman.nMandantLagerorte, eigenschaft.CharExp());

            var rDT = DDRFreeSelect.bSuchToDataTable(sBbl_EwLo, "tmpBBL_ewlo");

            // TOP 1 yields at most one row; no match, or a result that does not report exactly one
            // row, gives an empty string, which callers treat as "no location".
            return rDT.enCount == 1 ? rDT.fGetTopOne().Field<string>("kolago1") : string.Empty;
        }

        /// <summary>
        /// Lagerort
        /// </summary>
        /// <param name="lagerOrtFunktion">Lagerort Funktion</param>
        internal void Lagerort(int lagerOrtFunktion)
        {
            // VPE-Lagerorte
            Lagerort_Vpe(lagerOrtFunktion);

            // Buchen je Lagerort
            if (this.BookInventory.Bookings.RestMenge > 0)
            {
                // Lagerort_Vpe has already booked whole packaging units where enabled; what is
                // left of RestMenge is taken here from rows matching the function, without the
                // aovplag check. Method 2 additionally caps each location at its total xGesMenge;
                // every other method takes rows in table order until RestMenge reaches 0.
                if (ExeStart.DDve._ve1851AellagoMethode == 2)
                {
                    // Verpackungseinheiten aufbrechen im Lagerort an den die umgebucht wird

                    string vgVerwendTempLago1 = string.Empty;
                    // Running total booked at the current location. It is reset whenever a
                    // matching row has a different aolago1 from the previous matching row, so it
                    // only adds up consecutive rows of one location.
                    decimal vgBuchenSumme = 0;
                    

                    // Menge und relevante Lagerorte ermitteln
                    foreach (var drDS in _tmpTranLago.Where(x => x.Field<decimal>("xGesMenge") > 0))
                    {
                        // Lagerort entspricht der Lagerortfunktion
                        if (HasTranLagoRowValidStorageFunction(tranRow: drDS, storageLocationFunction: lagerOrtFunktion, ignoreAovplag: true))
                        {
                            // Neuer Lagerort
                            if (vgVerwendTempLago1 != drDS.Field<string>("aolago1").Trim())
                            {
                                vgVerwendTempLago1 = drDS.Field<string>("aolago1").Trim();
                                vgBuchenSumme = 0;
                            }

                            // Wenn Storagemenge > Summe an bereits gebuchten Menge an aktuellem Storagelocation
                            if (drDS.Field<decimal>("xGesMenge") > vgBuchenSumme)
                            {
                                bool isLoopEnded = false;
                                decimal vgZubuchenMenge;

                                // Wenn noch benötigte Menge nicht größer der verfügbaren am Lagerort, dann buche auf einmal
                                if ((drDS.Field<decimal>("ammenge") - drDS.Field<decimal>("xBuchMenge")) >= this.BookInventory.Bookings.RestMenge)
                                {
                                    // The available amount is ammenge minus what is already
                                    // marked. Example: ammenge 10, xBuchMenge 4 and RestMenge 5
                                    // give 6 available, which is at least 5, so 5 is booked,
                                    // RestMenge becomes 0 and the loop stops; with RestMenge 8,
                                    // the 6 are booked and RestMenge becomes 2.
                                    vgZubuchenMenge = this.BookInventory.Bookings.RestMenge;
                                    this.BookInventory.Bookings.RestMenge = 0;
                                    isLoopEnded = true;
                                }
                                else // Buche anteilig die Menge vom gewählten Location
                                {
                                    // Takes everything still free on this row and leaves the rest
                                    // for the following rows.
                                    vgZubuchenMenge = drDS.Field<decimal>("ammenge") - drDS.Field<decimal>("xBuchMenge");
                                    this.BookInventory.Bookings.RestMenge -= vgZubuchenMenge;
                                }

                                // Setzen der Summe im Zielort
                                vgBuchenSumme += vgZubuchenMenge;

                                // Setzen der Menge an umzubuchendem Lagerort
                                drDS.SetField("xBuchMenge", drDS.Field<decimal>("xBuchMenge") + vgZubuchenMenge);
                                // Marks the row unchanged again after the edit; later steps read
                                // the new xBuchMenge from the same row object.
                                drDS.AcceptChanges();

                                // Flag, der anzeigt, dass eine Menge für den Lagerort gebucht wurde
                                this.BookInventory.Bookings.MengeGebucht = true;
                                // Stops as soon as the whole quantity is covered, so later rows
                                // keep xBuchMenge 0 and produce no SQL in Abbuchen.
                                if (isLoopEnded) break;
                            }
                        }
                    }
                }
                else
                {
                    // Verpackungseinheiten unverpackt mit unterschiedlichen Auslagerstrategien buchen
                    foreach (var drDS in _tmpTranLago)
                    {
                        // Lagerort entspricht der Lagerortfunktion
                        if (HasTranLagoRowValidStorageFunction(tranRow: drDS, storageLocationFunction: lagerOrtFunktion, ignoreAovplag: true))
                        {
                            // Same arithmetic as above, but without a per-location cap: each
                            // matching row gives up to its free amount, in the order of the
                            // select.
                            bool isLoopEnded = false;
                            decimal vgZubuchenMenge;

                            // Wenn noch benötigte Menge nicht größer der verfügbaren am Lagerort, dann buche auf einmal
                            if ((drDS.Field<decimal>("ammenge") - drDS.Field<decimal>("xBuchMenge")) >= this.BookInventory.Bookings.RestMenge)
                            {
                                vgZubuchenMenge = this.BookInventory.Bookings.RestMenge;
                                this.BookInventory.Bookings.RestMenge = 0;
                                isLoopEnded = true;
                            }
                            else
                            {
                                vgZubuchenMenge = drDS.Field<decimal>("ammenge") - drDS.Field<decimal>("xBuchMenge");
                                this.BookInventory.Bookings.RestMenge -= vgZubuchenMenge;
                            }

                            drDS.SetField("xBuchMenge", drDS.Field<decimal>("xBuchMenge") + vgZubuchenMenge);
                            drDS.AcceptChanges();

                            // Flag, der anzeigt, dass eine Menge für den Lagerort gebucht wurde
                            this.BookInventory.Bookings.MengeGebucht = true;
                            if (isLoopEnded) break;
                        }
                    }
                }

                
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the aovplag check only applies to function 1, which
        /// matches lppfunc 0 and 1. Functions 3, 4, 7 and 8 match equal lppfunc whatever aovplag
        /// is, -1 matches every row, and any other value, such as 5, matches none.
        /// </summary>
        internal bool HasTranLagoRowValidStorageFunction(DataRow tranRow, int storageLocationFunction, bool ignoreAovplag = false)
        {
            return  ((ignoreAovplag || tranRow.Field<bool>("aovplag") == true)  	
                     && storageLocationFunction == 1 && (tranRow.Field<byte>("lppfunc") == 0 || tranRow.Field<byte>("lppfunc") == 1))  
                    || (storageLocationFunction == 8 && tranRow.Field<byte>("lppfunc") == 8)
                    || (storageLocationFunction == 3 && tranRow.Field<byte>("lppfunc") == 3) 
                    || (storageLocationFunction == 4 && tranRow.Field<byte>("lppfunc") == 4) 
                    || (storageLocationFunction == 7 && tranRow.Field<byte>("lppfunc") == 7)
                    || storageLocationFunction == -1;
        }

        /// <summary>
        /// Counts loaded rows with aovplag true that pass the optional filter; it requires
        /// _tmpTranLago to be loaded.
        /// </summary>
        private int GetValidStockRowCount(Predicate<DataRow> filterExpression = null)
            => _tmpTranLago.Where(row => row.Field<bool>("aovplag") 
                                         && (filterExpression == null || filterExpression(row)))
                           .Count();

        /// <summary>
        /// Lagerort VPE
        /// </summary>
        /// <param name="lagerortFunktion"></param>
        internal void Lagerort_Vpe(int lagerortFunktion)
        {
            // Only active with VPE locations switched on and for functions other than 5; otherwise
            // this method leaves RestMenge untouched for Lagerort.
            if (lagerortFunktion != 5 && ExeStart.DDve._ve1634VPELagerorte == 1)
            {
                // Lagerort_Vpe depends on Abbuchen having loaded the rows; a failed or missing
                // select stops the booking with an exception here.
                if (_tmpTranLago == null)
                    throw new ArgumentNullException("_tmpTranLago wurde nicht gesetzt oder hat Fehler ausgegeben!");

                // The whole-unit pass only runs while more than one piece is left, since only
                // units larger than 1 are queried; the remainder pass below runs either way.
                if (this.BookInventory.Bookings.RestMenge > 1)
                {
                    int validStockRowCount;

                    // Counts aovplag rows of the requested function, using the same lppfunc
                    // grouping as HasTranLagoRowValidStorageFunction but with aovplag required for
                    // every function; an unknown function gives 0, which skips the unit pass.
                    switch (lagerortFunktion)
                    {
                        case 8:
                            validStockRowCount = GetValidStockRowCount(
                                    (row) => row.Field<byte>("lppfunc") == 8);
                            break;
                        case 1:
                            validStockRowCount = GetValidStockRowCount(
                                    (row) => row.Field<byte>("lppfunc") == 0
                                          || row.Field<byte>("lppfunc") == 1);
                            break;
                        case 3:
                            validStockRowCount = GetValidStockRowCount(
                                    (row) => row.Field<byte>("lppfunc") == 3);
                            break;
                        case 4:
                            validStockRowCount = GetValidStockRowCount(
                                    (row) => row.Field<byte>("lppfunc") == 4);
                            break;
                        case 7:
                            validStockRowCount = GetValidStockRowCount(
                                    (row) => row.Field<byte>("lppfunc") == 7);
                            break;
                        case -1:
                            validStockRowCount = GetValidStockRowCount();
                            break;
                        default:
                            validStockRowCount = 0;
                            break;
                    }

                    // Only when such rows exist are the item's packaging unit sizes larger than 1
                    // read, largest first, so big units are used before smaller ones; the context
                    // is disposed after the loop.
                    if (validStockRowCount > 0)
                        using (var db = new pelveRel.MentionDbContext.Db(false))
                        {
                            // Alle Karton- bzw. Verpackungskartoninhalte absteigend ermitteln

                            var vpeMengeList = db.Verpackungseinheiten.Where(
                                        vpe => vpe.IdNr == this.BookInventory.IdNr
                                            && vpe.Menge > 1)
                                                .Select(vpe => vpe.Menge)
                                                .OrderByDescending(menge => menge);

                            // Beginn der Buchung

                            foreach (var vpeMenge in vpeMengeList)
                            {
                                // A unit larger than what is still needed is skipped, and the next
                                // smaller size is tried.
                                if (vpeMenge <= this.BookInventory.Bookings.RestMenge)
                                {
                                    bool isLoopEnded = false;
                                    // Repeats full passes over the rows until a pass books
                                    // nothing. Each pass books at most one unit per row. Example:
                                    // size 12, RestMenge 30 and one row with 40 free book 12
                                    // (RestMenge 18), then 12 (RestMenge 6); the third pass books
                                    // nothing because 6 is below 12, so the next size is tried.
                                    while (isLoopEnded == false)
                                    {
                                        var restQuantityBefore = this.BookInventory.Bookings.RestMenge;

                                        foreach (var drDS in _tmpTranLago)
                                        {
                                            // Lagerort entspricht der Lagerortfunktion
                                            if (HasTranLagoRowValidStorageFunction(tranRow: drDS, 
                                                                                   storageLocationFunction: lagerortFunktion, 
                                                                                   ignoreAovplag: false))
                                            {
                                                // Wenn die Karton- bzw. Verpackungskartonmindestmenge in Lagerort verfügbar ist, dann buche
                                                if ((drDS.Field<decimal>("ammenge") - drDS.Field<decimal>("xBuchMenge")) >= vpeMenge
                                                    && vpeMenge <= this.BookInventory.Bookings.RestMenge)
                                                {
                                                    drDS.SetField("xBuchMenge", drDS.Field<decimal>("xBuchMenge") + vpeMenge);
                                                    drDS.AcceptChanges();

                                                    this.BookInventory.Bookings.RestMenge -= vpeMenge;

                                                    this.BookInventory.Bookings.MengeGebucht = true;
                                                }
                                            }
                                        }

                                        // An unchanged RestMenge means no row could take another
                                        // unit of this size, which ends the repetition.
                                        isLoopEnded = restQuantityBefore == this.BookInventory.Bookings.RestMenge;
                                    }
                                }
                            }
                        }
                }
                
                // Whatever the units could not cover is taken piecewise from rows of the function
                // that also pass the aovplag check, each row giving up to its free amount until
                // RestMenge is 0.
                if (this.BookInventory.Bookings.RestMenge > 0)
                {
                    foreach (var drDS in _tmpTranLago)
                    {
                        if (HasTranLagoRowValidStorageFunction(tranRow: drDS, storageLocationFunction: lagerortFunktion, ignoreAovplag: false))
                        {
                            bool isLoopEnded = false;
                            decimal vgZubuchenMenge;

                            // Wenn noch benötigte Menge nicht größer der verfügbaren am Lagerort, dann buche auf einmal
                            if ((drDS.Field<decimal>("ammenge") - drDS.Field<decimal>("xBuchMenge")) >= this.BookInventory.Bookings.RestMenge)
                            {
                                vgZubuchenMenge = this.BookInventory.Bookings.RestMenge;
                                this.BookInventory.Bookings.RestMenge = 0;
                                isLoopEnded = true;
                            }
                            else
                            {
                                vgZubuchenMenge = drDS.Field<decimal>("ammenge") - drDS.Field<decimal>("xBuchMenge");
                                this.BookInventory.Bookings.RestMenge -= vgZubuchenMenge;
                            }

                            drDS.SetField<decimal>("xBuchMenge", drDS.Field<decimal>("xBuchMenge") + vgZubuchenMenge);
                            drDS.AcceptChanges();

                            this.BookInventory.Bookings.MengeGebucht = true;

                            // Later rows stay untouched once the quantity is covered.
                            if (isLoopEnded) break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Packlagerort
        /// </summary>
        internal static string Packlagerort()
        {
            // Finds the alphabetically first location of the location client with function 5.
            var sPackLagerort = string.Format(@"
SELECT TOP 1 kolago1
FROM kolago WITH(NOLOCK)
INNER JOIN kolagp WITH(NOLOCK) ON lpplvstype = kolvstype
WHERE kolamankey = {0}
AND lppfunc = {1}
ORDER BY kolago1", ExeStart.DDman.nMandantLagerorte, SqlFuncString.CharExp(5));

            DDretDataTable rPackLagerort = DDRFreeSelect.bSuchToDataTable(sPackLagerort, "BBL_PackLagerOrt");
            string packLagerort = string.Empty;

            DataRow fRow = null;
            // A failed select and an empty result both give an empty string, which Abbuchen treats
            // as "no pack location".
            if (rPackLagerort.elOk && (fRow = rPackLagerort.fGetTopOne()) != null)
                packLagerort = fRow.Field<string>("kolago1");

            return packLagerort;
        }

        /// <summary>
        /// Protokoll
        /// </summary>
        /// <param name="blKey">Bewegungsart (MUM o.ä.)</param>
        /// <param name="blManKey">BLManKey</param>
        /// <param name="blBelTyp">BLBelTyp</param>
        /// <param name="blBelNr">BLBelNr</param>
        /// <param name="aoIdnr">IDNr</param>
        /// <param name="amMenge">Menge</param>
        /// <param name="aoLager">Lager</param>
        /// <param name="aoLago1">Lagerort1</param>
        /// <returns></returns>
        internal static string Protokoll(string blKey, int blManKey, string blBelTyp, int blBelNr, int aoIdnr, decimal amMenge, string aoLager, string aoLago1)
        {
            // Only builds SQL text, never executes it. The insert is produced only with
            // per-location booking on, a non-blank blKey, a nonzero quantity, and blKey "MUM" or
            // interface setting 3; otherwise the empty string lets callers append the result
            // unconditionally.
            var sProtokoll = string.Empty;
            //Protokoll
            if (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen
                && (blKey == "MUM" || ExeStart.DDve._ve1334Logistikschnittstelle == 3)
                && !string.IsNullOrWhiteSpace(blKey) && amMenge != 0)
            {
                // The statement begins with a line break so that it stays separate when appended
                // to another batch. The date column gets today's date and the time column the
                // local time as "HHmm", e.g. 14:07 gives "1407", followed by the workstation name.
                sProtokoll = @"
INSERT INTO prlago(
BLKEY,
BLBELTYP,
BLBELNR,
BLIDNR,
BLMANKEY,
BLMENGE,
BLLAGER,
BLLAGO1,
BLWSDATUM,
BLWSZEIT,
BLWSNAME)" +
$@"VALUES(
{SqlFuncString.CharExp(blKey, false)},
{SqlFuncString.CharExp(string.IsNullOrWhiteSpace(blBelTyp) ? string.Empty : blBelTyp, false)},
{SqlFuncString.CharExp(blBelNr)},
{SqlFuncString.CharExp(aoIdnr)},
{SqlFuncString.CharExp(blManKey)},
{SqlFuncString.CharExp(amMenge)},
{SqlFuncString.CharExp(aoLager, false)},
{SqlFuncString.CharExp(aoLago1, false)},
{SqlFuncString.CharExp((DateTime?)DateTime.Now.Date, false)},
{SqlFuncString.CharExp(DateTime.Now.ToString("HHmm"), false)},
{SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false)})
";
            }
            return sProtokoll;
        }

        /// <summary>
        /// Filter-Select in TmpTranLogo
        /// </summary>
        /// <param name="packLagerOrt"></param>
        /// <param name="sortierungEntsprechendSosId"></param>
        /// <param name="ohneLppKomm"></param>
        /// <returns></returns>
        internal DDretDataTable Select_TmpTranLago(string packLagerOrt, bool sortierungEntsprechendSosId = false, bool ohneLppKomm = false)
        {
            // Either the filter for one item, warehouse and client, or, when IdListe is set, the
            // filter for several items restricted to LVS warehouses.
            string bblSelectAblageort;
            if (string.IsNullOrWhiteSpace(this.BookInventory.IdListe))
                bblSelectAblageort = $" aoidnr = {this.BookInventory.IdNr.CharExp()}" +
                                     $" AND aolager = {this.BookInventory.Lager.CharExp(false)}" +
                                     $" AND aomankey = {this.BookInventory.ManKey.CharExp()}";
            else
            {
                // Keeps only entries that parse as integers, trimmed. Example: "12, x, 7" becomes
                // "12,7".
                var idListe = IdListeBereinigen(this.BookInventory.IdListe);
                var vgLiListe = Logistik.LVS_LagerListe(); //Welche Lager sind lVS Lager
                // Without any LVS warehouse, the item list is searched in every warehouse of the
                // client.
                if (string.IsNullOrWhiteSpace(vgLiListe))
                    bblSelectAblageort = $" aoidnr in ({idListe}) AND aomankey = {this.BookInventory.ManKey.CharExp()}";
                else
                    bblSelectAblageort = $" aoidnr in ({idListe}) AND aolager in ({vgLiListe}) AND aomankey = {this.BookInventory.ManKey.CharExp()}";
            }

            // Getrennte Ablageorte und VPE
            var sBblSumAmmengeAbsteigend = 
                $@"
SELECT SUM(ammenge)
FROM aellago as sa WITH(NOLOCK)
INNER JOIN aellagm WITH(NOLOCK) ON amaokey = sa.aokey
INNER JOIN kolago WITH(NOLOCK) ON kolago1 = sa.aolago1 AND kolamankey = {ExeStart.DDman.nMandantLagerorte.CharExp()}
INNER JOIN kolagp WITH(NOLOCK) ON lpplvstype = kolvstype
WHERE sa.aoidnr = aellago.aoidnr
AND sa.aolager = aellago.aolager
AND sa.aolago1 = aellago.aolago1
AND sa.aomankey = aellago.aomankey
AND ammenge <> 0 ";

            // The correlated subquery above sums all nonzero quantity rows of the outer row's
            // item, warehouse, location and client. It becomes xGesMenge and also filters rows, so
            // a location whose net total is zero or below yields no candidates even if single rows
            // are positive. In the location-properties branch the function filter is appended so
            // that the sum only counts matching location types.
            string sBblSelectLagOrtEigenschaften;

            if (ExeStart.DDve._ve1721Lagerorteigenschaften == 1)
            {
                string bblOrderBy;

                // Sorting follows the strategy only when asked for and LrSosID is set: 1 sorts by
                // quantity, 3 and 4 group by location then date and quantity, and any other value
                // sorts by date then quantity.
                if (sortierungEntsprechendSosId && this.BookInventory.LrSosID != 0)
                {
                    #region bblOrderBy
                    switch (BookInventory.LrSosID)    // Sortierung der Lagerorte
                    {
                        case 3:
                            bblOrderBy = "aolago1,amdate,ammenge";
                            break;
                        case 1:
                            bblOrderBy = "ammenge";
                            break;
                        case 4:    // LVS-Lagerort gemäß 1716, 1717
                            bblOrderBy = "aolago1,amdate,ammenge";
                            break;
                        default:
                            bblOrderBy = "amdate,ammenge";
                            break;
                    }
                    #endregion bblOrderBy
                    bblOrderBy = " ORDER BY " + bblOrderBy;
                }
                else
                    bblOrderBy = " ORDER BY amdate, ammenge";

                string sPackLagOrt;
                // With a pack location, only functions 0, 1, 3, 4, 7 and 8 are loaded. Without
                // one, function 5 is also allowed, and the lppkomm = 1 condition applies only to
                // the other functions.
                if (!string.IsNullOrWhiteSpace(packLagerOrt))
                {
                    sPackLagOrt = 
                        $" and lppfunc in(0, {8.CharExp()}, {1.CharExp()}, {3.CharExp()}, {4.CharExp()}, {7.CharExp()})";
                    if (!ohneLppKomm)
                        sPackLagOrt += " AND lppkomm = 1"; // nicht abbuchen bei den neuen Lagerorteigenschaften
                }
                else
                {
                    sPackLagOrt =
$" and ((lppfunc in(0, {8.CharExp()}, {1.CharExp()}, {3.CharExp()}, {4.CharExp()}, {7.CharExp()})";
                    if (!ohneLppKomm)
                        sPackLagOrt += " AND lppkomm = 1"; // nicht abbuchen bei den neuen Lagerorteigenschaften
                    sPackLagOrt += $") OR lppfunc = {5.CharExp()})";
                }


                // xBuchMenge and xAbgMenge start at 0 for the marking steps to fill. xxVPEKar and
                // xxVPEPal are the size of the first packaging unit whose code or name starts with
                // Karton or Palette, or 0 when there is none.
                sBblSelectLagOrtEigenschaften = $@"SELECT
aokey, aoidnr, aolager, aolago1, aomankey, amkey, ammenge, amdate, aovplag,
CAST(0 AS decimal(15,3)) AS xBuchMenge,
CAST(0 AS decimal(15,3)) AS xAbgMenge,
CAST(NULL AS datetime) AS xAbgAmdate,
CAST(0 AS integer) AS xAbgAmkey,
({sBblSumAmmengeAbsteigend + sPackLagOrt}) AS xGesMenge,
lppdesc,
lppfunc,
lppprio,
lppkomm,
koloprop,
ISNULL((SELECT TOP 1 avpstueck
        FROM aelvpe WITH(NOLOCK)
        WHERE avpidnr = aoidnr AND (avpkz LIKE 'Karton%' OR avpbez LIKE 'Karton%'))
       , CAST(0 AS decimal(15, 3))) AS xxVPEKar,
ISNULL((SELECT TOP 1 avpstueck
        FROM aelvpe WITH(NOLOCK) 
        WHERE avpidnr = aoidnr AND (avpkz LIKE 'Palette%' OR avpbez LIKE 'Palette%'))
       , CAST(0 AS decimal(15, 3))) AS xxVPEPal,
CAST(0 AS integer) AS xnIndex
FROM aellago WITH(NOLOCK)
INNER JOIN aellagm WITH(NOLOCK) ON amaokey = aokey
INNER JOIN kolago WITH(NOLOCK) ON kolago1 = aolago1 AND kolamankey = {ExeStart.DDman.nMandantLagerorte}
INNER JOIN kolagp WITH(NOLOCK) ON lpplvstype = kolvstype
WHERE {bblSelectAblageort}
AND ammenge <> 0
{sPackLagOrt}
AND ({sBblSumAmmengeAbsteigend + sPackLagOrt}) > 0
{bblOrderBy}";
            }
            else
            { // ORDER wichtig aufgrund FiFo
                // Without location properties every row gets lppfunc 1 and lppkomm 1, so the
                // function checks treat it as a regular location for function 1; the
                // date-then-quantity order is what FiFo relies on.
                sBblSelectLagOrtEigenschaften =
                        $@"SELECT
aokey, aoidnr, aolager, aolago1, aomankey, amkey, ammenge, amdate, aovplag,
CAST('' AS char(30)) AS lppdesc,
CAST(1 AS tinyint) AS lppfunc,
CAST(1 AS tinyint) AS lppprio,
CAST(1 AS tinyint) AS lppkomm,
CAST(0 AS decimal(15, 3)) AS xBuchMenge,
CAST(0 AS decimal(15, 3)) AS xAbgMenge,
CAST(NULL AS datetime) AS xAbgAmdate,
CAST(0 AS integer) AS xAbgAmkey,
({sBblSumAmmengeAbsteigend}) AS xGesMenge,
CAST(0 AS tinyint) AS koloprop,
CAST(0 AS decimal(15, 3)) AS xxVPEKar,
CAST(0 AS decimal(15, 3)) AS xxVPEPal,
CAST(0 AS integer) AS xnIndex
FROM aellago WITH(NOLOCK)
INNER JOIN aellagm WITH(NOLOCK) ON amaokey = aokey
WHERE {bblSelectAblageort}
AND ammenge <> 0
AND ({sBblSumAmmengeAbsteigend}) > 0
ORDER BY amdate, ammenge";
            }

            // The result is returned unchecked; Abbuchen only uses the table when elOk is set.
            DDretDataTable rDT = DDRFreeSelect.bSuchToDataTable(sBblSelectLagOrtEigenschaften, "tmpTranLago");
            return rDT;
        }

        /// <summary>
        /// Lässt in der ID-Liste nur ganzzahlige IDs zu
        /// </summary>
        /// <param name="idListe">Kommagetrennte ID-Liste</param>
        /// <returns></returns>
        private static string IdListeBereinigen(string idListe)
            => string.Join(",", idListe.Split(',')
                                       .Select(id => id.Trim())
                                       .Where(id => int.TryParse(id, out _)));

        /// <summary>
        /// Set only by Sos_Get_Sos with saveInSosRow true, and only when the item has no usable
        /// strategy; otherwise it keeps its earlier value.
        /// </summary>
        internal DataRow SosRow { get; set; }

        /// <summary>
        /// SOS bzw. Artikeltabelle aus
        /// </summary>
        /// <param name="arIdNr">IDNr</param>
        /// <param name="saveInSosRow"><c>true</c>: Speichert in SosRow; <c>false</c>: TmpTranLago</param>
        /// <param name="belId">Beleg ID f. Ermittelung Eigenschaft</param>
        /// <param name="posNr">PosNr f. Ermittelung Eigenschaft</param>
        internal void Sos_Get_Sos(int arIdNr, bool saveInSosRow, int belId, int posNr)
        {
            // rowSosRefIDs serves the SosRow branch, fRow the BookInventory branch.
            DataRow rowSosRefIDs,
                    fRow = null;

            // Reads the item's strategy reference, location property, largest packaging unit and
            // strategy id in one row.
            string bblRowSosRefIDs = @"SELECT arsosrefid";

            // For LAGBUC with a document and position given, the location property comes from the
            // item stored in bpgridnr of that position in bestkp, and 0 when no such item exists;
            // in every other case it is the item's own arloprop.
            if (ExeStart.DDve._ve1721Lagerorteigenschaften == 1 && belId != 0
                && posNr != 0 && this.BookInventory.Control == "LAGBUC")
            {
                bblRowSosRefIDs += $@"
,ISNULL((SELECT TOP 1 arloprop
         FROM ael WITH(NOLOCK)
         WHERE aridnr = (SELECT TOP 1 bpgridnr
                         FROM bestkp WITH(NOLOCK)
                         WHERE bpbelid = {SqlFuncString.CharExp(belId)}
                         AND bpposnr = {SqlFuncString.CharExp(posNr)}
                         AND bpgridnr > 0)
        ), CAST (0 AS tinyint)) AS arloprop";
            }
            else
                bblRowSosRefIDs += @", arloprop";

            // avpstueck is the largest packaging unit size of the item, or 0 when it has none; the
            // LEFT JOIN gives lrsosid 0 and an empty description when the reference matches no
            // strategy.
            bblRowSosRefIDs += $@"
,ISNULL((SELECT MAX(avpstueck) FROM aelvpe WITH(NOLOCK) WHERE avpidnr = aridnr), CAST(0 AS DECIMAL(15,3))) AS avpstueck
,ISNULL(lrsosdesc, CAST('' AS CHAR(150))) AS lrsosdesc
,ISNULL(lrsosid, CAST(0 AS TINYINT)) AS lrsosid
FROM ael WITH(NOLOCK)
LEFT JOIN kososref WITH(NOLOCK) ON lrsosrefid = arsosrefid
WHERE aridnr = {SqlFuncString.CharExp(arIdNr)}";

            // true stores the row in SosRow, false copies the values into BookInventory.
            if (saveInSosRow)
            {
                if (DDRFreeSelect.bSuchToDataTable(bblRowSosRefIDs, "SosRefIDs") is var rDT &&
                    rDT.elOk && (rowSosRefIDs = rDT.fGetTopOne()) != null && (string.IsNullOrWhiteSpace(rowSosRefIDs.Field<string>("arsosrefid")) 
                                                                              || rowSosRefIDs.Field<byte>("lrsosid") == 0))
                {
                    rowSosRefIDs.SetField("arsosrefid", string.Empty);
                    // Replaces the missing strategy with the global method; Convert.ToByte throws
                    // if that setting lies outside 0 to 255.
                    rowSosRefIDs.SetField("lrsosid", Convert.ToByte(ExeStart.DDve._ve1851AellagoMethode));
                    rowSosRefIDs.AcceptChanges();
                    this.SosRow = rowSosRefIDs;
                }
            }
            else
                if (DDRFreeSelect.bSuchToDataTable(bblRowSosRefIDs, "SosRefIDs") is var rDT2 && rDT2.elOk 
                    && (fRow = rDT2.fGetTopOne()) != null)
                {
                    // When the item is not found, BookInventory keeps its previous Arloprop,
                    // AvpStueck and LrSosID.
                    this.BookInventory.Arloprop  = fRow.Field<byte>("arloprop");
                    this.BookInventory.AvpStueck = fRow.Field<decimal>("avpstueck");
                    this.BookInventory.LrSosID   = fRow.Field<byte>("lrsosid");

                    // A missing strategy falls back to the global method, and a missing packaging
                    // unit becomes 1, so later readers see an LrSosID and an AvpStueck of at least
                    // 1 whenever the global setting is nonzero.
                    if (this.BookInventory.LrSosID == 0)
                        this.BookInventory.LrSosID = Convert.ToByte(ExeStart.DDve._ve1851AellagoMethode);
                    if (this.BookInventory.AvpStueck == 0)
                        this.BookInventory.AvpStueck = 1;
                }
        }

        /// <summary>
        /// SqlString zusammenstellen
        /// </summary>
        /// <param name="lfdNr">LaufendeNr</param>
        /// <param name="blKey">Bewegungsart (MUM o.ä.)</param>
        /// <param name="blBelTyp">Belegart</param>
        /// <param name="blBelNr">Belegnummer</param>
        /// <param name="idNr">IDNr</param>
        /// <param name="lagerName">LagerName</param>
        /// <param name="lago1">Lagerplatz 1</param>
        /// <param name="lago2">Lagerplatz 2</param>
        /// <param name="lago3">Lagerplatz 3</param>
        /// <param name="lago4">Lagerplatz 4</param>
        /// <param name="lago5">Lagerplatz 5</param>
        /// <param name="menge">Menge</param>
        /// <param name="manKey">Mandantenkey</param>
        /// <param name="amKey">AM Key</param>
        /// <param name="amDate">AM Date</param>
        /// <returns></returns>
        internal string SqlStringZusammenstellen(int lfdNr, string blKey, string blBelTyp, int blBelNr, int idNr, string lagerName, string lago1, string lago2, string lago3, string lago4, string lago5, decimal menge, int manKey, int amKey = 0, DateTime? amDate = null)
        {
            // Builds the batch text without running it; the caller decides whether to execute it
            // or store it.
            string lago2_cond = "";
            string lago2_col = "";
            string lago2_value = "";
            // Unless only the first location level is active, levels 2 to 5 also identify the
            // location. A blank level is compared as ' ' and inserted as ''; SQL Server ignores
            // trailing spaces when comparing, so both match a stored empty value.
            if (!ExeStart.DDve._ve1032NurLagerortAktiv)
            {
                lago2_cond =
                            $"\r\nAND aolago2 = {(string.IsNullOrWhiteSpace(lago2) ? "' '" : lago2.CharExp(false))}" + 
                            $"\r\nAND aolago3 = {(string.IsNullOrWhiteSpace(lago3) ? "' '" : lago3.CharExp(false))}" + 
                            $"\r\nAND aolago4 = {(string.IsNullOrWhiteSpace(lago4) ? "' '" : lago4.CharExp(false))}" + 
                            $"\r\nAND aolago5 = {(string.IsNullOrWhiteSpace(lago5) ? "' '" : lago5.CharExp(false))}";

                lago2_col = ", aolago2, aolago3, aolago4, aolago5";
                lago2_value = $", {(string.IsNullOrWhiteSpace(lago2) ? "''" : lago2.CharExp(false))}, {(string.IsNullOrWhiteSpace(lago3) ? "''" : lago3.CharExp(false))}, {(string.IsNullOrWhiteSpace(lago4) ? "''" : lago4.CharExp(false))}, {(string.IsNullOrWhiteSpace(lago5) ? "''" : lago5.CharExp(false))}";
            }

            // The variable names get lfdNr as a suffix, padded with trailing spaces that only
            // separate it from the following keyword. Example: 42 gives @naokey42. Several batches
            // can therefore be joined into one only if their lfdNr values differ, since T-SQL
            // rejects declaring the same variable twice.
            var idStr = lfdNr.ToString().PadRight(9);
            // Looks up the existing location row; the subquery must find at most one row, or SQL
            // Server raises an error when running the batch.
            var bblSBblAokeyDef = $@"
DECLARE @naokey{idStr} INTEGER
SET @naokey{idStr} = 
(SELECT aokey FROM aellago WITH(NOLOCK)
WHERE aoidnr = {SqlFuncString.CharExp(idNr)}
AND aolager = {SqlFuncString.CharExp(lagerName, false)}
AND aolago1 = {SqlFuncString.CharExp(lago1, false)}
{lago2_cond}
AND aomankey = {SqlFuncString.CharExp(manKey)}
)";

            // Without amKey, a new quantity row dated now is always added. When no location row
            // exists, the variable is NULL, NULL > 0 is not true, and the ELSE branch creates the
            // location row and uses its new identity for the quantity row.
            if (amKey == 0)
                bblSBblAokeyDef +=
                            $@"
IF @naokey{idStr} > 0
    INSERT INTO aellagm(amaokey, ammenge, amdate)
        VALUES(@naokey{idStr}, {SqlFuncString.CharExp(menge)}, GETDATE())
ELSE 
    BEGIN
        DECLARE @nidaellago{idStr} INTEGER
        INSERT INTO aellago(aoidnr, aomankey, aolager, aolago1 {lago2_col})
            VALUES({SqlFuncString.CharExp(idNr)}, {SqlFuncString.CharExp(manKey)}, {SqlFuncString.CharExp(lagerName, false)}, {SqlFuncString.CharExp(lago1, false)} {lago2_value})
        SET @nidaellago{idStr} = @@identity
        INSERT INTO aellagm(amaokey, ammenge, amdate)
            VALUES(@nidaellago{idStr}, {SqlFuncString.CharExp(menge)}, GETDATE())
    END ";
            else
                bblSBblAokeyDef +=
                            $@"
IF @naokey{idStr} > 0
    IF EXISTS(SELECT amkey FROM aellagm WITH(NOLOCK) WHERE amkey = {SqlFuncString.CharExp(amKey)})
        UPDATE aellagm SET ammenge = ammenge + {SqlFuncString.CharExp(menge)} WHERE amkey = {SqlFuncString.CharExp(amKey)}
    ELSE 
        INSERT INTO aellagm(amaokey, ammenge, amdate)
            VALUES(@naokey{idStr}, {SqlFuncString.CharExp(menge)}, {SqlFuncString.CharExp(amDate, true)})
ELSE
    BEGIN
        DECLARE @nidaellago{idStr} INTEGER
        INSERT INTO aellago(aoidnr, aomankey, aolager, aolago1 {lago2_col})
            VALUES({SqlFuncString.CharExp(idNr)}, {SqlFuncString.CharExp(manKey)}, {SqlFuncString.CharExp(lagerName, false)}, {SqlFuncString.CharExp(lago1, false)} {lago2_value})
        SET @nidaellago{idStr} = @@identity
        INSERT INTO aellagm(amaokey, ammenge, amdate)
            VALUES(@nidaellago{idStr}, {SqlFuncString.CharExp(menge)}, {SqlFuncString.CharExp(amDate, true)})
END ";

            // A blank blKey skips the protocol entirely; otherwise Protokoll applies its own
            // settings and may still return an empty string.
            if (!string.IsNullOrWhiteSpace(blKey))
                bblSBblAokeyDef += Protokoll(blKey, manKey, blBelTyp, blBelNr, idNr, menge, lagerName, lago1);

            return bblSBblAokeyDef;
        }
    }
}
