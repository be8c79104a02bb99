namespace priteTor.Enum
{
    using System;

    /// <summary>
    /// Enumerates five result codes, numbered 0 to 4 in declaration order.
    /// </summary>
    public enum Pruefen_Sesernr_Message
    {
        /// <summary>
        /// As value 0, _None is the enum's default.
        /// </summary>
        _None,
        _t1613_snr_nicht_vorhanden,
        _t1615_snr_abweichendes_lager,
        _t1234_chargennrnichtoderinnichtausreichenderanzahlimlager,
        _t0316_sernr_aus_erfasst
    }
}
