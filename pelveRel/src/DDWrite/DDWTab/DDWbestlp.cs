/*
 * Describes the BESTLP table to the DDW000 base class. The constructor sets the table name, the
 * primary key field xsatzid and the lpmankey field, then builds one DDfeldDef per column into a
 * DDtabFelderDef keyed by column name. It stores the finished collection in eFelder and calls
 * fInit last, so every table setting is in the base before that call. The class has no state or
 * members beyond the constructor, and all configuration lives in inherited fields. Each definition
 * passes twenty arguments, and in this table only the first, second, third, sixth and eighth vary
 * from entry to entry.
 */
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
                        /// <summary>
                        /// Because the class is sealed, the column layout cannot be changed by
                        /// subclassing. A change to BESTLP's columns means editing this constructor
                        /// directly.
                        /// </summary>
                        sealed class DDWbestlp : DDW000
    {
        /// <summary>
        /// The base constructor runs before this body, so the assignments below replace whatever it
        /// may have put into the same inherited fields.
        /// </summary>
        public DDWbestlp() : base()
        {
            // The table name is given in upper case, while every column name in this file is lower
            // case.
            ecDbTabName = "BESTLP";
            // The single primary key column matches the first entry added below. That entry is
            // also the only definition whose eighth argument is 1.
            ecPrimKeyFeldName1 = "xsatzid";
            // lpmankey is also the second definition below. Renaming the column or this field
            // alone would leave the two out of step.
            ecManKeyFeldName = "lpmankey";

            // Feldbeschreibungen
            DDtabFelderDef dddefs = new DDtabFelderDef();
            // Every entry has the same shape: the column name as the key and a DDfeldDef whose
            // first argument is a one-letter code, which in this table is I, C, N, D or M. Here
            // the eighth argument is 1, which matches the primary key field named above. Every
            // other entry passes 0 in that position.
            dddefs.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // C entries carry a length in the second argument and 0 in the third. In this table
            // the lengths are 1, 4, 10, 15, 20, 30, 36, 150, 254 or -1.
            dddefs.Add("lpbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpposnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // N entries in this table always pass 15 in the second argument and 2, 3 or 6 in the
            // third. lpstueck uses 3, as do lpteilst, lpresbst, lpfakbst and the other entries
            // with that value.
            dddefs.Add("lpstueck", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpbestand", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpekpreis uses 2 in the third argument. It shares that value with lpekwae, the four
            // lpaufschl columns, lpkalkek, lpbonus, lpek2we, lprablag and lpwezuschl.
            dddefs.Add("lpekpreis", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmwst", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpteilst", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpresbst", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpfakbst", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lptermin", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkundennr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahn1", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahn2", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahn3", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpzusatzt passes -1 as its length instead of a positive number. lpvertlag is the
            // only other C column that does the same.
            dddefs.Add("lpzusatzt", new DDfeldDef("C", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpwaehrung", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpukurs uses 6 in the third argument, the largest value in this table. The other
            // columns built the same way include lpueinh, lpversand, lpverpack, lpversich, lpzoll,
            // lpfracht, lpurkurs, lpureinh, lpversint, lpearkost and lpbelrab.
            dddefs.Add("lpukurs", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpueinh", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpbest2", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpubeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpubelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpversand", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpverpack", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpversich", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpmahnsp is the only definition with a non-empty sixth argument. It passes "BIT"
            // there, while every other entry passes an empty string.
            dddefs.Add("lpmahnsp", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpmahmg1, lpmahmg2 and lpmahmg3 are identical N definitions with 3 in the third
            // argument. They follow lpmahn1, lpmahn2 and lpmahn3, which are defined earlier as D
            // columns.
            dddefs.Add("lpmahmg1", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahmg2", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahmg3", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lprmanr", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpbestwe", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpuposnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lprueck", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmandwaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lplager is a C column of length 10. It is the only entry in this table with that
            // length.
            dddefs.Add("lplager", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpbelid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lptauidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpzoll", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpfracht", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpzusben is a C column with length 150, the second largest fixed C length here after
            // lphinwavk.
            dddefs.Add("lpzusben", new DDfeldDef("C", 150, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkdbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkdbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkdnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkdposnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lperled", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpekwae", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpurwae", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpurkurs", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpureinh", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpaufschl1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpaufschl2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpaufschl3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkalkek", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpversint", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpbonus", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpgrund", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpdistrib", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpbestnr", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahnspb", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpposalt", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lprepbest", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpek2we", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpliefnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lptime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpudatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahnnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahndat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpmahnmg", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpearkost", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkdbelman", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpkdmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lptermart", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpaufschl0", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lputermin", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lputermart", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpsammstat and lpresdir are one-character C columns. They are built like lpbeltyp,
            // lpbestand, lpubeltyp, lpkdbeltyp and lpgrund.
            dddefs.Add("lpsammstat", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpresdir", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpvertlag", new DDfeldDef("C", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpposid", new DDfeldDef("C", 36, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lprablag", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lphinwavk has the largest positive length in the table, 254.
            dddefs.Add("lphinwavk", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // lpzusatzxml is the only M entry. Like lpzusatzt and lpvertlag, it passes -1 as its
            // length.
            dddefs.Add("lpzusatzxml", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            dddefs.Add("lpwezuschl", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // This is the last definition. New columns must be added above the assignment to
            // eFelder, or they will not be part of the collection the base class receives.
            dddefs.Add("lpbelrab", new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // eFelder is assigned only once every entry has been added. Code in DDW000 that reads
            // this field after construction therefore sees all the columns defined above.
            eFelder = dddefs;
            // fInit runs last, after the table name, both key field names and eFelder are set.
            // Calling it earlier would run it before this table's settings are in place.
            fInit();
        }
    }
}
