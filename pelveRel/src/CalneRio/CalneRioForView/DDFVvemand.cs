/*
 * Backs a screen that assigns mandants to one another and to storages, stored in the vemand table
 * and the FMWWMAN columns of fimand. A call to fSelect with key FIMAND connects oTran, begins a
 * transaction, locks a vemand row and records one column name per mandant. A later fSelect with a
 * key other than BESTAND, MENGE or FIMAND builds the grid from fimand and vemand, with one bool
 * column per mandant and row counts per assignment. fSpeichern with a DataTable turns the edited
 * grid into one SQL batch on that same transaction, then commits or rolls back and disconnects,
 * while fAbbrechen rolls the transaction back. The fields set by the FIMAND call are shared state
 * that the later calls rely on, so that call must come first.
 */
using pelveRel.CalneRio;
using pelveRel.Linq;
using dnI18n.Properties;
using zaldeTra;
using ExeStart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVvemand : DDRFV000
    {
        /// <summary>
        /// Holds one fimand row's assignment keys as loaded into the grid, so fSpeichern can write
        /// an FMWWMAN column only when the ticked mandant differs from the loaded one.
        /// </summary>
        private class FIMAND
        {
            public int Mandant { get; set; }
            public int Kunden { get; set; }
            public int Lieferanten { get; set; }
            public int Ael { get; set; }
            public int AelVkPreis { get; set; }
            public int Mitarbeiter { get; set; }
            /// <summary>
            /// Holds -999 instead of a stored key of zero or less, the same value passed for the
            /// discount row's tick.
            /// </summary>
            public int VkRabatte { get; set; }
        }

        public DDFVvemand()
        {
            aSqlTabellen = new [] { "vemand", "FFFELDER" };
        }

        /// <summary>
        /// Maps each fimand key to its grid column name; built by the FIMAND select and read both
        /// when the grid columns are created and when ticks are scanned on save.
        /// </summary>
        private Dictionary<int, string> _mandantenSpalten;
        /// <summary>
        /// The FIMAND select begins this transaction and fAbbrechen rolls it back;
        /// fSpeichern(string, DataTable) commits through a local string with the same value.
        /// </summary>
        private const string _transName = "vemand_speichern";
        /// <summary>
        /// Filled while the grid is built; while it is null, fSpeichern skips every fimand update.
        /// </summary>
        private List<FIMAND> _fimandListe;
        /// <summary>
        /// Result of connect, transaction begin and lock in the FIMAND select; the grid load runs
        /// only when it is true and otherwise returns its error.
        /// </summary>
        private DDretBool _blockOk;

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            var retTabelle = (DDretDataTable)null;

            if (key == "BESTAND")
            {
                // The first parameter is the storage and the last is the mandant key; with a
                // single parameter both take the same value.
                var prmLager = parameter.FirstOrDefault();
                var prmMankey = parameter.LastOrDefault();
                // Absolute values are summed so that amounts of opposite sign cannot cancel out:
                // +5 and -5 give 10. Only a storage whose quantities are all zero, or that has no
                // aellager rows, yields 0.
                var sqlStr = $@"
SELECT ISNULL(SUM(ABS(mlbestand) + ABS(mlbest2) + ABS(mlprod) + ABS(mlinabwick) + 
ABS(mlresbest) + ABS(mlrepbest) + ABS(mlfvorfakt) + ABS(mlzurueck) + ABS(mlbestwe)), 0) AS bestand
FROM aellager WITH(NOLOCK) 
WHERE mllager = {prmLager.CharExp(false)}
and mlmankey = {prmMankey.CharExp(false)}";
                retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");
            }
            else if (key == "MENGE")
            {
                var mengeLager = parameter.FirstOrDefault();
                var mengeMankey = parameter.LastOrDefault();
                // Sums the quantities of aellagm rows joined to their aellago header; ISNULL gives
                // 0 when the storage has none.
                var sqlStr = $@"
SELECT ISNULL(SUM(ammenge), 000000) as ammenge
from aellago with(nolock)
inner join aellagm with(nolock)on amaokey=aokey
where aolager = {mengeLager.CharExp(false)}
and aomankey = {mengeMankey.CharExp(false)}";
                retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");
            }
            else if (key == "FIMAND")
            {
                //Dictionary für Mandantenspalten
                string sqlStr;

                // Only one vemand row is read, and its key is used for the lock below.
                sqlStr = @"SELECT TOP 1 VMLMANKEY, VMLLAGER, VMZMANKEY FROM vemand with(nolock)";
                retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");

                if (retTabelle.elOk)
                {
                    var firstRow = retTabelle.fGetTopOne();

                    // Without any vemand row no lock is taken, _blockOk keeps its earlier value
                    // and a -1 result with the no-data text is returned.
                    if (firstRow != null)
                    {
                        //Sperre setzen
                        _blockOk = oTran.bConnect();

                        // Each step runs only if the one before it succeeded; the transaction
                        // begun here stays open after this method returns and is ended by
                        // fSpeichern(string, DataTable) or fAbbrechen.
                        if (_blockOk)
                        {
                            _blockOk = oTran.bTranBegin(_transName);
                        }

                        if (_blockOk)
                        {
                            // The lock filter uses the three key columns of the first row: the
                            // storage is quoted by CharExp and the two mandant keys are written as
                            // plain integers.
                            _blockOk = oTran.bLock("vemand", $" vmlmankey = {firstRow.Field<int>("VMLMANKEY")}" + " AND vmllager = " + $"{firstRow.Field<string>("VMLLAGER").CharExp(false)}" + $" AND vmzmankey = {firstRow.Field<int>("VMZMANKEY")}");
                        }

                        if (_blockOk)
                        {
                            //basis Mandanten holen
                            sqlStr = @"SELECT FMMANKEY FROM fimand with(nolock) ORDER BY FMMANKEY";
                            retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");

                            if (retTabelle.elOk)
                            {
                                _mandantenSpalten = new Dictionary<int, string>();

                                // Only rows with an index below 247 are taken, so at most 247
                                // mandant columns exist; mandants after the first 247 keys in
                                // FMMANKEY order get no column.
                                foreach (var row in retTabelle.DataTable.AsEnumerable()
                                             .Where(x => retTabelle.DataTable.Rows.IndexOf(x) < 247))
                                {
                                    // Dictionary.Add throws on a repeated key, so each FMMANKEY
                                    // must be unique; for example, key 42 maps to column
                                    // n000000042.
                                    _mandantenSpalten.Add(row.Field<int>("FMMANKEY"), GetMandantColumnName(row.Field<int>("FMMANKEY")));
                                }
                                // The map is attached to the returned table under MandCol, so the
                                // caller receives the column names as well.
                                retTabelle.DataTable.ExtendedProperties.Add("MandCol", _mandantenSpalten);
                            }
                        }
                        else
                        {
                            // Turns the failed connect, begin or lock result into the returned
                            // error table.
                            retTabelle = _blockOk.fErrToRetDataTable();
                        }
                    }
                    else
                    {
                        retTabelle = new DDretDataTable(-1, Resources._t0094_keine_daten_vorhanden, "", 0);
                    }
                }
            }
            else
            {
                // Runs only after a FIMAND select whose connect, transaction and lock all
                // succeeded.
                if (_blockOk)
                {
                    //Mandanten holen
                    var sqlStr = @"SELECT FMMANKEY, FMKNAME, FMWWMANKUN, FMWWMANLIE, FMWWMANAEL, FMWWMANAVK, FMWWMANMIT, FMWWMANRAB FROM fimand with(nolock)";
                    retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");

                    if (retTabelle.elOk)
                    {
                        // The grid gets one bool column per entry of _mandantenSpalten, so the
                        // ticks written below land only in columns that the FIMAND select set up.
                        var dt = CreateDefaultMandanTable();
                        _fimandListe = new List<FIMAND>();

                        // Uses the same 247-row cutoff as the column setup.
                        foreach (var row in retTabelle.DataTable.AsEnumerable()
                                     .Where(x => retTabelle.DataTable.Rows.IndexOf(x) < 247))
                        {

                            var fimandClass = new FIMAND();
                            // Writes seven rows per mandant. Code 0 is the mandant heading, ticked
                            // in its own column because zManKey defaults to manKey. Codes 1 to 6
                            // follow FMWWMANKUN, FMWWMANLIE, FMWWMANAEL, FMWWMANAVK, FMWWMANMIT
                            // and FMWWMANRAB in that order, each ticked in the column of the
                            // mandant stored there.
                            Insert_Mandantenzuordnung(ref dt, $"{Resources._tsg_872} {row.Field<int>("fmmankey")} - {row.Field<string>("fmkname").Trim()}", "0", row.Field<int>("fmmankey")); //Mandant bekommt das Haken setzen
                            fimandClass.Mandant = row.Field<int>("fmmankey");
                            // A stored value of 0 becomes the mandant's own key inside
                            // Insert_Mandantenzuordnung, so an unset assignment shows the mandant
                            // itself as ticked.
                            Insert_Mandantenzuordnung(ref dt, "- " + Resources._tsg_131, "1", row.Field<int>("fmmankey"), zManKey: row.Field<int>("fmwwmankun"));
                            fimandClass.Kunden = row.Field<int>("fmwwmankun");
                            Insert_Mandantenzuordnung(ref dt, "- " + Resources._tsg_133, "2", row.Field<int>("fmmankey"), zManKey: row.Field<int>("fmwwmanlie"));
                            fimandClass.Lieferanten = row.Field<int>("fmwwmanlie");
                            Insert_Mandantenzuordnung(ref dt, "- " + Resources._tsg_2007, "3", row.Field<int>("fmmankey"), zManKey: row.Field<int>("fmwwmanael"));
                            fimandClass.Ael = row.Field<int>("fmwwmanael");
                            Insert_Mandantenzuordnung(ref dt, "- " + Resources._tsg_2008, "4", row.Field<int>("fmmankey"), zManKey: row.Field<int>("fmwwmanavk"));
                            fimandClass.AelVkPreis = row.Field<int>("fmwwmanavk");
                            Insert_Mandantenzuordnung(ref dt, "- " + Resources._tsg_53, "5", row.Field<int>("fmmankey"), zManKey: row.Field<int>("fmwwmanmit"));
                            fimandClass.Mitarbeiter = row.Field<int>("fmwwmanmit");
                            // A discount key of 0 or less becomes -999 so that the zero default in
                            // Insert_Mandantenzuordnung does not apply. -999 gives column
                            // n00000-999, which is not among the mandant columns unless some
                            // mandant has that key, so the row stays unticked.
                            var tmpRab = row.Field<int>("fmwwmanrab") > 0 ? row.Field<int>("fmwwmanrab") : -999;
                            Insert_Mandantenzuordnung(ref dt, "- " + Resources._tsg_3958, "6", row.Field<int>("fmmankey"), zManKey: tmpRab);
                            fimandClass.VkRabatte = tmpRab;

                            _fimandListe.Add(fimandClass);
                        }

                        sqlStr = @"SELECT * FROM vemand with(nolock) ORDER BY VMLMANKEY, VMLLAGER";
                        retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");

                        if (retTabelle.elOk)
                        {
                            foreach (var row in retTabelle.DataTable.AsEnumerable())
                            {
                                // Code 7 rows are storages. Several vemand rows with the same
                                // mandant and storage but different VMZMANKEY merge into one grid
                                // row with one tick per VMZMANKEY; for example, rows (1, A, 2) and
                                // (1, A, 3) tick n000000002 and n000000003 on a single row.
                                Insert_Mandantenzuordnung(ref dt, "- " + Resources._tsg_1437 + " " + $"{row.Field<string>("vmllager").CharExp(false)}", "7", row.Field<int>("vmlmankey"), row.Field<string>("vmlLagBez"),
                                        row.GetBool("vmlZL"), row.GetBool("vmlEK"), row.Field<string>("vmlUmlager"), row.Field<int>("vmumaman"),
                                        row.Field<string>("vmumalag"), row.Field<string>("vmllager"), row.Field<int>("vmzmankey"), row.Field<string>("vmlFil"),
                                        row.GetBool("vmohnebest"), row.Field<string>("vmlandkz"), row.Field<string>("vmsammstat"), row.Field<int>("vmlliefnr"),
                                        row.Field<int>("vmlvpest"), row.GetBool("vmlvslager"), row.GetBool("vmrwelager"));
                            }

                            //Counter für die Zeilen Ermitteln
                            retTabelle = Counter_Zuordnungen_Ermitteln_Und_Updaten(ref dt, "kdmankey", "kunden", "1");

                            // Each count step runs only while the previous one succeeded; after a
                            // failure retTabelle holds that failed result and the sorted grid is
                            // not built.
                            if (retTabelle.elOk)
                            {
                                retTabelle = Counter_Zuordnungen_Ermitteln_Und_Updaten(ref dt, "lfmankey", "lief", "2");
                            }

                            if (retTabelle.elOk)
                            {
                                retTabelle = Counter_Zuordnungen_Ermitteln_Und_Updaten(ref dt, "armankey", "ael", "3");
                            }

                            if (retTabelle.elOk)
                            {
                                retTabelle = Counter_Zuordnungen_Ermitteln_Und_Updaten(ref dt, "awmankey", "aelpwah", "4");
                            }

                            if (retTabelle.elOk)
                            {
                                retTabelle = Counter_Zuordnungen_Ermitteln_Und_Updaten(ref dt, "mamankey", "mitarb", "5");
                            }

                            if (retTabelle.elOk)
                            {
                                retTabelle = Counter_Zuordnungen_Ermitteln_Und_Updaten(ref dt, "vrmankey", "vkrabatt", "6");
                            }

                            if (retTabelle.elOk)
                            {
                                retTabelle = Counter_Lager_Ermitteln_Und_Updaten(ref dt);
                            }

                            if (retTabelle.elOk)
                            {
                                // Sorting by mandant, code and storage puts each mandant's heading
                                // first, then its six assignment rows, then its storages in
                                // storage order.
                                dt = dt.OrderBy("xxnManKey, xxcData, xxcLager").ToDataTable();
                                retTabelle = new DDretDataTable(dt.Rows.Count, dt);
                            }

                            SetExtendedProp(retTabelle);
                        }
                    }
                }
                else
                {
                    // Returns the error stored by the FIMAND select's failed connect, begin or
                    // lock.
                    retTabelle = _blockOk.fErrToRetDataTable();
                }
            }

            return retTabelle;
        }

        /// <summary>
        /// Counts aellager rows per mandant and storage and writes each count into xxnCount of the
        /// matching code 7 row. Storages are compared after trimming both sides, so padded and
        /// unpadded values match, and grid rows without aellager rows keep their default count.
        /// </summary>
        private DDretDataTable Counter_Lager_Ermitteln_Und_Updaten(ref DataTable tbVeMand)
        {
            var sqlStr = @"SELECT mlmankey, mllager, ISNULL(COUNT(mllager), 0) as lagerCount FROM aellager WITH(NOLOCK) GROUP BY mlmankey, mllager";
            var retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");

            if (retTabelle.elOk)
            {
                foreach (var row in retTabelle.DataTable.AsEnumerable())
                {
                    tbVeMand.Update(x => x["xxnCount"] = row.GetInt("lagerCount"),
                        filter => filter.GetInt("xxnMankey") == row.GetInt("mlmankey") && filter.GetString("xxcLager").Trim() == row.GetString("mllager").Trim() && filter.GetString("xxcData").Trim() == "7");
                }
            }

            return retTabelle;
        }

        /// <summary>
        /// Counts rows of tableName per value of the column manKey and writes each count into
        /// xxnCount of the grid rows for that mandant with code xxcData. For example, three kunden
        /// rows with kdmankey 1 give 3 on mandant 1's code 1 row; mandants without rows keep the
        /// default.
        /// </summary>
        private DDretDataTable Counter_Zuordnungen_Ermitteln_Und_Updaten(ref DataTable tbVeMand, string manKey, string tableName, string xxcData)
        {
            var sqlStr = $"SELECT {manKey}, COUNT({manKey}) as keyCount FROM {tableName} WITH(NOLOCK) GROUP BY {manKey}";
            var retTabelle = DDRFreeSelect.bSuchToDataTable(sqlStr, "");

            if (retTabelle.elOk)
            {
                foreach (var row in retTabelle.DataTable.AsEnumerable())
                {
                    tbVeMand.Update(x => x["xxnCount"] = row.GetInt("keyCount"),
                        filter => filter.GetInt("xxnMankey") == row.GetInt(manKey) && filter.GetString("xxcData") == xxcData);
                }
            }

            return retTabelle;
        }

        /// <summary>
        /// Appends one grid row, except for a code 7 storage that already has a row with the same
        /// mandant and storage: that row instead gets one more mandant column ticked. zManKey picks
        /// the column to tick, and 0 means the row's own mandant.
        /// </summary>
        private void Insert_Mandantenzuordnung(ref DataTable tbVemand, string titel, string data, int manKey, string lagerBez = "", bool zl = false, bool ek = false, string umlager = "", int umaman = 0,
            string umalag = "", string lager = "", int zManKey = 0, string filiale = "", bool ohneBest = false, string landKz = "", string sammstat = "", int liefNr = 0, int vpeSt = 0,
            bool lvsLager = false, bool rweLager = false)
        {
            //Damit die manScripte Spalten korrekt geschrieben werden
            List<int> existingRows = null;

            if (zManKey == 0)
            {
                zManKey = manKey;
            }

            // Only storage rows are merged; heading and assignment rows are appended once per
            // fimand row.
            if (data == "7")
            {
                existingRows = tbVemand.AsEnumerable()
                        .Where(fil => fil.GetInt("xxnManKey") == manKey && fil.GetString("xxcLager") == lager)
                        .Select(x => x.GetInt("xxnManKey"))
                        .ToList();
            }

            if (existingRows != null && existingRows.Count > 0)
            {
                tbVemand.Update(row =>
                    {
                        // The Contains check skips a tick whose column was never created, such as
                        // a mandant beyond the first 247 or any mandant when _mandantenSpalten was
                        // never built.
                        if (row.Table.Columns.Contains(GetMandantColumnName(zManKey)))
                        {
                            row[GetMandantColumnName(zManKey)] = true;
                        }
                    },
                    @where => @where.GetInt("xxnManKey") == manKey && @where.GetString("xxcLager") == lager
                );
            }
            else
            {
                var tmpColumn = GetMandantColumnName(zManKey);
                tbVemand.Insert("xxcTitle, xxcData, xxnManKey, xxcLagBez, xxnOhneBest, xxnZL, xxnEK, xxcUmlager, xxnumaman, xxcumalag, xxcFil, xxcLager, xxcLandKz, xxcSammstat, xxnLiefNr, xxnVpeSt, xxnLVSLager, xxnRWELager",
                    titel, data, manKey, lagerBez, ohneBest, zl, ek, umlager, umaman, umalag, filiale, lager, landKz, sammstat, liefNr, vpeSt, lvsLager, rweLager);

                if (tbVemand.Columns.Contains(tmpColumn))
                {
                    // The row just inserted is the last one in Rows, so index Count - 1 ticks it.
                    tbVemand.Rows[tbVemand.Rows.Count - 1][tmpColumn] = true;
                }
            }
        }

        /// <summary>
        /// Builds one SQL batch that first empties vemand and clears every FMWWMANRAB, then writes
        /// the grid back. It runs the batch on the oTran transaction begun by the FIMAND select,
        /// commits it or rolls it back on failure, and closes the connection in either case.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            var transName = "vemand_speichern";
            // Because vemand is emptied first, any storage assignment not re-inserted below is
            // removed. Clearing FMWWMANRAB makes an unticked discount row save as 0, which the
            // next load shows as -999.
            var deleteStr = $@"
