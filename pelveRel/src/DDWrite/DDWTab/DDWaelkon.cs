/*
 * Defines and validates the AELKON table, whose rows hold an axkonto value under a five-part key
 * of axidnr, tax code axsts, purchase/sale status axstatus, shipping type axversand and start date
 * axgueltig. The constructor declares the fields and their pick lists. fInitFilter must run before
 * rows are checked, because it sets the mode flags and the fixed id that fRowPruefenPlus reads.
 * fRowPruefenPlus then applies the date and tax-code rule, followed by either the article checks
 * or the shipping checks depending on the mode. Each failed rule adds a field error to the
 * returned list.
 */
namespace pelveRel.DDWrite.DDWTab {
   using System;
   using System.Data;
   using System.Collections.Generic;
   using System.Linq;
   using pelveRel.DorteRex;
   using pelveRel.DorteRex.DDRTab;
   using pelveRel.Linq;
   using dnI18n;
   using Properties = dnI18n.Properties;

   internal sealed class DDWaelkon : DDW000 {
      /// <summary>
      /// Values of axstatus: E for purchase and V for sale.
      /// </summary>
      private const string _status_Einkauf = "E";
      private const string _status_Verkauf = "V";
      /// <summary>
      /// Values of axsts; the empty string is a code in its own right (with tax), so an empty axsts
      /// is not treated as missing.
      /// </summary>
      private const string _sts_mitSteuer = "";
      private const string _sts_OhneSteuer = "O";
      private const string _sts_IGE = "I";
      private const string _sts_innerbetr = "B";
      private const string _sts_IGL_mitSteuer = "S";
      private const string _sts_reverse_charge = "R";
      /// <summary>
      /// Values of axversand; only Maut and Umwelt are used below, to reject them for purchase
      /// rows.
      /// </summary>
      private const string _arversand_Versand = "V";
      private const string _arversand_Verpackung = "P";
      private const string _arversand_Versicherung = "S";
      private const string _arversand_Mautgeb = "M";
      private const string _arversand_Umweltpausch = "W";
      /// <summary>
      /// These four fields are set only by fInitFilter, and fRowPruefenPlus reads them, so their
      /// defaults apply until fInitFilter has run.
      /// </summary>
      private bool _Mwst_Versand_anteilig = false;
      private bool _neuAnalge_OhneID = false;
      private bool _versand = false;
      private int _nIdnr = 0;

