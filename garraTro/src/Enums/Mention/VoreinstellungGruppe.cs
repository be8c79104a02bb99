using System;

namespace garraTro.Enums.Mention
{
    using System.ComponentModel;

    /// <summary>
    /// Voreinstellungsgruppen Enum
    /// </summary>
    public enum VoreinstellungGruppe
    {
        /// <summary>
        /// Palettenauswahl
        /// </summary>
        [Description("_ve")]
        Voreinstellung,
        /// <summary>
        /// Zusammenfassung der Wemo-Stati
        /// </summary>
        [Description("_vsw")]
        WemoStatiZusammenfassung,
        /// <summary>
        /// MengenStaffelPalette
        /// </summary>
        [Description("_vms")]
        MengenStaffeln,
        /// <summary>
        /// Zahlungsbedingung
        /// </summary>
        [Description("_vzb")]
        Zahlungsbedingungen,
        /// <summary>
        /// StandardPaket
        /// </summary>
        [Description("_saPak")]
        StandardMasse = 4,
    }
}
