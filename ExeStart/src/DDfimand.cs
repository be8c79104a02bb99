/*
 * Exposes settings from the XML text held in AppGlob.VfpDotNetXml_Fimand as typed static
 * properties. Each property passes its key to one of three private readers. The reader prefixes
 * the key with "_FIMAND.", uses StrExtract to cut out the text between the matching opening and
 * closing tags, and returns it as an int, a bool or a trimmed string. Nothing is cached, so every
 * get scans the whole XML string again and sees whatever text AppGlob holds at that moment. That
 * text must therefore be in place before the first property is read.
 */
using System;
using static VFPToolkit.Strings;

namespace ExeStart
{
    /// <summary>
    /// Holds no fields of its own; its only state is the shared AppGlob XML string, so two reads of
    /// the same property can differ if that string is replaced between them.
    /// </summary>
    public class DDfimand
    {
        /// <summary>
        /// String properties return the tag's text with outer blanks removed, so a value such as "
        /// DE " comes back as "DE". The key argument alone decides which tag is read, so renaming a
        /// property does not change its source.
        /// </summary>
        public static string ADILN       { get { return GetFimandKeyString("ADILN"       );} }
        public static string ADLANDKZ    { get { return GetFimandKeyString("ADLANDKZ"    );} }
        public static string ADNAME2     { get { return GetFimandKeyString("ADNAME2"     );} }
        /// <summary>
        /// Integer properties go through Convert.ToInt32. Surrounding blanks are accepted, but
        /// empty text, a decimal such as "12.5" or a value above 2147483647 throws instead of
        /// giving a default.
        /// </summary>
        public static  int   FMABELDEB   { get { return GetFimandKeyInt   ("FMABELDEB"   );} }
        public static  int   FMABGESP    { get { return GetFimandKeyInt   ("FMABGESP"    );} }
        public static  int   FMADNUMMER  { get { return GetFimandKeyInt   ("FMADNUMMER"  );} }
        public static  int   FMAFAKONTO  { get { return GetFimandKeyInt   ("FMAFAKONTO"  );} }
        public static  int   FMAFAMON    { get { return GetFimandKeyInt   ("FMAFAMON"    );} }
        public static string FMALTWAEH   { get { return GetFimandKeyString("FMALTWAEH"   );} }
        /// <summary>
        /// Boolean properties are true only for "1", "ja" or ".t.", the last two in any letter
        /// case, so "JA" and ".T." also count as true. Anything else, including "0", "nein" or an
        /// empty value, gives false.
        /// </summary>
        public static  bool  FMAUTODEB   { get { return GetFimandKeyBool  ("FMAUTODEB"   );} }
        public static  bool  FMAUTOKRED  { get { return GetFimandKeyBool  ("FMAUTOKRED"  );} }
        public static  int   FMBELANZ    { get { return GetFimandKeyInt   ("FMBELANZ"    );} }
        /// <summary>
        /// Period and date values such as this one are handed out as plain text; no date or range
        /// check happens here, so callers parse them if they need to.
        /// </summary>
        public static string FMBUPERBEG  { get { return GetFimandKeyString("FMBUPERBEG"  );} }
        public static string FMBUPEREND  { get { return GetFimandKeyString("FMBUPEREND"  );} }
        public static string FMCI        { get { return GetFimandKeyString("FMCI"        );} }
        public static string FMDATAHK    { get { return GetFimandKeyString("FMDATAHK"    );} }
        public static string FMDATBEG    { get { return GetFimandKeyString("FMDATBEG"    );} }
        public static  int   FMDAUER     { get { return GetFimandKeyInt   ("FMDAUER"     );} }
        public static  int   FMDEBKEYB   { get { return GetFimandKeyInt   ("FMDEBKEYB"   );} }
        public static  int   FMDEBKEYB1  { get { return GetFimandKeyInt   ("FMDEBKEYB1"  );} }
        public static  int   FMDEBKEYV   { get { return GetFimandKeyInt   ("FMDEBKEYV"   );} }
        public static  int   FMDEBKEYV1  { get { return GetFimandKeyInt   ("FMDEBKEYV1"  );} }
        public static  bool  FMDEBMAH    { get { return GetFimandKeyBool  ("FMDEBMAH"    );} }
        public static string FMDSMAIN    { get { return GetFimandKeyString("FMDSMAIN"    );} }
        public static  int   FMEBELKRE   { get { return GetFimandKeyInt   ("FMEBELKRE"   );} }
        public static string FMEHNR      { get { return GetFimandKeyString("FMEHNR"      );} }
        public static string FMFAMTLANDKZ{ get { return GetFimandKeyString("FMFAMTLANDKZ");} }
        public static string FMFAMTNAME  { get { return GetFimandKeyString("FMFAMTNAME"  );} }
        public static string FMFAMTORT   { get { return GetFimandKeyString("FMFAMTORT"   );} }
        public static string FMFAMTPLZ   { get { return GetFimandKeyString("FMFAMTPLZ"   );} }
        public static string FMFAMTSTNR  { get { return GetFimandKeyString("FMFAMTSTNR"  );} }
        public static string FMFAMTSTR   { get { return GetFimandKeyString("FMFAMTSTR"   );} }
        public static  int   FMFINKEY    { get { return GetFimandKeyInt   ("FMFINKEY"    );} }
        public static string FMGJAHRBEG  { get { return GetFimandKeyString("FMGJAHRBEG"  );} }
        public static string FMHINWEIS   { get { return GetFimandKeyString("FMHINWEIS"   );} }
        public static  bool  FMIST       { get { return GetFimandKeyBool  ("FMIST"       );} }
        public static  bool  FMKDDEBNR   { get { return GetFimandKeyBool  ("FMKDDEBNR"   );} }
        public static string FMKNAME     { get { return GetFimandKeyString("FMKNAME"     );} }
        public static  int   FMKONTO     { get { return GetFimandKeyInt   ("FMKONTO"     );} }
        public static  int   FMKREKEYB   { get { return GetFimandKeyInt   ("FMKREKEYB"   );} }
        public static  int   FMKREKEYV   { get { return GetFimandKeyInt   ("FMKREKEYV"   );} }
        public static string FMLOGO      { get { return GetFimandKeyString("FMLOGO"      );} }
        public static  int   FMMANKEY    { get { return GetFimandKeyInt   ("FMMANKEY"    );} }
        public static string FMMINPER    { get { return GetFimandKeyString("FMMINPER"    );} }
        /// <summary>
        /// The five FMOPDEBF and five FMOPKREF keys are read as separate integers, each with its
        /// own lookup and conversion.
        /// </summary>
        public static  int   FMOPDEBF1   { get { return GetFimandKeyInt   ("FMOPDEBF1"   );} }
        public static  int   FMOPDEBF2   { get { return GetFimandKeyInt   ("FMOPDEBF2"   );} }
        public static  int   FMOPDEBF3   { get { return GetFimandKeyInt   ("FMOPDEBF3"   );} }
        public static  int   FMOPDEBF4   { get { return GetFimandKeyInt   ("FMOPDEBF4"   );} }
        public static  int   FMOPDEBF5   { get { return GetFimandKeyInt   ("FMOPDEBF5"   );} }
        public static  int   FMOPKREF1   { get { return GetFimandKeyInt   ("FMOPKREF1"   );} }
        public static  int   FMOPKREF2   { get { return GetFimandKeyInt   ("FMOPKREF2"   );} }
        public static  int   FMOPKREF3   { get { return GetFimandKeyInt   ("FMOPKREF3"   );} }
        public static  int   FMOPKREF4   { get { return GetFimandKeyInt   ("FMOPKREF4"   );} }
        public static  int   FMOPKREF5   { get { return GetFimandKeyInt   ("FMOPKREF5"   );} }
        public static  bool  FMPRESSART  { get { return GetFimandKeyBool  ("FMPRESSART"  );} }
        public static  int   FMRDPOS     { get { return GetFimandKeyInt   ("FMRDPOS"     );} }
        public static  int   FMSAK14001  { get { return GetFimandKeyInt   ("FMSAK14001"  );} }
        public static  int   FMSAK14002  { get { return GetFimandKeyInt   ("FMSAK14002"  );} }
        public static  int   FMSAK16001  { get { return GetFimandKeyInt   ("FMSAK16001"  );} }
        public static  int   FMSAK16002  { get { return GetFimandKeyInt   ("FMSAK16002"  );} }
        public static  int   FMSAKKEYB   { get { return GetFimandKeyInt   ("FMSAKKEYB"   );} }
        public static  int   FMSAKKEYV   { get { return GetFimandKeyInt   ("FMSAKKEYV"   );} }
        public static  int   FMSAKKTOKL  { get { return GetFimandKeyInt   ("FMSAKKTOKL"  );} }
        public static  int   FMSAKRDIFA  { get { return GetFimandKeyInt   ("FMSAKRDIFA"  );} }
        public static  int   FMSCHROTT   { get { return GetFimandKeyInt   ("FMSCHROTT"   );} }
        public static string FMUMSTDAT   { get { return GetFimandKeyString("FMUMSTDAT"   );} }
        public static  int   FMUMSTPER   { get { return GetFimandKeyInt   ("FMUMSTPER"   );} }
        public static string FMUMSTWS    { get { return GetFimandKeyString("FMUMSTWS"    );} }
        public static string FMUSTID     { get { return GetFimandKeyString("FMUSTID"     );} }
        public static  int   FMVONMAN    { get { return GetFimandKeyInt   ("FMVONMAN"    );} }
        public static  int   FMVZEEXP    { get { return GetFimandKeyInt   ("FMVZEEXP"    );} }
        public static string FMWAEHBUCH  { get { return GetFimandKeyString("FMWAEHBUCH"  );} }
        public static string FMWAEHLAND  { get { return GetFimandKeyString("FMWAEHLAND"  );} }
        public static string FMWAEHRUNG  { get { return GetFimandKeyString("FMWAEHRUNG"  );} }
        public static string FMWWLISTKN  { get { return GetFimandKeyString("FMWWLISTKN"  );} }
        /// <summary>
        /// The FMWWMAN series runs from 320 to 323 and then from 334 to 360. A key outside these
        /// numbers has no property, so it can only be read after a property with its exact tag name
        /// is added here.
        /// </summary>
        public static  int   FMWWMAN320  { get { return GetFimandKeyInt   ("FMWWMAN320"  );} }
        public static  int   FMWWMAN321  { get { return GetFimandKeyInt   ("FMWWMAN321"  );} }
        public static  int   FMWWMAN322  { get { return GetFimandKeyInt   ("FMWWMAN322"  );} }
        public static  int   FMWWMAN323  { get { return GetFimandKeyInt   ("FMWWMAN323"  );} }
        public static  int   FMWWMAN334  { get { return GetFimandKeyInt   ("FMWWMAN334"  );} }
        public static  int   FMWWMAN335  { get { return GetFimandKeyInt   ("FMWWMAN335"  );} }
        public static  int   FMWWMAN336  { get { return GetFimandKeyInt   ("FMWWMAN336"  );} }
        public static  int   FMWWMAN337  { get { return GetFimandKeyInt   ("FMWWMAN337"  );} }
        public static  int   FMWWMAN338  { get { return GetFimandKeyInt   ("FMWWMAN338"  );} }
        public static  int   FMWWMAN339  { get { return GetFimandKeyInt   ("FMWWMAN339"  );} }
        public static  int   FMWWMAN340  { get { return GetFimandKeyInt   ("FMWWMAN340"  );} }
        public static  int   FMWWMAN341  { get { return GetFimandKeyInt   ("FMWWMAN341"  );} }
        public static  int   FMWWMAN342  { get { return GetFimandKeyInt   ("FMWWMAN342"  );} }
        public static  int   FMWWMAN343  { get { return GetFimandKeyInt   ("FMWWMAN343"  );} }
        public static  int   FMWWMAN344  { get { return GetFimandKeyInt   ("FMWWMAN344"  );} }
        public static  int   FMWWMAN345  { get { return GetFimandKeyInt   ("FMWWMAN345"  );} }
        public static  int   FMWWMAN346  { get { return GetFimandKeyInt   ("FMWWMAN346"  );} }
        public static  int   FMWWMAN347  { get { return GetFimandKeyInt   ("FMWWMAN347"  );} }
        public static  int   FMWWMAN348  { get { return GetFimandKeyInt   ("FMWWMAN348"  );} }
        public static  int   FMWWMAN349  { get { return GetFimandKeyInt   ("FMWWMAN349"  );} }
        public static  int   FMWWMAN350  { get { return GetFimandKeyInt   ("FMWWMAN350"  );} }
        public static  int   FMWWMAN351  { get { return GetFimandKeyInt   ("FMWWMAN351"  );} }
        public static  int   FMWWMAN352  { get { return GetFimandKeyInt   ("FMWWMAN352"  );} }
        public static  int   FMWWMAN353  { get { return GetFimandKeyInt   ("FMWWMAN353"  );} }
        public static  int   FMWWMAN354  { get { return GetFimandKeyInt   ("FMWWMAN354"  );} }
        public static  int   FMWWMAN355  { get { return GetFimandKeyInt   ("FMWWMAN355"  );} }
        public static  int   FMWWMAN356  { get { return GetFimandKeyInt   ("FMWWMAN356"  );} }
        public static  int   FMWWMAN357  { get { return GetFimandKeyInt   ("FMWWMAN357"  );} }
        public static  int   FMWWMAN358  { get { return GetFimandKeyInt   ("FMWWMAN358"  );} }
        public static  int   FMWWMAN359  { get { return GetFimandKeyInt   ("FMWWMAN359"  );} }
        public static  int   FMWWMAN360  { get { return GetFimandKeyInt   ("FMWWMAN360"  );} }
        public static  int   FMWWMANAEL  { get { return GetFimandKeyInt   ("FMWWMANAEL"  );} }
        public static  int   FMWWMANAVK  { get { return GetFimandKeyInt   ("FMWWMANAVK"  );} }
        public static  int   FMWWMANKUN  { get { return GetFimandKeyInt   ("FMWWMANKUN"  );} }
        public static  int   FMWWMANLIE  { get { return GetFimandKeyInt   ("FMWWMANLIE"  );} }
        public static  int   FMWWMANMIT  { get { return GetFimandKeyInt   ("FMWWMANMIT"  );} }
        public static  int   FMWWMANRAB  { get { return GetFimandKeyInt   ("FMWWMANRAB"  );} }
        public static string FMWWORTSCH  { get { return GetFimandKeyString("FMWWORTSCH"  );} }
        public static  int   FMWWSKEY    { get { return GetFimandKeyInt   ("FMWWSKEY"    );} }
        public static string FMWWWAEBEL  { get { return GetFimandKeyString("FMWWWAEBEL"  );} }
        public static  int   FMZAEXP     { get { return GetFimandKeyInt   ("FMZAEXP"     );} }
        public static  int   FMZEEXP     { get { return GetFimandKeyInt   ("FMZEEXP"     );} }
        /* ************************************************************ */
        private static int GetFimandKeyInt(string cKz)
        {
            // Builds the tag name: cKz "FMKONTO" gives "_FIMAND.FMKONTO". Trim makes " FMKONTO "
            // read the same tag.
            var KEY_NAME_Fimand = "_FIMAND." + cKz.Trim();
            // Takes the content of the first tag pair with this name; if the same tag appears
            // again later in the XML, that value is ignored.
            var c = StrExtract(AppGlob.VfpDotNetXml_Fimand, "<" + KEY_NAME_Fimand + ">", "</" + KEY_NAME_Fimand + ">", 1, 1);
            // The text is not trimmed first, but Convert.ToInt32 accepts leading and trailing
            // blanks, so " 42 " yields 42.
            var x = Convert.ToInt32(c);
            // There is no fallback, so a FormatException or OverflowException from the conversion
            // reaches whoever read the property.
            return x;
        }
        /* ************************************************************ */
        private static bool GetFimandKeyBool(string cKz)
        {
            var KEY_NAME_Fimand = "_FIMAND." + cKz.Trim();
            var c = StrExtract(AppGlob.VfpDotNetXml_Fimand, "<" + KEY_NAME_Fimand + ">", "</" + KEY_NAME_Fimand + ">", 1, 1);
            // These comparisons use the untrimmed text, so " 1" or "ja " give false even though
            // "1" and "ja" give true.
            var x = (c == "1") || (c.ToLower() == "ja") || (c.ToLower() == ".t.");
            return x;
        }/* ************************************************************ */
        /// <summary>
        /// Performs no conversion, so odd content such as letters in a numeric field is passed on
        /// unchanged for the caller to handle.
        /// </summary>
        private static string GetFimandKeyString(string cKz)
        {
            var KEY_NAME_Fimand = "_FIMAND." + cKz.Trim();
            var c = StrExtract(AppGlob.VfpDotNetXml_Fimand, "<" + KEY_NAME_Fimand + ">", "</" + KEY_NAME_Fimand + ">", 1, 1);
            // Trim strips blanks at both ends only; inner spacing such as in "A  B" is kept as it
            // is.
            return c.Trim();
        }
        /* ************************************************************ */
    }
}