      public DDWaelkon() {
         this.ecDbTabName = "AELKON";
         this.ecPrimKeyFeldName1 = "axidnr";
         this.ecPrimKeyFeldName2 = "axsts";
         this.ecPrimKeyFeldName3 = "axstatus";
         this.ecPrimKeyFeldName4 = "axversand";
         this.ecPrimKeyFeldName5 = "axgueltig";

         DDtabFelderDef Felder = new DDtabFelderDef();
         Felder.Add("axidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
         Felder.Add("axsts", new DDfeldDef("C", 1, 0, 0, 0, "STRLIST", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
         Felder.Add("axstatus", new DDfeldDef("C", 1, 0, 0, 0, "STRLIST", false, 3, -1, false, false, false, false, "", false, false, "", "", -1, false));
         Felder.Add("axversand", new DDfeldDef("C", 1, 0, 0, 0, "STRLIST", false, 4, -1, false, false, false, false, "", false, false, "", "", -1, false));
         Felder.Add("axgueltig", new DDfeldDef("D", 0, 0, 0, 0, "", false, 5, -1, false, false, false, false, "", false, false, "", "", -1, false));
         Felder.Add("axkonto", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
         Felder.Add("axtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, true, "", false, false, "", "", -1, false));
         Felder.Add("axuser", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, true, "", false, false, "", "", -1, false));
         Felder.Add("axapp", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, true, "", false, false, "", "", -1, false));
         this.eFelder = Felder;

         // Each of the three single-character key fields gets its own caption list, looked up by
         // key in DDlistCap.
         this.eFelder["axsts"].eStrList = new dnI18n.DDcbxList(DDlistCap.ListStringKeysForListCaption["_aelkonAxsts"]);
         this.eFelder["axstatus"].eStrList = new dnI18n.DDcbxList(DDlistCap.ListStringKeysForListCaption["_aelkonAxstatus"]);
         this.eFelder["axversand"].eStrList = new dnI18n.DDcbxList(DDlistCap.ListStringKeysForListCaption["_aelkonAxversand"]);

         this.elBerNichtDefiniert = true;
         this.fInit();
      }

      /// <summary>
      /// cFilterWert holds two flag characters: the first is shipping mode and the second is a new
      /// entry without an id. For example, "10" turns shipping mode on and leaves the new-entry
      /// flag off. cFilterWert2 is the fixed axidnr.
      /// </summary>
      public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null) {
         if (cFilterWert.Length == 2) {
            this._versand = cFilterWert[0] == '1';
            this._neuAnalge_OhneID = cFilterWert[1] == '1';
            // Proportional VAT only applies in shipping mode, and only when the global ve1809
            // setting is also on.
            this._Mwst_Versand_anteilig = this._versand && ExeStart.DDve._ve1809VkVersandSteuersatzAusPositionen;

            // If parsing fails, _nIdnr stays 0, which means "take the id from each row".
            Int32.TryParse(cFilterWert2, out this._nIdnr);

            if (this._versand) {
               // In shipping mode, axidnr refers to the fimand table instead of the default ael
               // reference set in the constructor.
               this.eFelder["axidnr"].ecRefTabName = "fimand";
            }
            else {
               // Outside shipping mode, axversand is flagged elNichtPruefen.
               this.eFelder["axversand"].elNichtPruefen = true;
            }
         }
         else {
            throw new System.InvalidOperationException("cFilterWert (boolValues) fehlerhaft!");
         }
      }

      protected override DDretPruefListe fRowPruefenPlus(DataRow oRow) {
         DDretPruefListe ret = new DDretPruefListe();
         int id = 0;
         if (!this._versand) {
            if (!this._neuAnalge_OhneID) {
               // The id resolves to the fixed filter id when one is set, and otherwise to the
               // row's own axidnr. In non-shipping mode with the new-entry flag on, the id stays 0
               // and the article lookup below is skipped.
               id = this._nIdnr == 0 ? oRow.Field<int>("axidnr") : this._nIdnr;
            }
         }
         else {
            id = this._nIdnr == 0 ? oRow.Field<int>("axidnr") : this._nIdnr;
         }

         // datum_OK gates every later check, so only the first failing rule group reports an
         // error.
         bool datum_OK = true;

         // Datum muss immer eingegeben werden
         if (oRow.IsFieldEmpty("axgueltig")) {
            ret.fAddFeldFehlerText(this.ecDbTabName, "axgueltig", mellaVio.Properties.Resources._tsg_449); // Eingabe ungültig: Datum ist erforderlich!
            datum_OK = false;
         }
         else if (oRow.Field<string>("axstatus") == "E" && oRow.Field<string>("axsts") == _sts_IGL_mitSteuer
                  || this._Mwst_Versand_anteilig 
                  && ( oRow.Field<string>("axstatus") == _status_Verkauf
                       && oRow.Field<string>("axsts").In(_sts_IGL_mitSteuer, _sts_mitSteuer))) // oder Verkauf SIGL oder Verkauf mit Steuer bei anteiligem VäkStz mit Warengruppe
         {
            ret.fAddFeldFehlerText(this.ecDbTabName, "axsts", Properties.Resources._tsg_1008); // VK-Konten als IGL sind nur für Drittländer zulässig!
            datum_OK = false;
         }
         if (datum_OK) {
            //--------------------------------------------------------------
            // Prüfung: Umsatzkonto gültig?
            //--------------------------------------------------------------
            if (!this._versand) {
               if (!this._neuAnalge_OhneID) {
                  // The article is loaded by the resolved id. Only a result of exactly one row
                  // counts as found.
                  DDRael oRael = new DDRael();
                  DDretDataTable oDataTableRetSrc = oRael.fSelectRow(id);
                  if (oDataTableRetSrc.elOk && (int)oDataTableRetSrc == 1) {
                     DataRow oArtikelRow = oDataTableRetSrc.fGetTopOne();

                     // identnr muss existieren
                     if (oRow.Field<int>("axidnr") == 0) {
                        ret.fAddFeldFehlerText(this.ecDbTabName, "axidnr", Properties.Resources._tsg_67); // Konto existiert nicht!
                        datum_OK = false;
                     }
                     else if (this._nIdnr == 0 && oRow.Field<string>("axstatus") == _status_Einkauf &&
                        (!oArtikelRow.IsFieldEmpty("argruppe") || oArtikelRow.Field<string>("artyp") == "L")) {
                        ret.fAddFeldFehlerText(this.ecDbTabName, "axstatus", Properties.Resources._t0720_nur_erloeskonten_fuer_gruppen_leistungen);
                        datum_OK = false;
                     }
                     else if (!oArtikelRow.IsFieldEmpty("argruppe")) {
                        // Prüfung, ob die zugeordneten Gruppen den gleichen MwStSatz haben
                        // ==> Fehler, wenn 2 Sätze gefunden werden => dann Fehlermeldung ausgeben
                        string vsql = "\r\nSELECT MAX(agidnr), armwstsatz, MAX(aranummer)" +
                                     "\r\nFROM ael2 WITH(NOLOCK)" +
                                     "\r\n" + DDTabJoin.LeftJoin_Ael2_Ael +
                                     "\r\nWHERE ael2.agaidnr = " + SqlFuncString.CharExp(id) +
                                     "\r\nGROUP BY armwstsatz";
                        DDretInt nRowCount = DDRFreeSelect.bSuchCount(vsql);
                        if ((int)nRowCount > 1) {
                           ret.fAddFeldFehlerText(this.ecDbTabName,
                              "axidnr",
                              Properties.Resources._t1091_gruppe_mit_untersch_mwst_saetzen + "\r\n" + Properties.Resources._t1091_2_keine_exportkonten);
                           datum_OK = false;
                        }
                     }
                  }
                  else {
                     // An empty select tells the two failure cases apart. If it succeeds, the
                     // database is reachable and the account is simply missing. If it fails, that
                     // select's error is reported on axidnr instead.
                     oDataTableRetSrc = oRael.fSelectLeer("");
                     if (oDataTableRetSrc.elOk) {
                        ret.fAddFeldFehlerText(this.ecDbTabName, "axidnr", Properties.Resources._t0010_eingabe_ungueltig + " " + Properties.Resources._tsg_67); // Konto existiert nicht!
                     }
                     else {
                        ret.fAddFehler(oDataTableRetSrc.fErrToRetBool(), "axidnr");
                     }
                     datum_OK = false;
                  }
               }

               if (datum_OK) {
                  //Prüfen: Überschneidung des Datums!
                  if (this._neuAnalge_OhneID) {
                     // Every other row of the table that is not deleted is compared against the
                     // checked row.
                     IEnumerable<DataRow> delrows = from aelkonRow in oRow.Table.AsEnumerable()
                                   where aelkonRow != oRow && aelkonRow.RowState != DataRowState.Deleted
                                   select aelkonRow;
                     int nRowCount = 0;

                     // A modified row is rechecked only when one of its four key fields differs
                     // from the original version. An unchanged row cannot collide, because the
                     // other rows were already checked.
                     if (oRow.RowState == DataRowState.Modified) {
                        if (oRow.Field<string>("axsts", DataRowVersion.Original) != oRow.Field<string>("axsts")
                            || oRow.Field<string>("axstatus", DataRowVersion.Original) != oRow.Field<string>("axstatus")
                            || oRow.Field<string>("axversand", DataRowVersion.Original) != oRow.Field<string>("axversand")
                            || oRow.Field<DateTime?>("axgueltig", DataRowVersion.Original) != oRow.Field<DateTime?>("axgueltig")) {
                           // This counts the other rows that match all four key values, with null
                           // dates counting as equal. Any match at all is an error.
                           nRowCount = delrows.Where(koformRow =>
                                                 koformRow.Field<string>("axsts") == oRow.Field<string>("axsts") &&
                                                 koformRow.Field<string>("axstatus") == oRow.Field<string>("axstatus") &&
                                                 koformRow.Field<string>("axversand") == oRow.Field<string>("axversand") &&
                                                 koformRow.Field<DateTime?>("axgueltig") == oRow.Field<DateTime?>("axgueltig")
                                        ).Select(x => x.Field<DateTime?>("axgueltig")).Count();
                        }
                     }
                     else {
                        nRowCount = delrows.Where(koformRow =>
                                              koformRow.Field<string>("axsts") == oRow.Field<string>("axsts") &&
                                              koformRow.Field<string>("axstatus") == oRow.Field<string>("axstatus") &&
                                              koformRow.Field<string>("axversand") == oRow.Field<string>("axversand") &&
                                              koformRow.Field<DateTime?>("axgueltig") == oRow.Field<DateTime?>("axgueltig")
                                     ).Select(x => x.Field<DateTime?>("axgueltig")).Count();
                     }

                     if (nRowCount > 0) {
                        ret.fAddFeldFehlerText(this.ecDbTabName, "axgueltig", Properties.Resources._t0029_eintrag_bereits_vorhanden);
                        datum_OK = false;
                     }
                  }
               }
            }
            else {
               // Shipping mode needs an account id, but it skips the article and duplicate checks.
               if (oRow.IsFieldEmpty("axidnr")) {
                  ret.fAddFeldFehlerText(this.ecDbTabName, "axidnr", mellaVio.Properties.Resources._tsg_872); // Bei Versandart Konto eingeben!
               }
               else if (oRow.Field<string>("axstatus") == _status_Einkauf && 
                       oRow.Field<string>("axversand").In(_arversand_Mautgeb, _arversand_Umweltpausch)) {
                  ret.fAddFeldFehlerText(this.ecDbTabName, "axversand", Properties.Resources._tsg_111);
               }
            }
         }
         return ret;
      }
   }
}
