namespace pelveRel
{
    /// <summary>
    /// The field names of the forms' result sets, one class per form, each constant holding its own
    /// name, so that the forms name a field once and a misspelt name does not compile.
    /// </summary>
    public static class FuncSql
    {
        /// <summary>
        /// Ansprechpartner (DDRVlianspr)
        /// </summary>
        public static class lianspr
        {
            public const string palfdnr = nameof(palfdnr), hdpalfdnr = nameof(hdpalfdnr), xtitel = nameof(xtitel), paname1 = nameof(paname1),
                paname2 = nameof(paname2), paname3 = nameof(paname3), pafunk = nameof(pafunk), patelefon1 = nameof(patelefon1),
                patelefon2 = nameof(patelefon2), patelefon3 = nameof(patelefon3), patelefon4 = nameof(patelefon4), patel12 = nameof(patel12),
                pafax = nameof(pafax), paemail = nameof(paemail), paspez = nameof(paspez), pamahn = nameof(pamahn), pageburt = nameof(pageburt),
                pabem = nameof(pabem);
        }

        /// <summary>
        /// Kundenpositionen (invkpobs)
        /// </summary>
        public static class invkpobs
        {
            public const string xAlleKunden = nameof(xAlleKunden), alle_angezeigt = nameof(alle_angezeigt), bpbelnr = nameof(bpbelnr),
                bsedatum = nameof(bsedatum), bsdatum = nameof(bsdatum), bpbeltyp = nameof(bpbeltyp), bsbeakz = nameof(bsbeakz),
                bpgrund = nameof(bpgrund), bpgrundgr = nameof(bpgrundgr), bpstueck = nameof(bpstueck), ardez = nameof(ardez),
                xEkpreis = nameof(xEkpreis), bpvkpreis = nameof(bpvkpreis), arvkdez = nameof(arvkdez), bpwaehrung = nameof(bpwaehrung),
                xRohProz = nameof(xRohProz), bskundennr = nameof(bskundennr), adname2 = nameof(adname2), bpaltern = nameof(bpaltern);
        }
    }
}
