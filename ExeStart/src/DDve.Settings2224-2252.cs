/*
 * Exposes the settings keyed 2224 through 2252 as static read-only properties of the partial class
 * DDve. Each property passes its own numeric key to GetKeyInt, GetKeyString or GetKeyBool,
 * matching its declared type. Being expression-bodied, every property makes that call anew on each
 * read and caches nothing here.
 */
#pragma warning disable
namespace ExeStart;

public partial class DDve
{
    /// <summary>
    /// The key in each property name matches the key passed to the getter, so renaming or adding an
    /// entry means keeping the two in step by hand.
    /// </summary>
    public static int _ve2224PflichtfeldEKBezugnahme => GetKeyInt(2224);

    public static int _ve2225MethodePreisanpassungen => GetKeyInt(2225);

    public static int _ve2226VkParProFreigabeZb => GetKeyInt(2226);

    public static string _ve2227VkParProBelegSperre => GetKeyString(2227);

    public static int _ve2228VkParProNeueZb => GetKeyInt(2228);

    public static string _ve2229VkAutorisBelegSperre => GetKeyString(2229);

    /// <summary>
    /// The bool conversion of the stored value happens inside GetKeyBool, not in this property.
    /// </summary>
    public static bool _ve2230AutomatikFBAUmlagAktiv => GetKeyBool(2230);

    public static string _ve2231AutomatikFBAUmlagVonLager => GetKeyString(2231);

    public static string _ve2232AutomatikFBAUmlagZuLagerListe => GetKeyString(2232);

    public static string _ve2233VkStapelSaLimitBelegSperre => GetKeyString(2233);

    public static bool _ve2234KennwortAbfrageFokusAufKennwort => GetKeyBool(2234);

    public static string _ve2235VSLabel1Abrechnungsnummer => GetKeyString(2235);

    public static int _ve2236VSLabel1Spediteur => GetKeyInt(2236);

    public static bool _ve2237LoqateAbholungKeinePruefung => GetKeyBool(2237);

    public static bool _ve2238InfoSuchNurZugewieseneBenutzer => GetKeyBool(2238);

    public static string _ve2239LogLagerOrtWGuts => GetKeyString(2239);

    /// <summary>
    /// Keys 2240 and 2241 are separate int lookups, and these properties check no range on the
    /// values returned.
    /// </summary>
    public static int _ve2240StornoWEBSNochNachXTagenOhneKennMoeglich => GetKeyInt(2240);

    public static int _ve2241StornoWERSNochNachXTagenOhneKennMoeglich => GetKeyInt(2241);

    public static string _ve2242DssammBelegsperreStatusN => GetKeyString(2242);

    public static bool _ve2243DoppeltPruefKundenvestlNrAr => GetKeyBool(2243);

    public static int _ve2244GutscheincodeMaxProz => GetKeyInt(2244);

    public static int _ve2245GutscheincodeMaxAnzahlProTag => GetKeyInt(2245);

    public static string _ve2246VkWareneingangStandardLager => GetKeyString(2246);

    /// <summary>
    /// Key 2247 is read as an int while its neighbour 2246 is read as a string; the two are
    /// independent lookups with no link in this code.
    /// </summary>
    public static int _ve2247VkWareneingangStandardLagerManKey => GetKeyInt(2247);

    public static string _ve2248VkSnDruckQrCodeLink => GetKeyString(2248);

    public static string _ve2249EkSnDruckQrCodeLink => GetKeyString(2249);

    public static string _ve2250HelpdeskBezWeitereDaten => GetKeyString(2250);

    public static int _ve2251LVSAktiv => GetKeyInt(2251);
    /// <summary>
    /// Like every property here, this has no setter, so the class offers no way to write the value
    /// back.
    /// </summary>
    public static string _ve2252LVSVoreinstellungen => GetKeyString(2252);
}
