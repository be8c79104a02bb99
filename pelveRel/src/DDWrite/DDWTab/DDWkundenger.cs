/*
 * Describes the table named by cDBDefs.cKundenger for the DDW000 base: one key field, sixteen
 * field definitions, a SQL expression for the display name, a caption list for the document-type
 * field and the edit right, then calls fInit. fInitFilter can later narrow the rows to one
 * customer number or, failing that, to one cKgIdnr value.
 */
namespace pelveRel.DDWrite.DDWTab
{
    class DDWkundenger : DDW000
    {
        public DDWkundenger()
        {
            ecDbTabName = cDBDefs.cKundenger;
            // Single-column key. The name expression set next is a scalar SQL subquery: it reads
            // aranummer from ael where cArIdnr equals this row's cKgIdnr, WITH(NOLOCK) so it takes
            // no shared locks, and ISNULL turns a missing match into '' under the alias xFeldName.
            ecPrimKeyFeldName1 = cDBFelder.cKgSatzid;
            //-----------------------------------
            ecGetNameFeld = "(ISNULL((SELECT aranummer FROM ael as xTabGetname WITH(NOLOCK) WHERE xTabGetname." + cDBFelder.cArIdnr + " = " + cDBFelder.cKgIdnr + "), '')) as xFeldName";
            //------------------------
            DDtabFelderDef xFelder = new DDtabFelderDef();
            xFelder.Add(cDBFelder.cKgSatzid, new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", true, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgKdNummer, new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, cDBDefs.cKunden, false, false, "", "", -1, false));
            // ExeStart.DDman.nKunden is passed as the ninth argument here, but unlike DDWlieffil
            // no ecManKeyFeldName is set.
            xFelder.Add(cDBFelder.cKgKdMankey, new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, ExeStart.DDman.nKunden, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgIdnr, new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgBelTyp, new DDfeldDef("C", 1, 0, 0, 0, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgBelNr, new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgBelDatum, new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgSerNr, new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgHerstNr, new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgGarKenn, new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, cDBDefs.cKogark, false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgGarMon, new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgTanssOk, new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgTanssId, new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgVkPreis, new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cKgHerstKZ, new DDfeldDef("C", 6, 0, 0, 0, "", false, 0, -1, false, false, false, false, cDBDefs.cKoHerst, false, false, "UPPER", "", -1, false));
            xFelder.Add(cDBFelder.cKgText, new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = xFelder;
            // This indexes through eFelder, so it must follow the assignment above; it gives the
            // LIST-format document-type field the keys stored under the caption "_aBelGeraet".
            eFelder[cDBFelder.cKgBelTyp].eInListStringArray = dnI18n.DDlistCap.ListStringKeysForListCaption["_aBelGeraet"];

            elBerEdit_Main = ExeStart.DDvbkenn._vb_sdKunGeraete;

            fInit();
        }




        /// <summary>
        /// The first value wins if it parses as a positive int; otherwise the second is tried. For
        /// example, ("12","57") filters cKgKdNummer on "12", while ("0","57") filters cKgIdnr on
        /// "57". If neither value qualifies, nothing is set and earlier filter settings stay. The
        /// raw string is stored, not nValue.
        /// </summary>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            int nValue = 0;

            if (int.TryParse(cFilterWert, out nValue) && nValue>0)
            {
                ecZusatzFilterFeldName = cDBFelder.cKgKdNummer;
                ecZusatzFilterFeldWert = cFilterWert;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
            else if (int.TryParse(cFilterWert2, out nValue)&&nValue>0)
            {
                ecZusatzFilterFeldName = cDBFelder.cKgIdnr;
                ecZusatzFilterFeldWert = cFilterWert2;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
        }

    }
}
