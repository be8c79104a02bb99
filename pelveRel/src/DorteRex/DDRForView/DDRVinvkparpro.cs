/*
 * Lists a customer's open sales parallel-protocol positions from invoice positions (rechkp) and
 * order positions (bestkp), optionally limited to one article. fBuildAndSelect first checks
 * whether the given article belongs to a protocol. It then runs one UNION ALL query and keeps the
 * result in cInform, which is also its return value. ZurZahlungFreigeben changes the payment term
 * of a selected document and copies the stored term and due date back into that row.
 */
using pelveRel.DDFactory;
using mellaVio.Properties;
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using pelveRel.DDTables;
using pelveRel.MentionDbContext;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Liste offene Vk Parallel-Protokolle für Kunden / View Kundenkonto 
    /// </summary>
    internal sealed class DDRVinvkparpro : DDRV000, IInvkparpro
    {
        #region instance variables ----------------------------------------------------------------------
        /// <summary>
        /// speichert die allgemeine Parallel-Protokoll-Nummer, wenn eine Artikelnummer im Parallel-Protokoll steht
        /// </summary>
        string parProKz;

        /// <summary>
        /// Ergebnis der zuletzt ausgeführten Abfrage
        /// </summary>
        private DDretDataTable cInform;

        /// <summary>
        /// Enthält das SQL Artikel Statement
        /// </summary>
        string whereArtikel = "";
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDRVinvkparpro()
        {
            // Table names are listed in the order they occur in the SQL statements.
            aSqlTabellen = ["koaelparpro", "koparpro", "rechkp", "rechkk", "ael", "bestkp", "bestkk"]; // Einträge so wie sie im SQL-Statement stehen
        }


        /// <summary>
        /// Führt die SELECT-Anweisung aus und gibt den DtatTable zurück
        /// </summary>
        /// <returns></returns>
        protected override DDretDataTable fBuildAndSelect()
        {
            int kdnr;
            int aelid;

            // Parameter 1 must be a numeric customer number, or int.Parse throws. A blank
            // parameter 2 gives article id 0, which means all articles.
            kdnr = int.Parse(fGetParameterValue<string>(1));
            aelid = string.IsNullOrWhiteSpace(fGetParameterValue<string>(2)) ? 0 : int.Parse(fGetParameterValue<string>(2));
            // This payment term is excluded in the invoice branch, so invoices already carrying it
            // are not listed.
            var cbkeinZahlIntervall = ExeStart.DDve._ve2226VkParProFreigabeZb;

            // Check ob überhaupt Artikel im Parallel-Protokoll stehen
            this.whereArtikel = "";
            if (aelid != 0)
            {
                // Looks up the article's protocol assignment for the active client. When one
                // exists, the first row's protocol code is kept in parProKz.
                cInform = DDRFreeSelect.bSuchToDataTable($"SELECT bppkz, bppmaxmenge, kppmaxmenge\r\n FROM koaelparpro WITH(NOLOCK)\r\n INNER JOIN koparpro WITH(NOLOCK) ON kppkz = bppkz\r\n WHERE bppidnr =  {aelid.CharExp()} " +
                                                         $" and {nameof(koaelparpro.bppmankey)} =  {ExeStart.DDman.cAktiverMandant}", "");

                if (cInform.enCount > 0)
                {
                    this.parProKz = cInform.fGetTopOne().Field<string>(nameof(koaelparpro.bppkz));
                    // The condition refers to @aelid, which is supplied as a SqlParameter when the
                    // main query runs.
                    this.whereArtikel = $"and {nameof(koaelparpro.bppidnr)} = @aelid";
                }
            }

            // The main query is skipped when an article was given but is not in any protocol.
            // cInform then still holds the empty lookup result and is returned as is.
            if (aelid == 0 || this.whereArtikel != "")
            {
                // ardez is 0 when the article is missing. When arlewerk is 1 it is capped at two,
                // e.g. a maximum of 3 gives 2 and a maximum of 1 gives 1.
                var s = $"bppkz,bpbelid,  bpbeltyp, bpbelnr, bpposnr, bsdatum, bsedatum, bsfaellig, bskundennr, bpgrund, bpgrundgr, bpaltern, bpstueck, bpvkpreis, bpvkbrutt, bpwaehrung, bpukurs, bpueinh,\r\n bsstatkz, bsbeakz, bsbrutto, bsstatkz, bssammstat, bswaehrung, bszb, case when bsoffen = ' ' then cast(0 as decimal(15, 2))\r\n when bsbeltyp = 'B' and bsanzbetr > 0 then bsanzbetr - bsgezahlt\r\n else bsbrutto - bsgezahlt end as xOffen, bsgezahlt, bsopk,artyp, aranummer,\r\n 'xArben' = case when bpzusben <> ' ' then bpzusben\r\n when not ael.arben is NULL then ael.arben ELSE ' ' end,\r\n 'ardez' = case when ael.ardez is null then 0\r\n when ael.arlewerk = 1 then {Math.Min(2, ExeStart.DDve._ve002MaxZulDezimalst).CharExp()}\r\n else ael.ardez end, arvkdez";

                // Invoice branch: parallel-protocol positions that are not reserved, for this
                // customer, on open ('R') invoices.
                string cSql = $"SELECT {s}\r\n" +
                    $"FROM rechkp WITH(NOLOCK)\r\n" +
                    $"{DDTabJoin.InnerJoin_Rechkp_Rechkk}\r\n" +
                    $"{DDTabJoin.LeftJoin_Rechkp_Ael}\r\n" +
                    $"INNER JOIN koaelparpro WITH(NOLOCK) ON {nameof(koaelparpro.bppidnr)} = {nameof(rechkp.bpidnr)} and {nameof(koaelparpro.bppmankey)} = {nameof(rechkp.bpmankey)}\r\n" +
                    $"INNER JOIN koparpro WITH(NOLOCK) ON kppkz = {nameof(koaelparpro.bppkz)}\r\n" +
                    $"WHERE bpparpro = 1 and bpreserv = ''\r\n" +
                    $"{this.whereArtikel}\r\n" +
                    $"and {nameof(koaelparpro.bppmankey)} = {ExeStart.DDman.cAktiverMandant}\r\n" +
                    $"and {nameof(rechkk.bskundennr)} = {kdnr.CharExp()}\r\n" +
                    $"and bsoffen = 'R'\r\n" +
                    $"AND {nameof(rechkk.bszb)} != {cbkeinZahlIntervall.CharExp()}\r\n"; //  Verhindert, das Vk Parallelprotkolle auf Konsgantenrechnungen gezogen werden 

                // UNION ALL keeps duplicate rows. The order branch requires a non-empty bssammstat
                // instead of the open and payment-term checks, and the ORDER BY sorts both
                // branches together.
                cSql += $"UNION ALL SELECT {s}\r\n" +
                    $"FROM bestkp WITH(NOLOCK)\r\n" +
                    $"{DDTabJoin.InnerJoin_Bestkp_Bestkk} \r\n" +
                    $"{DDTabJoin.LeftJoin_Bestkp_Ael}\r\n" +
                    $"INNER JOIN koaelparpro WITH(NOLOCK) ON {nameof(koaelparpro.bppidnr)} = {nameof(rechkp.bpidnr)} and {nameof(koaelparpro.bppmankey)} = {nameof(rechkp.bpmankey)}\r\n" +
                    $"INNER JOIN koparpro WITH(NOLOCK) ON kppkz = {nameof(koaelparpro.bppkz)}\r\n" +
                    $"WHERE bpparpro = 1 and bpreserv = ''\r\n" +
                    $"{this.whereArtikel}\r\n" +
                    $"and {nameof(koaelparpro.bppmankey)} = {ExeStart.DDman.cAktiverMandant}\r\n" +
                    $"and {nameof(rechkk.bskundennr)} =  {kdnr.CharExp()}\r\n" +
                    $"and {nameof(bestkk.bssammstat)} != ''\r\n" +
                    $"ORDER by bsdatum, bpbelnr";

                cInform = DDRFreeSelect.bSuchToDataTable(cSql, "", new System.Data.SqlClient.SqlParameter("@aelid", aelid));
            }

            return cInform;
        }


        /// <summary>
        /// Ändert die Zahlungsbedingung des VkParPro-Belegs zur Zahlungsfreigabe und übernimmt Zahlungsbedingung und Fälligkeit in die Zeile.
        /// </summary>
        /// <param name="row">row, datarow; die vom Anwender ausgewählte Zeile enthält die Belegdaten, die im <see cref="BfAbw.Vk_Rechnung_Zb_Aendern"/> Verwendung finden</param>
        /// <param name="zbNeu"> Zahlungsbedingungsnummer neu</param>
        public void ZurZahlungFreigeben(DataRow row, int zbNeu)
        {
            DateTime bsfaelligOrg = row.Field<DateTime>(nameof(rechkk.bsfaellig));

            // The change is made by document id, type and number. The row is only touched when the
            // call reports success.
            DDretBool ok = BfAbw.Vk_Rechnung_Zb_Aendern(row.Field<int>(nameof(rechkp.bpbelid)), row.Field<string>(nameof(rechkp.bpbeltyp)), row.Field<int>(nameof(rechkp.bpbelnr)), zbNeu);
            if ((bool)ok)
            {
                // The invoice header is re-read by id so the row shows the stored values.
                // AcceptChanges keeps the row from appearing modified.
                using (Db db = new Db(false))
                {
                    int belegId = row.Field<int>(nameof(rechkp.bpbelid));
                    var ergKopf = db.Rechnungen.FirstOrDefault(x => x.BelegId == belegId);
                    if (ergKopf != null)
                    {
                        row.SetField<int>(nameof(rechkk.bszb), ergKopf.ZahlungsbedingungsNr);
                        row.SetField<DateTime?>(nameof(rechkk.bsfaellig), ergKopf.FaelligkeitsDatum);
                        row.AcceptChanges();
                    }
                }
            }
        }
    }
}
