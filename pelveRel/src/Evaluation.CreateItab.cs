/*
 * Loads the itab and itabrela tables and prepares itab for evaluation. Create_Itab reads both
 * tables and stops early if either read fails. When itabrela has rows, it turns each itab
 * field_long expression into a caption with ExtractCaption. Outside the DSFINA project it then
 * passes both tables by ref to Readitab helpers, several of them gated by DDve flags.
 * ZwischenSummen only carries subtotal properties.
 */
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Text;

namespace pelveRel
{
    using pelveRel.DDFactory;
    using dnI18n;
    using dnI18n.Properties;
    using System;
    using System.Data;
    using System.Linq;
    using ExeStart;
    using fenvoBex.Models;
    using System.Diagnostics.Eventing.Reader;
    using System.Runtime.InteropServices.ComTypes;

    internal static partial class Evaluation
    {

        #region Definitionen

        internal sealed class CreateItab : IDDCreateItab
        {
            /// <summary>
            /// (itab, itabrela)
            /// </summary>
            /// <returns></returns>
            public (DDretDataTable, DDretDataTable) Create_Itab()
            {
                const string LK = "LK";
                const string UK = "UK";
                const string AS = "AS";
                const string PA = "PA";

                //itab ermitteln
                DDretDataTable ditab = DDRFreeSelect.bSuchToDataTable("SELECT *, space(100) AS field_lang FROM itab WITH(NOLOCK)", "");
                // On a failed itab read the second item is null, so callers must check ditab.elOk
                // before using itabrela.
                if (ditab.elOk == false)
                {
                    return (ditab, null);
                }

                //itabrela ermitteln
                DDretDataTable ditabrela = DDRFreeSelect.bSuchToDataTable("SELECT * FROM itabrela WITH(NOLOCK)", "");
                if (ditabrela.elOk == false)
                {
                    // Both results are returned here, so the caller sees the failure through
                    // ditabrela.elOk.
                    return (ditab, ditabrela);
                }

                // An empty itabrela returns itab as read, with no captions built and no Readitab
                // processing.
                if (ditabrela.enCount > 0)
                {
                    //Ausdruck in long extrahieren
                    foreach (DataRow rw in ditab.DataTable.AsEnumerable())
                    {
                        // The caption overwrites field_long, so the original expression is lost.
                        // It is also copied into field_lang, the 100-character column added by the
                        // query.
                        string sLongname = ExtractCaption(rw.GetString("field_long"));
                        rw.SetField("field_long", sLongname);
                        rw.SetField("field_lang", sLongname);
                    }

                    //spezielle Behandlung von BefeKunden
                    if (ExeStart.DDdspath._ds_Projekt == "DSFINA")
                    {
                    }
                    else
                    {
                        // Each Befe call gets both tables by ref, so it can change or replace them
                        // for the calls that follow. The calls run in this fixed order.
                        Readitab.Befe("KD", ref ditab.DataTable, ref ditabrela.DataTable);
                        Readitab.Befe("LF", ref ditab.DataTable, ref ditabrela.DataTable);
                        if (ExeStart.DDve._ve1211BenFelAELAktiv)
                        {
                            Readitab.Befe("AR", ref ditab.DataTable, ref ditabrela.DataTable);
                        }

                        Readitab.Befe("HR", ref ditab.DataTable, ref ditabrela.DataTable);
                        Readitab.Befe("KA", ref ditab.DataTable, ref ditabrela.DataTable);
                        Readitab.Befe(LK, ref ditab.DataTable, ref ditabrela.DataTable);
                        Readitab.Befe(UK, ref ditab.DataTable, ref ditabrela.DataTable);
                        if (ExeStart.DDve._ve1829BenFelArtikelSDAktiv)
                        {
                            Readitab.Befe(AS, ref ditab.DataTable, ref ditabrela.DataTable);
                        }

                        if (ExeStart.DDve._ve2014BenFelKunden2AnsprechAktiv)
                        {
                            Readitab.Befe(PA, ref ditab.DataTable, ref ditabrela.DataTable);
                        }

                        // PreisGrup gets only itab, not itabrela.
                        Readitab.PreisGrup(ref ditab.DataTable);
                        if (ExeStart.DDve._ve1727BenFelAELLiefAktiv)
                        {
                            Readitab.FelderDef_Befe(5, ref ditab.DataTable);
                        }

                        if (ExeStart.DDve._ve2206BenFelArtikelBestAktiv)
                        {
                            Readitab.FelderDef_Befe(12, ref ditab.DataTable);
                        }

                        if (ExeStart.DDve._ve2207BenFelArtikelZubAktiv)
                        {
                            Readitab.FelderDef_Befe(13, ref ditab.DataTable);
                        }

                        // Currency data is read only while EuroKurs is still null.
                        if (fenvoBex.Global.EuroKurs == null)
                        {
                            ////Workerroutinen
                            ExeInit.ReadMandWaeh();
                        }
                    }
                }

                return (ditab, ditabrela);
            }

