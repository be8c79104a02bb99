/*
 * Runs a sales-document search for a lookup view and returns the found document heads as a
 * DDretDataTable. The search criteria come from mask values, read with fGetLookUpValueIfValid, and
 * from call parameters, read with fGetParameterValue. Get_DDretDataTable collects the criteria as
 * T-SQL WHERE fragments and picks bestkk, rechkk or both as head tables. It fills the session temp
 * table #tmpBsForm, reads the heads back, then loads their positions over the same connection and
 * derives per-head availability flags in memory. When the belLok lookup is valid, BlockBelegID
 * runs instead and locks one document row inside a transaction.
 */
namespace pelveRel.DorteRex.DDRForView
{
    using fenvoBex;
    using dnI18n;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using VFPToolkit;
    using pelveRel.Linq;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Lookup class built on DDRV000; fBuildAndSelect is the override that runs the search.
    /// </summary>
    internal sealed class DDRVbsvkkopf : DDRV000
    {
        /// <summary>
        /// Fills the inherited aSqlTabellen with the head, position and field table names tied to
        /// this view.
        /// </summary>
        public DDRVbsvkkopf() => this.aSqlTabellen = new[] { "bestkk", "bestkp", "rechkk", "rechkp", "fffelder" };

        /// <summary>
        /// BuildSELECT
        /// </summary>
        /// <returns></returns>
        protected override DDretDataTable fBuildAndSelect()
        {
            // Sonderfall BelID-Sperre
            if (this.fGetLookUpValueIfValid("belLok", out bool belLok))
            {
                // Only whether the belLok lookup is valid decides the branch; the bool read into
                // belLok is not tested.
                return this.BlockBelegID();
            }
            else
            {
                // normaler Fall der Belegsuche
                return this.Get_DDretDataTable();
            }
        }

