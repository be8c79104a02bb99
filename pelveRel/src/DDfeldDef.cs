using System;
using System.Collections.Generic;
using System.Linq;

namespace pelveRel
{
    /// <summary>
    /// Describes one database field: its type, length, limits, list choices and mask. The f...
    /// methods derive display, edit, mandatory and mask behavior from these values.
    /// </summary>
    public partial class DDfeldDef
    {
        public int enIntMin { get; set; } = 0;
        public int enIntMax { get; set; } = 0;
        /// <summary>
        /// Feldtyp, kommt auch aus der NetTypeZuordnung der RecordId (NVARCHAR auf C etc)
        /// </summary>
        internal string ecTyp { get; set; }
        public int enLen { get; set; } = 0;
        internal int enDez { get; set; } = 0;
        internal bool elIdent { get; set; } = false;
        /// <summary>
        /// Das ist DBDEFAULT, Optional für Einfügen: Neu, ändern= false
        /// </summary>
        internal bool elDefault { get; set; } = false;
        internal bool elDefaultInsert { get; set; } = false;
        internal bool elDefaultUpdate { get; set; } = false;
        /// <summary>
        /// wenn der Tabellenname benötigt wird in Prüfkz=LIST
        /// </summary>
        internal string ecTabName { get; set; } = "";
        /// <summary>
        /// Für Prüfcode LIST: Bezug auf eine andere Tabelle
        /// </summary>
        public string ecRefTabName { get; set; }
        /// <summary>
        /// Wenn das Feld ein Mulifeld ist (PRUEFKZ=MULTILIST..)
        /// </summary>
        public bool elIsMulti { get; set; } = false;
        internal int enPkId { get; set; } = 0;
        /// <summary>
        /// verlinkt z.B. auf ADR_XMANADRESSE, wenn gesetzt, dann wir vorher die ManKey-Combobox mit diesem Wert gesetzt
        /// </summary>
        internal int enManKey { get; set; }
        internal bool elPruefInsertDeaukt { get; set; } = false;
        internal bool elOhneCaption { get; set; } = false;
        /// <summary>
        /// Feld in der Zieldatenbank benutzbar, aber bei Neuanlage e.g. Zeitstempel nicht anzeigen
        /// </summary>
        internal bool elFremd { get; set; } = false;
        /// <summary>
        /// Für die Datenbetrachtung, bei denen bestimmte Felder nicht gecheckt + nicht gespeichert werden e.g. Felder mit Kommentar, die nicht unbedingt dabei bin
        /// </summary>
        internal bool elNichtPruefen { get; set; } = false;
        /// <summary>
        /// Feldname that defines decimal places for controlling TextBox
        /// </summary>
        public string ecDecPlacesField { get; set; }
        /// <summary>
        /// Default value for NumberOfDecimalPlaces if ecDecPlacesField is not gefunden oder ganzzahliger Wert
        /// </summary>
        public int enDefaultDecPlaces { get; set; }
        /// <summary>
        /// "MEMBERWERTETEXT"
        /// </summary>
        internal string ePruefKz { get; set; }

        /// <summary>
        /// Wird benötigt bei Teilselektionen der Datenbasis, wenn beim Hauptsatz der Menderzusatzfilter benutzt wird in der UserControlView von "DDZUSATZFILTER"
        /// </summary>
        internal string ecZusatzFilterWert { get; set; } = "";
        internal bool elZusatzFilterPflicht { get; set; } = false;

        /// <summary>
        /// InputMask for use in the TextBox
        /// </summary>
        public string ecInputMask { get; set; } = "";

        /// <summary>
        /// Wenn ein Feld eine ListDefinition besitzt "0;lbl;1;lbl"
        /// </summary>
        public dnI18n.DDcbxList eStrList { get; set; } = new dnI18n.DDcbxList();

        public string[] eInListStringArray { get; set; } = new string[0];

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DDfeldDef() { }

