/*
 * Declares the ReturnWert enumeration: seven members, implicitly numbered 0 (cBelLang) through 6
 * (cOhneErwBen).
 */
using System.Data.OleDb;
using dnI18n;

namespace pelveRel
{
    public enum ReturnWert { cBelLang, cBelKurz, nBelTypId, cKurzDruck, lSernPruefen, cKurzLang, cOhneErwBen };
}
