namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Verkaufspositionen eines Artikels (invkporg): die Rechnungspositionen im gewählten
    /// Zeitraum, auf Wunsch mit Gutschriften und nur die eines Kunden. Die Abfrage ist die der
    /// Kundenpositionen (invkpobs).
    /// </summary>
    /*
     * 1	Artikel-Id (aridnr)
     * 2	Kundennummer, 0 = alle Kunden
     * Suchfelder: DatumVon, DatumBis, xAlleKunden, xMitGutschriften
     */
    internal sealed class DDRVinvkporg : DDRVinvkpobs
    {
        protected override int nKdNummerParameter => 2;

        protected override string cZusatzFelder => "";

        // Rechnung und Werkrechnung, mit Gutschriften auch Gutschrift und Werkgutschrift
        protected override string fBelTypen()
        {
            fGetLookUpValueIfValid("xMitGutschriften", out bool mitGutschriften);
            return mitGutschriften ? base.fBelTypen() : "'F', 'M'";
        }
    }
}
