/*
 * Describes the bestkp table for the DDW000 base class: its name, a single key column xsatzid, an
 * SQL expression that turns that key into text, and a long set of column definitions held in a
 * DDtabFelderDef. All the work happens in the constructor, which fills these inherited fields and
 * then calls fInit as its last step. DDWrechkp builds one of these objects only to read its
 * eFelder. As a result, every column listed here also defines the rechkp table, and an edit to
 * this list changes both tables.
 */
using dnI18n;
using garraTro;
using zaldeTra;
using pelveRel;
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Because the class is sealed, column changes for bestkp belong in this constructor and not in
    /// a subclass. Any change also reaches rechkp, whose constructor reads eFelder from a new
    /// instance of this class.
    /// </summary>
    internal sealed class DDWbestkp : DDW000
    {
        /// <summary>
        /// Sets the three table-level strings first, then builds, assigns and initialises the
        /// column set. Since nothing is cached between instances, every construction repeats the
        /// whole build, including the throwaway instance that DDWrechkp creates.
        /// </summary>
        public DDWbestkp()
        {
            // This table name is used for bestkp only. DDWrechkp sets its own name after taking
            // these columns, so renaming the table here does not rename rechkp.
            ecDbTabName = "bestkp";
            // The key is one plain column name, not a comma list as in DDWaelka. Its definition
            // below is the only entry whose eighth argument is 1 and whose tenth argument is true.
            ecPrimKeyFeldName1 = "xsatzid";
            // A standard SQL CAST that renders the key as text of at most 15 characters; for
            // example, a key of 4711 gives '4711'. DDWrechkp assigns the identical expression, so
            // the two tables stay alike here as well.
            ecGetNameFeld = "CAST(xsatzid as VARCHAR(15))";

            // A new, empty set is created for each instance. Column names are each added once, so
            // keep any new name distinct from those already listed.
            DDtabFelderDef d = new DDtabFelderDef();
            // This key entry sets arguments eight, ten and fifteen to 1, true and true. Every
            // other entry leaves the eighth at 0 and the tenth false, so these two values set the
            // key apart from ordinary columns.
            d.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 1, -1, true, false, false, false, "", true, false, "", "", -1, false));
            // Ordinary entries follow one pattern. First comes a one-letter code. Next come two
            // width arguments, which only 'C' and 'N' entries fill: a 'C' entry uses the second
            // argument alone (here 1), and an 'N' entry uses the second and third. The remaining
            // arguments are fixed, except the fifteenth.
            d.Add("bpbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpbelnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpposnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // This is the first 'N' entry, with 15 and 2. Other 'N' entries use 15 with 3
            // (bpstueck, bpbestand), 15 with 6 (bprabatt, bpukurs), or the narrower 9 with 2
            // (bprabproz, bpzollproz, bpbasispr, bprabbetr).
            d.Add("bpekpreis", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpvkpreis", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpstueck", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpprod", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bprabatt", new DDfeldDef("N", 15, 6, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpreserv", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpgrund", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // 'I' entries such as this one leave both width arguments at 0, and so do the 'D' and
            // 'M' entries. For these codes, only the letter and the fifteenth argument can differ.
            d.Add("bpmwst", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpmanummer", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bptermin", new DDfeldDef("D", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The 'M' entries are bpptext, bppvortext, bppueber, bpzusatzrs, bpvshinw and
            // bpzusatzxml. None of them carries widths, and bpzusatzxml is the only one with the
            // fifteenth argument set to true.
            d.Add("bpptext", new DDfeldDef("M", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpwaehrung", new DDfeldDef("C", 4, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpukurs", new DDfeldDef("N", 15, 6, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpueinh", new DDfeldDef("N", 15, 6, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpbestand", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bprepbest", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bprabatt2", new DDfeldDef("N", 15, 6, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkoeink", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkohand", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkotest", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkokost", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpmandwaeh", new DDfeldDef("C", 4, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bplager", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpeklager", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpvkbrutt", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bpbelid begins a run of three entries whose fifteenth argument is true. Apart from
            // the key, this argument is the only one that varies among entries of the same code
            // and widths. When comparing two ordinary columns, it is therefore the one value to
            // check besides code and widths.
            d.Add("bpbelid", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpidnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpgrtyp", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpmankey", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // 'C' widths in this list run from 1 up to 254. The width of 150 appears only on this
            // entry.
            d.Add("bpzusben", new DDfeldDef("C", 150, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bptermindr is a 'D' entry with the fifteenth argument true, while bptermin, bpbdatum
            // and bptermlim above leave it false. bpvtime and bptime later on share this true
            // setting.
            d.Add("bptermindr", new DDfeldDef("D", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpgrundgr", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpmgut", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpubeltyp", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpubelnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpustatkz", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpaltern", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpekpreis2", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpbdatum", new DDfeldDef("D", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpbzeit", new DDfeldDef("C", 4, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpvklim", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bptermlim", new DDfeldDef("D", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpgema", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpzuspos", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bppvortext", new DDfeldDef("M", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bppueber", new DDfeldDef("M", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpvlager", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpvmankey", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bpvumbid and bpvtime form a flagged pair between bpvmankey and bpdistrib, both of
            // which stay false. This shows that the flag is set column by column rather than in
            // blocks.
            d.Add("bpvumbid", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpvtime", new DDfeldDef("D", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpdistrib", new DDfeldDef("C", 15, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpbestnr", new DDfeldDef("C", 20, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpsammstat", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkoop", new DDfeldDef("N", 15, 6, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpgara", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpzusatzrs", new DDfeldDef("M", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkundennr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bptime", new DDfeldDef("D", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpstorno", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpptxtndr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpurland", new DDfeldDef("C", 40, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpekrein", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpaabelnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bpfillager ('C', 10) and bpfiltrst ('N', 15, 3) both set the fifteenth argument
            // true. They sit between bpaabelnr and bparsuffix, which leave it false.
            d.Add("bpfillager", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpfiltrst", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bparsuffix", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bprabtyp", new DDfeldDef("C", 50, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bprabproz is the first entry with the narrower 9 and 2 widths. bprabattb, the entry
            // that follows, returns to 15 and 6.
            d.Add("bprabproz", new DDfeldDef("N", 9, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bprabattb", new DDfeldDef("N", 15, 6, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bplangfr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpprojprkz", new DDfeldDef("C", 50, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpprojekt", new DDfeldDef("C", 60, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpabrbasis", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpabrsoll", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpabrhaben", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bpgridnr is flagged true, while bpgrposnr right after it is not. Do not assume that
            // neighbouring or related names share the fifteenth argument.
            d.Add("bpgridnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpgrposnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpbasisvk", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpbasispr", new DDfeldDef("N", 9, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpzollproz", new DDfeldDef("N", 9, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpzollwert", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bpimptext has the same code and width as bphinweis on the next line. The two entries
            // differ only in the fifteenth argument, which is true here and false there.
            d.Add("bpimptext", new DDfeldDef("C", 254, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bphinweis", new DDfeldDef("C", 254, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpgrekproz", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpgemafrei", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bprabkz", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // This starts a flagged run made up of bpsvkkz, bpbestnl, bpuposnr, bphonsatz and
            // bphonabr. The run breaks at bpgsbrtyp and then resumes with bpposid and bpstatlvs.
            d.Add("bpsvkkz", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpbestnl", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpuposnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bphonsatz", new DDfeldDef("C", 254, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bphonabr", new DDfeldDef("C", 254, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpgsbrtyp", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // A width of 36 appears only on this entry.
            d.Add("bpposid", new DDfeldDef("C", 36, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpstatlvs", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpvshinw", new DDfeldDef("M", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // These four entries, bpkz1 through bpkz4, have the same shape: 'C' with width 10 and
            // every flag false. Another such column would take the same form.
            d.Add("bpkz1", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkz2", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkz3", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpkz4", new DDfeldDef("C", 10, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bpvkzuroh and bpvkzuleg are a matching flagged pair of 'N' entries with 15 and 3
            // widths.
            d.Add("bpvkzuroh", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpvkzuleg", new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            // bptauidnr and bphdnummer are flagged 'I' entries. bphinwfek, the next entry, is a
            // 254-wide 'C' entry left false.
            d.Add("bptauidnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bphdnummer", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bphinwfek", new DDfeldDef("C", 254, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bpcoupdat is flagged true, while bpprojyy after it, with the same 50 width, is not.
            // bpzwsumtyp and bpzwsumbez then resume the flag.
            d.Add("bpcoupdat", new DDfeldDef("C", 50, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpprojyy", new DDfeldDef("C", 50, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpzwsumtyp", new DDfeldDef("C", 1, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpzwsumbez", new DDfeldDef("C", 254, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bpustfrei", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            d.Add("bpzusatzxml", new DDfeldDef("M", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            // The five final entries all set the fifteenth argument true. They mix codes and
            // widths: 'I', 'N' with 9 and 2, 'C' with 50, and 'I' twice.
            d.Add("bpfreigok", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bprabbetr", new DDfeldDef("N", 9, 2, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bporderid", new DDfeldDef("C", 50, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bplifergnr", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            d.Add("bplifergpos", new DDfeldDef("I", 0, 0, 0, 0, "",  false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            // eFelder is assigned once, after every Add call and before fInit. DDWrechkp reads
            // this field right after constructing the object, so it receives the complete list.
            eFelder = d;
            // fInit is the last step, run after the table name, key, name expression and eFelder
            // are all set. Moving the call above the eFelder assignment would run it before this
            // constructor has supplied the columns.
            fInit();
        }
    }
}
