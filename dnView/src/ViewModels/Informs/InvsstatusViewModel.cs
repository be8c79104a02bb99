/*
 * Sets up an inform window with a from/to date lookup and a table of records, styling rows whose
 * udpaketnr is zero differently. Only Init is overridden, so command handling comes from the base
 * class.
 */
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.ViewModels.Dialogs;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Informs;

public sealed class InvsstatusViewModel : BaseInformViewModel
{
    public override void Init(object parameter)
    {
        Window.Title = Resources._twtinvsstatus;
        // Set before the TableModel is built, which takes Window.Id as its argument.
        Window.Id = "invsstatus";
        LookupControls =
        [
            ControlModelFactory.GetDatePanelModel("datumvon", "datumbis"),
        ];
        Table = new TableModel(Window.Id)
        {
            Columns =
            [
                new TableColumnModel("bsbeltyp", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "",
                    true, "", "", true, getCellContent: row =>
                        bfBelKalk.RowBelBez(row, "xKlTyp", "bsbeltyp", "bsstatkz", "").BelegNameKurz,
                    numberFormat: ""),
                new TableColumnModel("bsbelnr", "", ControlTypeCode.Text),
                new TableColumnModel("bsdatum", "", ControlTypeCode.Date),
                new TableColumnModel("bswszeit", "", ControlTypeCode.Text,
                    getCellContent: row => row.GetSmallTime("bswszeit")),
                new TableColumnModel("bskundennr", "", ControlTypeCode.Text),
                new TableColumnModel("adname2", "", ControlTypeCode.Text),
                new TableColumnModel("bsbeakz", "", ControlTypeCode.Text),
                new TableColumnModel("bsbearb", "", ControlTypeCode.Text),
                new TableColumnModel("bszb", "", ControlTypeCode.Text),
                new TableColumnModel("bsvartnr", "", ControlTypeCode.Text),
                new TableColumnModel("bsversart", "", ControlTypeCode.Text),
                new TableColumnModel("udpaketnr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, false),
                new TableColumnModel("udzeit", "", ControlTypeCode.Text,
                    getCellContent: row => row.GetSmallTime("udzeit")),
            ],
        };
        // A row whose udpaketnr reads as 0 is drawn in the SmallNormal style.
        Table.SetStyle(ContentStyleCode.SmallNormal, row => row.GetInt("udpaketnr") == 0);
    }
}
