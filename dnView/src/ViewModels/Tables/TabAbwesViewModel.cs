/*
 * Sets up the view for the "koabwes" data: a window definition, an edit form and a four-column
 * table. The form holds the text box kbwbea, a stack panel grouping kbwvon and kbwbis, and the
 * text box kbwbem. Each of kbwvon and kbwbis names the other in its constructor arguments. The
 * table takes its name from a data reader created for "koabwes" and receives the first value of
 * the view parameter.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    ///     Provides methods and properties to manage the current data context, loading specific data.
    /// </summary>
    public sealed class TabAbwesViewModel : BaseTabViewModel
    {
        #region Init

        /// <summary>
        ///     Sets the essential view properties for this view.
        /// </summary>
        /// <param name="parameter">The view parameter</param>
        public override void Init(object parameter)
        {
            // Init only assigns Window, ViewControls, DorteRex and Table and loads no rows itself.
            // Of these steps, only the Table construction depends on an earlier one.
            Window = new WindowModel
            (
                "tababwes",
                Resources._twtkoabwes,
                "",
                Resources._tmzkoabwes,
                "",
                true,
                true,
                true
            );

            // Liste der Controls auf dem Screen
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kbwbea", ControlTypeCode.TextBox, null, "kbwbea_kobname", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, true),

                new ControlModel
                (
                    "TabAbwesenheitenVonBisDatumsPanel",
                    ControlTypeCode.StackPanel,
                    null,
                    "",
                    null,
                    false,
                    null,
                    null,
                    null,
                    0,
                    1,
                    1,
                    1,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    0,
                    "",
                    false,
                    new List<ControlModel>
                    {
                        new ControlModel("kbwvon", ControlTypeCode.TextBox, null, "", null, false, null, null, null,
                            0,
                            1,
                            1,
                            1,
                            false, true, false, false, false, true, 0, "", false,
                            null,
                            true, "kbwbis", null, null, true, false, 1),

                        new ControlModel("kbwbis", ControlTypeCode.TextBox, null, "", null, false, null, null, null,
                            0,
                            1,
                            1,
                            1,
                            false, true, false, false, false, true, 0, "", false,
                            null,
                            true, "kbwvon", null, null, true, false, 2)
                    }),

                new ControlModel("kbwbem", ControlTypeCode.TextBox, null, "", null, false, null, null, null, 0,
                    2,
                    1, 1, false, true, false, false, false, true, 0, "", false, null)
            };

            // The data reader for "koabwes" must exist before the table is built, because the
            // table name is read from DorteRex.ecDbTabName.
            DorteRex = pelveRel.DDFactory.DDFactoryRead.CreateRead("koabwes");

            // This string is the only input from the caller that reaches the view model, and it is
            // handed to the table as its fifth constructor argument.
            var selectedPersNummer = ParameterService.GetFirstValueFromParamAsString(parameter);
            // The table name comes from the reader rather than a literal. kbwbea is right-aligned,
            // the two date columns use date pickers with an extra true flag, and kbwbem takes the
            // one-argument constructor defaults.
            Table = new TableModel(DorteRex.ecDbTabName, "", null, null, selectedPersNummer, "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kbwbea", "", ControlTypeCode.TextBox, HorizontalAlignment.Right),
                    new TableColumnModel("kbwvon", "", ControlTypeCode.DatePicker, HorizontalAlignment.Stretch,
                        true),
                    new TableColumnModel("kbwbis", "", ControlTypeCode.DatePicker, HorizontalAlignment.Stretch,
                        true),
                    new TableColumnModel("kbwbem")
                }
            };
        }

        #endregion Init
    }
}
