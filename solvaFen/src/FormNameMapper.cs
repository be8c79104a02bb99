namespace solvaFen;
/// <summary>
/// Maps form names (lower case) to the view models that cannot be found by the name alone.
/// </summary>
public static class FormNameMapper
{
    /// <summary>
    /// form name (the window id) =&gt; name of the table view model (dnView.ViewModels.Tables) it opens
    /// </summary>
    public static Dictionary<string, string> FormByName { get; } = new Dictionary<string, string>
    {
        { "tabanred", "tabanrede" },
        { "tabapspe", "tabapspez" },
        { "infestpreis", "tabinfestpreis" },
        { "liefwkz", "tabliefwkz" },
        { "tabtxtk", "tabstdtxtk" },
        { "tabtxtp", "tabstdtxtp" },
        { "tabtxts", "tabstdtxts" },
        { "katppar", "tabvevkpkat" },
        { "tabvsupsaus", "tabvsabwaus" },
        { "tabvsupsepp", "tabvsabwepp" },
        { "tabvsupsexd", "tabvsabwexd" },
        { "tabvsupsexp", "tabvsabwexp" },
        { "tabvsupsexs", "tabvsabwexs" },
        { "tabvsupsstd", "tabvsabwstp" },
        { "tabvsupssts", "tabvsabwsts" },
        { "tabvsupszon", "tabvsabwzon" },
        { "tabdsvroute", "tabvsdsvrouten" },
        { "tabvsgpastd", "tabvsgpaserv" },
        { "tabvstofaus", "tabvstofausg" },
        { "vetexte", "tabvetexte" },
    };

    /// <summary>
    /// form name (the view model name) =&gt; the factory that creates it
    /// </summary>
    public static Dictionary<string, string> FactoryByName { get; } = new Dictionary<string, string>
    {
        // Informs whose names do not start with "in"
        { "auswoss", "InformViewModelFactory" },
        { "beekinfo", "InformViewModelFactory" },
        { "belimpprot", "InformViewModelFactory" },
        { "beverl", "InformViewModelFactory" },
        { "dsgvoprot", "InformViewModelFactory" },
        { "ekaufschl", "InformViewModelFactory" },
        { "ekdiffek2ek", "InformViewModelFactory" },
        { "ekkouebers", "InformViewModelFactory" },
        { "ekofbest", "InformViewModelFactory" },
        { "ekuebers", "InformViewModelFactory" },
        { "histbest", "InformViewModelFactory" },
        { "liprlago", "InformViewModelFactory" },
        { "liprpreislist", "InformViewModelFactory" },
        { "tagums", "InformViewModelFactory" },
        { "umsbea", "InformViewModelFactory" },
        { "vesuchve", "InformViewModelFactory" },

        // Liforms whose names do not start with "li"
        { "bevkvlag", "LiFormViewModelFactory" },
        { "bsekkopf", "LiFormViewModelFactory" },
        { "bsvkkopf", "LiFormViewModelFactory" },
        { "cont2bestdop", "LiFormViewModelFactory" },
        { "cont2dop", "LiFormViewModelFactory" },
        { "dohdsuch", "LiFormViewModelFactory" },
        { "elemprbea", "LiFormViewModelFactory" },
        { "vkwaehlen", "LiFormViewModelFactory" },
        { "welagbs", "LiFormViewModelFactory" },
        { "welagva", "LiFormViewModelFactory" },

        // Freeforms: no name prefix leads to them
        { "beekposteil", "FreeFormViewModelFactory" },
        { "belimprg", "FreeFormViewModelFactory" },
        { "bevkntlist", "FreeFormViewModelFactory" },
        { "bexkwaeh", "FreeFormViewModelFactory" },
        { "bsvkfernvkxml", "FreeFormViewModelFactory" },
        { "bulkrmaedit", "FreeFormViewModelFactory" },
        { "eigenvb", "FreeFormViewModelFactory" },
        { "inchqual", "FreeFormViewModelFactory" },
        { "inekgsbp", "FreeFormViewModelFactory" },
        { "inekgsrp", "FreeFormViewModelFactory" },
        { "ineklostord", "FreeFormViewModelFactory" },
        { "inekrmaantr", "FreeFormViewModelFactory" },
        { "inekrmaein", "FreeFormViewModelFactory" },
        { "infofilt", "FreeFormViewModelFactory" },
        { "invebelstor", "FreeFormViewModelFactory" },
        { "invkausgl", "FreeFormViewModelFactory" },
        { "invksrg", "FreeFormViewModelFactory" },
        { "liefrech", "FreeFormViewModelFactory" },
        { "manbest", "FreeFormViewModelFactory" },
        { "menmitarbeiter", "FreeFormViewModelFactory" },
        { "notizneu", "FreeFormViewModelFactory" },
        { "packagingerror", "FreeFormViewModelFactory" },
        { "staelvpe", "FreeFormViewModelFactory" },
        { "starstapmer", "FreeFormViewModelFactory" },
        { "stdo", "FreeFormViewModelFactory" },
        { "sukdpacknotiz", "FreeFormViewModelFactory" },
        { "tablelanguageeditor", "FreeFormViewModelFactory" },
        { "vecheck", "FreeFormViewModelFactory" },
        { "vefavor", "FreeFormViewModelFactory" },
        { "vekontmenu", "FreeFormViewModelFactory" },
        { "vekundpoid", "FreeFormViewModelFactory" },
        { "vemand", "FreeFormViewModelFactory" },
        { "vemenu", "FreeFormViewModelFactory" },
        { "veprintgr", "FreeFormViewModelFactory" },
        { "veserbar", "FreeFormViewModelFactory" },
        { "vevkpkat", "FreeFormViewModelFactory" },
        { "wbuch", "FreeFormViewModelFactory" },
        { "wvoreing", "FreeFormViewModelFactory" },
        { "wvorueb", "FreeFormViewModelFactory" },
        { "zaltavel", "FreeFormViewModelFactory" },

        // Veforms whose names do not start with "ve"
        { "kassbon", "VeFormViewModelFactory" },
    };
}
