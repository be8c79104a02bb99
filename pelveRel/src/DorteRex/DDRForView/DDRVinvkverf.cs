using System;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Verfügbarkeit einer Verkaufsposition (invkverf): Bestand, Bestellungen und Verkaufsbelege
    /// des Artikels im Lager nach BfAbw.Vk_Verfuegbarkeit; das ermittelte Verfügbarkeitsdatum
    /// steht danach in ZusatzWert.
    /// </summary>
    internal sealed class DDRVinvkverf : DDRV000
    {
        public DDRVinvkverf()
        {
            aSqlTabellen = new string[] { "fffelder" };
        }

        /*
         * 1	Position als XML: gespeicherte Position mit bpbelnr, bpbeltyp, bpposnr;
         *      neue Position (ohne bpbelnr) mit bpidnr, bplager, bpstueck
         * Suchfeld: bestTermine (Bestelltermine nach Terminart)
         */
        protected override DDretDataTable fBuildAndSelect()
        {
            string cPosition = fGetParameterValue<string>(1);
            int nBelNr = (int)FuncString.XmlImpN(cPosition, "bpbelnr");
            fGetLookUpValueIfValid("bestTermine", out bool lBestTermine);

            (DDretDataTable dt, DateTime? ek) verfuegbarkeit = nBelNr != 0
                ? BfAbw.Vk_Verfuegbarkeit(nBelNr, FuncString.XmlGetElem(cPosition, "bpbeltyp").Result.XmlImp<string>(),
                    (int)FuncString.XmlImpN(cPosition, "bpposnr"), "GESP", lBestTermine)
                : BfAbw.Vk_Verfuegbarkeit(0, "", 0, true, lBestTermine, (int)FuncString.XmlImpN(cPosition, "bpidnr"),
                    FuncString.XmlGetElem(cPosition, "bplager").Result.XmlImp<string>(), FuncString.XmlImpN(cPosition, "bpstueck"));

            ZusatzWert = verfuegbarkeit.ek;
            return verfuegbarkeit.dt;
        }
    }
}
