/*
 * Holds a primary key as a map from field name to value, built either from a table's field
 * definitions plus positional values or from up to five explicit name/value pairs. The
 * definition-based constructor stores lower-cased names, and the definition-based checks look
 * names up the same way while skipping fields whose enManKey is zero or more. The other methods
 * compare two keys or test their values for emptiness.
 */
using System;
using System.Collections.Generic;
using System.Linq;



namespace pelveRel
{
    public class DDprimKey : Dictionary<string, object>
    {
        public DDprimKey() { }
        /// <summary>
        /// Only fields with enPkId &gt; 0 become entries, and enPkId is a 1-based position into
        /// aPrimKeyWerte. For example, enPkId 2 reads aPrimKeyWerte[1]. If only one value was
        /// passed, that field gets fGetEmptyValue() instead.
        /// </summary>
        internal DDprimKey(DDtabFelderDef oFelderDef, params object[] aPrimKeyWerte)
        {
            dynamic xW;
            string cK;
            DDfeldDef oFd;
            decimal nDEC;
            foreach (KeyValuePair<string, DDfeldDef> oRec in oFelderDef)
            {
                cK = oRec.Key.ToLower();
                oFd = oRec.Value;
                if (oFd.enPkId > 0)
                {
                    // A non-negative enManKey replaces any passed value, but positions in
                    // aPrimKeyWerte are still counted by enPkId.
                    if (oFd.enManKey >= 0) { xW = oFd.enManKey; }
                    else if (!(oFd.enPkId > aPrimKeyWerte.Length))
                    {
                        xW = aPrimKeyWerte[oFd.enPkId - 1];
                    }
                    else
                    {
                        xW = oFd.fGetEmptyValue();
                    }
                    if ((oFd.ecTyp == "N" || oFd.ecTyp == "I") && xW is string)
                    {
                        // For types N and I, a string such as "12" becomes 12m. A string that does
                        // not parse becomes 0 rather than failing.
                        xW = decimal.TryParse(xW, out nDEC) ? nDEC : decimal.Zero;
                    }
                    // Two field names that differ only in case map to the same lower-case key, so
                    // Add throws for the second one.
                    this.Add(cK, xW);
                }
            }
        }       // internal DDprimKey (..)
        // Neuanlage Keyobjekt; maximal 5 K/V-Paare
        public DDprimKey(string cFeld1, object xWert1, string cFeld2 = "", object xWert2 = null,
                         string cFeld3 = "", object xWert3 = null, string cFeld4 = "", object xWert4 = null,
                         string cFeld5 = "", object xWert5 = null)
        {
            // Keys keep their given case here, unlike the definition-based constructor, and the
            // dictionary compares keys case-sensitively.
            this.Add(cFeld1, xWert1);
            if (cFeld2 != "") this.Add(cFeld2, xWert2);
            if (cFeld3 != "") this.Add(cFeld3, xWert3);
            if (cFeld4 != "") this.Add(cFeld4, xWert4);
            if (cFeld5 != "") this.Add(cFeld5, xWert5);
        }
        // zwei DDprimKeyobjekte inhaltlich vergleichen
        public bool fEqual(DDprimKey oPrimKey)
        {
            bool lEqual = true;
            if (this.Count != oPrimKey.Count)
                lEqual = false;
            else
            {
                string cFeldV;
                foreach (KeyValuePair<string, object> oRow in this)
                {
                    cFeldV = oRow.Key;
                    dynamic xWertV = oRow.Value;
                    if (!oPrimKey.TryGetValue(cFeldV, out dynamic xWertM))
                    {
                        lEqual = false;
                    }
                    else
                    {
                        // Trimming depends on this key's value type. When it is a string, trailing
                        // blanks are removed on both sides, so "AB  " equals "AB".
                        Type gType = xWertV.GetType();
                        if (gType.Equals(typeof(string)))
                        {
                            xWertV = xWertV.TrimEnd(' ');
                            xWertM = xWertM.TrimEnd(' ');
                        }
                        // object.Equals also requires matching types, so decimal 1 and int 1 count
                        // as different.
                        if (!object.Equals(xWertV, xWertM))
                            lEqual = false;
                    }
                    if (!lEqual) break;
                }
            }
            return lEqual;
        }       // fEqual
        // ist Primkey leer? Prüfung aller Feldwerte
        public bool fEmpty()
        {
            // A key with no entries counts as empty.
            bool lEmpty = true;
            foreach (KeyValuePair<string, object> oRow in this)
            {
                if (!zaldeTra.Services.ValueService.IsValueEmpty(oRow.Value))
                {
                    lEmpty = false;
                    break;
                }
            }
            return lEmpty;
        }
        public bool fNichtVoll()
        {
            // Returns true as soon as any single value is empty. A key with no entries returns
            // false.
            bool Emp = false;
            foreach (KeyValuePair<string, object> oRow in this)
            {
                if (zaldeTra.Services.ValueService.IsValueEmpty(oRow.Value))
                {
                    Emp = true;
                    break;
                }
            }
            return Emp;
        }


        // ist Primkey leer? Prüfung der PrimKey-Felder ausser Mandantenfeld
        public bool fEmptyOhneMandantenFeld(DDtabFelderDef oFelderDef)
        {
            bool Emp = true;
            foreach (KeyValuePair<string, DDfeldDef> Rec in oFelderDef)
            {
                DDfeldDef oFd = Rec.Value;
                // Tries the definition's spelling first and then lower case, so keys from either
                // constructor are found.
                string cK = ContainsKey(Rec.Key) ? Rec.Key : Rec.Key.ToLower();
                bool Employ = (oFd.enPkId > 0 && oFd.enManKey < 0 && ContainsKey(cK)) && !zaldeTra.Services.ValueService.IsValueEmpty(this[cK]);
                if (Employ)
                {
                    Emp = false;
                    break;
                }
            }
            return Emp;
        }       // fEmptyOhneMandantenFeld
        // ersten Primkey-Feldwert liefern
        // -> required-Prüfung primKey
        public string fGetFirstPrimKeyValue(DDtabFelderDef oFelderDef)
        {
            string rvVal = "";
            foreach (KeyValuePair<string, DDfeldDef> curRec in oFelderDef)
            {
                DDfeldDef curFd = curRec.Value;
                // Takes the first match in the definition's enumeration order, which need not
                // follow enPkId order. Returns "" when no field matches.
                if (curFd.enPkId > 0 && curFd.enManKey < 0)
                {
                    string cFeld = curRec.Key.ToLower();
                    // Looks up only the lower-cased name, which matches keys built by the
                    // definition-based constructor.
                    rvVal = this[cFeld].ToString();
                    break;
                }
            }
            return rvVal;
        }       // fGetFirstPrimKeyValue
    }
}