        /// <summary>
        /// Builds and runs the search in five stages. It reads the number and type inputs, chooses
        /// the tables, and fills the where list. It then assembles one SELECT INTO #tmpBsForm
        /// statement, head-only or over positions. Last, it loads the positions of the found heads
        /// and writes the xVKopf, xLfBelTyp, xLfBelNr and xKCStueck columns into the head table.
        /// Every step after the SQL text depends on the column names and aliases given in these
        /// select lists.
        /// </summary>
        private DDretDataTable Get_DDretDataTable()
        {
            // Used only when the ve871 setting is on; the number is then kept as text, without its
            // leading type letter.
            string scnBelNr = ""; // Belegnummer aus Suchmaske
            string scnBelArt = ""; // Belegart aus Suchmaske

            // Used only when the ve871 setting is off. A value above zero marks a search for one
            // specific document.
            int nBelNr = 0; // Belegnummer
            // With ve871 on, a leading letter in the number field is the document type. For
            // example, "R1234" gives scnBelArt "R" and scnBelNr "1234", while "1234" leaves
            // scnBelArt empty. With ve871 off, the field is read as an int and no type can be
            // typed.
            if (ExeStart.DDve._ve871VkBelegeSuchenMitBelegart)
            {
                this.fGetLookUpValueIfValid("tbelegnr", out string belegNrEingabe);
                scnBelNr = belegNrEingabe.TrimAll();
                // The empty check must come first, because indexing [0] on an empty string would
                // throw.
                bool belArtFound = (!string.IsNullOrEmpty(belegNrEingabe) && char.IsLetter(belegNrEingabe[0]));
                if (belArtFound)
                {
                    scnBelArt = belegNrEingabe.Substring(0, 1);
                    scnBelNr = scnBelNr.Substring(1);
                }
            }
            else
            {
                this.fGetLookUpValueIfValid("tbelegnr", out nBelNr);
            }

            // Set only for the offer-status combo entries "Ax", "Ay" and "Az". Further down, it
            // becomes a bsangstat filter. When it stays empty, offers with bsangstat X or Y are
            // excluded.
            string cLastBelArtAndSZ_BelArtKiZ = ""; // Angebotsstatus aus der Belegart-Auswahl
            string cStatkz; // Statuskennzeichen aus der Belegart-Auswahl

            string cBelArt; // Belegarten in SQL-Format
            string cBelArtFilterKiZ; // Kennzeichen der gesuchten Belegarten
            // True means one type, compared with "bsbeltyp = x" against a single head table. False
            // means a list, compared with "bsbeltyp in (...)", possibly over bestkk plus rechkk.
            bool lSql1Statt2; // Suche nur auf einer Tabelle RECHKK|BESTKK

            // The document types come from the first of three sources that applies: a letter typed
            // with the number, the type combo when cb_Beleg is valid, or the caption key passed as
            // parameter 1.
            if (!string.IsNullOrWhiteSpace(scnBelArt))
            {
                // Belegart wurde mit der Belegnummer eingegeben
                cBelArtFilterKiZ = scnBelArt;
                // CharExp yields the literal that the later bsbeltyp comparisons insert directly
                // into the SQL. The ?? "" guards against a null result.
                cBelArt = cBelArtFilterKiZ.CharExp() ?? "";
                cStatkz = "";
                lSql1Statt2 = true;
            }
            else if (this.fGetLookUpValueIfValid("cb_Beleg", out bool belSeitenSpaltenActive))
            {
                this.fGetLookUpValueIfValid("cb_belegart", out string belegart_cb_text);

                // "U*" searches the four types F, G, M and N as a list. Because lSql1Statt2 is
                // false, the table choice below then depends on parameter 2.
                if (belegart_cb_text == "U*") // alle
                {
                    cBelArtFilterKiZ = "";
                    cStatkz = "";
                    lSql1Statt2 = false;
                    cBelArt = @"'F', 'G', 'M', 'N'";
                }
                else if (belegart_cb_text == "Ax" || belegart_cb_text == "Ay" || belegart_cb_text == "Az") // Angebote mit Angebotsstatus
                {
                    // The whole combo text, such as "Ay", is kept for the bsangstat filter, while
                    // the type itself is fixed to A.
                    cLastBelArtAndSZ_BelArtKiZ = belegart_cb_text;
                    cBelArtFilterKiZ = "A";
                    cStatkz = "";
                    cBelArt = @"'A'";
                    lSql1Statt2 = true;
                }
                else // ein ganz spezieller Belegtyp aus der langen Liste
                {
                    // The first character is the type and the first two characters are the status
                    // code for GetStatkzWhere. For example, "LT" gives cBelArtFilterKiZ "L" and
                    // cStatkz "LT". A one-character text leaves cStatkz empty, and an empty text
                    // leaves all three empty.
                    cBelArtFilterKiZ = belegart_cb_text.Length > 0 ? belegart_cb_text.Substring(0, 1) : "";
                    cBelArt = cBelArtFilterKiZ.CharExp() ?? "";
                    cStatkz = (belegart_cb_text.Length > 1 ? belegart_cb_text.Substring(0, 2) : "");
                    lSql1Statt2 = true;
                }
            }
            else
            {
                // Belegarten aus der Listenbeschriftung des Aufrufparameters
                cBelArtFilterKiZ = "";
                cStatkz = "";
                cBelArt = "";
                lSql1Statt2 = false;

                // Parameter 1 is a caption key. Its entry in
                // DDlistCap.ListStringKeysForListCaption supplies the list keys, and each key's
                // first character is a document type.
                string cvt_LZ = this.fGetParameterValue<string>(1);

                string[] BelTypenAdditional = dnI18n.DDlistCap.ListStringKeysForListCaption[cvt_LZ];

                // Each distinct first letter is added once, in order of first appearance. For
                // example, keys starting L, L, K give cBelArtFilterKiZ "LK", and cBelArt gets one
                // literal per letter, each preceded by ", ".
                foreach (var dr in BelTypenAdditional)
                {
                    string xyBelArt = dr.Substring(0, 1);
                    // This check keeps a letter that repeats across several keys from appearing
                    // twice in the IN list.
                    if (!cBelArtFilterKiZ.Contains(xyBelArt))
                    {
                        cBelArtFilterKiZ += xyBelArt;
                        cBelArt = $"{cBelArt}, {xyBelArt.CharExp()}";
                    }
                }

                if (!string.IsNullOrWhiteSpace(cBelArt))
                {
                    // Drops the leading comma left by the first loop pass. The space after it
                    // stays, which is harmless inside "in ( ... )".
                    cBelArt = cBelArt.Substring(1);
                }
            }

            string scvtTBelegUrNr = ""; // Urbelegnummer aus Suchmaske
            string scvtTBelegUrArt = ""; // Urbelegart aus Suchmaske
            int cvtTUrBeleg; // Urbeleg-Belegnummer

            string cvtTUrBelegArt;
            // The original-document number is split the same way as the document number.
            // int.TryParse leaves cvtTUrBeleg at 0 when the rest is not a number, for example for
            // "R" alone.
            if (ExeStart.DDve._ve871VkBelegeSuchenMitBelegart)
            {
                this.fGetLookUpValueIfValid("tUrbelegnr", out scvtTBelegUrNr);
                bool belArtFound = (!(string.IsNullOrEmpty(scvtTBelegUrNr)) && char.IsLetter(scvtTBelegUrNr[0]));
                if (belArtFound)
                {
                    scvtTBelegUrArt = scvtTBelegUrNr.Substring(0, 1);
                    scvtTBelegUrNr = scvtTBelegUrNr.Substring(1);
                }
                int.TryParse(scvtTBelegUrNr, out cvtTUrBeleg);
            }
            else
            {
                this.fGetLookUpValueIfValid("tUrbelegnr", out cvtTUrBeleg);
            }

            // The original-document type combo is consulted only when no letter was typed and the
            // number is above zero. Without a type, the original-document filter below is not
            // added at all.
            if (string.IsNullOrWhiteSpace(scvtTBelegUrArt) && cvtTUrBeleg > 0)
            {
                if (this.fGetLookUpValueIfValid("cb_Urbelegart", out cvtTUrBelegArt))
                {
                    // Belegart des Urbelegs aus Combobox
                    scvtTBelegUrArt = cvtTUrBelegArt.Substring(0, 1);
                }
            }

            // SequelTabelle bestkk/rechkk
            string tabelle;

            // SequelTabelle bestkp/rechkp
            string tabelleP;

            // zweite Kopftabelle fürs UNION
            string tabelle2 = "";

            // zweite Positionstabelle fürs UNION
            string tabelle2P = "";

            // Parameter 2 names the caller's target. It chooses the tables here and adds extra
            // filters or columns for "BEKK", "EKKDBEL", "KdWaBEEK" and "KdBelegBEEK".
            string cRetFile = this.fGetParameterValue<string>(2);

            // In list mode, "BEKK" searches rechkk/rechkp only, and any other target searches
            // bestkk/bestkp with rechkk/rechkp as the UNION partner. In single-type mode, the
            // letters A, B, K, L and J go to bestkk; all other letters go to rechkk.
            // string.Contains("") is true, so an empty filter counts as one of those letters.
            if (!lSql1Statt2)
            {
                if (cRetFile == "BEKK")
                {
                    tabelle = "rechkk";
                    tabelleP = "rechkp";
                }
                else
                {
                    tabelle = "bestkk";
                    tabelleP = "bestkp";
                    tabelle2 = "rechkk";
                    tabelle2P = "rechkp";
                }
            }
            else if ("ABKLJ".Contains(cBelArtFilterKiZ))
            {
                tabelle = "bestkk";
                tabelleP = "bestkp";
            }
            else
            {
                tabelle = "rechkk";
                tabelleP = "rechkp";
            }

            // SqlWhere
            List<string> where = new List<string>();

            // GetBeakzInListe returns "NULL" when no numeric value is found, and "bsbeakz in
            // (NULL)" then matches no row.
            if (this.fGetLookUpValueIfValid("sBeaFilter", out string beaFilter))
            {
                where.Add("bsbeakz in (" + this.GetBeakzInListe(beaFilter) + ")");
            }

            // The global category filter is appended as given, as one more ANDed condition.
            if (!string.IsNullOrWhiteSpace(ExeStart.DDbea.XKATFILTERWHERE))
            {
                where.Add(ExeStart.DDbea.XKATFILTERWHERE);
            }

            // For these three targets, only heads with bsstbear = 0 are found.
            if (cRetFile == "EKKDBEL" || cRetFile == "KdWaBEEK" || cRetFile == "KdBelegBEEK")
            {
                where.Add("bsstbear = 0");
            }

            // These position-related inputs are read up front because the next condition uses them
            // to decide between a head-only search and a position search.
            this.fGetLookUpValueIfValid("tmanummer", out int nicvtAranummer);
            this.fGetLookUpValueIfValid("tSernr", out string cvt_tsernr);
            this.fGetLookUpValueIfValid("tPaket", out string cvt_tpaket);
            this.fGetLookUpValueIfValid("tschecknr", out string rsposnr);
            this.fGetLookUpValueIfValid("tmakat", out string cvt_tmakat);
            this.fGetLookUpValueIfValid("tHerst", out string kzvtTsk);
            this.fGetLookUpValueIfValid("tKdArtNr", out string tkdartnr);
            this.fGetLookUpValueIfValid("cb_Vorb", out int nicvtIpreserv);
            this.fGetLookUpValueIfValid("tEingNr", out string cvt_eingnr);
            this.fGetLookUpValueIfValid("tSammRmaNr", out string cvtSammRmaNr);
            this.fGetLookUpValueIfValid("cb_Datum", out bool checkdate);

            // When true, the search runs across clients. The final bsmankey filter on the active
            // client is left out, and so is the lpmankey clause in the tEkBeleg filter.
            bool ladd = (cRetFile == "KdBelegBeek" || cRetFile == "EKKDBEL") && ExeStart.DDve._ve875EinkaufMandantenuebegreifend;

            // SqlOrderBy
            string orderBy = "";

            // FROM-Teil der Positionssuche
            string unionTab = "";

            // FROM-Teil der Positionssuche fürs UNION
            string unionTabRecheKp = "";

            // Kopftabelle des Ergebnisses
            string kopfTabelle = "";

            // spezieller Join, falls Suche nach Checknr. durchgeführt wird
            string joinKopfPostenRsk = " left join rechkkdr with (nolock) on bsdrnummer = btdrnummer and bsmankey = btdrmankey ";

            // Joins heads to customers and addresses. Every FROM part below appends it, so the
            // adname2 column in the head select list resolves.
            string joinKopfKunden = DDTabJoin.LeftJoin_Bestkk_Kunden + " " + DDTabJoin.InnerJoin_Kunden_Adressen;

            // Die qscheckNrZeile: für die Checknr.bei RSK
            string qscheckNrZeile = " SPACE(15) as qschecknr,";

            // 1 means a head-only search, 2 means a search through positions. Further down, this
            // value picks the select list and the shape of the SQL.
            int nSuchArt;

            // Suche nur über die Belegköpfe, falls keine Positionsfelder gefüllt sind
            if ((nBelNr > 0 & lSql1Statt2)
                || (nicvtAranummer == 0
                    && String.IsNullOrWhiteSpace(cvt_tsernr)
                    && String.IsNullOrWhiteSpace(cvt_tpaket)
                    && String.IsNullOrWhiteSpace(rsposnr)
                    && String.IsNullOrWhiteSpace(cvt_tmakat)
                    && String.IsNullOrWhiteSpace(kzvtTsk)
                    && String.IsNullOrWhiteSpace(tkdartnr)
                    && nicvtIpreserv != 1
                    && nicvtIpreserv != 2
                    && nicvtIpreserv != 5
                    && !checkdate)
            )
            {
                // The head-only search is chosen in two cases: when an int number is given
                // together with a single type, or when no position field is filled, cb_Vorb is not
                // 1, 2 or 5, and cb_Datum is off. A filled serial, package, check, article,
                // category, manufacturer or customer article field forces the position search.
                nSuchArt = 1;
                int nicvtBeakz;
                // With no number, all mask filters apply. With a number, only the number and type
                // filters are added, and the lager, project and customer filters further down are
                // skipped as well.
                if (nBelNr == 0 && string.IsNullOrWhiteSpace(scnBelNr))
                {
                    if (lSql1Statt2)
                    {
                        where.Add($"bsbeltyp = {cBelArt}");
                    }
                    else
                    {
                        where.Add($"bsbeltyp in ({cBelArt})");
                    }

                    // The original-document filter also finds heads of type W when one of their
                    // rechkp positions points to the original document, through the EXISTS
                    // subquery.
                    if (!String.IsNullOrWhiteSpace(scvtTBelegUrArt))
                    {
                        where.Add($"(bsubelnr = {cvtTUrBeleg} and bsubeltyp = {SqlFuncString.CharExp(scvtTBelegUrArt)} OR bsbeltyp = 'W' and EXISTS ( SELECT * FROM RECHKP as xWE WITH(NOLOCK) WHERE xWE.bpbelid = bsbelid and xWE.bpubelnr = {cvtTUrBeleg} and xWE.bpubeltyp = {SqlFuncString.CharExp(scvtTBelegUrArt)}))");
                    }

                    // Keeps only heads linked through BESTLP to the entered purchase document
                    // number. The EXISTS text is left open so the optional lpmankey clause can go
                    // inside it. Both branches must append the closing parenthesis.
                    if (this.fGetLookUpValueIfValid<int>("tEkBeleg", out int eKBelegNummer))
                    {
                        string lcnPOnWhere_VorVorkasse_InEksuchFormBefehl
                            = "exists ( SELECT * FROM BESTLP WITH(NOLOCK) WHERE " +
                              "lpkdbeltyp = bsbeltyp " +
                              $"and lpkdbelnr = bsbelnr and lpkdmankey = bsmankey and lpbelnr = {eKBelegNummer}";

                        if (!ladd)
                        {
                            lcnPOnWhere_VorVorkasse_InEksuchFormBefehl += " and lpmankey = " + ExeStart.DDman.nAktiverMandant + ")";
                        }
                        else
                        {
                            lcnPOnWhere_VorVorkasse_InEksuchFormBefehl += ")";
                        }
                        where.Add(lcnPOnWhere_VorVorkasse_InEksuchFormBefehl);
                    }

                    // GetBeakzCaption picks the column from the beaCaption lookup. For an unknown
                    // caption it returns an empty string, and that string is still added to the
                    // list.
                    if (this.fGetLookUpValueIfValid("tbeakz", out nicvtBeakz))
                    {
                        where.Add(this.GetBeakzCaption(nicvtBeakz));
                    }

                    if (this.fGetLookUpValueIfValid("tFil", out string cvt_tFil))
                    {
                        where.Add($"bsfil = {cvt_tFil.CharExp()}");
                    }

                    if (this.fGetLookUpValueIfValid("tZb", out string cvt_tZb))
                    {
                        where.Add($"bszb = {cvt_tZb.CharExp()}");
                    }

                    if (checkdate)
                    {
                        where.Add(this.SqlWhereDate("tdatumv", "tdatumb", "bsdatum"));
                    }

                    if (this.fGetLookUpValueIfValid("cb_Edatum", out bool cvt_cb_Edatum))
                    {
                        where.Add(this.SqlWhereDate("tEdatumv", "tEdatumb", "bsedatum"));
                    }

                    this.GetStatkzWhere(ref where, cStatkz);

                    // An entry of "*" means no filter. Otherwise, the text is matched against both
                    // bstext and bstextkund, joined with OR.
                    if (this.fGetLookUpValueIfValid("tText", out string cvt_tText) && cvt_tText.TrimAll() != "*")
                    {
                        where.Add($"({cvt_tText.SqlWhere("bstext", false, true, false, false, true)} or {cvt_tText.SqlWhere("bstextkund", false, true, false, false, true)})");
                    }

                    if (this.fGetLookUpValueIfValid("tBestNr", out string cvt_tBestNr) && cvt_tBestNr.TrimAll() != "*")
                    {
                        where.Add(cvt_tBestNr.SqlWhere("bsbestnr", lctrim: true) ?? "");
                    }

                    // bweingnr and bwsammrmanr are bestw/rechw columns. The matching joins are
                    // added later, because these two inputs fill joinKopfAngebotBestWesuch and
                    // joinKopf1AngebotRechWesuch.
                    if (!String.IsNullOrWhiteSpace(cvt_eingnr) && cvt_eingnr.TrimAll() != "*")
                    {
                        where.Add(cvt_eingnr.SqlWhere("bweingnr", lctrim: true) ?? "");
                    }

                    if (!String.IsNullOrWhiteSpace(cvtSammRmaNr) && cvtSammRmaNr.TrimAll() != "*")
                    {
                        where.Add($"bwsammrmanr = {cvtSammRmaNr.CharExp()}");
                    }

                    if (this.fGetLookUpValueIfValid("tExtRef", out string cvt_tExtRef) && cvt_tExtRef.TrimAll() != "*")
                    {
                        where.Add($"({cvt_tExtRef.SqlWhere("bsextref1", false, true, false, false, true)} or {cvt_tExtRef.SqlWhere("bsextref2", false, true, false, false, true)} or {cvt_tExtRef.SqlWhere("bsextref3", false, true, false, false, true)})");
                    }

                    // cb_Vorb values 3, 4, 6 and 7 filter on position columns through the position
                    // table joined in the head-only FROM. Values 1, 2 and 5 never reach this
                    // point, because they force the position search.
                    switch (nicvtIpreserv)
                    {
                        case 3:
                            where.Add("bpreserv = 'V'");
                            break;
                        case 4:
                            where.Add("bpreserv = ' '");
                            break;
                        // Open-price goods receipts: unreserved article positions without a bpprod
                        // value, with bpgrund empty or "+", on B or L heads not in status L, whose
                        // article type is A or E.
                        case 6: // Wareneingänge (offene Preise)
                            where.Add("bpreserv = ' ' and bpidnr > 0 and bpprod = '' and bpgrund in ('', '+') and bsbeltyp in ('B', 'L') and bsstatkz != 'L' and (SELECT TOP 1 artyp FROM ael WITH(NOLOCK) WHERE aridnr = bpidnr) in ('A', 'E')");
                            break;
                        // Keeps unreserved article positions whose bpfillager differs from bplager
                        // and whose stock in that other store, for the same client, covers
                        // bpstueck. The same test returns as the xFilV column.
                        case 7: // Art., die im anderen Filiallager am Lager sind
                            where.Add("bpidnr > 0 and bpreserv = ' ' and bpreserv = ' ' and bpfillager != '' and bpfillager != bplager and (SELECT mlbestand FROM aellager as xFil WITH(NOLOCK) WHERE xFil.mlidnr = bpidnr and xFil.mllager = bpfillager and xFil.mlmankey = bpmankey) >= bpstueck");
                            break;
                        default:
                            break;
                    }
                }
                else // spezielle Belegnummer
                {
                    // A number kept as text goes through SqlWhere, so it is matched with that
                    // helper's options. An int number is compared exactly. Either way, the type
                    // filter from the chosen source is added next to it.
                    if (!String.IsNullOrWhiteSpace(scnBelNr) && scnBelNr.TrimAll() != "*")
                    {
                        where.Add(scnBelNr.SqlWhere("bsbelnr", lctrim: true));
                        if (lSql1Statt2)
                        {
                            where.Add($"bsbeltyp = {cBelArt}");
                        }
                        else
                        {
                            where.Add($"bsbeltyp in({cBelArt})");
                        }
                    }
                    else
                    {
                        if (lSql1Statt2)
                        {
                            where.Add($"bsbelnr = {nBelNr} and bsbeltyp = {cBelArt}");
                        }
                        else
                        {
                            where.Add($"bsbelnr = {nBelNr} and bsbeltyp in({cBelArt})");
                        }
                    }
                }
            }
            else
            {
                // Suche über die Positionen
                nSuchArt = 2;
                // Set when the original-document filter is used. It keeps the FROM clause rooted
                // at the head table even if article fields are filled.
                bool lUrBelegSuche = false;

                // Reuses the DDTabJoin.LeftJoin_Bestkp_Bestkk text, with every "bestkk" replaced
                // by the chosen position table, so one join template serves both bestkp and
                // rechkp.
                string joinPos = DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", tabelleP);
                string joinLager = DDTabJoin.LeftJoin_BestKp_Aellager;

                kopfTabelle = tabelle;

                // unionTab is the FROM clause of the first SELECT, and unionTabRecheKp is the FROM
                // clause of the UNION part. The second is filled only in list mode, when tabelle2
                // is set.
                unionTab = tabelle + " WITH(NOLOCK) " + joinPos + " " + joinLager + " " + joinKopfKunden + " " + DDTabJoin.LeftJoin_Bestkp_Ael;

                unionTabRecheKp = "";

                if (!lSql1Statt2)
                {
                    if (!String.IsNullOrWhiteSpace(tabelle2))
                    {
                        joinPos = DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", tabelle2P);

                        unionTabRecheKp = tabelle2 + " WITH(NOLOCK) " + joinPos + " " + joinLager + " " + joinKopfKunden + " " + DDTabJoin.LeftJoin_Bestkp_Ael;
                    }
                }

                // Unlike the head-only search, a number here is combined with every other mask
                // filter.
                if (nBelNr > 0)
                {
                    where.Add($"bsbelnr = {nBelNr}");
                }

                if (!String.IsNullOrWhiteSpace(scnBelNr) && scnBelNr.TrimAll() != "*")
                {
                    where.Add(scnBelNr.SqlWhere("bsbelnr", lctrim: true));
                }

                if (!String.IsNullOrWhiteSpace(scvtTBelegUrArt))
                {
                    where.Add($"(bsubelnr = {cvtTUrBeleg} and bsubeltyp = {SqlFuncString.CharExp(scvtTBelegUrArt)} OR bsbeltyp = 'W' and EXISTS ( SELECT * FROM RECHKP as xWE WITH(NOLOCK) WHERE xWE.bpbelid = bsbelid and xWE.bpubelnr = {cvtTUrBeleg} and xWE.bpubeltyp = {SqlFuncString.CharExp(scvtTBelegUrArt)}))");

                    lUrBelegSuche = true;
                }

                // Values 1, 2 and 5 all require reserved positions (bpreserv 'V'). With 2, the
                // ordered quantity must fit the own stock; with 5, it must exceed it. With
                // _glFremdLaeger set, stock is taken as the highest mlbestand + mlresbest over
                // aellager rows, limited for 2 by _gcWhereUserLager.
                switch (nicvtIpreserv)
                {
                    case 1: // alle Wareneingänge
                    case 2: // Wareneingänge Eigenes Lager
                    case 5: // Wareneingänge Fremdlager
                        {
                            where.Add("bpreserv = 'V'");
                            if (nicvtIpreserv == 2) // Wareneingänge Eigenes Lager
                            {
                                if (ExeStart.DDlag._glFremdLaeger)
                                {
                                    where.Add("bpstueck <= (SELECT MAX(mlbestand + mlresbest) FROM aellager WITH(NOLOCK) WHERE bpidnr = mlidnr and (" + ExeStart.DDlag._gcWhereUserLager + ")");
                                }
                                else
                                {
                                    where.Add("bpstueck <= mlbestand + case when bpbeltyp in ('A', 'B', 'K', 'L', 'J') then mlresbest  else mlfvorfakt end");
                                }
                            }
                            else if (nicvtIpreserv == 5) // Wareneingänge Fremdlager
                            {
                                if (ExeStart.DDlag._glFremdLaeger)
                                {
                                    where.Add("bpstueck > (SELECT MAX(mlbestand + mlresbest) FROM aellager WITH(NOLOCK) WHERE bpidnr = mlidnr) and (SELECT MAX(mlbestand + mlresbest) FROM aellager WITH(NOLOCK) WHERE bpidnr = mlidnr and (" + ExeStart.DDlag._gcWhereUserLager + ")");
                                }
                                else
                                {
                                    where.Add("mlbestand > 0 and bpstueck > mlbestand + case when bpbeltyp in ('A', 'B', 'K', 'L', 'J') then mlresbest  else mlfvorfakt end");
                                }
                            }
                        }
                        break;
                }

                // The serien table named here is joined only further down, when the FROM clauses
                // are wrapped with the serial join.
                if (!String.IsNullOrWhiteSpace(cvt_tsernr))
                {
                    where.Add(cvt_tsernr.SqlWhere("serien.sesernr", lctrim: true) + " and serien.seidnr = bpidnr");
                }

                if (!String.IsNullOrWhiteSpace(cvt_tpaket))
                {
                    where.Add("vsupsdat.udpaketnr = " + cvt_tpaket.CharExp());
                }

                // "*" finds any position with a check number. Any entry also switches
                // qscheckNrZeile from a blank column to btdrscheck. Both need the rechkkdr join
                // added further down.
                if (!String.IsNullOrWhiteSpace(rsposnr))
                {
                    if (rsposnr.TrimAll() == "*")
                    {
                        where.Add("btdrscheck <> SPACE(1)");
                    }
                    else
                    {
                        where.Add(rsposnr.SqlWhere("btdrscheck", lctrim: true));
                    }

                    // Die qscheckNrZeile: für die Checknr.bei RSK
                    qscheckNrZeile = "isnull(btdrscheck,SPACE(15)) as qschecknr,";
                }

                // Datum zu Termin in der where-Bedingung
                if (this.fGetLookUpValueIfValid("cb_Datumt", out bool cvt_cb_datumt))
                {
                    string terminTypeCaption;
                    // With extra sales terms off, the caption is set to the base term caption, so
                    // this filter runs whenever cb_Datumt is valid. Other captions are handled in
                    // the term block further down, which applies to both search kinds.
                    if (Global.ExtraVerkaufTermine.Value)
                    {
                        this.fGetLookUpValueIfValid("terminCaption", out terminTypeCaption);
                    }
                    else
                    {
                        terminTypeCaption = dnI18n.Properties.Resources._tcbtermin;
                    }

                    if (terminTypeCaption == dnI18n.Properties.Resources._tcbtermin)
                    {
                        // For K and L, only the customer term is checked; otherwise a match on the
                        // position, customer or supplier term is enough. "KL".Contains("") is
                        // true, so list-mode searches with no typed type also check only
                        // bskdtermin.
                        if ("KL".Contains(cBelArtFilterKiZ))
                        {
                            where.Add(this.SqlWhereDate("tdatterminv", "tdatterminb", "bskdtermin", checkNull: true));
                        }
                        else
                        {
                            where.Add($"({this.SqlWhereDate("tdatterminv", "tdatterminb", "bptermin", checkNull: true)} or {this.SqlWhereDate("tdatterminv", "tdatterminb", "bskdtermin", checkNull: true)} or {this.SqlWhereDate("tdatterminv", "tdatterminb", "bslifetermin", checkNull: true)})");
                        }
                    }
                }

                if (this.fGetLookUpValueIfValid("tbeakz", out int cvt_tbeakz))
                {
                    where.Add(this.GetBeakzCaption(cvt_tbeakz));
                }

                if (this.fGetLookUpValueIfValid("tFil", out string cvt_tFil))
                {
                    where.Add($"bsfil = {cvt_tFil.CharExp()}");
                }

                if (this.fGetLookUpValueIfValid("tZb", out string cvt_tZb))
                {
                    where.Add($"bszb = {cvt_tZb.CharExp()}");
                }

                if (checkdate)
                {
                    where.Add(this.SqlWhereDate("tdatumv", "tdatumb", "bsdatum"));
                }

                if (this.fGetLookUpValueIfValid("cb_Edatum", out bool cb_Edatum))
                {
                    where.Add(this.SqlWhereDate("tEdatumv", "tEdatumb", "bsedatum"));
                }

                this.GetStatkzWhere(ref where, cStatkz);

                if (this.fGetLookUpValueIfValid("tText", out string cvt_tText) && cvt_tText.TrimAll() != "*")
                {
                    where.Add($"({cvt_tText.SqlWhere("bstext", false, true, false, false, true)} or {cvt_tText.SqlWhere("bstextkund", false, true, false, false, true)})");
                }

                if (this.fGetLookUpValueIfValid("tExtRef", out string cvt_tExtRef) && cvt_tExtRef.TrimAll() != "*")
                {
                    where.Add($"({cvt_tExtRef.SqlWhere("bsextref1", false, true, false, false, true)} or {cvt_tExtRef.SqlWhere("bsextref2", false, true, false, false, true)} or {cvt_tExtRef.SqlWhere("bsextref3", false, true, false, false, true)})");
                }

                if (this.fGetLookUpValueIfValid("tBestNr", out string cvt_tBestNr) && cvt_tBestNr.TrimAll() != "*")
                {
                    where.Add(cvt_tBestNr.SqlWhere("bsbestnr", lctrim: true) ?? "");
                }

                if (!String.IsNullOrWhiteSpace(cvt_eingnr) && cvt_eingnr.TrimAll() != "*")
                {
                    where.Add(cvt_eingnr.SqlWhere("bweingnr", lctrim: true) ?? "");
                }

                if (!String.IsNullOrWhiteSpace(cvtSammRmaNr) && cvtSammRmaNr.TrimAll() != "*")
                {
                    where.Add($"bwsammrmanr = {cvtSammRmaNr.CharExp()}");
                }

                // In the position search, the type filter comes after the other head filters. The
                // list therefore always has at least this entry when the article filters are
                // merged in below.
                if (lSql1Statt2)
                {
                    where.Add($"bsbeltyp = {cBelArt}");
                }
                else
                {
                    where.Add($"bsbeltyp in ({cBelArt})");
                }

                // A single type outside A, B, K, L and J means a rechkk search, and there only
                // heads with bsstbear = 0 are kept.
                if (!"ABKLJ".Contains(cBelArtFilterKiZ) & lSql1Statt2)
                {
                    where.Add("bsstbear = 0 ");
                }

                orderBy = "1, 3 desc";

                bool lScEins = false;

                // Collects the article-side conditions. They are merged into where as one ANDed
                // entry, so they stay together.
                List<string> lcScEins = new List<string>();
                if (nicvtAranummer > 0 | !string.IsNullOrWhiteSpace(kzvtTsk) | !string.IsNullOrWhiteSpace(tkdartnr))
                {
                    if (nicvtAranummer > 0)
                    {
                        // The article id from tmanummer is turned into its article number with a
                        // separate query. When the LizLeft check passes, the manufacturer number
                        // arherstnr is also accepted.
                        string lcWhereValue = this.GetAelAranummer(nicvtAranummer);
                        if (ExeStart.DDdspath.LizLeft("SELRIVEX"))
                        {
                            lcScEins.Add($"({lcWhereValue.SqlWhere("aranummer", lctrim: true)} or {lcWhereValue.SqlWhere("arherstnr", lctrim: true)})");
                        }
                        else
                        {
                            lcScEins.Add(lcWhereValue.SqlWhere("aranummer", lctrim: true));
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(kzvtTsk))
                    {
                        lcScEins.Add($"arkzselekt = {kzvtTsk.CharExp()}");
                        orderBy = "2, 3 desc";
                    }

                    if (!string.IsNullOrWhiteSpace(tkdartnr))
                    {
                        lcScEins.Add(tkdartnr.SqlWhere("kakdartnr", lctrim: true));
                        orderBy = "2, 3 desc";
                    }

                    // Without an original-document filter, the FROM is rebuilt to start at ael and
                    // then join positions, stock, heads and customers. Only the first FROM part is
                    // rebuilt, so in list mode unionTabRecheKp stays rooted at rechkk.
                    if (!lUrBelegSuche)
                    {
                        // Ael-Table
                        kopfTabelle = "ael";

                        unionTab = "ael WITH(NOLOCK) " + DDTabJoin.LeftJoin_Bestkp_Ael.Replace("ael", tabelleP) + " " + joinLager + " " + DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", tabelle) + " " + joinKopfKunden;

                        lScEins = true;
                    }
                }

                // The category filter starts the FROM at aelka when no article id is given, and
                // otherwise at ael with an aelka join. In list mode, the UNION FROM is rebuilt the
                // same way for rechkk/rechkp.
                if (!String.IsNullOrWhiteSpace(cvt_tmakat))
                {
                    if (cvt_tmakat == "=")
                    {
                        lcScEins.Add($"({cvt_tmakat.Substring(1).SqlWhere("kkkat", lctrim: true)} or {cvt_tmakat.SqlWhere("kkkat", lctrim: true)})");
                    }
                    else
                    {
                        lcScEins.Add(cvt_tmakat.SqlWhere("kkkat", lctrim: true));
                    }

                    if (nicvtAranummer == 0)
                    {
                        // Aelka-Table
                        kopfTabelle = "aelka";

                        unionTab = "aelka WITH(NOLOCK)" + DDTabJoin.LeftJoin_Ael_Aelka.Replace("aelka", "ael") + " " + DDTabJoin.LeftJoin_Bestkp_Ael.Replace("ael", tabelleP) + " " + joinLager + " " + DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", tabelle) + " " + joinKopfKunden;

                        if (!lSql1Statt2)
                        {
                            if (!String.IsNullOrWhiteSpace(tabelle2))
                            {
                                // Join fürs UNION
                                unionTabRecheKp = "aelka WITH(NOLOCK)" + DDTabJoin.LeftJoin_Ael_Aelka.Replace("aelka", "ael") + " " + DDTabJoin.LeftJoin_Bestkp_Ael.Replace("ael", tabelle2P) + " " + joinLager + " " + DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", tabelle2) + " " + joinKopfKunden;
                            }
                        }
                    }
                    else
                    {
                        // Ael-Table
                        kopfTabelle = "ael";

                        unionTab = "ael WITH(NOLOCK)" + DDTabJoin.LeftJoin_Ael_Aelka + " " + DDTabJoin.LeftJoin_Bestkp_Ael.Replace("ael", tabelleP) + " " + joinLager + " " + DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", tabelle) + " " + joinKopfKunden;

                        if (!lSql1Statt2)
                        {
                            if (!String.IsNullOrWhiteSpace(tabelle2))
                            {
                                // Join fürs UNION
                                unionTabRecheKp = "ael WITH(NOLOCK)" + DDTabJoin.LeftJoin_Ael_Aelka + " " + DDTabJoin.LeftJoin_Bestkp_Ael.Replace("ael", tabelle2P) + " " + joinLager + " " + DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", tabelle2) + " " + joinKopfKunden;
                            }
                        }
                    }
                    lScEins = true;
                }

                // When an ael or aelka FROM was chosen, the article conditions go first in the
                // WHERE. Otherwise they are appended, and in that case lcScEins may be empty.
                if (where.Count > 0)
                {
                    if (lScEins)
                    {
                        where.Insert(0, lcScEins.JoinToAnd());
                    }
                    else
                    {
                        where.Add(lcScEins.JoinToAnd());
                    }
                }

                // Inner-joins kdartnum on the position's article and customer for the active
                // client. Only positions with a customer article number entry remain.
                if (!String.IsNullOrWhiteSpace(tkdartnr))
                {
                    // Einfügen by Kundenartikelnummer
                    unionTab = $"{unionTab}" + " INNER JOIN kdartnum WITH(NOLOCK) on kaaridnr = " + tabelleP + ".bpidnr and kakdnummer = " + tabelleP + ".bpkundennr " + $"and kamankey = {ExeStart.DDman.nAktiverMandant} ";
                    if (!String.IsNullOrWhiteSpace(tabelle2))
                    {
                        unionTabRecheKp = $"{unionTabRecheKp}" + " INNER JOIN kdartnum WITH(NOLOCK) on kaaridnr = " + tabelle2P + ".bpidnr and kakdnummer = " + tabelle2P + ".bpkundennr " + $"and kamankey = {ExeStart.DDman.nAktiverMandant} ";
                    }
                }

                // Each extra join wraps the FROM built so far in parentheses and is applied to
                // both FROM parts when tabelle2 is set. The serial join is limited to sekltyp 'K'.
                if (!String.IsNullOrWhiteSpace(cvt_tsernr))
                {
                    string joinKopf1Serien = DDTabJoin.InnerJoin_Bestkp_Serien + " and sekltyp = 'K'";
                    unionTab = $"({unionTab} {joinKopf1Serien})";
                    if (!String.IsNullOrWhiteSpace(tabelle2))
                    {
                        unionTabRecheKp = $"({unionTabRecheKp} {joinKopf1Serien})";
                    }
                }

                if (!String.IsNullOrWhiteSpace(cvt_tpaket))
                {
                    // Packages match through either the document itself or its original document,
                    // then through vsupsdat by internal number.
                    string joinKopf1Paket = " INNER JOIN vsupsdbn WITH(NOLOCK) ON (ubbelnr = bsbelnr and ubbeltyp = bsbeltyp or ubbelnr = bsubelnr and ubbeltyp = bsubeltyp) and ubmankey = bsmankey " +
                                            "INNER JOIN vsupsdat WITH(NOLOCK) on udintnr = ubintnr";
                    unionTab = $"({unionTab} {joinKopf1Paket})";
                    if (!String.IsNullOrWhiteSpace(tabelle2))
                    {
                        unionTabRecheKp = $"({unionTabRecheKp} {joinKopf1Paket})";
                    }
                }

                if (!String.IsNullOrWhiteSpace(rsposnr))
                {
                    unionTab = $"({unionTab} {joinKopfPostenRsk})";
                    if (!String.IsNullOrWhiteSpace(tabelle2))
                    {
                        unionTabRecheKp = $"({unionTabRecheKp} {joinKopfPostenRsk})";
                    }
                }
            }

            // Mandant nutzen
            if (!ladd)
            {
                where.Add("bsmankey = " + ExeStart.DDman.nAktiverMandant);
            }

            // Store, project and customer filters apply only when no document number was entered.
            if (this.fGetLookUpValueIfValid("cb_Lager", out bool cblager) &&
                this.fGetLookUpValueIfValid("tLager", out string filLager) &&
                String.IsNullOrWhiteSpace(scnBelNr) && nBelNr == 0)
            {
                where.Add($"bplager = {filLager.CharExp()}");
            }

            if (this.fGetLookUpValueIfValid("tprojekt", out string projekt) && String.IsNullOrWhiteSpace(scnBelNr) && nBelNr == 0)
            {
                where.Add($"bsprojekt = {projekt.CharExp()}");
            }

            // Parameter 3 is a supplier number. A head qualifies when one of its position articles
            // has an AELLIEF entry for that supplier under the nLief client.
            int nTKunde = this.fGetParameterValue<int>(3);
            if (nTKunde > 0)
            {
                where.Add($"EXISTS(SELECT * from AELLIEF WITH(NOLOCK) " +
                          $" WHERE allnummer = {nTKunde} " +
                          $" and almankey = {ExeStart.DDman.nLief} " +
                          " and alidnr = bpidnr)");
            }

            if (this.fGetLookUpValueIfValid("tNummer", out int nvt_kunde) && String.IsNullOrWhiteSpace(scnBelNr) && nBelNr == 0)
            {
                where.Add($"bskundennr = {nvt_kunde}");
            }

            string joinKopfAngebotBestWesuch = "";
            string joinKopf1AngebotRechWesuch = "";

            // These bestw/rechw joins carry bwhist = 0. For K and L head-only searches, the bestw
            // join is added further down even without receipt or RMA input.
            if (!String.IsNullOrWhiteSpace(cvt_eingnr) || !String.IsNullOrWhiteSpace(cvtSammRmaNr))
            {
                joinKopfAngebotBestWesuch = $"{DDTabJoin.LeftJoin_Bestkk_Bestw} and bwhist = 0";
                joinKopf1AngebotRechWesuch = $"{DDTabJoin.LeftJoin_Rechkk_Rechw} and bwhist = 0";
            }

            // Angebotsstatus
            if (!String.IsNullOrWhiteSpace(cLastBelArtAndSZ_BelArtKiZ))
            {
                where.Add($"bsangstat = {cLastBelArtAndSZ_BelArtKiZ.CharExp()}");
            }
            else
            {
                where.Add("not(bsbeltyp = 'A' and bsangstat in ('X', 'Y'))");
            }

            // With extra sales terms, the caption index chooses the term column: 1 for
            // bsTermStart, 2 for bsTermFertig, 3 for bsTermVersand. Index 0, the base term, was
            // handled in the position search, and an unknown caption (-1) adds nothing.
            if (Global.ExtraVerkaufTermine.Value)
            {
                this.fGetLookUpValueIfValid("terminCaption", out string cvt_nitermincaption);

                var vasterminCaptions = new List<string>() { dnI18n.Properties.Resources._tcbtermin, dnI18n.Properties.Resources._tsg_2394, dnI18n.Properties.Resources._tsg_788, dnI18n.Properties.Resources._tsg_111 };

                if (vasterminCaptions.IndexOf(cvt_nitermincaption) == 1)
                {
                    where.Add(this.SqlWhereDate("tDatTerminV", "tDatTerminB", "bsTermStart"));
                }
                else if (vasterminCaptions.IndexOf(cvt_nitermincaption) == 2)
                {
                    where.Add(this.SqlWhereDate("tDatTerminV", "tDatTerminB", "bsTermFertig"));
                }
                else if (vasterminCaptions.IndexOf(cvt_nitermincaption) == 3)
                {
                    where.Add(this.SqlWhereDate("tDatTerminV", "tDatTerminB", "bsTermVersand"));
                }
            }

            string topValue = "";
            // A valid emptySuch limits each SELECT to TOP n. For "BEKK", it also requires
            // BSKNNUMMER > 0.
            if (this.fGetLookUpValueIfValid("emptySuch", out int cvt_empty_top))
            {
                topValue = $" TOP {cvt_empty_top}";
                if (cRetFile == "BEKK")
                {
                    where.Add("BSKNNUMMER > 0");
                }
            }

            string cvt_notiz;

            // When the LizLeft check passes, xNotiz is an empty literal. Otherwise it is the most
            // recent customer note for this document (highest knsatzid, knbelnr > 0) as 254
            // characters, or 254 spaces when there is none.
            if (ExeStart.DDdspath.LizLeft("Zenmevel"))
            {
                cvt_notiz = " '' ";
            }
            else
            {
                cvt_notiz = $" ISNULL((SELECT TOP 1 cast(knnotizen as CHAR(254)) FROM kundennt WITH(NOLOCK) WHERE knnummer = bskundennr and knmankey = bskdmankey and knbelnr = bsbelnr and knbeltyp = bsbeltyp and knbelnr > 0 ORDER by knsatzid desc), SPACE(254)) ";
            }

            // A blank bsoffen gives 0. Types B and L with a deposit use bsanzbetr − bsgezahlt;
            // everything else uses bsbrutto − bsgezahlt. For example, an invoice with bsbrutto 100
            // and bsgezahlt 30 gives 70.
            string cvt_offen = " case when bsoffen = ' ' then cast(0 as decimal(15, 2)) when bsbeltyp in ('B','L') and bsanzbetr > 0 then bsanzbetr - bsgezahlt else bsbrutto - bsgezahlt end as xOffen,";

            string cvt_BsSpList;

            // Every head and position select list starts with these columns. The UNION parts
            // depend on this shared order, and "ORDER BY 1 DESC, 2 DESC, 3 DESC" sorts by
            // bsbeltyp, bsbelnr and bsubeltyp.
            cvt_BsSpList = $" bsbeltyp, bsbelnr, bsubeltyp, bsubelnr, bsdatum, bsedatum, bskdtermin, bsvkpreis AS FF_VKPREIS, bsbrutto AS xBetrag, {DDTabIsnull.WaehrungMitVe("bswaehrung")}, bszb, bsstbear, bsfaellig, " +
                          "bsopk, bsgezahlt, bsoffen, bsstatkz, bssammstat, bsdirekt, bsangstat, bsgara, bstext, bsstatkz + bsdirekt + bsangstat AS xStatus, " +
                          "bsbestnr, bsbestdat, bskundennr, bsbeakz, bsmankey, bskdmankey, bsbelid, adname2, bsbeltyp + ' ' AS xBelTyp, " +
                          "bsbrbeleg, bssperr, bshinweis, bsvorkasse, bsanzbetr, bslangfr, bsfil, bsfbelnr, bsfbeltyp, " +
                          $"bstermstart, bstermfertig, bstermversand, bslangfrbem,{cvt_notiz}as xNotiz," +
                          cvt_offen + qscheckNrZeile;
            // Blank bwstat column, present in every variant so the UNION column lists match.
            var xV = $"' ' as bwstat,";

            string cvt_xV_BeF_2;

            // With branches enabled, xFilV is 'A' when another branch store holds enough stock for
            // an unreserved article position. Otherwise it is blank.
            if (ExeStart.AppGlob.VfpDotNetXml_FilialenDa.Value)
            {
                cvt_xV_BeF_2 = "'xFilV' = CASE WHEN bpidnr > 0 and bpreserv = ' ' and bpfillager != '' and bpfillager != bplager " +
                                 "and (SELECT mlbestand FROM aellager as xFil WITH(NOLOCK) WHERE xFil.mlidnr = bpidnr and xFil.mllager = bpfillager " +
                                 "and xFil.mlmankey = bpmankey) >= bpstueck THEN 'A' ELSE ' ' END";
            }
            else
            {
                cvt_xV_BeF_2 = "' ' as xFilV";
            }

            // Decimals shown for articles with arlewerk = 1 are capped at 2. A setting of 4 gives
            // 2, and a setting of 1 gives 1.
            string cvt_maxDez = SqlFuncString.CharExp(Math.Min(2, ExeStart.DDve._ve002MaxZulDezimalst));

            // Spalten zur Verfügbarkeit
            string cvt_xVSpalten;

            string cvt_empty_filTabSelect;
            string where2_beleg;

            // When a where entry mentions bsbestnr or bsubelnr, a second query through rechkd is
            // added, with those names rewritten to the bd columns. These are substring tests, so
            // the original-document filter text also triggers it.
            bool lSucheMitRechkd = where.Any(x => x.Contains("bsbestnr")) || where.Any(x => x.Contains("bsubelnr"));

            if (nSuchArt == 1)
            {
                // Head-only select list. xLfBelTyp/xLfBelNr and xVKopf are blank placeholders
                // filled after the query. xBelIdKopf is bsbelid as 10 characters plus the head
                // table literal, and it is the key that matches positions to heads.
                cvt_empty_filTabSelect = $"\r\n{cvt_BsSpList}\r\n" +
                                           "space(1) as xLfBelTyp, \r\n" +
                                           "0000000 as xLfBelNr, \r\n" +
                                           "'  ' as xVKopf,\r\n" +
                                           $"{xV}\r\n" +
                                           $" str(bsbelid, 10) + {tabelle.CharExp()} as xBelIdKopf, \r\n{tabelle.CharExp()} as xKopf\r\n";

                // One head table is searched when a single type was given or the target is "BEKK".
                // Here too, an empty filter counts as an A/B/K/L/J type, which sends the search to
                // bestkk.
                if (lSql1Statt2 || cRetFile == "BEKK")
                {
                    if ("ABKLJ".Contains(cBelArtFilterKiZ))
                    {
                        if ("KL".Contains(cBelArtFilterKiZ))
                        {
                            if (String.IsNullOrWhiteSpace(joinKopfAngebotBestWesuch))
                            {
                                joinKopfAngebotBestWesuch = $"{DDTabJoin.LeftJoin_Bestkk_Bestw} and bwhist = 0";
                            }
                        }

                        kopfTabelle = "bestkk";
                        // SELECT INTO creates #tmpBsForm in the session. The statement is prefixed
                        // with a drop of any earlier copy when it is executed.
                        where2_beleg = $"\r\n select distinct {topValue} {cvt_empty_filTabSelect}" +
                                       "\r\n INTO #tmpBsForm" +
                                       $"\r\n FROM {kopfTabelle} WITH(NOLOCK)" +
                                       $"\r\n {joinKopfKunden}" +
                                       $"\r\n {DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", "bestkp")}" +
                                       $"\r\n {joinKopfAngebotBestWesuch}" +
                                       $"\r\n where {where.JoinToAnd()}" +
                                       "\r\n ORDER BY bsdatum DESC, bsbeltyp DESC, bsbelnr DESC\r\n";
                    }
                    else
                    {
                        // RECHKK
                        kopfTabelle = "rechkk";
                        where2_beleg = $"\r\nselect distinct {topValue} {cvt_empty_filTabSelect}" +
                                       "\r\nINTO #tmpBsForm" +
                                       $"\r\nFROM {kopfTabelle} WITH(NOLOCK) " +
                                       $"\r\n{joinKopfKunden}" +
                                       $"\r\n{DDTabJoin.LeftJoin_Rechkk_Rechkp}" +
                                       $"\r\n{joinKopf1AngebotRechWesuch}" +
                                       $"\r\nwhere {where.JoinToAnd()}\r\n";

                        // The UNION adds rechkk heads found through rechkd, by order number or
                        // original-document number. Its WHERE uses the same fragments with
                        // bsbestnr and bsubel* rewritten to bd columns.
                        if (lSucheMitRechkd)
                        {
                            // dann werden auch Rückstände sowie Sondernachlieferungen gefunden
                            where2_beleg = where2_beleg +
                                           $"\r\n UNION SELECT distinct {topValue} {cvt_empty_filTabSelect}" +
                                           $"\r\n FROM {kopfTabelle} WITH(NOLOCK)" +
                                           $"\r\n{joinKopfKunden}" +
                                           "\r\n INNER JOIN rechkd WITH(NOLOCK) on bsbelid = bdbelid" +
                                           $"\r\n{DDTabJoin.LeftJoin_Rechkk_Rechkp}" +
                                           $"\r\n{joinKopf1AngebotRechWesuch}" +
                                           $"\r\nwhere {VFPToolkit.Strings.StrTran(VFPToolkit.Strings.StrTran(where.JoinToAnd(), "bsbestnr", "bdbestnr"), "bsubel", "bdubel")}\r\n";
                        }
                        where2_beleg += " ORDER BY bsdatum DESC, bsbeltyp DESC, bsbelnr DESC";
                    }
                }
                else
                {
                    kopfTabelle = "bestkk";
                    // The rechkk half of the two-table UNION carries the rechkk literal in
                    // xBelIdKopf and xKopf. Its positions are therefore later matched to this
                    // table's keys and not to bestkk ones.
                    string cvt_xV_kopf = cvt_BsSpList + " space(1) as xLfBelTyp, 0000000 as xLfBelNr, '  ' as xVKopf," + xV + " str(bsbelid, 10) + " + tabelle2.CharExp() + " as xBelIdKopf," + tabelle2.CharExp() + " as xKopf";
                    where2_beleg = $"\r\nselect distinct {topValue} {cvt_empty_filTabSelect}" +
                                   "\r\nINTO #tmpBsForm" +
                                   $"\r\nFROM {kopfTabelle} WITH(NOLOCK)" +
                                   $"\r\n{joinKopfKunden}" +
                                   $"\r\n{DDTabJoin.LeftJoin_Bestkp_Bestkk.Replace("bestkk", "bestkp")}" +
                                   $"\r\n{joinKopfAngebotBestWesuch}" +
                                   $"\r\nwhere {where.JoinToAnd()}" +
                                   $"\r\nUNION SELECT distinct {topValue}" +
                                   $"\r\n{cvt_xV_kopf}" +
                                   "\r\n FROM rechkk WITH(NOLOCK)" +
                                   $"\r\n{joinKopfKunden}" +
                                   $"\r\n{DDTabJoin.LeftJoin_Rechkk_Rechkp}" +
                                   $"\r\n{joinKopf1AngebotRechWesuch}" +
                                   $"\r\nwhere {where.JoinToAnd()}\r\n";

                    if (lSucheMitRechkd)
                    {
                        // dann werden auch Rückstände sowie Sondernachlieferungen gefunden
                        where2_beleg = where2_beleg +
                                       $"\r\nUNION SELECT distinct {topValue}" +
                                       $"\r\n{cvt_xV_kopf}" +
                                       "\r\nFROM rechkk WITH(NOLOCK) " +
                                       $"\r\n{joinKopfKunden}" +
                                       "\r\n INNER JOIN rechkd WITH(NOLOCK) on bsbelid = bdbelid" +
                                       $"\r\n{DDTabJoin.LeftJoin_Rechkk_Rechkp}" +
                                       $"\r\n{joinKopf1AngebotRechWesuch}" +
                                       $"\r\n WHERE {VFPToolkit.Strings.StrTran(VFPToolkit.Strings.StrTran(where.JoinToAnd(), "bsbestnr", "bdbestnr", 1, 9, true), "bsubel", "bdubel", 1, 9, true)}\r\n";
                    }

                    where2_beleg += "ORDER BY 1 DESC, 2 DESC, 3 DESC";
                }
            }
            else
            {
                // Position-search select lists. xV rates each position: blank when not reserved,
                // 'A' when mlbestand + mlresbest covers bpstueck, 'T' when some stock exists
                // (bestkk types only), otherwise 'V'. For example, bpstueck 5 with mlbestand 3 and
                // mlresbest 1 gives 4, which is 'T'.
                if (lSql1Statt2 || cRetFile == "BEKK")
                {
                    if ("ABKLJ".Contains(cBelArtFilterKiZ))
                    {
                        cvt_xVSpalten = $"'xV' = case when bpreserv <> 'V' then ' ' when mlbestand + mlresbest >= bpstueck then 'A' when mlbestand + mlresbest > 0 then 'T' else 'V' end, {cvt_xV_BeF_2}";
                    }
                    else
                    {
                        cvt_xVSpalten = $"'xV' = case when bpreserv <> 'V' then ' ' when mlbestand + mlresbest >= bpstueck then 'A' else 'V' end, {cvt_xV_BeF_2}";
                    }

                    cvt_empty_filTabSelect = $"\r\n{cvt_BsSpList}\r\n" +
                                             " bpstueck as xKStueck, CAST(0 AS DECIMAL(16,3)) as xKCStueck,\r\n" +
                                             " 'xVkPreis' = case when bsbrbeleg = 1 then bpvkbrutt else bpvkpreis end,\r\n" +
                                             " bpwaehrung AS xWaehrung,\r\n" +
                                             " bpposnr as xKposnr,\r\n" +
                                             " 'xArben' = CAST(\r\n" +
                                             " case when bpzusben = ' ' then ISNULL(aspben, arben)\r\n" +
                                             " else bpzusben end as VARCHAR(150)),\r\n" +
                                             $" {cvt_xVSpalten},\r\n" +
                                             $" {"xArtypAranummer".CharExp()} = case when bpbestnr <> ' ' then 'P' else isnull(ael.artyp, ' ') end\r\n" +
                                             " + case when bpbestnr <> ' ' then bpbestnr\r\n" +
                                             " else isnull(ael.aranummer, space(20)) end,\r\n" +
                                             " CAST(ISNULL(aspben, arben) as VARCHAR(150)) as arben,\r\n" +
                                             " 'ardezB' = case when ael.ardez is null then 0\r\n" +
                                             $" when ael.arlewerk = 1 then {cvt_maxDez}\r\n" +
                                             " else ael.ardez end,\r\n" +
                                             " arvkdez as arvkdezB,\r\n" +
                                             " mlbestand,\r\n" +
                                             " mlresbest,\r\n" +
                                             " mlfvorfakt,\r\n" +
                                             " arkzselekt,\r\n" +
                                             " space(1) as xLfBelTyp,\r\n" +
                                             " 0000000 as xLfBelNr,\r\n" +
                                             " '  ' as xVKopf,\r\n" +
                                             $"{xV}\r\n" +
                                             $" str(bsbelid, 10) + {tabelle.CharExp()} as xBelIdKopf, \r\n" +
                                             $"{tabelle.CharExp()} as xKopf\r\n" +
                                             "\r\n";

                    // Selects from the FROM built in the position branch and joins the language
                    // table for aspben. The bestw or rechw join is chosen by the head table, and
                    // rows are sorted by BSBELID.
                    where2_beleg = $"\r\nselect distinct {topValue} {cvt_empty_filTabSelect}" +
                                   "\r\nINTO #tmpBsForm" +
                                   $"\r\nFROM {unionTab}" +
                                   $"\r\n{DDTabJoin.LeftJoin_Ael_Aelsprach}" +
                                   $"\r\n{(tabelle == "rechkk" ? joinKopf1AngebotRechWesuch : joinKopfAngebotBestWesuch)}" +
                                   $"\r\nwhere {where.JoinToAnd()}" +
                                   $"\r\nORDER BY BSBELID --{orderBy}\r\n";
                }
                else
                {
                    // Two-table variant. The same StrTran swap below reuses this list for rechkk,
                    // so every "bestkk" text in it becomes "rechkk".
                    cvt_empty_filTabSelect = $"\r\n{cvt_BsSpList}\r\n" +
                                             $" {"xArtypAranummer".CharExp()} = case when bpbestnr <> ' ' then 'P' else isnull(ael.artyp, ' ') end --xArtikel\r\n" +
                                             " + case when bpbestnr <> ' ' then bpbestnr\r\n" +
                                             " else isnull(ael.aranummer, space(20)) end,\r\n" +
                                             " CAST(ISNULL(aspben, arben) as VARCHAR(150)) as arben,\r\n" +
                                             " 'ardezB' = case when ael.ardez is null then 0\r\n" +
                                             $" when ael.arlewerk = 1 then {cvt_maxDez} \r\n" +
                                             " else ael.ardez end,\r\n" +
                                             " arvkdez as arvkdezB,\r\n" +
                                             " bpstueck as xKStueck, CAST(0 AS DECIMAL(16,3)) as xKCStueck,\r\n" +
                                             " 'xVkPreis' = case when bsbrbeleg = 1 then bpvkbrutt else bpvkpreis end,\r\n" +
                                             " bpreserv as xReserv,\r\n" +
                                             " bpposnr as xKposnr,\r\n" +
                                             " 'xArben' = CAST(case when bpzusben = ' ' then ISNULL(aspben, arben) else bpzusben end as VARCHAR(150)),\r\n" +
                                             " mlbestand,\r\n" +
                                             " mlresbest,\r\n" +
                                             " mlfvorfakt,\r\n" +
                                             " arkzselekt,\r\n" +
                                             " space(1) as xLfBelTyp,\r\n" +
                                             " 0000000 as xLfBelNr,\r\n" +
                                             " '  ' as xVKopf,\r\n" +
                                             $" {xV}\r\n" +
                                             $" str(bsbelid, 10) + {tabelle.CharExp()} as xBelIdKopf,\r\n" +
                                             " 'xV' = case when bpreserv <> 'V' then ' '\r\n" +
                                             " when mlbestand + mlresbest >= bpstueck then 'A'\r\n" +
                                             " when mlbestand + mlresbest > 0 then 'T'\r\n" +
                                             " else 'V' end,\r\n" +
                                             $"{cvt_xV_BeF_2}\r\n" +
                                             "\r\n";

                    // The UNION's rechkk part repeats the WHERE with bsstbear = 0. Its select list
                    // has "bestkk" replaced, so xBelIdKopf carries the rechkk literal.
                    where2_beleg = $"\r\n select distinct {topValue} {cvt_empty_filTabSelect}" +
                                   "\r\n INTO #tmpBsForm" +
                                   $"\r\n FROM {unionTab}" +
                                   $"\r\n {DDTabJoin.LeftJoin_Ael_Aelsprach}" +
                                   $"\r\n {joinKopfAngebotBestWesuch}" +
                                   $"\r\n where {where.JoinToAnd()}" +
                                   $"\r\n UNION SELECT distinct {topValue} {VFPToolkit.Strings.StrTran(cvt_empty_filTabSelect, "bestkk", "rechkk")}" +
                                   $"\r\n FROM {unionTabRecheKp}" +
                                   $"\r\n {DDTabJoin.LeftJoin_Ael_Aelsprach}" +
                                   $"\r\n {joinKopf1AngebotRechWesuch}" +
                                   $"\r\n where {where.JoinToAnd()} AND bsstbear = 0 " +
                                   $"\r\n ORDER BY BSBELID --{orderBy}\r\n";
                }
            }

