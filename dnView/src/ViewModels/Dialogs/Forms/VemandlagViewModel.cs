/*
 * Edits one warehouse entry in a table that arrives as XML in the dialog parameters. It either
 * creates a new warehouse when the new flag is set, or changes the row picked by index. Init
 * builds the controls and defers loading to an after-init action: that action parses the table,
 * copies the selected row into CurrentRow in edit mode, fills the two transfer lists and sets the
 * input masks. On "UEBERNEHMEN" the input is validated. New mode then builds fresh rows (one per
 * client, or one for the selected client), while edit mode updates the selected row inside _vemand
 * in place. The resulting rows are collected in _returnValue, which SetSelectedValue hands back.
 */
using pelveRel;
using pelveRel.DDFactory;
using pelveRel.Linq;
using static dnI18n.Properties.Resources;
using zaldeTra;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Dialogs.Forms
{
    sealed class VemandlagViewModel : BaseInputViewModel<List<DataRow>>
    {
        /// <summary>
        /// True when the dialog creates a new warehouse; read from parameter 1. It decides which
        /// controls are enabled while editing, which Accept path runs, and which caption is shown.
        /// </summary>
        private bool _neu;
        /// <summary>
        /// Whole table parsed from the XML parameter. Rows whose xxcData is "7" are the ones
        /// searched for duplicates and list choices. ReorderDataTable replaces it with a sorted
        /// copy.
        /// </summary>
        private DataTable _vemand;
        /// <summary>
        /// Row of _vemand at the index from parameter 3; null when the table is empty or the index
        /// is negative. In edit mode it is the row changed in place; in new mode it supplies the
        /// client key.
        /// </summary>
        private DataRow _selectedRow;
        /// <summary>
        /// Rows handed back through SetSelectedValue; null until an Accept passes the first checks,
        /// and recreated on each such Accept.
        /// </summary>
        private List<DataRow> _returnValue;
        /// <summary>
        /// Serves as both the control name and the column name of the branch field. That field is
        /// filled through a KOFIL lookup instead of a direct copy.
        /// </summary>
        private const string _filiale = "xxcfil";
        /// <summary>
        /// Choices of the xUmalag list as (warehouse code, client key) pairs. Index 0 is the
        /// placeholder with key 0, so the index stored in CurrentRow maps directly into this list.
        /// Only filled in edit mode.
        /// </summary>
        private List<Tuple<string, int>> _umalagList;

        /// <summary>
        /// Parameter layout used across this class: 1 is the new-mode flag, 2 the table as an XML
        /// string, 3 the index of the selected row.
        /// </summary>
        public override void Init(object parameter)
        {
            this._neu = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 1);

            // enabledWhileEditing follows _neu: xxcLager, xVmlek and xallemandanten get !_neu, the
            // two list controls get _neu, and every other control gets false.
            this.ViewControls = new List<ControlModel>
            {
               new ControlModel("xxcLager",    ControlTypeCode.String, enabled: true, enabledWhileEditing: !_neu, controlSize: ControlSizeCode.Large),
               new ControlModel("xxcLagBez",   ControlTypeCode.String, enabled: true, enabledWhileEditing: false, controlSize: ControlSizeCode.Large),
               new ControlModel("xUmlager",    ControlTypeCode.List,   enabled: true, enabledWhileEditing: _neu),
               new ControlModel(_filiale,      ControlTypeCode.String, enabled: true, enabledWhileEditing: false, lookupName: "KOFIL"),
               new ControlModel("xUmalag",     ControlTypeCode.List,   enabled: true, enabledWhileEditing: _neu),
               new ControlModel("xxcLandKz",   ControlTypeCode.String, enabled: true, enabledWhileEditing: false, lookupName: "KOLANDKZ"),
               new ControlModel("xxnLiefNr",   ControlTypeCode.Number, enabled: true, enabledWhileEditing: false, lookupName: "sulf"),
               new ControlModel("xVmlek",      ControlTypeCode.Bool,   enabled: true, enabledWhileEditing: !_neu),
               new ControlModel("xallemandanten", ControlTypeCode.Bool, enabled: true, enabledWhileEditing: !_neu),
               new ControlModel("xxcSammstat", ControlTypeCode.String, enabled: true, enabledWhileEditing: false, controlSize: ControlSizeCode.Small),
               new ControlModel("xxnVpeSt",    ControlTypeCode.Number, enabled: true, enabledWhileEditing: false, controlSize: ControlSizeCode.Large),
               new ControlModel("xxnLVSLager", ControlTypeCode.Bool,   enabled: true, enabledWhileEditing: false),
               new ControlModel("xxnRWELager", ControlTypeCode.Bool,   enabled: true, enabledWhileEditing: false)
            };

            // If the XML parameter is empty, nothing further is set up. Edit mode copies the
            // selected row before the masks are set; the masks are set in both modes.
            this.AfterInitCommandIsExecuted = () =>
            {
                if (this.GetDataTableFromXmlString(parameter))
                {
                    if (!this._neu)
                    {
                        this.SetCurrentRowValues();
                    }
                    this.InputMaskSetzen();
                }
            };

            this.SetSelectedValue = () => this._returnValue;
            this.DialogResultButtonCaption = _tpbok;
            base.Init(this.GetCaption());
        }

        /// <summary>
        /// Only "UEBERNEHMEN" is validated and processed; any other parameter goes straight to the
        /// base handler. With no CurrentRow or table, Accept does nothing. The first failing check
        /// shows a message and keeps the dialog open, in this order: code, description,
        /// xxcSammstat, LVS flag.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if ((parameter as string) == "UEBERNEHMEN")
            {
                if (this.CurrentRow != null && this._vemand != null)
                {
                    if (string.IsNullOrWhiteSpace(this.CurrentRow.GetString("xxcLager")))
                    {
                        DialogService.Show(null, $"{_t0010_eingabe_ungueltig} \r\n {_tsg_1437}", DialogTypeCode.Inform, this.Window.Title);
                    }
                    else if (string.IsNullOrWhiteSpace(this.CurrentRow.GetString("xxcLagBez")))
                    {
                        DialogService.Show(null, $"{_t0010_eingabe_ungueltig} \r\n {_tsg_76}", DialogTypeCode.Inform, this.Window.Title);
                    }
                    else if (!string.IsNullOrWhiteSpace(this.CurrentRow.GetString("xxcSammstat")) && !"NSWKPI".Contains(this.CurrentRow.GetString("xxcSammstat")))
                    {
                        // Reached when xxcSammstat is non-empty and not a substring of "NSWKPI".
                        // For example, "K" or "WK" pass, while "X" or "KN" fail.
                        DialogService.Show(null, $"{_t0010_eingabe_ungueltig} \r\n {_tve_867}", DialogTypeCode.Inform, this.Window.Title);
                    }
                    // Wenn im Lager Lagerorte bestehen, dann kann das Lager-Attribut lvs-Lager nicht mehr geändert werden
                    else if (!this._neu && !this.CurrentRow.GetBool("xxnLVSLager") && this.CurrentRow.GetBool("xxnLVSLager") != this._selectedRow.GetBool("xxnLVSLager")
                             && !Lager_Mit_LagerOrtBestand(out DDretBool fehler))
                    {
                        // Reached only in edit mode, when the flag was set on the selected row, is
                        // being cleared, and Lager_Mit_LagerOrtBestand reports stock or a read
                        // failure. Because of short-circuiting, the database is read only in that
                        // case. The flag is forced back to true and nothing is saved.
                        this.CurrentRow.SetField("xxnLVSLager", true);
                        base.OnPropertyChanged("CurrentRow");
                        // A read failure is logged as an error or a warning. When stock blocks the
                        // change, Lager_Mit_LagerOrtBestand has already shown its own message.
                        if (fehler.eExeption != null)
                        {
                            Logger<BaseInputViewModel<DataTable>>.Error(fehler.eExeption);
                        }
                        else if (!string.IsNullOrWhiteSpace(fehler.ecMessage))
                        {
                            Logger<BaseInputViewModel<DataTable>>.Warn(fehler.ecMessage);
                        }
                    }
                    else
                    {
                        this._returnValue = new List<DataRow>();

                        if (this._neu)
                        {
                            // neues Lager eingeben
                            int doppelt;

                            // With xallemandanten set, a matching code under any client counts as
                            // a duplicate; otherwise only a match under the selected row's client
                            // counts. Codes compare after trimming, so "L1 " and "L1" match.
                            if (this.CurrentRow.Field<bool>("xallemandanten"))
                            {
                                doppelt = this._vemand.AsEnumerable().Where(x => x.GetString("xxcLager").Trim() == this.CurrentRow.GetString("xxcLager").Trim() && x.GetString("xxcData") == "7").Count();
                            }
                            else
                            {
                                doppelt = this._vemand.AsEnumerable().Where(x => x.GetString("xxcLager").Trim() == this.CurrentRow.GetString("xxcLager").Trim()
                                            && x.GetInt("xxnMankey") == this._selectedRow.GetInt("xxnMankey")
                                            && x.GetString("xxcData") == "7").Count();
                            }

                            // Any duplicate aborts the insert with the message for the chosen
                            // scope and leaves the dialog open.
                            if (doppelt > 0)
                            {
                                string meldung = this.CurrentRow.Field<bool>("xallemandanten") ? _t1656_lagerallebereitsvorhanden : _t1655_lagermandbereitsvorhanden;
                                DialogService.Show(null, meldung, DialogTypeCode.Inform, this.Window.Title);
                            }
                            else
                            {
                                if (this.CurrentRow.Field<bool>("xallemandanten"))
                                {
                                    // One new row is built per client key found on rows whose
                                    // xxcData is "0". A key that appears on several such rows gets
                                    // several new rows.
                                    List<int> mandanten = this._vemand.AsEnumerable()
                                                            .Where(x => x.GetString("xxcData") == "0")
                                                            .Select(s => s.GetInt("xxnMankey"))
                                                            .ToList();
                                    foreach (int m in mandanten)
                                    {
                                        // The client key is passed twice: once as the row's key
                                        // and once to pick its flag column. zl is always false for
                                        // new warehouses.
                                        this.Insert_Lager_Vemand($"- {_tsg_1437} '{this.CurrentRow.GetString("xxcLager")}'", "7", m, this.CurrentRow.GetString("xxcLagBez"),
                                                                 false, this.CurrentRow.GetBool("xVmlek"), this.CurrentRow.GetString("xxcLager"), m, this.CurrentRow.GetString(_filiale),
                                                                 this.CurrentRow.GetString("xxcLandKz"), this.CurrentRow.GetString("xxcSammstat"), this.CurrentRow.GetInt("xxnLiefNr"),
                                                                 this.CurrentRow.GetInt("xxnVpeSt"), this.CurrentRow.GetBool("xxnLVSLager"), this.CurrentRow.GetBool("xxnRWELager"));
                                    }
                                }
                                else
                                {
                                    this.Insert_Lager_Vemand($"- {_tsg_1437} '{this.CurrentRow.GetString("xxcLager")}'", "7", this._selectedRow.GetInt("xxnMankey"), this.CurrentRow.GetString("xxcLagBez"),
                                                             false, this.CurrentRow.GetBool("xVmlek"), this.CurrentRow.GetString("xxcLager"), this._selectedRow.GetInt("xxnMankey"), this.CurrentRow.GetString(_filiale),
                                                             this.CurrentRow.GetString("xxcLandKz"), this.CurrentRow.GetString("xxcSammstat"), this.CurrentRow.GetInt("xxnLiefNr"),
                                                             this.CurrentRow.GetInt("xxnVpeSt"), this.CurrentRow.GetBool("xxnLVSLager"), this.CurrentRow.GetBool("xxnRWELager"));
                                }

                                // Sorts _vemand by client key, xxcData and code. The rows in
                                // _returnValue were never added to _vemand, so they are not part
                                // of this sort.
                                this.ReorderDataTable();

                                base.ButtonCommand_Execute(parameter);
                            }
                        }
                        else
                        {
                            // Lager Ändern
                            bool valid = true;

                            // _selectedRow came from _vemand, so this index finds it. aktuelleRow
                            // below is therefore the same row object, and all changes land
                            // directly in the table.
                            int index_VemandDataRow = this._vemand.Rows.IndexOf(this._selectedRow);

                            // Die UmBuchungs-Lager in der Tabelle auffrischen
                            int umlager_index = this.CurrentRow.GetInt("xUmlager");
                            // List index 0 is the placeholder and clears an existing transfer
                            // warehouse. Other indices point into the array built by
                            // Fill_ComboBox_Umlager; for example, [placeholder, "A", "B"] with
                            // index 2 gives "B".
                            if (umlager_index == 0 && !string.IsNullOrWhiteSpace(this._selectedRow.GetString("xxcUmLager")))
                            {
                                this._vemand.Rows[index_VemandDataRow]["xxcUmLager"] = string.Empty;
                            }
                            else if (umlager_index > 0 && GetControl("xUmlager").ListValues is string[] lagList)
                            {
                                string umlager = lagList[umlager_index];
                                // Selecting the edited warehouse itself as its transfer warehouse is
                                // rejected as invalid input. The client transfer fields below are
                                // still written, even when the input is invalid.
                                if (umlager.Trim() == this._selectedRow.GetString("xxcLager").Trim())
                                {
                                    DialogService.Show(null, $"{_t0010_eingabe_ungueltig} {_tsg_2090}", DialogTypeCode.Inform, this.Window.Title);
                                    valid = false;
                                }
                                else
                                {
                                    this._vemand.Rows[index_VemandDataRow]["xxcUmLager"] = umlager.Trim();
                                }
                            }

                            // Die UmBuchungs-Mandanten in der Tabelle auffrischen
                            int umalag_index = this.CurrentRow.GetInt("xUmalag");
                            DataRow aktuelleRow = this._vemand.Rows[index_VemandDataRow];
                            // The count check keeps the index inside _umalagList. Index 0, or an
                            // index past the end, clears the pair to an empty code and key 0.
                            if (umalag_index > 0 && this._umalagList.Count > umalag_index)
                            {
                                Tuple<string, int> lagerMan = this._umalagList[umalag_index];
                                aktuelleRow["xxcumalag"] = lagerMan.Item1;
                                aktuelleRow["xxnumaman"] = lagerMan.Item2;
                            }
                            else
                            {
                                aktuelleRow["xxcumalag"] = string.Empty;
                                aktuelleRow["xxnumaman"] = 0;
                            }

                            // An invalid transfer warehouse stops here: no further fields are
                            // copied, nothing is added to _returnValue and the base handler is not
                            // called.
                            if (valid)
                            {
                                // Ab hier die Änderungen vom ViewModel in die DataRow
                                // die unten zurück gegeben wird, übernehmen
                                // UmBuchungs-Lager, Umbuchungs-Mandant wurden weiter oben schon in VemandTabelle verändert

                                aktuelleRow["xxcLagBez"] = this.CurrentRow.GetString("xxcLagBez");
                                aktuelleRow[_filiale] = this.CurrentRow.GetString(_filiale);
                                aktuelleRow["xxcLandKz"] = this.CurrentRow.GetString("xxcLandKz");
                                aktuelleRow["xxcSammstat"] = this.CurrentRow.GetString("xxcSammstat");
                                aktuelleRow["xxnLiefNr"] = this.CurrentRow.GetInt("xxnLiefNr");
                                aktuelleRow["xxnVpeSt"] = this.CurrentRow.GetInt("xxnVpeSt");
                                // The two flags are stored as 1 or 0, not as bool, on this path.
                                aktuelleRow["xxnLVSLager"] = this.CurrentRow.GetBool("xxnLVSLager") ? 1 : 0;
                                aktuelleRow["xxnRWELager"] = this.CurrentRow.GetBool("xxnRWELager") ? 1 : 0;
                                this._returnValue.Add(aktuelleRow);

                                base.ButtonCommand_Execute(parameter);
                            }
                        }
                    }
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Returns true only when both tables read successfully and the quantities linked to this
        /// warehouse's locations sum to zero. Locations in aellago are matched by the selected
        /// row's code and client key, then joined to aellagm on aokey = amaokey. Example:
        /// quantities 5 and -5 sum to 0 and allow the change, while 5 alone blocks it with a
        /// message. A read failure returns false with fehler holding the error.
        /// </summary>
        private bool Lager_Mit_LagerOrtBestand(out DDretBool fehler)
        {
            IDDRead aellago = DDFactoryRead.CreateRead("aellago", "", "");
            DDretDataTable tblAellago = aellago.fSelectAll("aellago", false);
            fehler = new DDretBool(true, "", "", 0);
            // Es bestehen Lagerorte
            if (tblAellago.elOk)
            {
                IDDRead aellagm = DDFactoryRead.CreateRead("aellagm", "", "");
                DDretDataTable tblAellagm = aellagm.fSelectAll("aellagm", false);
                if (tblAellagm.elOk)
                {
                    var result = from aellagoRows in tblAellago.fGetDataTable().AsEnumerable()
                                 where aellagoRows.GetString("aolager") == this._selectedRow.GetString("xxcLager")
                                       && aellagoRows.GetInt("aomankey") == this._selectedRow.GetInt("xxnManKey")
                                 join aellagmRows in tblAellagm.fGetDataTable().AsEnumerable()
                                    on aellagoRows.GetInt("aokey") equals aellagmRows.GetInt("amaokey")
                                 select new
                                 {
                                     ammenge = aellagmRows.GetDec("ammenge"),
                                 };

                    // A sum over no matches is 0, so a warehouse without locations passes.
                    if (result.Sum(x => x.ammenge) != 0)
                    {
                        DialogService.Show(null, _t1954__lager_lvs_aendern_nicht_moeglich, DialogTypeCode.Inform, this.Window.Title);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    fehler = tblAellagm.fErrToRetBool();
                    return false;
                }
            }
            else
            {
                fehler = tblAellago.fErrToRetBool();
                return false;
            }
        }

        /// <summary>
        /// Builds a row with _vemand's schema but does not add it to _vemand.Rows; it is only
        /// appended to _returnValue. The flag column name comes from zManKey padded to nine digits,
        /// so 42 gives "n000000042", and that column is set to true. A column with that name must
        /// exist in the table, or the DataRow indexer throws.
        /// </summary>
        private void Insert_Lager_Vemand(string titel, string data, int manKey, string lagBez, bool zl, bool ek, string lager,
                                        int zManKey, string filiale, string landKz, string sammstat, int liefNr, int vpeSt, bool lvsLager, bool rweLager)
        {
            string spalte = $"n{zManKey.ToString().PadLeft(9, '0')}";
            DataRow newDataRow = this._vemand.NewRow();
            newDataRow["xxcTitle"] = titel;
            newDataRow["xxcData"] = data;
            newDataRow["xxnMankey"] = manKey;
            newDataRow["xxcLagBez"] = lagBez;
            newDataRow["xxnZL"] = zl ? 1 : 0;
            newDataRow["xxnEK"] = ek ? 1 : 0;
            newDataRow["xxcLager"] = lager;
            newDataRow[_filiale] = filiale;
            newDataRow["xxcLandKz"] = landKz;
            newDataRow["xxcSammStat"] = sammstat;
            newDataRow["xxnLiefNr"] = liefNr;
            newDataRow["xxnVpeSt"] = vpeSt;
            newDataRow["xxnLVSLager"] = lvsLager;
            newDataRow["xxnRWELager"] = rweLager;
            newDataRow[spalte] = true;

            this._returnValue.Add(newDataRow);
        }

        /// <summary>
        /// Needs _vemand and _selectedRow from GetDataTableFromXmlString. Copies every non-label
        /// control whose name is a column of the table from the selected row into CurrentRow,
        /// except the branch field, which goes through FilialeControlPrufen. Then it builds both
        /// transfer lists, which set their own list indices.
        /// </summary>
        private void SetCurrentRowValues()
        {
            if (this._vemand != null && this._selectedRow != null)
            {
                var viewControls = this.ViewControls.Where(x => x.ControlType != ControlTypeCode.Label);
                foreach (ControlModel co in viewControls)
                {
                    DataColumnCollection cols = this._selectedRow.Table.Columns;
                    if (cols.Contains(co.Name.ToLower()))
                    {
                        if (co.Name == _filiale)
                        {
                            this.FilialeControlPrufen();
                        }
                        else
                        {
                            this.CurrentRow[co.Name] = this._selectedRow[co.Name];
                        }
                    }
                }


                this.Fill_ComboBox_Umlager(this._vemand);
                this.Fill_ComboBox_Umalag(this._vemand);
            }
        }

        /// <summary>
        /// Offers warehouses of other clients (xxcData "7" and a different client key), ordered by
        /// client and then code, after a placeholder at index 0. The selected row's current pair
        /// (xxcUmaLag, xxnUmaMan) is located and its index stored in xUmalag; with no match the
        /// index stays 0.
        /// </summary>
        private void Fill_ComboBox_Umalag(DataTable vemand)
        {
            int manKey = this._selectedRow.GetInt("xxnMankey");
            int umaManKey = this._selectedRow.GetInt("xxnUmaMan");
            string UmaLag = this._selectedRow.GetString("xxcUmaLag").Trim();
            this._umalagList = new List<Tuple<string, int>>() { new Tuple<string, int>(_tcbkeineangabe, 0) };

            var querieResult = vemand.AsEnumerable()
                                    .Where(rows => rows.GetInt("xxnMankey") != manKey && rows.GetString("xxcdata") == "7")
                                    .OrderBy(rows => rows.GetInt("xxnMankey"))
                                    .ThenBy(rows => rows.GetString("xxcLager"))
                                    .Select(rows => new Tuple<string, int>(rows.GetString("xxcLager").Trim(), rows.GetInt("xxnMankey")))
                                    .ToList();
            int lagerManIndex = 0;
            if (querieResult != null)
            {
                this._umalagList.AddRange(querieResult);
                foreach (Tuple<string, int> lagMan in querieResult)
                {
                    if (lagMan.Item1 == UmaLag && lagMan.Item2 == umaManKey)
                    {
                        // Tuples compare by value, so IndexOf finds the first equal pair. The
                        // index already counts the placeholder.
                        lagerManIndex = this._umalagList.IndexOf(lagMan);
                    }
                }
            }

            var ctl = this.GetControl("xUmalag");
            // Each entry shows the code left-aligned in 10 characters, two tabs, then the client
            // key in parentheses; for example, "L1" with key 3 shows "(3)" after the tabs. The
            // placeholder shows no key. The converter and the control get the same text, so their
            // indices agree.
            ctl.ValueConverter = new ListZeroIndexConverter("")
            {
                ListValues = this._umalagList.Select(t => string.Format("{0,-10}\t\t{1,-10}", t.Item1, t.Item1 == _tcbkeineangabe ? "" : $"({t.Item2})")).ToArray()
            };
            ctl.ListValues = this._umalagList.Select(t => string.Format("{0,-10}\t\t{1,-10}", t.Item1, t.Item1 == _tcbkeineangabe ? "" : $"({t.Item2})")).ToArray();
            this.CurrentRow.SetField("xUmalag", lagerManIndex);
        }

        /// <summary>
        /// Offers other warehouses of the same client whose flag column for this client (n plus the
        /// nine-digit key) is true, sorted by code, after a placeholder at index 0. The stored
        /// index is the match position plus one for the placeholder: with ["A", "B"] and current
        /// transfer warehouse "B", it is 2. With no match it stays 0.
        /// </summary>
        private void Fill_ComboBox_Umlager(DataTable vemand)
        {
            int manKey = this._selectedRow.GetInt("xxnMankey");
            string lager = this._selectedRow.GetString("xxcLager").Trim();
            string umaLagSelectedRow = this._selectedRow.GetString("xxcUmLager").Trim();
            string mandantSpalte = $"n{manKey.ToString().PadLeft(9, '0')}";

            List<string> lagerListe = new List<string>() { _tcbkeineangabe };
            var querieResult = vemand.AsEnumerable()
                                .Where(x => x.GetInt("xxnMankey") == manKey &&
                                            x.GetString("xxcData") == "7" &&
                                            x.GetString("xxcLager").Trim() != lager &&
                                            x.GetBool(mandantSpalte))
                                .OrderBy(o => o.GetString("xxcLager"))
                                .Select(col => col.GetString("xxcLager").Trim())
                                .ToList();
            int umalagerindex = 0;
            if (querieResult != null)
            {
                foreach (string item in querieResult)
                {
                    lagerListe.Add(item);
                    if (item == umaLagSelectedRow)
                    {
                        umalagerindex = querieResult.IndexOf(item) + 1;
                    }
                }
            }

            var ctl = this.GetControl("xUmlager");
            ctl.ValueConverter = new ListZeroIndexConverter("") { ListValues = lagerListe.ToArray() };
            ctl.ListValues = lagerListe.ToArray();
            this.CurrentRow.SetField("xUmlager", umalagerindex);
        }

        /// <summary>
        /// Clears the branch field first, so it stays empty when the selected row has no branch or
        /// KOFIL returns no row for that kflkz. A failed read shows the error and lets the window
        /// close.
        /// </summary>
        private void FilialeControlPrufen()
        {
            this.CurrentRow.SetField(_filiale, string.Empty);
            if (!string.IsNullOrWhiteSpace(this._selectedRow.GetString(_filiale)))
            {
                var readProperties = new Dictionary<string, object> { { "kflkz", this._selectedRow.GetString(_filiale) } };
                DDretDataTable retReadKOFIL = DDFactoryRead.CreateRead("KOFIL").SelectWhere(readProperties);
                if (retReadKOFIL.elOk)
                {
                    DataRow rowFiliale = retReadKOFIL.fGetTopOne();
                    if (rowFiliale != null)
                    {
                        this.CurrentRow.SetField(_filiale, rowFiliale.GetString("kflkz"));
                    }
                }
                else
                {
                    DialogService.Show(null, retReadKOFIL.ecMessage, DialogTypeCode.Error, this.Window.Title);
                    this.Window.CanClose = true;
                }
            }
        }
        #region allgemeine Hilfsroutinen
        /// <summary>
        /// Returns false only when the XML parameter is empty, after showing a message and letting
        /// the window close. A non-empty string returns true even when the table is null or empty
        /// or the index is negative; _selectedRow then stays null and SetCurrentRowValues does
        /// nothing. The index must be below the row count.
        /// </summary>
        private bool GetDataTableFromXmlString(object parameter)
        {
            string xmlString = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            if (!string.IsNullOrWhiteSpace(xmlString))
            {
                int index = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
                this._vemand = xmlString.XmlStringToDataTable();
                if (this._vemand != null && this._vemand.Rows.Count > 0 && index >= 0)
                {
                    this._selectedRow = this._vemand.Rows[index];
                }
                return true;
            }
            DialogService.Show(null, _t1524_keine_khk_dateien_erstellt, DialogTypeCode.None, "");
            this.Window.CanClose = true;
            return false;
        }

        /// <summary>
        /// Overrides length and input mask in the field definitions kept in the table's
        /// ExtendedProperties. Code gets 10 characters and description 40; xxcSammstat and
        /// xxcLandKz get 1 and 3 characters with a "&gt;" prefix; xxnVpeSt gets length 9 and nine
        /// '9' characters. Each key must exist in the definitions, or the indexer throws.
        /// </summary>
        private void InputMaskSetzen()
        {
            // Damit die auf 02 geänderten Fields im Kontextmenüs suchen
            // funktionieren
            // Properties
            Dictionary<string, DDfeldDef> inDef = this.CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef;
            if (inDef != null)
            {
                inDef["xxclager"].enLen = 10;
                inDef["xxclager"].ecInputMask = new string('C', 10);
                inDef["xxclagbez"].enLen = 40;
                inDef["xxclagbez"].ecInputMask = new string('C', 40);
                inDef["xxcsammstat"].ecInputMask = ">" + new string('C', 1);
                inDef["xxclandkz"].ecInputMask = ">" + new string('C', 3);
                inDef["xxnvpest"].enLen = 9;
                inDef["xxnvpest"].enIntMax = 9;
                inDef["xxnvpest"].ecInputMask = new string('9', 9);
            }
        }

        /// <summary>
        /// In new mode, joins the new-warehouse caption texts and adds the selected row's client
        /// key when a row is loaded; edit mode uses one fixed caption.
        /// </summary>
        private object GetCaption()
        {
            return this._neu ? _twtvemandlagn + " " + _tsg_2013 + " " + (this._selectedRow != null ? $"{this._selectedRow.Field<int>("xxnMankey")} {_tsg_2014}" : string.Empty)
                        : _twtvemandlaga;
        }

        /// <summary>
        /// Returns null for an unknown name and throws if two controls share a name.
        /// </summary>
        private ControlModel GetControl(string controlName)
        {
            return this.ViewControls.SingleOrDefault(x => x.Name == controlName);
        }

        /// <summary>
        /// Replaces _vemand with a copy sorted by client key, xxcData and code. It keeps the table
        /// name and marks all rows unchanged. CopyToDataTable throws on an empty sequence, so the
        /// table must hold at least one row.
        /// </summary>
        private void ReorderDataTable()
        {
            string TableName = this._vemand.TableName;
            this._vemand = this._vemand.AsEnumerable()
                                .OrderBy(r => r.GetInt("xxnManKey"))
                                .ThenBy(r => r.GetString("xxcData"))
                                .ThenBy(r => r.GetString("xxcLager"))
                                .CopyToDataTable();
            this._vemand.TableName = TableName;
            this._vemand.AcceptChanges();
        }
        #endregion
    }
}
