/*
 * Sets up a tab over the "KOLAGO" table, filtered by a value built from the parameter, and links
 * each row's kolvsType to lookup rows from "kolagp". Init reads kolagp once to fill lppdesc, which
 * then backs the lppfunc converter, the grid formatter and the footer text. A nonzero first
 * parameter value adds quantity columns and turns on a filter on xLagoNL after loading. Changing
 * kolvsType copies lppdesc, lppfunc and lppprio from the matching kolagp row and refreshes the
 * footer.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabLagoViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                "TABLAGO",
                Resources._twttablago,
                helpText2: Resources._tsg_207);

            var filterValue = string.Empty;

            var koFnr = ParameterService.GetFirstValueFromParamAsInt(parameter);
            var koDbfNr = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            var lppfunc = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);

            // Must run before ViewControls are built: the lppfunc converter takes a ToArray
            // snapshot of lppdesc at construction, while the formatter and footer read the field
            // afresh on each call.
            CreateFunktionListe(_kolagp);

            // A string parameter is used as the filter as is; otherwise the first two values are
            // joined, e.g. koFnr 12 and koDbfNr "3" give "12_3".
            if (parameter is string address)
                filterValue = address;
            else
                filterValue = koFnr + "_" + koDbfNr;

            Table = new TableModel("KOLAGO")
            {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("kolago1"),
                    new TableColumnModel("kolagob"),
                    new TableColumnModel("kolaort"),
                    new TableColumnModel("kolvsType"),
                    new TableColumnModel("lppdesc"),
                    new TableColumnModel("lppfunc"),
                    new TableColumnModel("koloprop", valueConverterName: "BaseListZeroIndexConverter", valueConverterParameter: "_aLagoKoloprop"),
                    new TableColumnModel("slppkomm"),
                    new TableColumnModel("lppprio")
                },
                FilterValue = filterValue,
                FilterValue2 = lppfunc.ToString()
            };

            // Only for a nonzero first value: the window id gets a "_lag" suffix, two columns are
            // added (xLagoNL hidden), and the loaded grid is filtered to rows where xLagoNL is
            // true.
            if (koFnr != 0)
            {
                Window.Id += "_lag";

                Table.Columns.Add(new TableColumnModel(
                    "xLagoMenge",
                    formatter: row => FuncString.RowNtocG(row, "xLagoMenge", "ardez", false, false)));

                Table.Columns.Add(new TableColumnModel(
                    "xLagoNL",
                    showColumn: false));

                // Assigned with = here, so the handler added with += further down must stay after
                // this line or it would be replaced.
                AfterTableIsLoaded = () =>
                {
                    // Name match ignores case; a missing column skips the filter.
                    var nlColumn = User.Settings.TableColumns
                        .SingleOrDefault(x => x.Name.ToLower() == "xlagonl");
                    if (nlColumn != null)
                        TableFilterService.ActivateBooleanFilter(nlColumn, BooleanFilterState.True);
                };
            }

            #region Bearbeitungsfelder
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kolago1"),
                new ControlModel("kolagob", default, null, "", null, true),
                new ControlModel("kolaort"),
                new ControlModel("kolvsType"),
                new ControlModel("koloprop",
                    converter: new ListZeroIndexConverter("_aLagoKoloprop")),
                new ControlModel("lppfunc",
                    converter: new ListZeroIndexConverter("")
                    {
                        ListValues = lppdesc.ToArray() //Leere Eintrage beachten
                    },
                    isEditable: true),
                new ControlModel("slppkomm",
                    isEditable: true),
                new ControlModel("lppprio",
                    isEditable: true)
            };
            #endregion

            #region Events
            AfterDataColumnIsChanged = e =>
            {
                if (e.Column.ColumnName.ToLower() == "kolvstype")
                {
                    // Looks up the kolagp row for the proposed kolvsType; values are copied and
                    // the footer rebuilt only when the lookup succeeds with a DataRow on top.
                    var btu = _kolagp.fSelectRow(e.ProposedValue);
                    if (btu.elOk && btu.fGetTopOne() is DataRow drSel)
                    {
                        CurrentRow["lppdesc"] = drSel["lppdesc"];
                        CurrentRow["lppfunc"] = drSel["lppfunc"];
                        CurrentRow["lppprio"] = drSel["lppprio"];

                        // Three label/value lines: the lppfunc byte as an index into lppdesc,
                        // slppkomm as one of two resource texts, and lppprio as a number.
                        FooterInfoBox = new InfoModelList {
                            string.Format("{0,-12}\t", Resources._tsg_481),
                            new InfoModel(
                                GetListCapByIndex(lppdesc.ToArray(), CurrentRow.Field<byte>("lppfunc")),
                                ContentStyleCode.TextSecondary),
                            InfoModel.NewLine,
                            string.Format("{0,-12}\t", Resources._tsg_834),
                            new InfoModel(
                                CurrentRow.Field<bool>("slppkomm")
                                    ? Resources._tsg_94
                                    : Resources._tsg_95,
                                ContentStyleCode.TextSecondary),
                            InfoModel.NewLine,
                            string.Format("{0,-12}\t", Resources._tsg_896),
                            new InfoModel(
                                CurrentRow.Field<byte>("lppprio").ToString(),
                                ContentStyleCode.TextSecondary)
                        };
                    }
                }
            };

            // Shows the lppfunc description instead of the raw byte; here the name match is
            // case-sensitive and Single throws if no such column exists.
            AfterTableIsLoaded += () => User.Settings
                .TableColumns.Single(x => x.Name == "lppfunc")
                .Formatter = oRow => GetListCapByIndex(lppdesc.ToArray(), oRow.Field<byte>("lppfunc"));
            #endregion
        }

        /// <summary>
        /// Empty for an empty array or an index outside it; e.g. with three entries, index 2 gives
        /// the third entry, while 3 or -1 give empty.
        /// </summary>
        private static string GetListCapByIndex(string[] cKz, int index) =>
            cKz.Length == 0
                ? string.Empty
                : index >= cKz.Length || index < 0
                    ? string.Empty
                    : cKz[index];

        /// <summary>
        /// Takes lppdesc from every kolagp row and puts Resources._tcbkeineangabe at index 0, so
        /// stored value 1 maps to the first row. On failure or with no rows, lppdesc keeps its
        /// empty start value.
        /// </summary>
        private void CreateFunktionListe(IDDRead kolagp)
        {
            var btu = kolagp.fSelectAll("");
            if (btu.elOk && btu.enCount > 0)
            {
                lppdesc = btu
                    .fGetDataTable()
                    .AsEnumerable()
                    .Select(x => x.Field<string>("lppdesc"))
                    .ToList();

                lppdesc.Insert(0, Resources._tcbkeineangabe);
            }
        }

        #region Felder
        private List<string> lppdesc = [];
        /// <summary>
        /// Created with the instance, so it exists before Init calls CreateFunktionListe and the
        /// kolvsType handler uses it.
        /// </summary>
        private readonly IDDRead _kolagp = DDFactoryRead.CreateRead("kolagp");
        #endregion
    }
}