            // #tmpBsForm exists only in this connection's session. The INTO statement, the head
            // read and the position query must all run on oSuch before bDisConnect.
            BfSqlRead oSuch = new BfSqlRead("oSuch");

            DDretBool retCon = oSuch.bConnect();

            if (retCon.elOk)
            {
                // The drop and the SELECT INTO run as one batch, so an earlier #tmpbsform left in
                // the session does not block the new one.
                retCon = oSuch.bExec("if object_id('tempdb..#tmpbsform') IS NOT NULL drop table #tmpbsform " + where2_beleg);
            }

            // On a failed connect or statement, the caller gets the error converted to a
            // DDretDataTable, and no positions are loaded.
            DDretDataTable dt1 = retCon.elOk ? new DDretDataTable() : retCon.fErrToRetDataTable();
            if (retCon.elOk)
            {
                dt1 = oSuch.bSuchToDataTable("select * FROM #tmpBsForm", "tmpResult");
            }

            // Positions and derived columns are loaded only when heads were found; an empty result
            // is returned as read.
            if (dt1.elOk && dt1.enCount > 0)
            {
                // The alias is kopfTabelle, which in a position search may be "ael" or "aelka" as
                // well as a head table.
                dt1.DataTable.ExtendedProperties.Add("alias", kopfTabelle);

                // BestKp
                cvt_xVSpalten = "bestkp.bpprod as xProd, 'xV' = case when bestkp.bpreserv <> 'V' then ' ' when aellager.mlbestand + aellager.mlresbest >= bestkp.bpstueck then 'A' when aellager.mlbestand + aellager.mlresbest > 0 then 'T' else 'V' end, " + cvt_xV_BeF_2;

                // With foreign stores, xFremdV is 'A' for a reserved bestkp position when some
                // other client's store matching _gcWhereUserLager holds at least bpstueck.
                if (ExeStart.DDlag._glFremdLaeger)
                {
                    cvt_xVSpalten = $"{cvt_xVSpalten}, 'xFremdV' = case when bestkp.bpreserv <> 'V' then ' ' when (SELECT MAX(mlbestand + mlresbest) FROM aellager WITH(NOLOCK) WHERE bestkp.bpidnr = mlidnr and bestkp.bpmankey != mlmankey and ({ExeStart.DDlag._gcWhereUserLager})) >=  bestkp.bpstueck then 'A' else ' ' end";
                }
                else
                {
                    cvt_xVSpalten = $"{cvt_xVSpalten}, ' ' as xFremdV";
                }

                cvt_xVSpalten = $"{cvt_xVSpalten},bestkp.bptermin,bestkp.bpaltern,bestkp.bpgema";

                string joinKopf2LBP = "";

                // These targets also get the linked purchase document per position through a
                // bestlp join, with 0 and blank when there is none.
                if (cRetFile == "EKKDBEL" || cRetFile == "KdBelegBEEK")
                {
                    cvt_xVSpalten = $"{cvt_xVSpalten}, isnull(lpbelnr, 0000000) as lpbelnr, isnull(lpbeltyp, ' ') as lpbeltyp";
                    joinKopf2LBP = " LEFT JOIN bestlp WITH(NOLOCK) on lpkdbelnr = bestkp.bpbelnr and lpkdbeltyp = bestkp.bpbeltyp and lpkdposnr = bestkp.bpposnr and lpkdbelman = bestkp.bpmankey";
                }

                // The bestkp position list. It reads bsbrbeleg from #tmpBsForm to choose gross or
                // net prices, and xVkGesamt rounds price × quantity to 2 places. xArben falls back
                // from the position text to the language text, the article text, and then the
                // group text by bpgrtyp.
                string posSelectBest = "\r\nbestkp.bpbelid,\r\n" +
                                       "bestkp.bpbeltyp,\r\n" +
                                       "bestkp.bpposnr,\r\n" +
                                       "bestkp.bpidnr,\r\n" +
                                       "bestkp.bpubeltyp, \r\n" +
                                       "bestkp.bpubelnr,\r\n" +
                                       "bestkp.bplager as xLager,\r\n" +
                                       "bestkp.bpvlager as xVLager,\r\n" +
                                       "bestkp.bpvmankey as xVMankey,\r\n" +
                                       "bestkp.bpfillager as xFilLager,\r\n" +
                                       $" {"xArtypAranummer".CharExp()} = case when bpbestnr <> ' ' then 'P' else isnull(ael.artyp, ' ') end\r\n" +
                                       " + case when bpbestnr <> ' ' then bpbestnr\r\n" +
                                       " else isnull(ael.aranummer, space(20)) end,\r\n" +
                                       "CAST(bestkp.bpptext as CHAR(254)) as bpptext,\r\n" +
                                       "bestkp.bpgara,\r\n" +
                                       "bestkp.bpgrund,\r\n" +
                                       "bestkp.bpgrundgr,\r\n" +
                                       "bestkp.bpstueck,\r\n" +
                                       "space(15) as xStueck,\r\n" +
                                       "bestkp.bpbestand, \r\n" +
                                       "bestkp.bprepbest, \r\n" +
                                       "bestkp.bpmgut, \r\n" +
                                       "bestkp.bpgsbrtyp, '  ' as xBrTyp,\r\n" +
                                       " 'xVkPreis' = case when #tmpBsForm.bsbrbeleg = 1 then bestkp.bpvkbrutt \r\n" +
                                       " else bestkp.bpvkpreis end,\r\n" +
                                       " 'xVkGesamt' = case when #tmpBsForm.bsbrbeleg = 1\r\n" +
                                       " then ROUND(bestkp.bpvkbrutt * bestkp.bpstueck, 2)\r\n" +
                                       " else ROUND(bestkp.bpvkpreis * bestkp.bpstueck, 2) end,\r\n" +
                                       "bestkp.bpwaehrung AS xWaehrung,\r\n" +
                                       $"{cvt_xVSpalten},\r\n" +
                                       " 'xArben' = CAST(case when bestkp.bpzusben <> ' ' then bestkp.bpzusben\r\n" +
                                       " when not aelsprach.aspben is NULL then aelsprach.aspben\r\n" +
                                       " when not ael.arben is NULL then ael.arben\r\n" +
                                       $" when bestkp.bpgrtyp = 'L' then {ExeStart.DDve._ve198BenManLeistungGruppen.CharExp()}\r\n" +
                                       $" when bestkp.bpgrtyp = 'E' then {ExeStart.DDve._ve025BenManETGruppen.CharExp()} \r\n" +
                                       $" else {ExeStart.DDve._ve024BenManArtikelGruppen.CharExp()} end as VARCHAR(150)),\r\n" +
                                       " bestkp.bpzuspos as xPos,\r\n" +
                                       " 'ardezP' = case when ael.ardez is null then 0\r\n" +
                                       $" when ael.arlewerk = 1 then {cvt_maxDez} \r\n" +
                                       " else ael.ardez end,\r\n" +
                                       " ISNULL(arvkdez, 0) as arvkdezP,\r\n" +
                                       " ISNULL(arherstnr, '') as arherstnr,\r\n" +
                                       $" str(bestkp.bpbelid, 10) + {"bestkk".CharExp()} as xBelIdKopf\r\n";

                // RechKp
                cvt_xVSpalten = "rechkp.bpprod as xProd, 'xV' = case when rechkp.bpreserv <> 'V' then ' ' when aellager.mlbestand + aellager.mlfvorfakt >= rechkp.bpstueck then 'A' else 'V' end, " + cvt_xV_BeF_2;

                // rechkp availability uses mlbestand + mlfvorfakt and has no partial 'T' state, so
                // its positions are only blank, 'A' or 'V'.
                if (ExeStart.DDlag._glFremdLaeger)
                {
                    cvt_xVSpalten = $"{cvt_xVSpalten}, 'xFremdV' = case when rechkp.bpreserv <> 'V' then ' ' when (SELECT MAX(mlbestand + mlfvorfakt) FROM aellager WITH(NOLOCK) WHERE rechkp.bpidnr = mlidnr and rechkp.bpmankey != mlmankey and ({ExeStart.DDlag._gcWhereUserLager})) >=  rechkp.bpstueck then 'A' else ' ' end";
                }
                else
                {
                    cvt_xVSpalten = $"{cvt_xVSpalten}, ' ' as xFremdV";
                }

                cvt_xVSpalten = $"{cvt_xVSpalten},rechkp.bptermin,rechkp.bpaltern,rechkp.bpgema";

                string joinKopf_2Rejoink = "";

                if (cRetFile == "EKKDBEL" || cRetFile == "KdBelegBEEK")
                {
                    cvt_xVSpalten = $"{cvt_xVSpalten}, isnull(lpbelnr, 0000000) as lpbelnr, isnull(lpbeltyp, ' ') as lpbeltyp";
                    joinKopf_2Rejoink = " LEFT JOIN bestlp WITH(NOLOCK) on lpkdbelnr = rechkp.bpbelnr and lpkdbeltyp = rechkp.bpbeltyp and lpkdposnr = rechkp.bpposnr and lpkdbelman = rechkp.bpmankey";
                }

                // Same columns as posSelectBest, in the same order, read from rechkp, so both
                // lists can be joined with UNION.
                string posSelectRech = "\r\nrechkp.bpbelid,\r\n" +
                                       "rechkp.bpbeltyp,\r\n" +
                                       "rechkp.bpposnr,\r\n" +
                                       "rechkp.bpidnr,\r\n" +
                                       "rechkp.bpubeltyp, \r\n" +
                                       "rechkp.bpubelnr,\r\n" +
                                       "rechkp.bplager as xLager,\r\n" +
                                       "rechkp.bpvlager as xVLager,\r\n" +
                                       "rechkp.bpvmankey as xVMankey,\r\n" +
                                       "rechkp.bpfillager as xFilLager,\r\n" +
                                       $" {"xArtypAranummer".CharExp()} = case when bpbestnr <> ' ' then 'P' else isnull(ael.artyp, ' ') end\r\n" +
                                       " + case when bpbestnr <> ' ' then bpbestnr\r\n" +
                                       " else isnull(ael.aranummer, space(20)) end,\r\n" +
                                       "CAST(rechkp.bpptext as CHAR(254)) as bpptext,\r\n" +
                                       "rechkp.bpgara,\r\n" +
                                       "rechkp.bpgrund,\r\n" +
                                       "rechkp.bpgrundgr,\r\n" +
                                       "rechkp.bpstueck,\r\n" +
                                       "space(15) as xStueck,\r\n" +
                                       "rechkp.bpbestand, \r\n" +
                                       "rechkp.bprepbest, \r\n" +
                                       "rechkp.bpmgut, \r\n" +
                                       "rechkp.bpgsbrtyp, '  ' as xBrTyp,\r\n" +
                                       " 'xVkPreis' = case when #tmpBsForm.bsbrbeleg = 1 then rechkp.bpvkbrutt \r\n" +
                                       " else rechkp.bpvkpreis end,\r\n" +
                                       " 'xVkGesamt' = case when #tmpBsForm.bsbrbeleg = 1\r\n" +
                                       " then ROUND(rechkp.bpvkbrutt * rechkp.bpstueck, 2)\r\n" +
                                       " else ROUND(rechkp.bpvkpreis * rechkp.bpstueck, 2) end,\r\n" +
                                       "rechkp.bpwaehrung AS xWaehrung,\r\n" +
                                       $"{cvt_xVSpalten},\r\n" +
                                       " 'xArben' = CAST(case when rechkp.bpzusben <> ' ' then rechkp.bpzusben\r\n" +
                                       " when not aelsprach.aspben is NULL then aelsprach.aspben\r\n" +
                                       " when not ael.arben is NULL then ael.arben\r\n" +
                                       $" when rechkp.bpgrtyp = 'L' then {ExeStart.DDve._ve198BenManLeistungGruppen.CharExp()}\r\n" +
                                       $" when rechkp.bpgrtyp = 'E' then {ExeStart.DDve._ve025BenManETGruppen.CharExp()} \r\n" +
                                       $" else {ExeStart.DDve._ve024BenManArtikelGruppen.CharExp()} end as VARCHAR(150)),\r\n" +
                                       " rechkp.bpzuspos as xPos,\r\n" +
                                       " 'ardezP' = case when ael.ardez is null then 0\r\n" +
                                       $" when ael.arlewerk = 1 then {cvt_maxDez} \r\n" +
                                       " else ael.ardez end,\r\n" +
                                       " ISNULL(arvkdez, 0) as arvkdezP,\r\n" +
                                       " ISNULL(arherstnr, '') as arherstnr,\r\n" +
                                       $" str(rechkp.bpbelid, 10) + {"rechkk".CharExp()} as xBelIdKopf\r\n";

                string sqlBsForm = "";
                // In single mode, the position table follows tabelleP. In list mode, bestkp rows
                // are taken for heads whose type is in A, B, K, L or J, and rechkp rows for the
                // rest; xBelId and xPosNr give the UNION its sort keys.
                if (lSql1Statt2 || cRetFile == "BEKK")
                {
                    if (tabelleP == "bestkp")
                    {
                        sqlBsForm = $"select distinct {posSelectBest} FROM #tmpBsForm join bestkp WITH(NOLOCK) on bestkp.bpbelid = #tmpBsForm.bsbelid {DDTabJoin.LeftJoin_Bestkp_Ael} {DDTabJoin.LeftJoin_BestKp_Aellager} {DDTabJoin.LeftJoin_Ael_Aelsprach} {joinKopf2LBP} ORDER BY bpbelid, bestkp.bpposnr";
                    }
                    else
                    { // RECHKP
                        sqlBsForm = $"select distinct {posSelectRech} FROM #tmpBsForm join rechkp WITH(NOLOCK) on rechkp.bpbelid = #tmpBsForm.bsbelid {DDTabJoin.LeftJoin_Bestkp_Ael} {DDTabJoin.LeftJoin_BestKp_Aellager} {DDTabJoin.LeftJoin_Ael_Aelsprach} {joinKopf_2Rejoink} ORDER BY bpbelid, rechkp.bpposnr";
                    }
                }
                else
                {
                    sqlBsForm = $"select distinct {posSelectBest},bestkp.bpbelid as xBelId, bestkp.bpposnr as xPosNr FROM #tmpBsForm join bestkp WITH(NOLOCK) on bestkp.bpbelid = #tmpBsForm.bsbelid {DDTabJoin.LeftJoin_Bestkp_Ael} {DDTabJoin.LeftJoin_BestKp_Aellager} {DDTabJoin.LeftJoin_Ael_Aelsprach} {joinKopf2LBP} WHERE {"ABKLJ".CharExp()} like '%' + #tmpBsForm.bsbeltyp + '%' " +
                                $"UNION SELECT DISTINCT  {posSelectRech},rechkp.bpbelid as xBelId, rechkp.bpposnr as xPosNr FROM #tmpBsForm join rechkp WITH(NOLOCK) on rechkp.bpbelid = #tmpBsForm.bsbelid {DDTabJoin.LeftJoin_Bestkp_Ael} {DDTabJoin.LeftJoin_BestKp_Aellager} {DDTabJoin.LeftJoin_Ael_Aelsprach} {joinKopf_2Rejoink} WHERE not ({"ABKLJ".CharExp()} like '%' + #tmpBsForm.bsbeltyp + '%') ORDER BY xBelid, xposnr";
                }

                DDretDataTable dtPos = oSuch.bSuchToDataTable(sqlBsForm);

                if (dtPos.elOk)
                {
                    // Each position row is adjusted in memory before the availability counts are
                    // taken.
                    foreach (DataRow dataRow in dtPos.DataTable.AsEnumerable())
                    {
                        // bpaltern sets xPos from "AO": 1 gives "A" and 2 gives "O". Otherwise,
                        // when bpgrund is "G", blank or empty, an empty xPos is set to "A".
                        if (dataRow.Field<int>("bpaltern") > 0)
                        {
                            var intCVT = dataRow.Field<int>("bpaltern") - 1;
                            dataRow["xPos"] = (1 + intCVT > "AO".Length ? "AO".Substring(intCVT) : "AO".Substring(intCVT, 1));
                        }
                        else if ("G ".Contains(dataRow.Field<string>("bpgrund")))
                        {
                            if (dataRow.IsFieldEmpty("xPos"))
                            {
                                dataRow["xPos"] = "A";
                            }
                        }

                        // For positions without an article id, arvkdezP is derived from the
                        // price's fractional part as text. Only its first two characters, such as
                        // "0," or "0.", are measured, which gives 2.
                        if (!(dataRow.Field<int>("bpidnr") > 0))
                        {
                            string posen;

                            posen = (dataRow.Field<decimal>("xVkPreis") % 1).ToString();
                            dataRow["arvkdezP"] = Math.Max(2, (posen.Length > 1 ? posen.Substring(0, 2) : "").TrimEnd().Length);
                        }

                        // For W positions, xBrTyp is "BR" when both bpbestand and bprepbest are
                        // above zero, "B" or "R" when only one is, and empty when neither is.
                        // Other types copy bpgsbrtyp.
                        if (dataRow.Field<string>("bpbeltyp") == "W")
                        {
                            dataRow["xBrTyp"] = (dataRow.Field<decimal>("bpbestand") > 0) & (dataRow.Field<decimal>("bprepbest") > 0) ? "BR"
                                                : dataRow.Field<decimal>("bpbestand") > 0 ? "B"
                                                : dataRow.Field<decimal>("bprepbest") > 0 ? "R"
                                                : "";
                        }
                        else
                        {
                            dataRow["xBrTyp"] = dataRow.Field<string>("bpgsbrtyp");
                        }
                    }

                    // Counts per head key how many positions are rated V, T and A, and how many
                    // have foreign stock ('A' in xFremdV).
                    DataTable dts = dtPos.DataTable
                             .AsEnumerable()
                             .GroupBy(rows => rows.Field<string>("xBelIdKopf"))
                             .Select(grps => new
                             {
                                 xBelIdKopf = grps.Key,
                                 xVV = grps.Sum(x => x.GetString("xV") == "V" ? 1 : 0),
                                 xVT = grps.Sum(x => x.GetString("xV") == "T" ? 1 : 0),
                                 xVA = grps.Sum(x => x.GetString("xV") == "A" ? 1 : 0),
                                 xFrVA = grps.Sum(x => x.GetString("xFremdV") == "A" ? 1 : 0)
                             }).ToDataTable();

                    if (dts != null && dts.Rows.Count > 0)
                    {
                        string xVKopf_Display_value = "";

                        foreach (DataRow dRow in dts.AsEnumerable())
                        {
                            // Heads and groups are matched on trimmed xBelIdKopf, because str()
                            // pads the id to 10 characters.
                            var dtr = dt1.DataTable.AsEnumerable().Where(x => x.Field<string>("xBelIdKopf").Trim() == dRow.Field<string>("xBelIdKopf").Trim());

                            foreach (DataRow row in dtr)
                            {
                                // Heads whose positions are all rated blank keep "  ". The rules
                                // run in order. No V but T and A gives "T". Only A gives "A". V
                                // without T, with foreign A covering every V, gives "A*": for
                                // example V=2, T=0, A=1 and xFrVA 2. Otherwise any T or A, or a
                                // passing LizLeft check, gives "T", else "V".
                                if ((dRow.Field<int>("xVV") > 0 || dRow.Field<int>("xVT") > 0 || dRow.Field<int>("xVA") > 0) || dRow.Field<int>("xFrVA") > 0)
                                {
                                    if (dRow.Field<int>("xVV") == 0 && dRow.Field<int>("xVT") > 0 && dRow.Field<int>("xVA") > 0)
                                    {
                                        xVKopf_Display_value = "T";
                                    }
                                    else if (dRow.Field<int>("xVV") == 0 && dRow.Field<int>("xVT") == 0 && dRow.Field<int>("xVA") > 0)
                                    {
                                        xVKopf_Display_value = "A";
                                    }
                                    else if (dRow.Field<int>("xVV") > 0 && dRow.Field<int>("xVT") == 0 &&
                                             !(dRow.Field<int>("xFrVA") < dRow.Field<int>("xVV")))
                                    {
                                        xVKopf_Display_value = "A*";
                                    }
                                    else if ((dRow.Field<int>("xVT") > 0 || dRow.Field<int>("xVA") > 0) ||
                                             ExeStart.DDdspath.LizLeft("Zenmevel"))
                                    {
                                        xVKopf_Display_value = "T";
                                    }
                                    else
                                    {
                                        xVKopf_Display_value = "V";
                                    }

                                    row["xVKopf"] = xVKopf_Display_value;
                                }
                            }
                        }
                    }

                    // cb_Vorb 3 keeps heads whose xVKopf starts with A ("A" or "A*"). Value 4
                    // keeps heads with a blank xVKopf. DeleteFor receives the predicate for the
                    // rows to drop.
                    if ((nicvtIpreserv == 3 || nicvtIpreserv == 4))
                    {
                        if ((nicvtIpreserv == 3))
                        {
                            dt1.DataTable.DeleteFor(x => (VFPToolkit.Strings.Left(x.GetString("xVKopf"), 1) != "A"));
                        }
                        else
                        {
                            dt1.DataTable.DeleteFor(x => !string.IsNullOrWhiteSpace(x.GetString("xVKopf")));
                        }
                    }

                    // Collects, per head key, positions with a linked purchase document, for the
                    // xLfBelTyp and xLfBelNr columns.
                    if ((cRetFile == "EKKDBEL" || cRetFile == "KdBelegBEEK"))
                    {
                        DataTable dtBest = (
                                           from rows in dtPos.DataTable.AsEnumerable()
                                           where rows.GetInt("lpbelnr") > 0
                                           group rows by rows.Field<string>("xBelIdKopf") into grps
                                           select new
                                           {
                                               xBelIdKopf = grps.Key,
                                               lpbeltyp = grps.FirstOrDefault().GetString(""),
                                               lpbelnr = grps.FirstOrDefault().GetInt("")
                                           }).ToDataTable();

                        if (dtBest != null)
                        {
                            // nI advances past each filled head, so each head is filled at most
                            // once. A later group whose head lies before nI is not found.
                            var nI = 0;
                            foreach (DataRow r in dtBest.AsEnumerable())
                            {
                                for (var x = nI; x < dt1.DataTable.Rows.Count; x++)
                                {
                                    if (dt1.DataTable.Rows[x].GetString("xBelIdKopf") == r.GetString("xBelIdKopf"))
                                    {
                                        dt1.DataTable.Rows[x]["xLfBelTyp"] = r.GetString("lpbeltyp");
                                        dt1.DataTable.Rows[x]["xLfBelNr"] = r.GetInt("lpbelnr");
                                        nI = x + 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // xKCStueck exists only in the position-search select lists. It gets the
                    // quantity formatted with ardezB decimals, right-aligned to 15 characters.
                    if (dt1.DataTable.Columns.Contains("xKCStueck"))
                    {
                        dt1.DataTable.Update(x => x["xKCStueck"] = x.GetDec("xKStueck").ntocG(x.GetInt("ardezB"), false, false, false).TrimStart().PadLeft(15));
                    }

                    // The caller gets the positions as the "pos" extended property of the head
                    // table.
                    dt1.DataTable.ExtendedProperties.Add("pos", dtPos.DataTable);
                }
            }

            // The connection is closed on every path, and #tmpBsForm goes with its session.
            oSuch.bDisConnect();

            return dt1;
        }

        /// <summary>
        /// BlockBelegID
        /// </summary>
        /// <returns></returns>
        private DDretDataTable BlockBelegID()
        {
            // Opens a write connection, starts transaction "Bsekkopf" and locks the rows of the
            // table named by the alias lookup that match the belegID lookup. Each step runs only
            // if the previous one succeeded.
            BfSqlWrite oTran = new BfSqlWrite("oTran");

            DDretBool retCon = oTran.bConnect();

            if (retCon.elOk)
            {
                retCon = oTran.bTranBegin("Bsekkopf");
            }

            if (retCon.elOk)
            {
                this.fGetLookUpValueIfValid("belegID", out int belegID);

                this.fGetLookUpValueIfValid("alias", out string tempBelTyp);

                retCon = oTran.bLock(tempBelTyp, $"bsbelid = {belegID}");
            }

            // The caller receives one row, with an empty bsxk, the status of the last step that
            // ran, and its message.
            DataTable dt = new DataTable { };

            dt.Columns.Add("bsxk", typeof(string));
            dt.Columns.Add("elOk", typeof(bool));
            dt.Columns.Add("ecMessage", typeof(string));

            dt.Rows.Add("", retCon.elOk, retCon.ecMessage);

            oTran.bDisConnect();

            return new DDretDataTable(1, dt);
        }

        /// <summary>
        /// Reads the from/to dates from the named lookups. withoutAnd keeps the fragment bare, so
        /// JoinToAnd can join it with the other where entries.
        /// </summary>
        private string SqlWhereDate(string von, string bis, string feldName, bool checkNull = false)
        {
            this.fGetLookUpValueIfValid(von, out DateTime? date1);
            this.fGetLookUpValueIfValid(bis, out DateTime? date2);
            return SqlFuncString.SqlWhereDatum(feldName, date1, date2, checkNull, withoutAnd: true);
        }

        /// <summary>
        /// Maps the beaCaption lookup to the column compared with beakz. The return value is empty
        /// when no caption matches, which also covers a caption read as null.
        /// </summary>
        private string GetBeakzCaption(int beakz)
        {
            this.fGetLookUpValueIfValid("beaCaption", out string beaCaption);

            var beakzCaption = "";

            if (beaCaption == dnI18n.Properties.Resources._tsg_12)
            {
                beakzCaption = $"bsbeakz = {beakz}";
            }
            else if (beaCaption == dnI18n.Properties.Resources._tsg_12)
            {
                beakzCaption = $"kdbeatech = {beakz}";
            }
            else if (beaCaption == dnI18n.Properties.Resources._tsg_2853)
            {
                beakzCaption = $"kdbeaauss = {beakz}";
            }
            else if (beaCaption == dnI18n.Properties.Resources._tsg_2854)
            {
                beakzCaption = $"kdbnummer = {beakz}";
            }
            else if (beaCaption == dnI18n.Properties.Resources._tsg_3016)
            {
                beakzCaption = $"bsverknr = {beakz}";
            }

            return beakzCaption;
        }

        /// <summary>
        /// "-" finds heads with a blank status and "=" excludes L, T, K and V. "S" finds collective
        /// orders (bssammstat set). Any other code lists the allowed status letters: for example,
        /// "LT" keeps heads whose bsstatkz is L or T, through a LIKE on the code literal.
        /// </summary>
        private void GetStatkzWhere(ref List<string> where, string statkz)
        {
            if (!string.IsNullOrWhiteSpace(statkz))
            {
                switch (statkz)
                {
                    case "-":   // Lsr nicht bearbeitet
                        where.Add("bsstatkz = ' '");
                        break;

                    case "=":   // Lsr unbearbeitet oder abgeschlossen
                        where.Add("bsstatkz not in('L', 'T', 'K', 'V')");
                        break;

                    case "S":   // Sammelaufträge
                        where.Add("bssammstat <> ' '");
                        break;

                    default:
                        where.Add($"{statkz.CharExp()} like '%' + bsstatkz + '%'");
                        break;
                } // Ende switch
            }
        }

        /// <summary>
        /// Turns a comma list into clean integers: "1, '2', x, 03" gives "1, 2, 3". Null, an empty
        /// list and values that do not fit an int yield "NULL", which matches nothing in the IN
        /// list.
        /// </summary>
        private string GetBeakzInListe(string beaFilter)
        {
            List<string> werte = (beaFilter ?? "")
                .Split(',')
                .Select(x => x.Trim().Trim('\'').Trim())
                .Where(x => int.TryParse(x, out _))
                .Select(x => int.Parse(x).ToString())
                .ToList();

            return werte.Count > 0 ? string.Join(", ", werte) : "NULL";
        }

        /// <summary>
        /// Reads the article number for one article id with its own query. It returns an empty
        /// string when the query fails or finds no row.
        /// </summary>
        private string GetAelAranummer(int aridnr)
        {
            string sql = $"select aranummer from ael where aridnr = {aridnr}";

            var dt = DDRFreeSelect.bSuchToDataTable(sql);

            DataRow dr;

            if (dt.elOk && ((dr = dt.fGetTopOne()) != null))
            {
                return dr.GetString("aranummer");
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
