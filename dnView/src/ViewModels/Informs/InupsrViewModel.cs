/*
 * Sets up a shipment-information window from positional parameters, including its table columns,
 * filter values, row error styles and footer buttons. Once the table loads, it reads an info
 * DataRow from the table's extended properties and builds a footer summary from it. Footer button
 * commands go through ButtonCommand_Execute to private helpers, which build "form: ..." command
 * strings and pass them back into ButtonCommand_Execute, where the default case forwards them to
 * the base class. The shared _infoRow field is set only after a load and is read by the logistics,
 * packing-list, resend and footer helpers. The tracking button's enabled state follows the current
 * row through the SelectedRowView setter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Informs
{
    class InupsrViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Set only in AfterTableIsLoaded, from the "SendungsInformationen" extended property. A
        /// later load without that property does not reset it, so it keeps the earlier row or stays
        /// null.
        /// </summary>
        private System.Data.DataRow _infoRow;
        #region Init

        public override void Init(object parameter)
        {
            // Parameter 1 is trimmed and uppercased, so an input of "l " still matches the "L"
            // checks on the resend and manual-number buttons.
            var infoType = ParameterService.GetValueFromParamByNumberAsString(parameter, 1).Trim().ToUpper();
            var senderName = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            var updatedAt = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            var packagesCount = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);

            Window.Id = "inupsr";
            // The sender name from parameter 2 is appended to the title after " - ".
            Window.Title = Resources._twtinupsr + " - " + senderName;
            CanShowViewWithEmptyRows = true;
            Window.LayoutSize = LayoutSizeCode.Large;

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("XUDVSNR", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),
                    new TableColumnModel("xVersandArt"),

                    new TableColumnModel("uddatum"),
                    new TableColumnModel("udLfdNr", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),
                    new TableColumnModel("udPaketNr"),

                    new TableColumnModel("udsvkenn"),
                    new TableColumnModel("udzone", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),

                    new TableColumnModel("udgewicht", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),
                    new TableColumnModel("xPackMasse"),
                    new TableColumnModel("xUdbetrag"),
                    new TableColumnModel("udzgwer3"),
                    new TableColumnModel("udgeb"),
                    new TableColumnModel("udstorno", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", row => {return row.IsFieldEmpty("udstorno") ? string.Empty : "S";}),
                    new TableColumnModel("ubbelnr", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", row => { return row.IsFieldEmpty("ubbelnr") ? string.Empty : bfBelKalk.RowBelBez(row, "V", "ubbeltyp").BelegNameKurz + row.GetString("xUbbelnr"); }),
                    new TableColumnModel("xudcarrier"),

                    new TableColumnModel("udProtNr", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),

                    new TableColumnModel("udstatus"),
                    new TableColumnModel("uddatumst"),
                    new TableColumnModel("udannahme"),
                    new TableColumnModel("udContent")
                },

            };
            // The filters reuse parameters 1 to 4. FilterValue takes the first value as given,
            // while infoType above was trimmed and uppercased.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));

            // Both rules use the Error style, so a row is highlighted if xDatatype is "1" or "2"
            // or if udstorno holds any non-whitespace text.
            Table.SetStyle(ContentStyleCode.Error, row => row.Field<string>("xDatatype") == "1" || row.Field<string>("xDatatype") == "2");
            Table.SetStyle(ContentStyleCode.Error, row => !string.IsNullOrWhiteSpace(row.Field<string>("udstorno")));

            // Each CommandParameter here matches a case in ButtonCommand_Execute, except
            // "#TRACKING#", which has no case and falls through to the base class.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("BtnPackliste", ControlTypeCode.Button)
                {
                    Header = Resources._tpbpackliste2,
                    CommandParameter = "PACKETLISTE"
                },
                new ControlModel("BtnSchaden", ControlTypeCode.Button)
                {
                    Header = Resources._tpbschadenmeldung,
                    CommandParameter = "SCHADEN"
                },
                new ControlModel("Btnmentionlogistics", ControlTypeCode.Button)
                {
                    Header = "mention Logistics",
                    CommandParameter = "LOGISTIK"
                },
                new ControlModel("BtnErneutVersenden", ControlTypeCode.Button, Resources._tpberneutversenden, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "VERSENDEN", true,
                    !ExeStart.DDvbkenn._bf824ErneutVersendenPolling || infoType == "L"),
                new ControlModel("BtnSendungsnummerManuell", ControlTypeCode.Button, Resources._tpbsendungsnummermanuell, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "SNMANUELL", true,
                    !ExeStart.DDvbkenn._bf833_SendungsnummerManuell || infoType == "L"),
                new ControlModel("BtnTracking", ControlTypeCode.Button)
                {
                    Header = Resources._tpbtracking,
                    CommandParameter = "#TRACKING#"
                }
            };
            // Runs after each table load. The extended property is cast straight to DataRow, and
            // the footer box is rebuilt only when an info row is available.
            AfterTableIsLoaded = () =>
            {
                if (Table.DataView != null && Table.DataView.Table.ExtendedProperties.Contains("SendungsInformationen"))
                    _infoRow = (System.Data.DataRow)Table.DataView.Table.ExtendedProperties["SendungsInformationen"];
                if (_infoRow != null)
                    FooterInfoBox = GetInfoModels();
            };
        }

        #endregion
        #region ButtonCommand

        /// <summary>
        /// Routes footer commands to the helpers. VERSENDEN and SNMANUELL call the same helper in
        /// modes 1 and 2, and both do nothing when no row is selected.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string command)
            {
                switch (command)
                {
                    case "VERSENDEN":
                        if (SelectedRowView != null)
                            Tf_Versenden(1);
                        break;
                    case "SNMANUELL":
                        if (SelectedRowView != null)
                            Tf_Versenden(2);
                        break;
                    case "SCHADEN":
                        // Only a message is set for this command; nothing else runs.
                        Dialog.Message = "In DotNet noch nicht implementiert";
                        break;
                    case "LOGISTIK":
                        Tf_Logistik();
                        break;
                    case "PACKETLISTE":
                        if (SelectedRowView != null)
                            Tf_PacketListe();
                        break;
                    // This case catches "#TRACKING#" and the "form: ..." strings the helpers send
                    // back in, so those re-entrant calls always end in the base class.
                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
            else
                base.ButtonCommand_Execute(parameter);
        }
        #endregion

        /// <summary>
        /// The override exists so that every selection change also updates the tracking button.
        /// </summary>
        public override System.Data.DataRowView SelectedRowView
        {
            get => base.SelectedRowView;
            set
            {
                base.SelectedRowView = value;
                // Tracking is enabled only when a row is selected and its xDatatype is exactly
                // "0". Rows with "1" or "2", which are error-styled, disable it.
                Window.FooterControls.SingleOrDefault(x => x.Name == "BtnTracking").IsDisabled = SelectedRowView == null || SelectedRowView.Row.GetString("xDatatype") != "0";
            }
        }

        #region Sammelbeleg

        /// <summary>
        /// Needs the _bf795 permission flag plus an info row whose Ml_BelNr1 is positive; either
        /// failure shows an OK dialog with the window title. For example, bspgpoid 12, BelTyp1 "L"
        /// and BelNr1 345 produce "form: sammmelo 'S', 12, L, 345".
        /// </summary>
        private void Tf_Logistik()
        {
            if (ExeStart.DDvbkenn._bf795mentionLogistics)
            {
                if (_infoRow != null && _infoRow.GetInt("Ml_BelNr1") > 0)
                {
                    WindowService.SetFocusToFoxPro();
                    ButtonCommand_Execute(string.Format("form: sammmelo 'S', {0}, {1}, {2}", _infoRow.GetInt("Ml_bspgpoid"), _infoRow.GetString("Ml_BelTyp1"), _infoRow.GetInt("Ml_BelNr1")));
                }
                else
                    DialogService.Show(null, Resources._ts0108_nur_mentionlogistics + "\r\n", DialogTypeCode.Ok, Window.Title);
            }
            else
                DialogService.Show(null, Resources._t0181_keine_berechtigung_fuer_funktion + "\r\n", DialogTypeCode.Ok, Window.Title);
        }
        #endregion
        #region Packetliste
        /// <summary>
        /// With Packliste_BelTyp "V" and Packliste_BelNr 88, this sends "form: sammpaen 'V', V,
        /// 88".
        /// </summary>
        private void Tf_PacketListe()
        {
            // Nothing is opened without an info row; the caller only ensures a row is selected.
            if (_infoRow == null)
                return;
            WindowService.SetFocusToFoxPro();
            ButtonCommand_Execute(string.Format("form: sammpaen 'V', {0}, {1}", _infoRow.GetString("Packliste_BelTyp"), _infoRow.GetInt("Packliste_BelNr")));
        }
        #endregion
        #region Versenden
        /// <summary>
        /// Reads the document from the first row of the "tmpBeleg" table in the extended
        /// properties. Nothing happens when that property is missing, the row has an empty
        /// bsbeltyp, or the type is not one of those handled below.
        /// </summary>
        private void Tf_Versenden(int mode)
        {
            System.Data.DataRow row = default;
            if (Table.DataView.Table.ExtendedProperties.Contains("tmpBeleg"))
            {
                var tmpBeleg = (System.Data.DataTable)Table.DataView.Table.ExtendedProperties["tmpBeleg"];
                var belTyp = string.Empty;
                var belNr = string.Empty;
                var kundenNr = 0;
                var vartNr = 0;

                if (tmpBeleg != null && (row = tmpBeleg.Rows[0]) != null && !string.IsNullOrWhiteSpace(row.GetString("bsbeltyp")))
                {                    
                    // A missing info row counts the same as NoPackingData being true, so the base
                    // document fields are used.
                    var noPackingDataExist = _infoRow == null || _infoRow.Field<bool>("NoPackingData");
                    // For types F, G, M and N, the base document is used when there is no packing
                    // data; otherwise the bsubeltyp/bsubelnr document is used.
                    if (row.GetString("bsbeltyp").In("F", "G", "M", "N"))
                    {
                        if (noPackingDataExist)
                        {
                            belTyp = row.GetString("bsbeltyp");
                            belNr = row.GetInt("bsbelnr").ToString();
                        }
                        else
                        {
                            belTyp = row.GetString("bsubeltyp");
                            belNr = row.GetInt("bsubelnr").ToString();
                        }

                        kundenNr = row.GetInt("bskundennr");
                        vartNr = row.GetInt("bsvartnr");

                    }
                    else if (row.GetString("bsbeltyp").In("B", "L"))
                    {
                        belTyp = row.GetString("bsbeltyp");
                        belNr = row.GetInt("bsbelnr").ToString();
                        kundenNr = row.GetInt("bskundennr");
                        vartNr = row.GetInt("bsvartnr");
                    }

                    // An empty belTyp here means the type matched neither group, so no form is
                    // opened and no refresh happens.
                    if (!string.IsNullOrWhiteSpace(belTyp))
                    {
                        WindowService.SetFocusToFoxPro();
                        // Mode 1 resends through melopnew and passes the packing flag as
                        // ".T."/".F."; mode 2 enters a tracking number through zaltavel and passes
                        // the customer number instead of the flag.
                        if (mode == 1)
                            ButtonCommand_Execute(string.Format("form: melopnew {0}, {1}, {2}, {3}, 'MODALTO'", belTyp, belNr, vartNr, noPackingDataExist ? ".T." : ".F."));
                        else
                            ButtonCommand_Execute(string.Format("form: zaltavel {0}, {1}, {2}, {3}, 'MODALTO'", belTyp, belNr, kundenNr, vartNr));
                        
                        // Refreshes once the form command has been issued, so the table reloads
                        // and the AfterTableIsLoaded callback runs again.
                        RefreshCommand_Execute(null);
                    }

                }
            }
        }
        #endregion
        #region Logistikinformation
        /// <summary>
        /// Builds three label and value pairs separated by NewLine. Each label ends with a tab, and
        /// each value uses the Error style.
        /// </summary>
        private InfoModelList GetInfoModels()
        {
            var infoList = new InfoModelList();
            infoList.Add(Resources._tsg_1743 + "\t");
            // Pakete is read as a decimal, while Paletten below is read as an int.
            infoList.Add(new InfoModel(_infoRow.GetDec("Pakete").ToString(), ContentStyleCode.Error));
            infoList.Add(InfoModel.NewLine);
            infoList.Add(Resources._tsg_779 + "\t");
            infoList.Add(new InfoModel(_infoRow.GetInt("Paletten").ToString(), ContentStyleCode.Error));
            infoList.Add(InfoModel.NewLine);
            infoList.Add(Resources._tsg_1787 + "\t");
            // Formats with N3, so a weight of 12.5 shows as "12.500", using the current culture's
            // separators.
            infoList.Add(new InfoModel(_infoRow.GetDec("GesGewicht").ToString("N3"), ContentStyleCode.Error));
            return infoList;
        }
        #endregion

    }
}