        /// <summary>
        /// Über Parameter fgehts:
        /// </summary>
        /// <param name="cTyp">Datentyp</param>
        public DDfeldDef(string cTyp, int nLen = 0, int nDez = 0, int nIntMin = 0, int nIntMax = 0, string cPruefKz = "", bool lPruefInsertDeaukt = false, int nPkId = 0, int nManKey = -1,
            bool lIdent = false, bool lDefault = false, bool lDefaultInsert = false, bool lDefaultUpdate = false, string cRefTabName = "", bool lOhneCaption = false,
            bool lFremd = false, string cInputMask = "", string cDecPlacesField = "", int nDefaultDecPlaces = -1,
            bool lIsMulti = false,
            // The names other table definitions pass for the same settings: check code, key order, client key, identity, reference table, mask
            string cLgKey = null, string elOutputFormat = null, int? reihenfg = null, int? elOrderIndex = null, int? keyVal = null, int? manKeyWert = null, int? nManWert = null,
            int nAutoInc = 0, string keycode = null, string valedit = null,
            // Passed by table definitions, with no setting of their own here (a key flag without an order makes the field the first key)
            int nLenWert = 0, bool bNogr = false, bool isSysFeld = false, bool elPrimKey = false, bool primkey = false, bool lPrimKey = false, bool zeigtext = false,
            string caption = "", bool readOnly = false, int topicid = -1, bool manKeyFeld = false, bool lManKey = false, bool lBerEdit = false, bool pEindeutig = false)
        {
            ecTyp = cTyp;
            enLen = nLen;
            enDez = nDez;
            enIntMin = nIntMin;
            enIntMax = nIntMax;
            ePruefKz = cLgKey ?? elOutputFormat ?? cPruefKz;
            elPruefInsertDeaukt = lPruefInsertDeaukt;
            enPkId = reihenfg ?? elOrderIndex ?? (nPkId == 0 && (elPrimKey || primkey || lPrimKey) ? 1 : nPkId);
            // The default of -1 keeps the field visible. The parameterless constructor leaves
            // enManKey at 0, which makes fIsVisible return false.
            enManKey = keyVal ?? manKeyWert ?? nManWert ?? nManKey;
            elIdent = lIdent || nAutoInc > 0;
            elDefault = lDefault;
            elDefaultInsert = lDefaultInsert;
            elDefaultUpdate = lDefaultUpdate;
            ecRefTabName = keycode ?? cRefTabName;
            elIsMulti = lIsMulti;
            elOhneCaption = lOhneCaption;
            elFremd = lFremd;
            ecInputMask = valedit ?? cInputMask;
            // cDecPlacesField must not be null, because ToLower is called on it. The stored name
            // is always lowercase.
            ecDecPlacesField = cDecPlacesField.ToLower();
            enDefaultDecPlaces = nDefaultDecPlaces;
        }

        /// <summary>
        /// The positional form with the names some table definitions give the flags.
        /// </summary>
        public DDfeldDef(string cTyp, int nLen, int nDez, int nIntMin, int nIntMax, string cPruefKz, bool? bFixeLaenge, int nPkId, int nManKey, bool? bOhneExport, bool? bOhneImport,
            bool? bOhneReport, bool? bOhneSuche, string cRefTabName, bool? bDateiRelevant, bool? bvalReqD, string cInputMask, string cDecPlacesField, int nDefaultDecPlaces, bool? bIdentFeld21)
            : this(cTyp, nLen, nDez, nIntMin, nIntMax, cPruefKz, bFixeLaenge == true, nPkId, nManKey, bOhneExport == true, bOhneImport == true, bOhneReport == true, bOhneSuche == true,
                  cRefTabName, bDateiRelevant == true, bvalReqD == true, cInputMask, cDecPlacesField, nDefaultDecPlaces, bIdentFeld21 == true) { }

