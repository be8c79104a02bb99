namespace fenvoBex.Const
{
    /// <summary>
    /// The note types (ControlNotizen numbers) the note list (bevkntlist) tells apart, with the
    /// numbers of fenvoBex.Global.ControlNotizen: the document notes of customers (2) and
    /// suppliers (1), the master notes of customers (13), suppliers (14) and prospects (15), and
    /// the article notes (3 to 8 and 16), whose change needs the article-notes right.
    /// </summary>
    public enum ControlNotizen
    {
        EinKopf = 1,
        BelegKopf = 2,
        DsStamm = 3,
        RmKopf = 4,
        VbOrt = 5,
        ViPart = 6,
        Wiedervo = 7,
        NotizW = 8,
        KonKopf = 13,
        AppKopf = 14,
        LiefKopf = 15,
        Varinote = 16,
    }
}
