/*
 * Builds and runs search queries over supplier-side documents, or locks a single document head,
 * depending on which lookup values the caller has supplied. fBuildAndSelect picks one of two
 * paths; the search path reads the lookup values once and uses them to choose a query mode in
 * eUnion23. It collects conditions in a Where list, assembles one SQL statement for that mode,
 * runs it through DDRFreeSelect and, for invoice modes, fills an open-amount column in C#. The
 * _rechnungGutschriften flag set by the search is also read later by BlockBelegID, so the instance
 * carries state between the two paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using priteTor;
using dnI18n;

namespace pelveRel.DorteRex.DDRForView
{
   /// <summary>
   /// Keeps the invoice-mode flag between calls, so one instance's search and lock paths must run
   /// in order.
   /// </summary>
   sealed internal class DDRVbsekkopf : DDRV000
   {
      /// <summary>
      /// Set by Get_DDretDataTable, and true only when the selected document type is exactly "R".
      /// BlockBelegID reads whatever the last search left here, or false before any search.
      /// </summary>
      bool _rechnungGutschriften;
      /// <summary>
      /// Index tables: the cb_Urbelegart and cb_KdBelTyp combo indexes select an entry from these
      /// arrays with ElementAt, so an index past the end throws.
      /// </summary>
      string[] _urBelTyp = DDlistCap.ListStringKeysForListCaption["_aeUrBelegart"];
      string[] _kdBelTyp = DDlistCap.ListStringKeysForListCaption["_aeKdBelegArt"];

      public DDRVbsekkopf()
      {
         // Names the tables this view reads, for the base class.
         aSqlTabellen = new[] { "bestlk", "rechlk", "rechlkwe", "fffelder" };
      }


      protected override DDretDataTable fBuildAndSelect()
      {
         DDretDataTable uRetDatTable;

         // Only the validity of "belLok" decides the path; the value read into blockbelegart is
         // not consulted.
         if (fGetLookUpValueIfValid("belLok", out bool blockbelegart))
            uRetDatTable = BlockBelegID();
         else   
            uRetDatTable = Get_DDretDataTable();

         return uRetDatTable;
      }
      private DDretDataTable Get_DDretDataTable()
      {
         string xBelegArt;

         // The validity results are ignored here, so cb_Beleg and lbBeleg are used as the lookup
         // left them.
         fGetLookUpValueIfValid("cb_Beleg", out bool cb_Beleg);
         fGetLookUpValueIfValid("cb_belegart", out string lbBeleg);
         _rechnungGutschriften = false;

         if (cb_Beleg)
         {
            // The second character of the selected type is a status code, e.g. "BX" gives lbstatkz
            // = X; a one-character type gives no status filter.
            xBelegArt = 1 < lbBeleg.Length ? lbBeleg.Substring(1, 1) : "";

            if (lbBeleg == "R")
               _rechnungGutschriften = true;
         }
         else
         {
            xBelegArt = "";

            // Without an explicit type, every key listed for the caption named by parameter 1 is
            // concatenated, e.g. keys B and L give "BL", which SqlWhereBelegArt turns into a LIKE
            // test.
            var a43DetailView = fGetParameterValue<string>(1);
            lbBeleg = string.Join("", DDlistCap.ListStringKeysForListCaption[a43DetailView]);
         }

         string lbUrTyp = "";
         var lbUrNr = 0;

         // An origin-document filter needs both the number and a type taken from _urBelTyp by
         // combo index.
         if (fGetLookUpValueIfValid("tUrbelegNr", out int cb_Urbelegnr))
         {
            fGetLookUpValueIfValid("cb_Urbelegart", out int cb_Urbelegart);
            lbUrTyp = _urBelTyp.ElementAt(cb_Urbelegart);
            lbUrNr = cb_Urbelegnr;
         }

         var Where = new List<string>();
         var urBelegWhere = "";
         var venstage = "";
         var venstagefld = "";
         var orderby = "";
         // A blank 15-character placeholder keeps the qschecknr column in every result; only the
         // cheque filter replaces it with the real column.
         var SkvValue = " SPACE(15) as qschecknr,";
         var rechlkdrJoin = "";

         fGetLookUpValueIfValid("tbeakz", out int tbeakz);
         fGetLookUpValueIfValid("cb_Datum", out bool cb_Datumt);
         fGetLookUpValueIfValid("cb_Edatum", out bool cb_Edatum);
         fGetLookUpValueIfValid("tmanummer", out int tmanummer);
         fGetLookUpValueIfValid("tmaname", out string tmaname);
         fGetLookUpValueIfValid("tHerst", out string tHerst);

         // Query mode: 1 and 2 search document heads, 3 and 4 search positions, 8 and 9 search
         // invoices without or with positions. It stays 0 if no branch sets it, which leaves the
         // statement empty.
         var eUnion23 = 0;
         if (!_rechnungGutschriften)
         {
            fGetLookUpValueIfValid("tbelegnr", out int tbelegnr);
            fGetLookUpValueIfValid("tSernr", out string tSernr);
            fGetLookUpValueIfValid("tmakat", out string tmakat);

            fGetLookUpValueIfValid("tRmaNr", out string tRmaNr);
            fGetLookUpValueIfValid("cb_MitRechnung", out bool mitRechnung);

            // Operator precedence groups this as (document number given and type chosen) OR (no
            // article, name, serial, manufacturer, catalog, RMA or date filter). Either case is
            // answered from heads alone.
            if (tbelegnr > 0 & cb_Beleg || tmanummer == 0 && string.IsNullOrWhiteSpace(tmaname) &&
                                                      string.IsNullOrWhiteSpace(tSernr) &&
                                                      string.IsNullOrWhiteSpace(tHerst) &&
                                                      string.IsNullOrWhiteSpace(tmakat) &&
                                                      string.IsNullOrWhiteSpace(tRmaNr) && !cb_Datumt)
            {
               // Mode 1 adds the invoice subqueries. It is chosen when no explicit type is set, or
               // when the type contains F or G and "with invoice" is checked. For example, type
               // "F" with mitRechnung gives 1, and type "B" gives 2.
               eUnion23 = cb_Beleg && !((lbBeleg.Contains("F") || lbBeleg.Contains("G")) && mitRechnung) ? 2 : 1;

               // A given document number replaces all other head filters except the type.
               if (tbelegnr == 0)
               {
                  Where.Add(SqlWhereBelegArt(lbBeleg));

                  if (!string.IsNullOrWhiteSpace(xBelegArt))
                     Where.Add("lbstatkz = " + SqlFuncString.CharExp(xBelegArt));
                  // The origin condition is kept outside Where because the head query appends it
                  // as raw text and later rewrites it for a UNION over positions.
                  if (!string.IsNullOrWhiteSpace(lbUrTyp))
                     urBelegWhere = $"and lbubelnr = {lbUrNr} and lbubeltyp = {SqlFuncString.CharExp(lbUrTyp)}";
                  if (tbeakz > 0)
                     Where.Add($"lbbeakz = {tbeakz}");
                  if (cb_Datumt)
                     Where.Add(SqlWhereDate("tdatumv", "tdatumb", "lbdatum"));
                  if (cb_Edatum)
                     Where.Add(SqlWhereDate("tEdatumv", "tEdatumb", "lbedatum"));
               }
               else
               {
                  // Reached with a number only when a type was also chosen, since the guard
                  // requires cb_Beleg in that case.
                  Where.Add($"lbbelnr = {tbelegnr}");
                  Where.Add(SqlWhereBelegArt(lbBeleg));
               }
            }
            else
            {
               // A catalog filter needs the aelka join, which mode 4 otherwise leaves out.
               var TNUrArtAdd = !string.IsNullOrWhiteSpace(tmakat);
               // True only when an article number is the sole filter. It adds the stock join in
               // mode 3 and puts the article conditions first in the WHERE.
               var SkvReq = tbeakz == 0 && !cb_Datumt && tmanummer > 0 && string.IsNullOrWhiteSpace(tmaname) &&
                                    string.IsNullOrWhiteSpace(tSernr) && string.IsNullOrWhiteSpace(tHerst) &&
                                    string.IsNullOrWhiteSpace(tmakat) && string.IsNullOrWhiteSpace(tRmaNr);
               // Join to serial numbers limited to sekltyp L; mode 3 always includes it, and mode
               // 4 gets it only for a serial filter.
               var TNOrzel = DDTabJoin.InnerJoin_Bestlp_Serien + " and sekltyp = 'L'";

               // Mode 3 starts from articles and carries the invoice-number subquery; mode 4
               // starts from heads.
               eUnion23 = cb_Beleg && (lbBeleg.Contains("F") || lbBeleg.Contains("G")) && mitRechnung ? 3 : 4;

               if (eUnion23 == 3)
               {
                  // In mode 3 the join text has every "ael" replaced by "bestlp", so positions
                  // attach to the article row the query starts from.
                  if (SkvReq)
                     venstage = $@"
ael WITH(NOLOCK) 
{DDTabJoin.InnerJoin_Ael_Aelka}
{DDTabJoin.InnerJoin_Bestlp_Ael.Replace("ael", "bestlp")}
{DDTabJoin.LeftJoin_Bestlp_Aellager}
{TNOrzel}
{DDTabJoin.InnerJoin_Bestlp_Bestlk}";
                  else
                     venstage = $@"
ael WITH(NOLOCK) 
{DDTabJoin.InnerJoin_Ael_Aelka}
{DDTabJoin.InnerJoin_Bestlp_Ael.Replace("ael", "bestlp")}
{TNOrzel}
{DDTabJoin.InnerJoin_Bestlp_Bestlk}";
               }
               else
               {
                  // The head-to-position join text with "bestlk" replaced by "bestlp", used so
                  // positions are joined onto the bestlk start table.
                  var TNVenstageAdd = DDTabJoin.LeftJoin_Bestlp_Bestlk.Replace("bestlk", "bestlp");

                  if (TNUrArtAdd)
                     venstage = $@"
bestlk WITH(NOLOCK) 
{TNVenstageAdd}
{DDTabJoin.LeftJoin_Bestlp_Aellager}
{DDTabJoin.InnerJoin_Bestlp_Ael}
{DDTabJoin.InnerJoin_Ael_Aelka}";
                  else
                     venstage = $@"
bestlk WITH(NOLOCK) 
{TNVenstageAdd}
{DDTabJoin.LeftJoin_Bestlp_Aellager}
{DDTabJoin.InnerJoin_Bestlp_Ael}";
               }

               if (!string.IsNullOrWhiteSpace(tSernr))
               {
                  venstagefld = " ,serien.sesernr ";
                  Where.Add(SqlFuncString.SqlWhere(tSernr, "serien.sesernr") + " and serien.seidnr = lpidnr ");

                  // Mode 3 already contains the serien join; appending it again would duplicate
                  // the alias.
                  if (!venstage.ToLower().Contains("serien"))
                     venstage += " " + TNOrzel;
               }

               Where.Add(SqlWhereBelegArt(lbBeleg));

               if (tbeakz > 0)
                  Where.Add($"lbbeakz = {tbeakz}");
               if (!string.IsNullOrWhiteSpace(lbUrTyp))
                  Where.Add($"lbubelnr = {lbUrNr} and lbubeltyp = {SqlFuncString.CharExp(lbUrTyp)}");

               if (cb_Datumt)
                  Where.Add(SqlWhereDate("tdatumv", "tdatumb", "lbdatum"));
               if (cb_Edatum)
                  Where.Add(SqlWhereDate("tEdatumv", "tEdatumb", "lbedatum"));

               // The delivery-date range on lptermin exists only in the position search.
               if (fGetLookUpValueIfValid("cb_DatumT", out bool cb_DatumT))
                  Where.Add(SqlWhereDate("tDatTerminV", "tDatTerminB", "lptermin"));
               if (!string.IsNullOrWhiteSpace(xBelegArt))
                  Where.Add("lbstatkz = " + SqlFuncString.CharExp(xBelegArt));

               orderby = "aranummer, lbdatum desc";

               fGetLookUpValueIfValid("cb_makat", out int cb_maart);
               // The article type is taken from the _ahPosArt list by combo index and always
               // filters artyp in position modes.
               var aposatz = DDlistCap.ListStringKeysForListCaption["_ahPosArt"].ElementAt(cb_maart);

               Where.Add("artyp = " + SqlFuncString.CharExp(aposatz));
               var ancWheres = new List<string>();

               if (tmanummer > 0)
               {
                  ancWheres.Add(SqlFuncString.SqlWhere(tmanummer.ToString(), "aranummer"));
                  orderby = "aranummer, lbdatum desc";
               }

               if (!string.IsNullOrWhiteSpace(tmaname) && Extensions.TrimAll(tmaname) != "*")
               {
                  var thesearch1 = SqlFuncString.SqlWhere(tmaname, string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "arben" : "aspben", false, true, false, false, false);
                  var thesearch2 = SqlFuncString.SqlWhere(tmaname, "lpzusben", false, true, false, false, false);

                  // Substring(5) removes the leading " AND " both conditions carry, so they can be
                  // ORed inside one parenthesis and match either the article name or the
                  // position's extra name.
                  ancWheres.Add($"({thesearch1.Substring(5)} OR {thesearch2.Substring(5)})");
                  orderby = "arben, lbdatum desc";
               }

               if (!string.IsNullOrWhiteSpace(tHerst))
               {
                  ancWheres.Add(SqlFuncString.SqlWhere(tHerst, "arkzselekt"));
                  orderby = "arben, lbdatum desc";
               }

               if (!string.IsNullOrWhiteSpace(tmakat))
                  ancWheres.Add(SqlFuncString.SqlWhere(tmakat, "kkkat"));

               // Both branches keep every condition and change only their order in the WHERE.
               if (SkvReq)
               {
                  ancWheres.AddRange(Where);
                  Where = ancWheres;
               }
               else
               {
                  Where.AddRange(ancWheres);
               }

               if (!string.IsNullOrWhiteSpace(tRmaNr))
               {
                  // "*" means any position that has an RMA number at all.
                  if (Extensions.TrimAll(tRmaNr) == "*")
                     Where.Add("lprmanr <> ' '");
                  else
                     Where.Add(SqlFuncString.SqlWhere(tRmaNr, "lprmanr"));
               }
            }

            if (fGetLookUpValueIfValid("tprojekt", out string tprojekt))
               Where.Add("lbprojekt = " + SqlFuncString.CharExp(tprojekt));
            // Warehouse and supplier-number filters apply only when no document number was given,
            // so a number search is not narrowed by them.
            if (fGetLookUpValueIfValid("cb_Lager", out bool cb_Lager) && tbelegnr == 0)
            {
               fGetLookUpValueIfValid("tLager", out string tLager);
               Where.Add("lplager = " + SqlFuncString.CharExp(tLager));
            }
            if (fGetLookUpValueIfValid("tKdBelNr", out int tKdBelNr))
            {
               fGetLookUpValueIfValid("cb_KdBelTyp", out int cb_KdBelTyp);
               var lpKndBelTyp = _kdBelTyp.ElementAt(cb_KdBelTyp);

               Where.Add($"lpkdbelnr = {tKdBelNr} and lpkdbeltyp = {SqlFuncString.CharExp(lpKndBelTyp)}");
            }
            if (fGetLookUpValueIfValid("tNummer", out int tNummer) && tbelegnr == 0)
               Where.Add("lbliefnr = " + SqlFuncString.CharExp(tNummer));
            if (fGetLookUpValueIfValid("tFil", out string tFil))
               Where.Add("lbfil = " + SqlFuncString.CharExp(tFil));
            if (fGetLookUpValueIfValid("tText", out string tText))
               Where.Add(SqlFuncString.SqlWhere(tText, "lbtext"));
            if (fGetLookUpValueIfValid("tLsNr", out string tLsNr))
               Where.Add(SqlFuncString.SqlWhere(tLsNr, "lblsnr"));
            if (fGetLookUpValueIfValid("cb_ohneStorno", out bool cb_ohneStorno))
               Where.Add("lbstbear = 0");

            // Every head and position query is limited to the active client.
            Where.Add($"lbmankey = {ExeStart.DDman.nAktiverMandant}");
         }
         else
         {
            if (fGetLookUpValueIfValid("tbelegnrstr", out string tbelegnrstr))
               Where.Add(SqlFuncString.SqlWhere(tbelegnrstr, "lrbelegnr"));
            if (tbeakz > 0)
               Where.Add($"lrbeakz = {tbeakz}");

            if (cb_Datumt)
               Where.Add(SqlWhereDate("tdatumv", "tdatumb", "lrdatum"));
            // Invoices have only one date, so the entry-date range also filters lrdatum.
            if (cb_Edatum)
               Where.Add(SqlWhereDate("tEdatumv", "tEdatumb", "lrdatum"));

            if (fGetLookUpValueIfValid("tNummer", out int tNummer))
               Where.Add("lrliefnr = " + SqlFuncString.CharExp(tNummer));

            // Any article, name or manufacturer filter switches to mode 9, which joins invoice
            // lines to articles; otherwise mode 8 lists invoice heads only.
            if (tmanummer > 0 || !string.IsNullOrWhiteSpace(tmaname) || !string.IsNullOrWhiteSpace(tHerst))
            {
               eUnion23 = 9;
               
               fGetLookUpValueIfValid("cb_makat", out int cb_maart);
               var aposatz = DDlistCap.ListStringKeysForListCaption["_ahPosArt"].ElementAt(cb_maart);
               
               Where.Add("artyp = " + SqlFuncString.CharExp(aposatz));
               var ancWheres = new List<string>();
               
               if (tmanummer > 0)
                  ancWheres.Add(SqlFuncString.SqlWhere(tmanummer.ToString(), "aranummer"));
               if (!string.IsNullOrWhiteSpace(tmaname) && Extensions.TrimAll(tmaname) != "*")
               {
                  var thesearch1 = SqlFuncString.SqlWhere(tmaname, string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "arben" : "aspben", false, true, false, false, false);
                  var thesearch2 = SqlFuncString.SqlWhere(tmaname, "lpzusben", false, true, false, false, false);

                  ancWheres.Add($"({thesearch1.Substring(5)} OR {thesearch2.Substring(5)})");
               }
               if (!string.IsNullOrWhiteSpace(tHerst))
                  ancWheres.Add(SqlFuncString.SqlWhere(tHerst, "arkzselekt"));

               Where.AddRange(ancWheres);
            }
            else
            {
               eUnion23 = 8;
            }

            // "*" finds every invoice with a cheque document. Any cheque filter also swaps the
            // placeholder column for ltdrbeleg and adds the rechlkdr join that supplies it.
            if (fGetLookUpValueIfValid("tschecknr", out string tschecknr))
            {
               if (Extensions.TrimAll(tschecknr) == "*")
                  Where.Add("ltdrbeleg <> SPACE(1)");
               else
                  Where.Add(SqlFuncString.SqlWhere(tschecknr, "ltdrbeleg"));

               SkvValue = "isnull(ltdrbeleg,SPACE(15)) as qschecknr,";
               rechlkdrJoin = " LEFT JOIN rechlkdr WITH(NOLOCK) ON ltdrnummer = lrdrnummer AND ltdrmankey = lrmankey ";
            }
            // Open invoices are those with lroffen = 'R'.
            if (fGetLookUpValueIfValid("cb_offen", out bool cb_offen))
               Where.Add("lroffen = 'R'");
            if (fGetLookUpValueIfValid("cb_OhneStorno", out bool cb_OhneStorno))
               Where.Add("lrstbear = 0");
            if (fGetLookUpValueIfValid("tFil", out string tFil))
               Where.Add("lrfil = " + SqlFuncString.CharExp(tFil));

            Where.Add($"lrmankey = {ExeStart.DDman.nAktiverMandant}");
         }

         // SqlWhere and SqlWhereDatum give their condition with a leading " AND ", which JoinToAnd adds itself.
         Where = Where.Select(x => x.StartsWith(" AND ") ? x.Substring(5) : x).ToList();
         var top = "";
         // A valid emptySuch limits each SELECT to that many rows, e.g. 50 gives SELECT DISTINCT
         // TOP 50.
         if (fGetLookUpValueIfValid("emptySuch", out int emptySuch))
         {
            top = $" TOP {emptySuch}";
         }

         string bSuchStmt = "";
         // Every branch returns the same core column names, using lb* aliases for invoice columns,
         // so callers can treat head and invoice results alike.
         switch (eUnion23)
         {
            // Kopfbelege
            case 1:
            case 2:

               string kvFields = $@" 
lbbeltyp,
lbbelnr,
lbbelid,
lbmankey,lblfmankey,lbfil,
lbubeltyp, lbubelnr,
STR(lbbelid, 10) AS xcBelId,
lbstatkz,
{SkvValue}
lbantwort,
lbdatum,
lbedatum,
lbstbear,
lberled,
lbekpreis,
lbtext, lbbestdat,
lbliefnr,
lbbeakz,
{DDTabIsnull.WaehrungMitVe("lbwaehrung")},
lbkdnummer,
lbsperr,
'' as xRma,
'' as lbhinweis,
lbekvers,
adname2,
'' as XSTORNO,
'' as xFeldBezug,
'bestlk' as xKopf
";

               if (eUnion23 == 1)
               {
                  // Mode 1 adds the first non-cancelled invoice number linked to the head, or
                  // empty, and how many such invoices exist, e.g. xLrCount 2 when two active
                  // invoices reference it.
                  kvFields += $@"
, cast(ISNULL((SELECT TOP 1 lrbelegnr FROM rechlkwe WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Rechlkwe_Rechlk}
 WHERE lrwbeltyp = lbbeltyp and lrwbelnr = lbbelnr and lrwmankey = lbmankey and lrstbear = 0
), '') as char(50)) as lrbelegnr
, IsNull((SELECT sum(case when lrbelegnr is null then 0 else 1 end)
 FROM rechlkwe WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Rechlkwe_Rechlk}
 WHERE lrwbeltyp = lbbeltyp and lrwbelnr = lbbelnr and lrwmankey = lbmankey and lrstbear = 0
), 0) as xLrCount";
               }

               var whatever = DDTabJoin.LeftJoin_Bestlp_Bestlk.Replace("bestlk", "bestlp");

               bSuchStmt = $@"
SELECT DISTINCT {top}
 {kvFields}
 FROM bestlk WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Bestlk_Lief}
 {DDTabJoin.InnerJoin_Lief_Adressen}
 {whatever}
 WHERE {Where.JoinToAnd(false)} {urBelegWhere}
";

               // The second SELECT repeats the query with the origin matched on positions, not on
               // the head. The rewrite has to follow building the first SELECT, which still needs
               // the lbubel form; lbubelnr = 5 becomes lpubelnr = 5.
               if (!string.IsNullOrWhiteSpace(urBelegWhere))
               {
                  urBelegWhere = VFPToolkit.Strings.StrTran(urBelegWhere, "lbubel", "lpubel");

                  bSuchStmt += $@"
 UNION SELECT DISTINCT {top}
 {kvFields}
 FROM bestlk WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Bestlk_Lief}
 {DDTabJoin.InnerJoin_Lief_Adressen}
 {whatever}
 WHERE {Where.JoinToAnd(false)} {urBelegWhere}
";
               }

               // Appended after any UNION, so it sorts the combined result.
               bSuchStmt += " ORDER BY lbbelnr";

               break;

            // Positionsbelege
            case 3:

               // xArtikel is "P" plus the order number when the position has one, otherwise the
               // article type plus the article number. The lrbelegnr subquery matches invoice
               // lines for the whole document (position 0) or for this position.
               bSuchStmt = $@"
SELECT DISTINCT {top}
lbbeltyp,
lbbelnr,
lbbelid,
lbmankey, lblfmankey, lbfil,
lbubeltyp, lbubelnr,
STR(lbbelid, 10) AS xcBelId,
lbstatkz,
{SkvValue}
lbantwort,
lbdatum,
lbedatum,
lbstbear,
lberled,
lbtext, lbbestdat,
aranummer,
'xArtikel' = case when lpbestnr <> ' ' then 'P' else isnull(ael.artyp, ' ') end +
 case when lpbestnr <> ' ' then lpbestnr
 else isnull(ael.aranummer, space({20})) end,
 CAST(ISNULL(aspben, arben) as VARCHAR({150})) as arben,
ardez,
arekdez,
lpposnr as xPosNr,
lpstueck,
lpgrund,
lpbestand,
lpekpreis,
lbekvers,
lpversand,
lpverpack,
lpversich,
lpversint,
lpzoll,
lpfracht,
lptermin,
lptermart,
{DDTabIsnull.WaehrungMitVe("lpwaehrung")},
lbkdnummer,
lbsperr,
'' as xRma,
'' as lbhinweis,
lbliefnr,
lbbeakz,
'' as XSTORNO,
'' as xFeldBezug,
'bestlk' as xKopf,
 cast(ISNULL((SELECT TOP 1 lrbelegnr FROM rechlkwe WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Rechlkwe_Rechlk}
 WHERE lrwbeltyp = lbbeltyp and lrwbelnr = lbbelnr and lrwmankey = lbmankey
 and (lrwposnr = 0 or lrwposnr = lpposnr)
), SPACE(15)) as char(50)) as lrbelegnr
 {venstagefld}
 FROM {venstage}
 {DDTabJoin.LeftJoin_Ael_Aelsprach}
 WHERE {Where.JoinToAnd(false)}
 ORDER BY {orderby}
";
               break;

            // Positionsbelege
            case 4:

               // Same position columns as mode 3 but without the invoice-number lookup; xRma is
               // widened to CHAR(254).
               bSuchStmt = $@"
SELECT DISTINCT {top}
lbbeltyp,
lbbelnr,
lbbelid,
lbmankey, lblfmankey, lbfil,
lbubeltyp, lbubelnr,
STR(lbbelid, 10) AS xcBelId,
lbstatkz,
{SkvValue}
lbantwort,
lbdatum,
lbedatum,
lbstbear,
lberled,
'' as lbhinweis,
lbtext, lbbestdat,
aranummer,
 'xArtikel' = case when lpbestnr <> ' ' then 'P' else isnull(ael.artyp, ' ') end +
 case when lpbestnr <> ' ' then lpbestnr
 else isnull(ael.aranummer, space({20})) end,
 CAST(ISNULL(aspben, arben) as VARCHAR({150})) as arben,
ardez,
arekdez,
lpposnr as xPosNr,
lpstueck,
lpgrund,
lpbestand,
lpekpreis,
lptermin,
lptermart,
lbekvers,
lpversand,
lpverpack,
lpversich,
lpversint,
lpzoll,
lpfracht,
{DDTabIsnull.WaehrungMitVe("lpwaehrung")},
lbkdnummer,
lbsperr,
cast('' as CHAR(254)) as xRma,
lbliefnr,
lbbeakz,
'' as XSTORNO,
'' as xFeldBezug,
'bestlk' as xKopf
 {venstagefld}
 FROM {venstage}
 {DDTabJoin.LeftJoin_Ael_Aelsprach}
 WHERE {Where.JoinToAnd(false)}
 ORDER BY {orderby}
";
               break;

            // Kopfbelege
            case 7:

               // Head columns as in modes 1 and 2, sorted newest first, without the address join
               // or origin UNION.
               whatever = DDTabJoin.LeftJoin_Bestlp_Bestlk.Replace("bestlk", "bestlp");

               bSuchStmt = $@"
SELECT DISTINCT {top}
lbbeltyp,
lbbelnr,
lbbelid,
lbmankey, lblfmankey, lbfil,
lbubeltyp, lbubelnr,
STR(lbbelid, 10) AS xcBelId,
lbstatkz,
{SkvValue}
lbantwort,
lbdatum,
lbedatum,
lbstbear,
lberled,
lbekpreis,
lbtext, lbbestdat,
lbliefnr,
lbbeakz,
{DDTabIsnull.WaehrungMitVe("lbwaehrung")},
lbkdnummer,
lbsperr,
'' as xRma,
'' as lbhinweis,
lbekvers,
adname2,
'' as XSTORNO,
'' as xFeldBezug,
'bestlk' as xKopf
 FROM bestlk WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Bestlk_Lief}
 {whatever}
 WHERE {Where.JoinToAnd(false)}
 ORDER BY lbdatum DESC, lbbeltyp DESC, lbbelnr DESC
";
               break;

            // Kopfbelege Rechnungsbelege
            case 8:

               var qsRechKsSelect = "";

               // Unless invoice positions are entered, each invoice shows the summed lbbetrag of
               // its linked goods-receipt documents; xRgWeDiff starts at 0.
               if (!ExeStart.DDve._ve630EkRechnungenPositionenErfassen)
               {
                  qsRechKsSelect = $@"
 ISNULL((SELECT sum(lbbetrag) FROM rechlkwe WITH(NOLOCK)
 {DDTabJoin.InnerJoin_Rechlkwe_Bestlk}
 WHERE lrbelid = lrwbelid
 ), 0) as xWeBetrag,
 CAST(0 as DEC(15,2)) as xRgWeDiff,
";
               }

               // Invoice heads renamed to the head column names. The supplier join uses the
               // supplier client key, the currency falls back to the default code when blank, and
               // xOffen is a 0 placeholder filled after loading.
               bSuchStmt = $@"
SELECT DISTINCT {top}
lrbelegtyp as lbbeltyp,
lrbelegnr as lbbelnr,
lrbelid as lbbelid,
lrmankey, {ExeStart.DDman.nLief} as lblfmankey, lrfil,
' ' as lbubeltyp, 0 as lbubelnr,
STR(lrbelid, 10) AS xcBelId,
' ' as lbstatkz,
{SkvValue}
' ' as lbantwort,
lrdatum as lbdatum,
lrdatum as lbedatum,
lrstbear as lbstbear,
'' as lberled,
lrbrutto as lbekpreis,
lrtext as lbtext, cast(null as datetime) as lbbestdat,
lrliefnr as lbliefnr,
' ' as lbhinweis,
lrbeakz as lbbeakz,
CASE WHEN lrwaehrung = '' THEN {SqlFuncString.CharExp(ExeStart.DDve._ve006Waehrungskuerzel)} 
ELSE lrwaehrung END as lbwaehrung,
0 as lbkdnummer,
'' as lbsperr,
cast('' as CHAR(254)) as xRma,
0 as lbekvers,
adname2,
'' as XSTORNO,
'' as xFeldBezug,
CAST(0 AS DECIMAL(16,2)) as xOffen,
lrfaellig, lroffen, lrbrutto, lrgezahlt, lrzahlbet, lrzahldat, lrzahlkenn, lropk, lrwaehrung, lrukurs, lrueinh,
{qsRechKsSelect}
'rechlk' as xKopf
 FROM rechlk WITH(NOLOCK)
 {rechlkdrJoin}
 left join lief WITH(NOLOCK) ON lfnummer = lrliefnr and lfmankey = {ExeStart.DDman.nLief}
 {DDTabJoin.InnerJoin_Lief_Adressen}
 WHERE {Where.JoinToAnd(false)}
 ORDER BY lbdatum DESC, lbbeltyp DESC, lbbelnr DESC
";
               break;

            // Kopfbelege Rechnungsbelege mit Positionen
            case 9:

               // The invoice head columns plus line quantity, line price and article data, shared
               // by both halves of the UNION below.
               var SkvReqSelcetFields = $@"
lrbelegtyp as lbbeltyp,
lrbelegnr as lbbelnr,
lrbelid as lbbelid,
lrmankey, {ExeStart.DDman.nLief} as lblfmankey, lrfil,
' ' as lbubeltyp, 0 as lbubelnr,
STR(lrbelid, 10) AS xcBelId,
' ' as lbstatkz,
{SkvValue}
' ' as lbantwort,
lrdatum as lbdatum,
lrdatum as lbedatum,
lrstbear as lbstbear,
'' as lberled,
lrbrutto as lbekpreis,
lrtext as lbtext, cast(null as datetime) as lbbestdat,
lrliefnr as lbliefnr,
' ' as lbhinweis,
lrbeakz as lbbeakz,
CASE WHEN lrwaehrung = '' THEN {SqlFuncString.CharExp(ExeStart.DDve._ve006Waehrungskuerzel)} 
ELSE lrwaehrung END as lbwaehrung,
0 as lbkdnummer,
'' as lbsperr,
cast('' as CHAR(254)) as xRma,
0 as lbekvers,
adname2,
CAST(0 AS DECIMAL(16,2)) as xOffen,
lrfaellig, lroffen, lrbrutto, lrgezahlt, lrzahlbet,lrzahldat , lrzahlkenn, lropk,
rechlkwe.lrwstueck as lpstueck,
rechlkwe.lrwlfpreis as lpekpreis,
aranummer,
'xArtikel' = isnull(ael.artyp, ' ') +
 case when lpbestnr <> ' ' then lpbestnr
 else isnull(ael.aranummer, space({20})) end,
 CAST(ISNULL(aspben, arben) as VARCHAR({150})) as arben,
ardez,
arekdez,
'' as XSTORNO,
'' as xFeldBezug,
'rechlk' as xKopf
";

               var lrwJoins = DDTabJoin.LeftJoin_Rechlkwe_Rechlk.Replace("rechlk", "rechlkwe");

               // The first half joins each invoice line to its matching order position; the second
               // joins it to the order document without the position number. Both keep only lines
               // with lrwposnr > 0, and UNION removes duplicate rows.
               bSuchStmt = $@"
SELECT DISTINCT {top}
 {SkvReqSelcetFields}
 FROM rechlk WITH(NOLOCK)
 {rechlkdrJoin}
 {lrwJoins}
 left join lief WITH(NOLOCK) ON lfnummer = lrliefnr and lfmankey = {ExeStart.DDman.nLief}
 {DDTabJoin.InnerJoin_Lief_Adressen}
 LEFT JOIN ael WITH(NOLOCK) on lrwidnr = aridnr
 {DDTabJoin.LeftJoin_Ael_Aelsprach}
 INNER JOIN bestlp WITH(NOLOCK) ON lrwbeltyp = lpbeltyp and lrwbelnr = lpbelnr and lrwmankey = lpmankey
 and lrwposnr = lpposnr
 WHERE {Where.JoinToAnd(false)}
 and lrwposnr > 0
 UNION SELECT DISTINCT {top}
 {SkvReqSelcetFields}
 FROM rechlk WITH(NOLOCK)
 {rechlkdrJoin}
 {lrwJoins}
 left join lief WITH(NOLOCK) ON lfnummer = lrliefnr and lfmankey = {ExeStart.DDman.nLief}
 {DDTabJoin.InnerJoin_Lief_Adressen}
 LEFT JOIN ael WITH(NOLOCK) on lrwidnr = aridnr
 {DDTabJoin.LeftJoin_Ael_Aelsprach}
 INNER JOIN bestlp WITH(NOLOCK) ON lrwbeltyp = lpbeltyp and lrwbelnr = lpbelnr and lrwmankey = lpmankey
 WHERE {Where.JoinToAnd(false)}
 and lrwposnr > 0
 ORDER BY lbdatum DESC, lbbeltyp DESC, lbbelnr DESC
";
               break;
         }

         // On failure the result is returned as is, without the open-amount pass.
         var theUserSearch = DDRFreeSelect.bSuchToDataTable(bSuchStmt);
         if (theUserSearch.elOk && (eUnion23 == 8 || eUnion23 == 9))
         {
            foreach (var currRow in theUserSearch.DataTable.AsEnumerable())
            {
               // Only non-cancelled invoices with a due date and an open flag get an open amount,
               // e.g. gross 119.00 minus paid 50.00 gives 69.00; others keep 0.
               if (currRow.IsFieldEmpty("lbstbear") && !currRow.IsFieldEmpty("lrfaellig") && !currRow.IsFieldEmpty("lroffen"))
               {
                  currRow.SetField("xoffen", currRow.GetDec("lrbrutto") - currRow.GetDec("lrgezahlt"));
               }
            }
         }

         return theUserSearch;
      }
      private DDretDataTable BlockBelegID()
      {
         // Connects separately for this call and disconnects before returning, whatever the
         // outcome.
         var bfSql = new BfSqlWrite("oTran");
         var bret = bfSql.bConnect();

         // In invoice mode no transaction or lock is attempted, so the reported status is that of
         // the connection alone.
         if (!_rechnungGutschriften)
         {
            if (bret.elOk)
            {
               // Each step runs only if the previous one succeeded, and bret carries the first
               // failure forward into the result row.
               bret = bfSql.bTranBegin("Bsekkopf");
            }

            if (bret.elOk)
            {
               fGetLookUpValueIfValid("belegID", out int belegid);
               // Locks the bestlk row whose lbbelid equals the belegID lookup value.
               bret = bfSql.bLock(cTabName: "bestlk", cWhere: $"lbbelid = {belegid}");
            }
         }

         // Returns one row holding the lock outcome and message; bsxk is always empty here.
         var uBlockBelegid = new DataTable();
         uBlockBelegid.Columns.Add("bsxk", typeof(string));
         uBlockBelegid.Columns.Add("elOk", typeof(bool));
         uBlockBelegid.Columns.Add("ecMessage", typeof(string));

         uBlockBelegid.Rows.Add("", bret.elOk, bret.ecMessage);

         bfSql.bDisConnect();

         return new DDretDataTable(1, uBlockBelegid);
      }


      private string SqlWhereBelegArt(string belegArt)
      {
         // One character gives an equality test. Several characters are treated as a set, e.g.
         // "BL" matches rows whose lbbeltyp occurs in "BL", so types B and L both qualify.
         return belegArt.Length == 1
                  ? "lbbeltyp = " + SqlFuncString.CharExp(belegArt)
                  : SqlFuncString.CharExp(belegArt) + " Like '%'+ lbbeltyp + '%'";
      }
      private string SqlWhereDate(string von, string bis, string feldName)
      {
         // Reads the from and to lookups as nullable dates and leaves the handling of missing
         // bounds to SqlWhereDatum.
         fGetLookUpValueIfValid(von, out DateTime? cb_Datumv);
         fGetLookUpValueIfValid(bis, out DateTime? cb_Datumb);

         return SqlFuncString.SqlWhereDatum(feldName, cb_Datumv, cb_Datumb, false);
      }
   }
}