        /// <summary>
        /// The form by field type, in the order of the positional form: a character field gives its length in enAnzDezi, a numeric
        /// field its digits in enAnzGanze and its decimals in enAnzDezi.
        /// </summary>
        public DDfeldDef(char eFeldtype, int enAnzGanze = 0, int enAnzDezi = 0, int nIntMin = 0, int nIntMax = 0, string eSAnzeige = "", bool lPruefInsertDeaukt = false,
            int enPrimaerKeyKz = 0, int enManKeyVeto = -1, bool lIdent = false, bool lDefault = false, bool ebNotInsert = false, bool ebNotUpdate = false, string ecFeldDBname = "",
            bool lOhneCaption = false, bool lFremd = false, string cInputMask = "", bool ebPflicht = false, bool ebPflichtDb = false, bool ebVorbelegen = false, bool elEmptyIsNull = false)
            : this(eFeldtype.ToString(), eFeldtype == 'N' ? enAnzGanze : enAnzDezi, eFeldtype == 'N' ? enAnzDezi : 0, nIntMin, nIntMax, eSAnzeige, lPruefInsertDeaukt,
                  enPrimaerKeyKz, enManKeyVeto, lIdent, lDefault, ebNotInsert, ebNotUpdate, ecFeldDBname, lOhneCaption, lFremd, cInputMask) { }

        public bool fIsVisible()
        {
            // Visible only when there is no ManKey link, the field is not an identity, it is not a
            // defaulted primary key, and it has a caption. Example: enPkId = 1 with elDefault =
            // true gives false.
            return enManKey < 0 && !elIdent && (enPkId <= 0 || !elDefault) && !elOhneCaption;
        }

        /// <summary>
        /// Kann die Dateneinstellung vom Programmbedienen gesetzt werden? In der Einzelaufbereitung, bei der Ausfüllung der Zeilen
        /// </summary>
        public bool fIsEnabled()
        {
            // Enabled implies visible. A DB default also makes a visible field read-only.
            return fIsVisible() && !elDefault;
        }

        public bool fIsMandatory()
        {
            // ePruefKz must be set before this call. The parameterless constructor leaves it null,
            // and ToUpper would then throw.
            var cPk = ePruefKz.ToUpper();
            // && binds tighter than ||, so "NE" alone makes the field mandatory. "G0" counts only
            // without "GG0", and "K0" only without "KG0". Example: "KG0" gives false, "K0" gives
            // true.
            var isMandatorySearch = (cPk.Contains("NE") || cPk.Contains("G0") && !cPk.Contains("GG0") || (cPk.Contains("K0") && !cPk.Contains("KG0")));
            return isMandatorySearch;
        }

