/*
 * Enumerates five result codes, then adds four aliases that reuse their numeric values.
 */
namespace priteTor.Enum
{
    using System;

    public enum Kennwortfunc_Message
    {
        /// <summary>
        /// Being first, this is 0, so default(Kennwortfunc_Message) equals _Eingabe_Ok and
        /// PasswordOk, not _None.
        /// </summary>
        _Eingabe_Ok,
        _None,
        _t0181_Keine_Berechtigung_Fuer_Funktion,
        _t0512_Benutzer_ungueltig,
        _t0508_Kennwort_ungueltig,
        // The names dnView's callers write for these values.
        PasswordOk = _Eingabe_Ok,
        NoBerechtigung = _t0181_Keine_Berechtigung_Fuer_Funktion,
        NoUsernameFound = _t0512_Benutzer_ungueltig,
        WrongPassword = _t0508_Kennwort_ungueltig,
    }
}
