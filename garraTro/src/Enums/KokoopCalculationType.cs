namespace garraTro.Enums
{
    /// <summary>
    /// Berechnungsart der Verkaufs- und EK-Preise
    /// </summary>
    public enum KokoopCalculationType
    {
        /// <summary>
        /// Aufschlag EK (Prozentsatz oder Konstante, wählbar vom Verkäufer, gilt direkt auf den EK-Preis) und Aufschlag VK (Prozentsatz oder Konstante, für jeden Preislevel individuell einstellbar, gilt immer auf den Verkaufspreis) 
        /// </summary>
        SurchargeForPurchaseAndSellingPrice,

        /// <summary>
        /// Aufschlag der Lieferantenzahlungsbedingung (gilt indirekt auf den EK-Preis und somit im Endeffekt auf den Verkaufspreis
        /// </summary>
        SurchargeForPurchasePrice,

        /// <summary>
        /// Rabatt der Lieferantenzahlungsbedingung (gilt indirekt auf den EK-Preis) und Aufschlag VK (Prozentsatz oder Konstante, für jeden Preislevel individuell einstellbar, gilt immer auf den Verkaufspreis) 
        /// </summary>
        ReimbursementForPurchaseAndSellingPrice,

        /// <summary>
        /// Rabatt der Lieferantenzahlungsbedingung (gilt indirekt auf den EK-Preis) und Rohertragsaufschlag
        /// </summary>
        ReimbursementForPurchaseAndSellingPriceTradingMargin,

        // The names dnView's callers write for these values: the surcharge put on the price, the
        // rebate with the surcharge, and the gross-margin surcharge.
        Addition = SurchargeForPurchaseAndSellingPrice,
        Volumenbonus = ReimbursementForPurchaseAndSellingPrice,
        MachtPreisgruppe = ReimbursementForPurchaseAndSellingPriceTradingMargin
    }
}
