/*
 * Sets up a maintenance screen for the "kokatkd" table with five grid columns, six edit controls
 * and two footer buttons. Both buttons pass the kakat key of the current row in their command
 * strings. The window title changes for one project.
 */
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKatKdViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            this.Window = new WindowModel("tabkatkd", dnI18n.Properties.Resources._twtkokakd, "", dnI18n.Properties.Resources._tsg_37);

            this.Table = new TableModel("kokatkd")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>
                {
                    new TableColumnModel("kakat"),
                    new TableColumnModel("katext"),
                    new TableColumnModel("karabatt"),
                    new TableColumnModel("kaparent"),
                    new TableColumnModel("kabeaonl")
                }
            };

            // The title is replaced only when the project is exactly "DSFINA". This must run after
            // the Window is created on the line above.
            if (ExeStart.DDdspath._ds_Projekt == "DSFINA")
            {
                this.Window.Title = dnI18n.Properties.Resources._twtfikadeb;
            }

            this.ViewControls = new System.Collections.Generic.List<ControlModel>
            {
                new ControlModel("kakat", isKey: true),

                new ControlModel("katext", readOnly: true),

                new ControlModel("karabatt"),

                new ControlModel("kaparent"),

                new ControlModel("kaschlagwo"),

                new ControlModel("kabeaonl")
            };

            // The second button's command adds a "true" argument after the key, and the first
            // button's command does not.
            this.Window.FooterControls = new System.Collections.Generic.List<ControlModel>
            {
                new ControlModel("btnKonten", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbkonten, commandParameter: "cs: tabkdkatkon {kakat}"),

                new ControlModel("btnZugProj", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbprojzuordn, commandParameter: "cs: tabprojkatkd {kakat}, true")
            };
        }
    }
}
