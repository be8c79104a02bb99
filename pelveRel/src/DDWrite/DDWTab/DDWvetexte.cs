/*
 * Describes VETEXTE, keyed by vekey, vemankey and vesprach, and provides a list through
 * IListValueInit. GetList reads the languages from kosprach as "code|name" entries, headed by a
 * no-entry item. The constructor calls it to fill the allowed values of vesprach, so every new
 * instance runs that query while being built.
 */
using dnI18n;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWvetexte : DDW000, fenvoBex.Interfaces.IListValueInit<string>
    {
        public DDWvetexte() : base() // => ecDbTabName = "VETEXTE";
        {
            #region   
            ecDbTabName = "VETEXTE";

            ecPrimKeyFeldName1 = "vekey";
            ecPrimKeyFeldName2 = "vemankey";
            ecPrimKeyFeldName3 = "vesprach";

            ecManKeyFeldName = "vemankey";
            enManKeyWert = ExeStart.DDman.nBelegtexte;

            ecGetNameFeld = "vetext";

            // Felder
            var oneTabFelder = new DDtabFelderDef();
            oneTabFelder.Add("vekey", new DDfeldDef("C", 3, 0, 0, 0, elOrderIndex: 1));
            oneTabFelder.Add("vetextbez", new DDfeldDef("C", 30, 0, 0, 0));
            oneTabFelder.Add("vetitel", new DDfeldDef("C", 30, 0, 0, 0));
            oneTabFelder.Add("vetext", new DDfeldDef("M", 0, 0, 0, 0));
            oneTabFelder.Add("vemankey", new DDfeldDef("I", 0, 0, 0, 0, elOrderIndex: 2));
            // Aufgrund der Verwendung der IListValueInit muss hierbei nachdefiniert werden
            var tabFelder3Eintrag = new DDfeldDef("C", 3, 0, 0, 0, "", false, 3, -1, false, false, false, false);
            // GetList ignores key and parameter, so the empty arguments change nothing. If the
            // query fails, eStrList stays unset and vesprach is added without a value list.
            DDretList<string> retList = GetList("", "");
            if (retList.elOk)
            {
                // Keeps the part before the first '|': "DE|Deutsch" becomes "DE", and the leading
                // no-entry item becomes an empty string.
                tabFelder3Eintrag.eStrList = new DDcbxList(retList.fGetList().Select(x => x.Split('|').First()));
            }
            oneTabFelder.Add("vesprach", tabFelder3Eintrag);
            
            eFelder = oneTabFelder;
            #endregion

            // Main editing follows ExeStart.DDvbkenn._vb_vetxt as read at construction.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_vetxt;

            // initialisieren           
            fInit();
        }
        public DDretList<string> GetList(string key, params string[] parameter)
        {
            // abfrage der liste wird immer frisch ausgeführt, da dieser bereich an mehreren stellen angepasst werden kann und konnte

            var dataTabRet = DDRFreeSelect.bSuchToDataTable($"SELECT kospkz, kospbez FROM kosprach WITH(NOLOCK) WHERE kospid > 0 ORDER BY kospid");
            if (dataTabRet.elOk)
            {
                List<string> list = new List<string>() { "|" + dnI18n.Properties.Resources._tcbkeineangabe };
                foreach (var item in dataTabRet.DataTable.AsEnumerable())
                {
                    list.Add(item.Field<string>("kospkz") + "|" + item.Field<string>("kospbez"));
                }

                return new DDretList<string>(list);
            }
            else
            {
                // On failure, the count, message, extra text and message id of the query result
                // are passed on instead of a list.
                return new DDretList<string>(dataTabRet.enCount, dataTabRet.ecMessage, dataTabRet.ecZusatzText, dataTabRet.enMessageId);
            }
        }
    }
}
