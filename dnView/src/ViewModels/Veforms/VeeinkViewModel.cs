/*
 * Supplies fixed choice lists for settings controls. The overridden InitVeModel receives a
 * control's numeric key and its VEControlModel. When the key matches one of the handled values, it
 * replaces the model's ListValues with a new list of localized strings; keys that match no branch
 * leave ListValues as it was. The texts are read from the generated resource class at call time,
 * so their language follows the culture active when the base view model calls this method.
 */
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using solvaFen.ViewModels;
using System.Collections.Generic;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VeeinkViewModel : BaseVeformsViewModel
    {
        //initial comboboxes mit werten füllen
        protected override void InitVeModel(int veKey, VEControlModel veModel)
        {
            // The checks are separate ifs rather than else-ifs, but every tested key is distinct,
            // so one call assigns ListValues at most once and the order of the blocks does not
            // change the result.
            if (veKey == 878)
            {
                // Each branch builds a new list on every call, so no two models share a list
                // instance. The entry order written here is the order the texts have in
                // ListValues. Key 1814 below receives the same three texts.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcb_keineangabe,
                dnI18n.Properties.Resources._tcbohnerueckfrage,
                dnI18n.Properties.Resources._tcbmitrueckfrage};
            }

            // Three entries.
            if (veKey == 1687) { veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._ttx_nicht_anzeigen,
                dnI18n.Properties.Resources._ttx_hinweis_zusatztext_beleg,
                dnI18n.Properties.Resources._ttx_text_detail_position};
            }
            if (veKey == 597)
            {
                // Four entries, all plain resource texts with no composition.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tsg_3893,
                dnI18n.Properties.Resources._tsg_3894,
                dnI18n.Properties.Resources._tsg_3895,
                dnI18n.Properties.Resources._tsg_3896};
            }
            if (veKey == 1541)
            {
                // Three entries.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tsg_3852,
                dnI18n.Properties.Resources._tsg_3853,
                dnI18n.Properties.Resources._tsg_3854};
            }
            // Keys 1645 and 1646 get identical three-entry lists, built as two separate instances
            // so that editing one model's list leaves the other untouched.
            if (veKey == 1645)
            {
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcbnichtaktiv2,
                dnI18n.Properties.Resources._tsg_3229,
                dnI18n.Properties.Resources._tsg_3293};
            }
            if (veKey == 1646)
            {
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcbnichtaktiv2,
                dnI18n.Properties.Resources._tsg_3229,
                dnI18n.Properties.Resources._tsg_3293};
            }
            if (veKey == 1453)
            {
                // Three entries.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._ttx_nicht_aktiv,
                dnI18n.Properties.Resources._ttx_kanneingabe,
                dnI18n.Properties.Resources._ttx_musseingabe};
            }
            // Four entries.
            if (veKey == 2091) { veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tsg_3989,
                dnI18n.Properties.Resources._tsg_3990,
                dnI18n.Properties.Resources._tsg_3991,
                dnI18n.Properties.Resources._tsg_3992}; }
            if (veKey == 1814)
            {
                // Same three texts as key 878, again as a fresh list.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcb_keineangabe,
                dnI18n.Properties.Resources._tcbohnerueckfrage,
                dnI18n.Properties.Resources._tcbmitrueckfrage};
            }
            //Meldebestände & Planungsparameter
            if (veKey == 40)
            {
                // Four entries.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcbmeldebestanddeaktivieren,
                dnI18n.Properties.Resources._tcbmeldebestandautomatisch,
                dnI18n.Properties.Resources._tcbmeldebestandmanuell,
                dnI18n.Properties.Resources._tcbmeldebestandproartikel};
            }
            if (veKey == 45)
            {
                // Four entries.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._ttx_ve45_1_nicht_dem_bedarf_hinzurechnen,
                dnI18n.Properties.Resources._ttx_ve45_2_dem_bedarf_hinzurechnen,
                dnI18n.Properties.Resources._ttx_ve45_3_erst_beim_speichern_der_belege_dem_bedarf_hinzurechnen,
                dnI18n.Properties.Resources._ttx_ve45_4_nur_mit_status_ab_dem_bedarf_hinzurechnen};
            }
            if (veKey == 1300)
            {
                // Six entries, starting with the same no-information text that keys 878, 1814 and
                // 1931 use as their first entry.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcb_keineangabe,
                dnI18n.Properties.Resources._tve_1280,
                dnI18n.Properties.Resources._tve_1281,
                dnI18n.Properties.Resources._tve_1289,
                dnI18n.Properties.Resources._tve_1293,
                dnI18n.Properties.Resources._tve_1461};
            }
            if (veKey == 1931)
            {
                // Only the first entry is a plain resource. The other three are composed at
                // runtime from the _tsg_438 text, a hyphen, the _tsg_1566 text, a space and a
                // digit, so they differ only in the trailing 1, 2 or 3, and the list holds four
                // strings.
                veModel.ListValues = new List<string>(){dnI18n.Properties.Resources._tcb_keineangabe,
                //B-Über Meilen-steine
                dnI18n.Properties.Resources._tsg_438+"-"+ dnI18n.Properties.Resources._tsg_1566+" 1",
                dnI18n.Properties.Resources._tsg_438+"-"+ dnI18n.Properties.Resources._tsg_1566+" 2",
                dnI18n.Properties.Resources._tsg_438+"-"+ dnI18n.Properties.Resources._tsg_1566+" 3"};
            }
            if (veKey == 1075)
            {
                // Five entries. The last two reuse the texts of the second and third entries and
                // append a hyphen plus the _tsg_3826 text. The fourth entry is therefore the
                // _tcbohnerueckfrage text, then "-", then the _tsg_3826 text.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcbnein,
                dnI18n.Properties.Resources._tcbohnerueckfrage,
                dnI18n.Properties.Resources._tcbmitrueckfrage,
                dnI18n.Properties.Resources._tcbohnerueckfrage+"-"+dnI18n.Properties.Resources._tsg_3826,
                dnI18n.Properties.Resources._tcbmitrueckfrage+"-"+dnI18n.Properties.Resources._tsg_3826};
            }
            if (veKey == 547)
            {
                // Three entries.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcbohnekomp,
                dnI18n.Properties.Resources._tcbmitkompohnepreisen,
                dnI18n.Properties.Resources._tcbmitkompmitpreisen};
            }

            //Versand per Email
            if (veKey == 384)
            {
                // Five entries, the only list under the email-sending heading.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tcbdruckemailtxt,
                dnI18n.Properties.Resources._tcbdruckemailanhtxt,
                dnI18n.Properties.Resources._tcbdruckemailanhpdfwriter,
                dnI18n.Properties.Resources._tcbdruckemailanhpdfmailer,
                dnI18n.Properties.Resources._tcbohnedateianhang};
            }

            if (veKey == 426)
            {
                // Four entries, the last being the _tcbautomatisch text.
                veModel.ListValues = new List<string>() {
                dnI18n.Properties.Resources._tsg_517,
                dnI18n.Properties.Resources._tsg_35,
                dnI18n.Properties.Resources._tsg_302,
                dnI18n.Properties.Resources._tcbautomatisch};
            }
            if (veKey == 985)
            {
                // Two entries, each a resource text followed by a space and a digit appended in
                // code. The first uses _tsg_1538 and the second _tsg_1537.
                veModel.ListValues = new List<string>() { dnI18n.Properties.Resources._tsg_1538 + " 1", dnI18n.Properties.Resources._tsg_1537 + " 2" };
            }
            if (veKey == 1440)
            {
                // Three plain resource texts. After this last check the method returns, and any
                // key not handled above leaves the model unchanged.
                veModel.ListValues = new List<string>() { dnI18n.Properties.Resources._tsg_170, dnI18n.Properties.Resources._tsg_67, dnI18n.Properties.Resources._tsg_76 };
            }
        }
    }
}
