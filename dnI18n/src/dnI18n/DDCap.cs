namespace dnI18n
{
  using dnI18n.Properties;

  /// <summary>
  /// Captions of table fields, as pelveRel and dnView ask for them: the text the resources hold
  /// under "table.field" or, failing that, under the field's name (both in lower case), in the
  /// resources' culture. An empty string when the resources hold none, so that callers can mark
  /// the field as having no caption.
  /// </summary>
  public static class DDCap
  {
    public static string fTsgInSprache(string cTabName, string cFeldName)
    {
      var cFeld = (cFeldName ?? "").Trim().ToLowerInvariant();
      var cTab = (cTabName ?? "").Trim().ToLowerInvariant();
      string cCaption = null;
      if (cTab != "")
      {
        cCaption = Resources.ResourceManager.GetString(cTab + "." + cFeld, Resources.Culture);
      }
      if (string.IsNullOrEmpty(cCaption) && cFeld != "")
      {
        cCaption = Resources.ResourceManager.GetString(cFeld, Resources.Culture);
      }
      return cCaption ?? "";
    }

    /// <summary>
    /// The caption of a field whatever its table; the callers pass false.
    /// </summary>
    public static string fTsgInSprache(string cFeldName, bool lMitTabName) => fTsgInSprache("", cFeldName);

    public static string fTsg(string cFeldName) => fTsgInSprache("", cFeldName);
  }
}