DELETE FROM vemand 
UPDATE FIMAND SET FMWWMANRAB = 0
";
            bool ael_gesperrt = false;
            foreach (var row in oTable.AsEnumerable())
            {
                if (row.GetString("xxcData") == "7")
                {
                    var zuordnungVorhanden = true;

                    // Each ticked mandant column yields its own vemand row with that mandant as
                    // VMZMANKEY, so a storage ticked for mandants 2 and 3 becomes two rows.
                    foreach (var mand in _mandantenSpalten)
                    {
                        if (row.GetBool(mand.Value))
                        {
                            deleteStr += $@"INSERT INTO VEMAND(VMLMANKEY, VMLLAGER, VMLLAGBEZ, VMOHNEBEST, VMLZL, VMLEK, VMLUMLAGER, VMUMAMAN, VMUMALAG, VMLFIL, VMLANDKZ, VMSAMMSTAT, VMLLIEFNR, VMLVPEST, vmlvslager, vmrwelager, VMZMANKEY)
{$"VALUES({row.GetInt("xxnManKey")}, "}{row.GetString("xxcLager").CharExp(false)}, {row.GetString("xxcLagBez").CharExp(false)}, {row.GetBool("xxnOhneBest").CharExp()}, {row.GetBool("xxnZL").CharExp()}, {row.GetBool("xxnEK").CharExp()}, {row.GetString("xxcUmlager").CharExp(false)}, 
{$"{row.GetInt("xxnumaman")}, "}{row.GetString("xxcumalag").CharExp(false)}, {row.GetString("xxcFil").CharExp(false)}, {row.GetString("xxcLandKz").CharExp(false)}, {row.GetString("xxcSammstat").CharExp(false)}, 
{$"{row.GetInt("xxnLiefNr")}, {row.GetInt("xxnVpeSt")}, "}{row.GetBool("xxnLVSLager").CharExp()}, {row.GetBool("xxnRWELager").CharExp()}, {mand.Key})
";
                            // The flag stays true only when no mandant column on the row is
                            // ticked.
                            zuordnungVorhanden = false;
                        }
                    }

                    if (zuordnungVorhanden)
                    {
                        // For a storage with no tick, vevela rows whose storage and mandant match
                        // the encrypted forms are deleted. Before encryption the mandant key is
                        // formatted to ten digits; for example, 42 becomes 0000000042.
                        deleteStr += $"DELETE FROM vevela WHERE vllager LIKE {zaldeTra.Cryptography.DsEncryptToString(row.GetString("xxcLager"), "", false).CharExp(true)} AND vlmankey LIKE {zaldeTra.Cryptography.DsEncryptToString(row.GetInt("xxnManKey").ToString("0000000000"), "", false).CharExp(true)}";
                    }
                }

                //FIMAND-Zuordnungen

                var tmpManKey = row.Field<int>("xxnManKey");

                // Runs for every grid row, not only storages; code 0 and code 7 rows pass this
                // check but match none of the branches below.
                if (_fimandListe != null && _fimandListe.Any(x => x.Mandant == row.GetInt("xxnManKey")))
                {
                    var tmp = _fimandListe.FirstOrDefault(x => x.Mandant == row.GetInt("xxnManKey"));

                    if (tmp != null)
                    {
                        foreach (var mand in _mandantenSpalten)
                        {
                            if (row.GetBool(mand.Value))
                            {
                                var columnName = "";
                                // An update is only emitted when the ticked mandant differs from
                                // the value loaded, except for FMWWMANRAB, which the script resets
                                // first and so always rewrites. Several ticked columns on one row each emit an
                                // update, and the last one in the batch wins.
                                if (row.GetString("xxcData") == "1" && tmp.Kunden != mand.Key)
                                {
                                    columnName = "FMWWMANKUN";
                                    deleteStr += GetFimandUpdate(columnName, mand.Key, row.GetInt("xxnManKey"));
                                }
                                else if (row.GetString("xxcData") == "2" && tmp.Lieferanten != mand.Key)
                                {
                                    columnName = "FMWWMANLIE";
                                    deleteStr += GetFimandUpdate(columnName, mand.Key, row.GetInt("xxnManKey"));
                                }
                                else if (row.GetString("xxcData") == "3" && tmp.Ael != mand.Key)
                                {
                                    columnName = "FMWWMANAEL";
                                    deleteStr += GetFimandUpdate(columnName, mand.Key, row.GetInt("xxnManKey"));
                                }
                                else if (row.GetString("xxcData") == "4" && tmp.AelVkPreis != mand.Key)
                                {
                                    columnName = "FMWWMANAVK";
                                    deleteStr += GetFimandUpdate(columnName, mand.Key, row.GetInt("xxnManKey"));
                                }
                                else if (row.GetString("xxcData") == "5" && tmp.Mitarbeiter != mand.Key)
                                {
                                    columnName = "FMWWMANMIT";
                                    deleteStr += GetFimandUpdate(columnName, mand.Key, row.GetInt("xxnManKey"));
                                }
                                else if (row.GetString("xxcData") == "6")
                                {
                                    columnName = "FMWWMANRAB";
                                    deleteStr += GetFimandUpdate(columnName, mand.Key, row.GetInt("xxnManKey"));
                                }
                            }
                        }
                    }
                }
            }

            // The flag is read only when the caller stored a bool under AEL_GESPERRT; any other
            // value, or none, leaves it false.
            if (oTable.ExtendedProperties["AEL_GESPERRT"] is bool)
            {
                ael_gesperrt = (bool)oTable.ExtendedProperties["AEL_GESPERRT"]; ;
            }

            if (ael_gesperrt)
            {
                // Marks the active mandant's aelmbest row with the server's current date and time
                // within the same batch.
                deleteStr += $"UPDATE aelmbest SET amvemodi = {true.CharExp()}, amwsdatum = {DDsql.fSysDateC()}, amwszeit = {DDsql.fSysTimeC()} WHERE ammankey = {ExeStart.DDman.nAktiverMandant}\n";
            }

            //Speichern
            var blockOk = oTran.bSql(deleteStr);

            // The commit follows only a successful batch; a failed batch or a failed commit rolls
            // everything back, including the delete of vemand.
            if (blockOk)
            {
                blockOk = oTran.bTranCommit(transName);
            }

            if (!blockOk)
            {
                oTran.bTranRollback(transName);
            }

            // The connection is closed on both paths, so a new FIMAND select is needed before
            // another save.
            oTran.bDisConnect();

            return blockOk;
        }

        /// <summary>
        /// Rolls back the transaction begun by the FIMAND select if its connection is still open;
        /// otherwise it returns success without touching the database.
        /// </summary>
        public override DDretBool fAbbrechen(string key = "")
        {
            var retTabelle = new DDretBool(true);

            if (oTran.oConn?.State == ConnectionState.Open)
            {
                retTabelle = oTran.bTranRollback(_transName);
                oTran.bDisConnect();
            }

            return retTabelle;
        }

        /// <summary>
        /// Returns one UPDATE ending in a newline so that appended statements stay separate in the
        /// batch; for example, (FMWWMANKUN, 3, 1) gives UPDATE FIMAND SET FMWWMANKUN = 3 WHERE
        /// FMMANKEY = 1.
        /// </summary>
        private string GetFimandUpdate(string fimandColumn, int mandant, int manKey)
        {
            return $"UPDATE FIMAND SET {fimandColumn} = {mandant} WHERE FMMANKEY = {manKey}\n";
        }

        /// <summary>
        /// Uses its own BfSqlWrite connection, separate from oTran. It makes sure the active
        /// mandant has an aelmbest row, commits that insert, calls bLock on aelmbest and
        /// disconnects before returning.
        /// </summary>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            var ddSqlSch = new BfSqlWrite("oTran");
            var blockOk = ddSqlSch.bConnect();

            if (blockOk)
            {
                blockOk = ddSqlSch.bTranBegin("vemand_sperren");
            }

            if (blockOk)
            {
                //Leere einzelne Sätze erstellen, danach kann man sperren 
                var insertStr = $@"
IF NOT EXISTS (SELECT ammankey FROM aelmbest WHERE ammankey = {ExeStart.DDman.nAktiverMandant})
INSERT INTO aelmbest (ammankey)
VALUES ({ExeStart.DDman.nAktiverMandant})
";
                blockOk = ddSqlSch.bSql(insertStr);
            }

            if (blockOk)
            {
                // The insert is committed before bLock is called, so the row exists for the lock;
                // IF NOT EXISTS keeps repeated calls from adding a second row.
                blockOk = ddSqlSch.bTranCommit("vemand_sperren");

                if (blockOk)
                {
                    blockOk = ddSqlSch.bLock("aelmbest", "1=1");
                }
            }

            if (!blockOk)
            {
                // A rollback is attempted after any failure, including a failed commit or lock.
                ddSqlSch.bTranRollback("vemand_sperren");
            }

            ddSqlSch.bDisConnect();

            return blockOk;
        }

        /// <summary>
        /// Builds the empty grid: fixed columns for title, code, mandant and storage fields, plus
        /// one bool column per mandant in _mandantenSpalten. Without that map only the fixed
        /// columns exist, and every mandant tick is skipped.
        /// </summary>
        private DataTable CreateDefaultMandanTable()
        {
            var tbVeMand = new DataTable
            {
                TableName = "VEMAND"
            };

            tbVeMand.AddNewColumnWithDefault("xxcTitle", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxcData", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxnManKey", typeof(int));
            tbVeMand.AddNewColumnWithDefault("xxcLagBez", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxnOhneBest", typeof(bool));
            tbVeMand.AddNewColumnWithDefault("xxnZL", typeof(bool));
            tbVeMand.AddNewColumnWithDefault("xxnEK", typeof(bool));
            tbVeMand.AddNewColumnWithDefault("xxcUmLager", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxcFil", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxnumaman", typeof(int));
            tbVeMand.AddNewColumnWithDefault("xxcumalag", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxnCount", typeof(int));
            tbVeMand.AddNewColumnWithDefault("xxcLager", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxcLandKz", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxcSammstat", typeof(string));
            tbVeMand.AddNewColumnWithDefault("xxnLiefNr", typeof(int));
            tbVeMand.AddNewColumnWithDefault("xxnVpeSt", typeof(int));
            tbVeMand.AddNewColumnWithDefault("xxnLVSLager", typeof(bool));
            tbVeMand.AddNewColumnWithDefault("xxnRWELager", typeof(bool));

            if (_mandantenSpalten != null)
            {
                foreach (var mandant in _mandantenSpalten.Values)
                {
                    tbVeMand.AddNewColumnWithDefault(mandant, typeof(bool));
                }
            }

            return tbVeMand;
        }

        /// <summary>
        /// Zero-pads the key to nine characters after an n prefix; for example, 42 gives
        /// n000000042. A key of nine or more digits gets no padding.
        /// </summary>
        private string GetMandantColumnName(int mankey)
        {
            return "n" + mankey.ToString().PadLeft(9, '0');
        }
    }
}