        public bool fIsTypeBoolean()
        {
            // The type test ignores case, but "BIT" must match ePruefKz exactly in uppercase.
            return ecTyp.ToUpper() == "L" || ePruefKz == "BIT";
        }
        /// <summary>
        /// Für Datumsfelder benutzt
        /// </summary>
        public bool fIsTypeDate()
        {
            return ecTyp.ToUpper() == "D";
        }
        /// <summary>
        /// Für Textboxspalten benutzt
        /// </summary>
        public bool fIsTypeString()
        {
            return ecTyp.ToUpper() == "C";
        }
        /// <summary>
        /// Für TextBoxspalten mit größeren Längen (Memveldp updateable)
        /// </summary>
        public bool fIsTypeText()
        {
            return ecTyp.ToUpper() == "M";
        }
        /// <summary>
        /// Für Integerwerte der List = cbxi, "ListDef=xx;Idendificationszeichen;xx;Idendificationszeichen2 e.g. {{0;Deactivated}.{1;Activated}} 
        /// </summary>
        public bool fIsTypeIntList()
        {
            string cPk = ePruefKz.ToUpper();
            // Any code containing LIST counts, including "MULTILIST", as long as it is not
            // STRLIST.
            return (cPk.Contains("LIST") && !cPk.Contains("STRLIST"));
        }
        public bool fIsTypeStrList()
        {
            string cPk = ePruefKz.ToUpper();
            return (cPk.Contains("STRLIST"));
        }
        public bool fIsTypeDecimal()
        {
            // A numeric type without decimals is not a decimal field. Example: N with enDez = 0
            // gives false.
            return ecTyp.ToUpper() == "N" && enDez > 0;
        }
        public bool fIsTypeColor()
        {
            // "COLOR" is compared case-sensitively, unlike the type letter.
            return ecTyp.ToUpper() == "I" && ePruefKz == "COLOR";
        }
        public bool fIsTypeAel()
        {
            // ecRefTabName must not be null. The parameterless constructor does not set it.
            return ecTyp.ToUpper() == "I" && ecRefTabName.ToLower() == "ael";
        }
        /// <summary>
        /// These helpers ignore case. The switch blocks below match the type letter exactly, so a
        /// lowercase "n" passes here but gets no mask or empty value there.
        /// </summary>
        public bool fIsTypeNumeric() => string.Equals(ecTyp, "N", StringComparison.OrdinalIgnoreCase) || string.Equals(ecTyp, "I", StringComparison.OrdinalIgnoreCase);

        public bool fIsTypeInt() => string.Equals(ecTyp, "I", StringComparison.OrdinalIgnoreCase);

        public bool fIsTypeTime() => string.Equals(ecTyp, "ZEIT", StringComparison.OrdinalIgnoreCase);

        public string fGetInputMaskForTextBox()
        {
            var lcMaske = ecInputMask;
            // A mask is derived only when the stored mask is rejected. Otherwise the stored mask
            // is returned unchanged.
            if (lcMaske.IsInvalidInputMask())
            {
                switch (ecTyp)
                {
                    case "M": break;
                    case "C":
                        // Example: enLen = 5 gives ">CCCCC". With enLen = 0 the mask is just ">".
                        if (ecInputMask == "UPPER")
                            lcMaske = ">" + new string('C', enLen);
                        else if (ePruefKz == "ZEIT")
                            lcMaske = "99:99";
                        else
                        {
                            // Codes containing NUM restrict input to digits. Example: enLen = 4
                            // gives "9999".
                            if (ePruefKz.Contains("NUM"))
                                lcMaske = new string('9', enLen);
                            else
                                lcMaske = new string('C', enLen);
                        }

                        break;
                    case "I":
                        // An integer without a length gets ten digit places. Example: enLen = 0
                        // gives "9999999999".
                        lcMaske = new string('9', enLen == 0 ? 10 : enLen);
                        break;
                    case "N":
                        // Example: enLen = 8 with enDez = 2 gives "######.99". enDez must not
                        // exceed enLen, or new string throws on the negative count.
                        if (enDez == 0)
                            lcMaske = new string('9', enLen);
                        else
                            lcMaske = new string('#', enLen - enDez) + "." + new string('9', enDez);
                        break;
                    case "L": break;
                    case "D":
                        lcMaske = "99/99/9999";
                        break;
                    case "T":
                        lcMaske = "99/99/9999 99:99:99.9999";
                        break;
                    case "Q": break;
                }
            }
            return lcMaske;
        }

        /// <summary>
        /// For DataRowToControlConverter
        /// </summary>
        public object fGetEmptyValue()
        {
            // Types not listed in the switch fall back to an empty string.
            object loRet = "";
            switch (ecTyp)
            {
                case "C":
                case "M":
                    loRet = "";
                    break;
                case "I":
                case "N":
                    loRet = 0;
                    break;
                case "L":
                    loRet = false;
                    break;
                case "D":
                    // Dates have no empty value other than null, so callers must handle null.
                    loRet = null;
                    break;
                case "Q":
                    loRet = "";
                    break;
            }
            return loRet;
        }
    }
}
