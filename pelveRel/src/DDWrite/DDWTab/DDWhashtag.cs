namespace pelveRel.DDWrite.DDWTab;

using System;
using pelveRel.DorteRex.DDRTab;
using ExeStart;

/// <summary>
/// Schreiben/Aktualisieren von Hashtags
/// </summary>
internal sealed class DDWhashtag : DDW000
{
    /// <summary>
    /// Configures the write definition for hashtag rows; xsatzid is the only key field, so no
    /// mandant key column is set here.
    /// </summary>
    public DDWhashtag()
    {
        this.ecDbTabName = "hashtag";
        this.ecPrimKeyFeldName1 = "xsatzid";
        var d = new DDtabFelderDef();
         d.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false));
         d.Add("htmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false));
         d.Add("htkey", new DDfeldDef("C", 20, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false));
         d.Add("hthashtag", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
         d.Add("htwsname", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false));
         d.Add("xtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false));
         d.Add("xuser", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false));
        this.eFelder = d;
        fInit();
    }//sub new


    /// <summary>
    /// Sql für Hashtag Update
    /// </summary>
    /// <param name="hashKz">Kennzeichen von Hashtags</param>
    /// <param name="hashKey">Tab Schlüssel von Hashtags (grundsätzlich TABKEY, aber bei ARTIKEL auch Artikelnummer)</param>
    /// <param name="hashTags">Hastags Tab Schlüssel von Hashtags</param>
    /// <param name="ohneDelete">Wenn True, dann wird das UPDATE ohne DELETE-Anweisung durchgeführt</param>
    public string fGetSql_HashtagUpdate(string hashKz, string hashKey, string hashTags, bool ohneDelete = false)
    {
        var mk = DDRhashtag.fHashtag_Mankey(hashKz);
        // Article keys are stored with a leading "A", so "1234" becomes "A1234"; keys already
        // starting with "A" are left as they are.
        if (hashKz == "AR" && !hashKey.StartsWith("A")) hashKey = "A" + hashKey;
        hashKey = hashKey.TrimAll();
        
        // Stays empty when ohneDelete is true and no tag survives, so callers can get an empty
        // string back.
        string sql = "";

        //BEI insert to nicht das delete verwenden
        if (!ohneDelete)
        {
            //Erst mal vorhandene Hastag zu dem Zeitpunkt entfernen
            sql = $@"DELETE FROM hashtag
WHERE httab = {SqlFuncString.CharExp(hashKz, false)}
and htmankey = {mk}
and htkey = {SqlFuncString.CharExp(hashKey, false)}
and htwsname in('[ALLUSER]', {SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false)})";
        }
        
        //und dann nur die vorhandenen neu einfügen
        if (!string.IsNullOrEmpty(hashTags))
        {
            // Splitting on commas only, so "#red, ##blue" yields "#red" and " ##blue"; spaces are
            // removed by the Trim below, not by the split.
            foreach (var hashTag in hashTags.Split(new[]{','}, StringSplitOptions.RemoveEmptyEntries))
            {
                // RemoveEmptyEntries already drops empty parts, so this only guards against a
                // future change of split options.
                if (string.IsNullOrEmpty(hashTag))
                    continue;
                
                string wname = hashTag.Trim();
                string wsname = ExeStart.DDdspath._dWorkStation;
                // The "##" test must come before the "#" test, otherwise "##tag" would be stored
                // as "#tag" for the workstation.
                if (wname.StartsWith("##"))
                {
                    //Hashtag für alle User
                    wsname = "[ALLUSER]";
                    // "##blue" becomes "blue" with htwsname "[ALLUSER]", visible to every user.
                    wname = wname.Substring(2);
                }
                else if (wname.StartsWith("#"))
                {
                    // Hashtag für die aktuelle WS
                    wname = wname.Substring(1);
                }
                
                // A bare "#" or "##" strips to nothing and is skipped rather than inserted as an
                // empty tag.
                if (wname != string.Empty)
                {
                    // Statements are concatenated with a newline only, so the caller runs the
                    // whole string as one batch after the DELETE.
                    sql += $@"
INSERT INTO hashtag (httab, htmankey, htkey, hthashtag, htwsname)
VALUES(
{SqlFuncString.CharExp(hashKz, false)}, 
{mk}, 
{SqlFuncString.CharExp(hashKey, false)}, 
{SqlFuncString.CharExp(wname, false)}, 
{SqlFuncString.CharExp(wsname, false)})";
                }
            }
        }

        // The DELETE covers both the workstation and "[ALLUSER]" rows, so the inserted list fully
        // replaces both sets.
        return sql;
    }//f
}//class
