/*
 * Constants for the names of six database tables and their fields. DbFeTabNames holds the table
 * names. DbFe nests one class per table, and each class has the same name as its table constant,
 * so DbFeTabNames.Komerk pairs with DbFe.Komerk.
 */
namespace garraTro
{
    /// <summary>
    /// Names of the database tables the forms read and write, as the data layer takes them (lower
    /// case).
    /// </summary>
    public static class DbFeTabNames
    {
        /// <summary>
        /// These are const fields, so each value is copied into every calling assembly when it is
        /// compiled; after changing one, rebuild every project that uses it.
        /// </summary>
        public const string Kolinks = "kolinks";
        public const string Kome = "kome";
        public const string Komerk = "komerk";
        public const string Komerkgr = "komerkgr";
        public const string Komerksp = "komerksp";
        public const string Kontkatael = "kontkatael";
    }

    /// <summary>
    /// Names of the fields of those tables, one class per table, as the rows hold them (lower case).
    /// </summary>
    public static class DbFe
    {
        /// <summary>
        /// The field names within a table share a prefix, here "lnk". Each value must equal the
        /// column name exactly as the rows hold it.
        /// </summary>
        public static class Kolinks
        {
            public const string LnkNr = "lnknr";
            public const string LnkArt = "lnkart";
            public const string LnkLink = "lnklink";
            public const string LnkToolTip = "lnktooltip";
            public const string LnkPicture = "lnkpicture";
            public const string LnkCaption = "lnkcaption";
            public const string LnkSepar = "lnksepar";
            public const string LnkNoaktiv = "lnknoaktiv";
        }

        public static class Kome
        {
            public const string KomNummer = "komnummer";
            public const string KomText = "komtext";
            public const string KomAbk = "komabk";
            public const string KomDez = "komdez";
            public const string Komunece = "komunece";
        }

        /// <summary>
        /// Komerk, Komerkgr and Komerksp have similar names but separate prefixes (kmm, kmg, ksm),
        /// so choose the class by the table the row comes from.
        /// </summary>
        public static class Komerk
        {
            public const string Kmmkz = "kmmkz";
            public const string Kmmbez = "kmmbez";
            public const string Kmmtyp = "kmmtyp";
            public const string Kmmdef = "kmmdef";
            public const string Kmmme = "kmmme";
            public const string Kmmgrup = "kmmgrup";
            public const string Kmmorder = "kmmorder";
            public const string Kmmkzinter = "kmmkzinter";
            public const string Kmmzulwert = "kmmzulwert";
            public const string Kmmsource = "kmmsource";
            public const string Kmmmult = "kmmmult";
        }

        public static class Komerkgr
        {
            public const string Kmgkz = "kmgkz";
            public const string Kmgbez = "kmgbez";
            public const string Kmgorder = "kmgorder";
        }

        public static class Komerksp
        {
            public const string Ksmtext = "ksmtext";
            public const string Ksmdef = "ksmdef";
            public const string Ksmzulwert = "ksmzulwert";
        }

        /// <summary>
        /// Kontkatael names only one field here; a column with no constant must be added before
        /// code can refer to it by symbol.
        /// </summary>
        public static class Kontkatael
        {
            public const string Ntkat = "ntkat";
        }
    }
}
