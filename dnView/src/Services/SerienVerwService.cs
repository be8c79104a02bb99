/*
 * Validates a serial or batch number entered on a document position against the serial stock, and
 * passes other stock operations through to query classes built by DDFactorySerienVerw.
 * Pruefen_Sesernr first checks the caller's arguments (tracking flags, blank number, quantity). It
 * then looks the number up in the serial stock, compares the warehouse and finally asks a second
 * query whether enough is still in stock. The first failing check is returned as a resource text.
 * Get_Match, Egbest_Loeschen and Ael_Modi each create a fresh query object per call and return its
 * result unchanged, so the class holds no state.
 */
using fenvoBex;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows;
using Resources = dnI18n.Properties.Resources;

namespace dnView.Services
{
    public static class SerienVerwService            
                {
 
// 1. Prüfung der aufrufenden Parameter
// a. xebmenge muss 1 sein wenn Sernr gepflegt
 
// 2. Prüfungen Bestand Serien
// a. look-up aus Bestand Serien
// b. xebmenge nicht größer als im Lager verfügbar
        public static string Pruefen_Sesernr(int xebmenge, int xarsernr,
                      int xarchargen, string xebseriennr,
                      int xaridnr, string xlager)
        {
              // hMeld holds the single message to return. It stays empty when every check passes
              // or when the entry condition below is false, so an empty string means the entry was
              // accepted.
              string hMeld = "";
              // && binds tighter than ||, so the checks run in two cases: the article tracks
              // serials or batches and the serial-stock setting is on, or the serial number is
              // blank whatever the flags and setting are. Example: xarsernr 0, xarchargen 0 and
              // number "" enter and land in the first branch.
              if ((xarsernr == 1
                   || xarchargen == 1) &&
                   ExeStart.DDve._ve1317SernZwangEigbest ||
                   String.IsNullOrWhiteSpace(xebseriennr))
              {
                   // This branch is reached only through the blank-number half of the condition,
                   // when the article tracks neither serials nor batches. The number is then
                   // reported with _t1233 instead of the empty-number text.
                   if (xarsernr != 1 && xarchargen != 1)
                      {
                            hMeld = Resources._t1233_seriennummer_ungueltig;
                      }
                   else
                      {
                            if (String.IsNullOrWhiteSpace(xebseriennr))
                                {
                                      // A tracked article with a blank number gets the
                                      // empty-number text and no lookup runs.
                                      hMeld = Resources._t0307_sernr_leer;
                                }
                            else
                                {
                                      // Only serial-tracked articles are limited to quantity 1; a
                                      // batch-only article may carry more. Example: xebmenge 3
                                      // with xarsernr 1 returns _t1629, while the same quantity
                                      // with only xarchargen 1 goes on to the lookup.
                                      if (xarsernr == 1 && Convert.ToInt32(xebmenge) > 1)
                                          {
                                              hMeld = Resources._t1629_position_nur_menge_1;
                                          }
                                      else
                                          {
                                              // do not replace- sql-Query notwendig
                                              var xSQL = pelveRel.DDFactory.DDFactorySerienVerw.CreatePruefen_SesernrClass();
                                              // The lookup result is compared with integers:
                                              // negative for a failed query, zero when the number
                                              // is not in the serial stock, positive when rows
                                              // were found, with enCount giving their number.
                                              var ret = xSQL.Pruefen_SesernrInit(xebmenge, xarsernr,
                                                                                 xarchargen, xebseriennr,
                                                                                 xaridnr, xlager);


                                              // Fehler in der Ausführung
                                              if (ret < 0)
                                                  {
                                                      // neuer Rückgabewerte
                                                      var b = new pelveRel.DDretDec(0);
                                                      // On a failed query, its message, message id,
                                                      // exception, extra text, exception source and log
                                                      // flag are copied into a new DDretDec.
                                                      b.ecMessage = ret.ecMessage;
                                                      b.enMessageId = ret.enMessageId;
                                                      b.eExeption = ret.eExeption;
                                                      b.ecZusatzText = ret.ecZusatzText;

                                                      b.eExeption = ret.eExeption;
                                                      b.ecExceptionSource = ret.ecExceptionSource;
                                                      b.elLogNecessary = ret.elLogNecessary;

                                                  }
                                              // nicht gefunden
                                              else
                                              if (ret == 0)
                                                  {
                                                      // Snr ist im Bestand Serien nicht vorhanden
                                                      hMeld = Resources._t1613_snr_nicht_vorhanden;
                                                  }
                                              else
                                              if (ret > 0)
                                                  {
                                                      // Ergebnis holen und prüfen, ob im Bestand-Serien frei ist
                                                      // die Snr ist vorhanden
                                                      var row = ret.fGetDataTable().Rows[ret.enCount - 1];
                                                      // The row read is the last one, at index enCount -
                                                      // 1, so with several matches the last match decides.
                                                      // Its selager and sesernr columns give the stored
                                                      // warehouse and number.
                                                      var nlager = row.Field<string>("selager");
                                                      var nsernr = row.Field<string>("sesernr");

                                                      // prüfe ob Lager stimmt
                                                      if (xlager != nlager)
                                                          {
                                                              // The warehouse test uses string inequality, which
                                                              // is exact and case-sensitive. A number held in
                                                              // another warehouse is rejected before the stock
                                                              // query runs.
                                                              hMeld = Resources._t1615_snr_abweichendes_lager;
                                                          }
                                                      else
                                                          {
                                                              // ist noch im Lager vorhanden
                                                              var xSQL2 = pelveRel.DDFactory.DDFactorySerienVerw.CreatePruefen_Ob_Im_LagerClass();
                                                              // The second query gets the whole lookup result plus
                                                              // the position quantity as a decimal, and answers
                                                              // whether that quantity is still in stock.
                                                              var xHint = xSQL2.Pruefen_Ob_Im_LagerInit(ret,
                                                                                  Convert.ToDecimal(xebmenge));
                                                              // When stock is sufficient no message is set, so the
                                                              // method returns an empty string.
                                                              if (xHint)
                                                                  {
                                                                      var x = row.Field<string>("sesernr");
                                                                  }
                                                              else
                                                                  {
                                                                      // snr vorhanden aber nicht mehr im Lager
                                                                      if (xarchargen == 1)
                                                                          {
                                                                              // If the number is found but not in stock, batch
                                                                              // articles get the batch shortage text _t1234;
                                                                              // serial articles get _t0316.
                                                                              hMeld = Resources._t1234_chargennrnichtoderinnichtausreichenderanzahlimlager;
                                                                          }
                                                                      else
                                                                          {
                                                                              hMeld = Resources._t0316_sernr_aus_erfasst;
                                                                          }
                                                                  }
                                                          }

                                                  }

                                          }
                                }
                   }


              }
              return hMeld;
        }


