/*
 * Builds a product-option dialog from query rows: each row whose PG_PRODUKT is "_" heads a group,
 * and the other rows of that group become its buttons. Init reads four parameter values, builds
 * the controls and a caption suffix, keeps the preselection code and hooks column changes. In
 * single-choice groups the controls are renamed to OGR, and ChangeRadioElement keeps one choice
 * per group while _isChangingElement makes it ignore its own writes. The DEFAULT button restores
 * the preselection, and SetSelectedValue joins the codes of all checked columns.
 */
using pelveRel;
using static pelveRel.Linq.Extensions;
using dnI18n.Properties;
using dnView.Extensions;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Dialogs.Forms
{
    class ProduktAuswahlViewModel : BaseInputViewModel<string>
    {
        #region *** Variables ***

        /// <summary>
        /// Set while this class writes row columns itself, so ChangeRadioElement ignores the change
        /// callbacks those writes raise.
        /// </summary>
        bool _isChangingElement = false;
        /// <summary>
        /// Preselection code kept for the DEFAULT button, made of two-character group-plus-product
        /// codes such as "EAFB".
        /// </summary>
        private string _productCode = null;

        #endregion

        #region *** Methods ***

        public override void Init(object parameter)
        {
            // Parameter positions 1 to 3 are read as integers and position 4 as the product code.
            int schnittstelle = ParameterService.GetFirstValueFromParamAsInt(parameter),
                frachtFuehrer = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2),
                versandart = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
            string productCode = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);

            CalneRio = pelveRel.DDFactory.DDFactoryFree.Create("ProduktAuswahl");
            CalneRio.ClassName = "ProduktAuswahl";
            DialogResultButtonCaption = Resources._tpbok;

            var additiveCaption = GetAdditiveCaption(frachtFuehrer, versandart);
            ViewControls = GetControlElements(frachtFuehrer, versandart, schnittstelle, productCode);
            // GetControlElements returns null both on a failed query and when no group produced
            // controls, so both cases end with a no-data message and CanShow false.
            if (ViewControls == null || ViewControls.Count < 1)
            {
                DialogService.Show(null, Resources._t0094_keine_daten_vorhanden);
                CanShow = false;
            }

            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("default", ControlTypeCode.Button, Resources._tpbstandard, "", null, buttonPreset: "DEFAULT")
            };

            // ProposedValue is cast to bool, so every column that raises this callback is expected
            // to hold a boolean.
            AfterDataColumnIsChanged = e => ChangeRadioElement(e.Row, e.Column, (bool)e.ProposedValue);
            _productCode = productCode;
            base.Init(Resources._twtffproduktg + " " + additiveCaption);
        }

        /// <summary>
        /// The first argument picks a system name and a procedure. Codes with a procedure look up
        /// ff_name, codes 6 and 9 use fixed names, and any other code yields null. A single hit is
        /// prefixed with the system name, so code 6 gives "Heidler/Heidler Versandsystem", while
        /// several hits return the first ff_name alone.
        /// </summary>
        private string GetAdditiveCaption(int schnittstelle, int frachtFuehrer)
        {
            string dbName = "";
            string schnitt = "";
            string orderParam = "";
            switch (schnittstelle)
            {
                case 1:
                    dbName = "CS5";
                    schnitt = "FF";
                    break;
                case 2:
                    dbName = "Easylog";
                    schnitt = "ELPROCED";
                    break;
                case 3:
                    dbName = "UPS Worldship";
                    schnitt = "UPSPROCED";
                    break;
                case 4:
                    dbName = "GLS";
                    schnitt = "GLSPROCED";
                    break;
                case 5:
                    dbName = "TOF";
                    schnitt = "TOFPROCED";
                    break;
                case 7:
                    dbName = "DSV";
                    schnitt = "DSVPROCED";
                    break;
                case 8:
                    dbName = "EasyFLEX";
                    schnitt = "POLLPROC";
                    // For this code and for 10, 11, 12 and 14, the query gets an extra clause on
                    // the code and ExeStart.DDman.cParamversSchnittstellen.
                    orderParam = " AND ff_ff=" + schnittstelle + " AND ffmankey= " + ExeStart.DDman.cParamversSchnittstellen;
                    break;
                case 6:
                    dbName = "Heidler";
                    break;
                case 9:
                    dbName = "DPD";
                    break;
                case 10:
                    dbName = "Amazon Shipping Services";
                    schnitt = "POLLPROC";
                    orderParam = " AND ff_ff = " + schnittstelle + " AND ffmankey= " + ExeStart.DDman.cParamversSchnittstellen;
                    break;
                case 11:
                    dbName = "DHL";
                    schnitt = "POLLPROC";
                    orderParam = " AND ff_ff = " + schnittstelle + " AND ffmankey= " + ExeStart.DDman.cParamversSchnittstellen;
                    break;
                case 12:
                    dbName = "DPD Cloud Webservice";
                    schnitt = "POLLPROC";
                    orderParam = " AND ff_ff = " + schnittstelle + " AND ffmankey= " + ExeStart.DDman.cParamversSchnittstellen;
                    break;
                case 14:
                    dbName = "DHL Express";
                    schnitt = "POLLPROC";
                    orderParam = " AND ff_ff = " + schnittstelle + " AND ffmankey= " + ExeStart.DDman.cParamversSchnittstellen;
                    break;
            }

            var iCount = 0;
            string ret = null;
            if (string.IsNullOrWhiteSpace(schnitt))
            {
                if (schnittstelle == 6) //Heidler
                {
                    iCount++;
                    ret = "Heidler Versandsystem";
                }
                else if (schnittstelle == 9) //DPD
                {
                    iCount++;
                    ret = "DPD";
                }
            }
            else
            {
                // On a failed query the error is shown and the suffix stays null.
                var ddRetDataTable = CalneRio.fSelect("ff_name", new string[] { schnitt, frachtFuehrer.ToString(), orderParam });
                if (ddRetDataTable.elOk)
                {
                    iCount = ddRetDataTable.enCount;
                    if (iCount > 0) //weitere Infos: FF_NAME für gefundenen Schnitt-Frachtführer-Versandart-Mandanten-Datensatz
                    {
                        ret = ddRetDataTable.fGetTopOne().Field<string>("ff_name");
                    }
                }
                else
                {
                    DialogService.Show(null, ddRetDataTable.ecMessage, DialogTypeCode.Error, Resources._twtffproduktg);
                }
            }

            if (iCount == 1)
            {
                ret = dbName + "/" + ret;
            }

            return ret;
        }

        /// <summary>
        /// Turns the rows for the three keys into controls: one group box per header row, followed
        /// by its buttons. Each group gets the next column index (0, 1, 2...). It also installs
        /// SetSelectedValue, which runs later against the row.
        /// </summary>
        private List<ControlModel> GetControlElements(int schnittstelle, int frachtfuehrer, int versandart, string produktCode)
        {
            List<ControlModel> ret = null;
            var ddRetDataTable = CalneRio.fSelect("daten_lesen", new string[] { schnittstelle.ToString(), frachtfuehrer.ToString(), versandart.ToString() });
            if (ddRetDataTable.elOk)
            {
                var tmpFFProd = ddRetDataTable.fGetDataTable().AsEnumerable();
                // Each header's Products scans the whole row set again for rows of its group and
                // is evaluated lazily when GetGroupElement enumerates it.
                var groupItems =
                    from groupRow in tmpFFProd
                    where groupRow.Field<string>("PG_PRODUKT") == "_"
                    orderby groupRow.Field<string>("PG_GRUPPE")
                    select new GroupElement
                    {
                        Group = groupRow.Field<string>("PG_GRUPPE"),
                        Description = groupRow.Field<string>("PG_BEZEICHNUNG"),
                        CanMultiSelect = groupRow.Field<int>("PG_MULTI") > 0,
                        Products =
                            from prodRow in tmpFFProd
                            where prodRow.Field<string>("PG_GRUPPE") == groupRow.Field<string>("PG_GRUPPE") && prodRow.Field<string>("PG_PRODUKT") != "_"
                            orderby prodRow.Field<string>("PG_PRODUKT")
                            select new ProductElement
                            {
                                Product = prodRow.Field<string>("PG_PRODUKT"),
                                Description = prodRow.Field<string>("PG_BEZEICHNUNG")
                            }
                    };

                ret = new List<ControlModel>();
                var groupCounter = 0;
                foreach (var groupItem in groupItems)
                {
                    ret.AddRange(GetGroupElement(groupItem, produktCode, groupCounter++));
                }

                if (ret.Count == 0)
                {
                    ret = null;
                }
            }
            else
            {
                DialogService.Show(null, ddRetDataTable.ecMessage, DialogTypeCode.Error, Resources._twtffproduktg);
            }

            // Every column is read as bool, and its name split on '_' gives group and product.
            // Checked columns OGR_E_A and CBX_F_B therefore give "EAFB", in column order. With no
            // row or no controls the result is empty.
            SetSelectedValue = () =>
            {
                string selectedFFPDA = string.Empty;

                if (CurrentRow != null && ViewControls != null)
                {
                    foreach (var column in CurrentRow.Table.Columns.Where(x => CurrentRow.Field<bool>(x)))
                    {
                        var arr = column.ColumnName.Split('_');
                        var gruppe = arr[1];
                        var produkt = arr[2];
                        selectedFFPDA += gruppe + produkt;
                    }
                }

                return selectedFFPDA;
            };

            return ret;
        }

        private IEnumerable<ControlModel> GetGroupElement(GroupElement groupElement, string productCode, int columnIndex)
        {
            var groupElements = new List<ControlModel>
            {
                new ControlModel(groupElement.Description + (!groupElement.CanMultiSelect ? " (*)" : string.Empty), ControlTypeCode.GroupBox, columnIndex: columnIndex)
            };

            foreach (var product in groupElement.Products)
            {
                // Each button is named CBX_group_product and starts checked when that pair occurs
                // in the preselection code.
                var productElement = new ControlModel("CBX_" + groupElement.Group + "_" + product.Product, ControlTypeCode.RadioButton, product.Description.Trim(), "", null, defaultValue: GetBooleanPresetValue(productCode, groupElement.Group, product.Product), columnIndex: columnIndex);
                if (!groupElement.CanMultiSelect)
                {
                    productElement.Name = productElement.Name.Replace("CBX", "OGR"); // für OnClick-Event in der Maskenbeschreibung (siehe VM-Methode ChangeRadioElement)
                }
                groupElements.Add(productElement);
            }

            return groupElements;
        }

        /// <summary>
        /// Compares each two-character chunk of the code with group plus product, so only pairs two
        /// characters long can match. A null code returns false. Example: for code "EAFB" with
        /// group F and product B, "EA" fails and "FB" matches, so the result is true.
        /// </summary>
        private bool GetBooleanPresetValue(string productCode, string group, string product)
        {
            bool returnValue = false;
            for (int i = 0; i < productCode?.Length; i += 2)
            {
                if (productCode.Substring(i, 2) == group + product)
                {
                    returnValue = true;
                    break;
                }
            }

            return returnValue;
        }

        private void ChangeRadioElement(DataRow row, DataColumn column, bool value)
        {
            // Only single-choice OGR columns are handled, and the flag stops the writes below from
            // re-entering.
            if (column.ColumnName.ToUpper().Contains("OGR") && !_isChangingElement)
            {
                _isChangingElement = true;
                if (value)
                {
                    var arr = column.ColumnName.Split('_');
                    var group = arr[1].ToLower();

                    // Matching uses lower case on "ogr_<group>_", so checking OGR_E_A clears
                    // OGR_E_B but not the buttons of group F; unchecking a button clears nothing.
                    var otherGroupElements = row.Table.Columns.Where(x => x.ColumnName.ToLower().Contains("ogr_" + group + "_"));
                    foreach (var element in otherGroupElements)
                    {
                        if (element != column)
                        {
                            CurrentRow[element] = false;
                        }
                    }
                }
                RaiseCurrentRowPropertyChangedEvent();
                _isChangingElement = false;
            }
        }

        /// <summary>
        /// DEFAULT swaps CurrentRow for a new row of the same table and checks only the buttons
        /// found in the stored code.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if ((string)parameter == "DEFAULT" && CurrentRow != null)
            {
                CurrentRow = CurrentRow.Table.NewRow();

                // Group boxes and controls without a column are skipped.
                foreach (var vc in ViewControls.Where(x => CurrentRow.Table.Columns.Contains(x.Name) && x.ControlType != ControlTypeCode.GroupBox))
                {
                    _isChangingElement = true; // hier von dem Updateblocker Gebrauch machen, d.h. ChangeRadioElement ignorieren.
                    if (vc.DefaultValue != null)
                    {
                        // Eintrag wie: CBX_E_A (also Gruppen-/Produktkürzel unterteilt von _ auflösen)
                        var arr = vc.Name.Split('_');
                        CurrentRow[vc.Name] = GetBooleanPresetValue(_productCode, arr[1], arr[2]);
                    }
                    _isChangingElement = false;
                }

                RaiseCurrentRowPropertyChangedEvent();
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        #endregion

        #region *** Nested types ***

        private struct GroupElement
        {
            public string Group;
            public string Description;
            public bool CanMultiSelect;
            public IEnumerable<ProductElement> Products;
        }

        private struct ProductElement
        {
            public string Product;
            public string Description;
        }

        #endregion
    }
}
