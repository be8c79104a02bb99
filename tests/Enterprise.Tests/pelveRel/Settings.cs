using ExeStart;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The settings the host hands over, as far as the data layer reads them: the server (this
    /// machine, where no SQL Server answers), the database users and no settings (_ve) switched on.
    /// </summary>
    internal static class Settings
    {
        internal const string ServerDb = "Data Source=127.0.0.1;Initial Catalog=mention;Connect Timeout=5;";

        internal static void Init(string workStation = "WS01", string azure = "0") =>
            AppGlob.Instance.VfpDotNetXmlInit($@"<VfpDotNetXml>
<ConnectionServerDb>{ServerDb}</ConnectionServerDb>
<_dspath><_dspath._dWorkStation>{workStation}</_dspath._dWorkStation><_dspath._Kennwort>wsGeheim</_dspath._Kennwort>
<_dspath._SA_USER>sa</_dspath._SA_USER><_dspath._SA_KENNWORT>saGeheim</_dspath._SA_KENNWORT>
<_dspath.DSP_AZURE>{azure}</_dspath.DSP_AZURE><_dspath._gnAuthentMention>0</_dspath._gnAuthentMention></_dspath>
<_ve></_ve>
</VfpDotNetXml>");
    }
}