       public static bool Serien_aus_Eigbest_uebernehmen_Insert(int xarchargen,
                             int xebmenge, string xebseriennr,
                             int xebidnr, int xebbelnr, int xebsatzid,
                             string xlager)
        {
            return true;
        }

		public static int Get_Match(List<string> cSuchList,
                                    List<string> cSuchWert)
        {
            // Both lists go unchanged to the factory's Get_Match query, and its integer result is
            // returned as it is.
            var xSQL = pelveRel.DDFactory.DDFactorySerienVerw.CreateGet_MatchClass();
            var ret = xSQL.Get_MatchInit(cSuchList, cSuchWert);
            return ret;
        }
/// <summary>
/// Alle aus der Bestellung zugeordnete Mengen auf zugeordnete Mengen im Serienbestand und im Bestand allgemein löschen
/// </summary>
/// <param name="oRow"></param>
/// <returns></returns>
    public static
    bool Egbest_Loeschen       (DataRow oRow
                               ,bool   lLagerortEingabeErforderlich
                               ,bool   lSammelabwicklung)
            {
                // The deletion is done entirely by the query class: the row and both flags are
                // passed through, and its bool result is returned.
                var xSQL = pelveRel.DDFactory.DDFactorySerienVerw.CreateEgbest_LoeschenClass();
                return xSQL.Egbest_Loeschen(oRow
                                           ,lLagerortEingabeErforderlich
                                           ,lSammelabwicklung
                                           );

            }
 
        public static decimal Ael_Modi(int nEbidnr)
            {
            // The position id goes to the Ael_Modi query class, and its decimal result is returned
            // unchanged.
            var xSQL = pelveRel.DDFactory.DDFactorySerienVerw.CreateAel_ModiClass();
            return xSQL.Ael_Modi(nEbidnr);
            }


        }
}
