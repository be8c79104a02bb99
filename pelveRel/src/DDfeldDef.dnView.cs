namespace pelveRel
{
    public partial class DDfeldDef
    {
        /// <summary>
        /// The positional form as dnView's virtual columns call it, with the names it gives the
        /// settings: type, length, decimals, check code (ddtyp), client key (pfNumber), reference
        /// table, input mask and default decimal places (eventNumber) stand where the positional
        /// form has them.
        /// </summary>
        public DDfeldDef(string valtyp, int lange, int dec, int scale, int idTabFelder, string ddtyp, bool tablenext, int seqNumber, int pfNumber,
            bool visible, bool ignore, bool isPflicht, bool isNullAllowed, string refTabName, bool inputOnlyDropDown, bool isSecondaryInput,
            string inputMask, string alternateDisplayName, int eventNumber, bool keyboardUppercaseOnlyAllowed)
            : this(valtyp, lange, dec, scale, idTabFelder, ddtyp, tablenext, seqNumber, pfNumber, visible, ignore, isPflicht, isNullAllowed,
                  refTabName, inputOnlyDropDown, isSecondaryInput, inputMask, alternateDisplayName, eventNumber, keyboardUppercaseOnlyAllowed, cLgKey: null) { }
    }
}
