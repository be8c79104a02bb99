namespace pelveRel.CalneRio
{
    /// <summary>
    /// The document kinds of the purchase list's type box (cb_BelTyp), in its order: 0 no choice,
    /// then orders, then RMA.
    /// </summary>
    internal enum emBelProArt
    {
        EinkaufBestell = 1,
        EinkaufRma = 2,
    }
}
