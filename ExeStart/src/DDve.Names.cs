/*
 * String constants of DDve, all in lower case and declared in ordinal order of their values, from
 * adname2 to xartyparanummer. As const fields their text is compiled into every caller, so an
 * edited value reaches another assembly only after that assembly is rebuilt, and they may serve as
 * switch case labels or attribute arguments. Default string equality and switch matching are
 * case-sensitive, so a name that arrives as "ADORT" does not match _adort.
 */
namespace ExeStart
{
    public partial class DDve
    {
        // Names of the tables, columns and windows of the settings tables (customer product
        // parameters, warehouse addresses, supplier price deductions): each constant is its name
        // without the leading underscore.
        public const string _adname2 = "adname2";
        public const string _adort = "adort";
        public const string _aranummer = "aranummer";
        public const string _arben = "arben";
        public const string _artyp = "artyp";
        public const string _kokundparpro = "kokundparpro";
        public const string _kotext = "kotext";
        public const string _kuppbem = "kuppbem";
        public const string _kuppidnr = "kuppidnr";
        public const string _kuppkz = "kuppkz";
        public const string _kuppmaxmenge = "kuppmaxmenge";
        public const string _lfaaridnr = "lfaaridnr";
        public const string _lfabea = "lfabea";
        public const string _lfabelegnr = "lfabelegnr";
        public const string _lfabemerk = "lfabemerk";
        public const string _lfaboni = "lfaboni";
        public const string _lfadatum = "lfadatum";
        public const string _lfagbis = "lfagbis";
        public const string _lfagvon = "lfagvon";
        public const string _lfaliefnr = "lfaliefnr";
        public const string _lfaproz = "lfaproz";
        public const string _lfaueinh = "lfaueinh";
        /// <summary>
        /// _lfaukey, _lfaukey2 and _lfaukurs are three distinct values; in ordinal order the
        /// shorter _lfaukey comes first, then the one with the digit, since '2' sorts before 'u'.
        /// </summary>
        public const string _lfaukey = "lfaukey";
        public const string _lfaukey2 = "lfaukey2";
        public const string _lfaukurs = "lfaukurs";
        public const string _lfawaehrung = "lfawaehrung";
        public const string _lfawefw = "lfawefw";
        public const string _lfawert = "lfawert";
        public const string _liefabau = "liefabau";
        public const string _tabkundparpro = "tabkundparpro";
        public const string _tablagadr = "tablagadr";
        public const string _tabliefabau = "tabliefabau";
        public const string _vallagadr = "vallagadr";
        public const string _vallagvart = "vallagvart";
        public const string _vallfdnr = "vallfdnr";
        public const string _vemandlagadr = "vemandlagadr";
        public const string _xartyparanummer = "xartyparanummer";
    }
}
