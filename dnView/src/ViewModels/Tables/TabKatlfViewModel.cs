/*
 * Builds the tab for the kokatlf table. Init first creates Window with the long positional
 * WindowModel constructor, and then attaches a footer button to that same Window object. After
 * that it defines three table columns and one NR control for each column, with names matching the
 * columns exactly, including case. If Window were replaced after the footer assignment, the new
 * object would not carry this button.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKatlfViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel
            (
                "TABKATLF",
                _twtkokalf,
                "",
                _tsg_37,
                "",
                true,
                true,
                true,
                "",
                ""
            );
            // The button is the only footer control. All of its arguments are positional, so
            // inserting or reordering one shifts the meaning of every later ControlModel argument.
            // The final string refers to {kakat} in braces.
            Window.FooterControls =
            [
                new ControlModel
                (
                    "btnKonten",
                    ControlTypeCode.BU,
                    _tpbkonten,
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
                    null,
                    true,
                    "",
                    null,
                    "cs: tabkdkatkon {kakat}, L"
                )
            ];

            Table = new TableModel("kokatlf", "")
            {
                Columns =
                [
                    new TableColumnModel("KAKAT"),
                    new TableColumnModel("KATEXT"),
                    new TableColumnModel("kaparent")
                ]
            };
            // KAKAT uses the long argument form ending in true. KATEXT sets only its sixth
            // argument to true. kaparent relies on the constructor defaults.
            ViewControls =
            [
                new ControlModel("KAKAT", ControlTypeCode.NR, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("KATEXT", ControlTypeCode.NR, null, "", null, true),
                new ControlModel("kaparent", ControlTypeCode.NR)
            ];
        }
    }
}