            /// <summary>
            /// Builds a caption from a '+' joined expression and returns the parts concatenated.
            /// Resource keys map to text, strtr or chrtran parts replace text, _ve parts map to key
            /// strings, and quoted parts become literals. Example: "_tName+'-'" becomes the
            /// resource text for "_tname" followed by "-".
            /// </summary>
            private string ExtractCaption(string longname)
            {
                //nur 1.Caption holen (falls Zusammensetzung)
                longname = longname.ToLower();
                string caption = "";
                string item, ersetzt, value;
                string[] liste = longname.Split('+');
                foreach (string w in liste)
                {
                    item = w.TrimStart();
                    // _tsg is checked before _t because every _tsg part also starts with _t.
                    if (item.StartsWith("_tsg"))
                    {
                        item = item.Replace("(", "_");
                        item = item.Replace(")", "").TrimAll();
                        caption += Resources.ResourceManager.GetString(item);
                        continue;
                    }

                    if (item.ToLower().StartsWith("strtr") || item.ToLower().StartsWith("chrtran"))  //strtr ist AdvantageSpezifisch, chrtran VoFox
                    {
                        // If there is no "(", IndexOf returns -1, so pos is 0 and the whole part
                        // is kept.
                        int pos = item.IndexOf("(", StringComparison.Ordinal) + 1;
                        item = item.Substring(pos);
                        // TrimEnd strips every trailing ')', not just one.
                        item = item.TrimEnd(')');
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            string[] strtran = item.Split(',');
                            item = strtran[0].ToLower();
                            // With fewer than three arguments the part adds nothing to the
                            // caption.
                            if (strtran.Length > 2)
                            {
                                item = strtran[0].ToLower();
                                caption += Resources.ResourceManager.GetString(item);
                                ersetzt = strtran[1];
                                value = strtran[2];
                                // Replace acts on the whole caption built so far, including text
                                // from earlier parts, not only this lookup.
                                caption = caption.Replace(ersetzt, value);
                            }
                        }

                        continue;
                    }

                    if (item.StartsWith("_ve"))
                    {
                        item = item.Extract("(", ")").TrimAll();
                        // Convert.ToInt32 throws a FormatException if the text between the
                        // parentheses is not a number.
                        caption += ExeStart.DDve.GetKeyString(Convert.ToInt32(item));
                        continue;
                    }

                    if (item.StartsWith("_t"))
                    {
                        caption += Resources.ResourceManager.GetString(item);
                        continue;
                    }

                    // Blank parts, for example from "a++b", add nothing to the caption.
                    if (string.IsNullOrWhiteSpace(item))
                    {
                        item = item + " ";
                        continue;
                    }

                    if (item.StartsWith("\'"))
                    {
                        // Every single quote is removed, including any inside the literal.
                        caption += item.Replace("\'", "");
                        continue;
                    }

                    // Any other part is appended as it is, after lowercasing and the leading trim.
                    caption += item;
                }

                return caption;
            }
        }

        /// <summary>
        /// Holds subtotal values as settable properties, with no logic of its own.
        /// </summary>
        internal class ZwischenSummen
        {
            public decimal Summe { get; set; }
            public int Last { get; set; }
            public string Average { get; set; }
            public int Count { get; set; }
            public decimal Min { get; set; }
            public decimal Max { get; set; }
            public string Ausdruck { get; set; }
            public int AnzahlUntWerte { get; set; }
        }

        #endregion
    }
}
