/*
 * Configures a tab over kokadimens rows and guards edits of their code. After Edit, AendernErlaubt
 * looks up ael rows whose arktncode equals the selected row's ktdcode. If any are found, it warns,
 * moves focus to ktddesc and disables ktdcode; otherwise it enables ktdcode. After New, ktdcode is
 * enabled again if it was left disabled.
 */
using pelveRel.DDFactory;
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabkadimensViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabkadimens", Resources._twttabkadimens);

            Table = new("kokadimens", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new("ktdcode", ""),
                    new("ktddesc", ""),
                    new("ktdlength", ""),
                    new("ktdwidth", ""),
                    new("ktdheight", "")
                }
            };

            List<ControlModel> controlModels = new List<ControlModel>
            {
                new("ktdcode", ControlTypeCode.Text) { IsFocused = true },
                new("ktddesc", ControlTypeCode.Text),
                new(Resources._tsg_2716, ControlTypeCode.CheckBox)
            };

            // The three size fields sit in one panel control, given as the last constructor
            // argument.
            controlModels.Add(new("massePanel", ControlTypeCode.Panel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
            {               
                new("ktdlength", ControlTypeCode.Text) ,
                new("ktdwidth", ControlTypeCode.Text) ,
                new("ktdheight", ControlTypeCode.Text)
            }));

            ViewControls = controlModels;

            AfterEditCommandIsExecuted = () =>
            {
                AendernErlaubt();
            };

            AfterNewCommandIsExecuted = () =>
            {
                // Single throws unless exactly one detail control has this name; the same applies
                // to the ktddesc lookup below.
                if (User.Settings.DetailControls.Single(x => x.Name == "ktdcode").IsDisabled == true)
                {
                    SetDisablingState(false, "ktdcode", "");
                }
            };
        }

        private void AendernErlaubt()
        {
            IDDRead dorteRex = DDFactoryRead.CreateRead("ael", "", "");
            Dictionary<string, object> filter = new Dictionary<string, object>
            {
                { "arktncode", SelectedRowView.Row.GetString("ktdcode") }
            };
            // isRead is true only when no ael row uses the code. For example, a count of 0 gives
            // true and ktdcode stays editable, while a count of 2 gives false, a warning and a
            // disabled field.
            bool isRead = dorteRex.SelectWhere(filter).enCount == 0;
            if (!isRead)
            {
                Dialog.Warning = Resources._t1425_kz_aendern_nicht_moeglich_eintrag_wird_verwendet;
                User.Settings.DetailControls.Single(x => x.Name == "ktddesc").IsFocused = true;
            }
            // This runs in both branches, so a code that is no longer used becomes editable again
            // on the next edit.
            SetDisablingState(!isRead, "ktdcode", "");
        }
    }
}
