namespace solvaFen.Enums
{
    /// <summary>
    /// Gibt die Imagekontext via int an, dazu gehört:
    /// Beachte, dass diese erweiterbar sind (dh. ein Objekt kann sein Kontext selber setzen)
    /// Die Images sollten im Ordner Resources.Db_Images liegen, um gefunden zu werden
    /// </summary>
    public enum ImageContextCode
    {
        /// <summary>
        /// None is 0 and marks no image context; other values come from objects setting their own
        /// context.
        /// </summary>
        None = 0,
        Bea = 1,
        Kd = 2
    }
}
