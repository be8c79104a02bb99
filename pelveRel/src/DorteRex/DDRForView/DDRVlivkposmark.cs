/*
 * Turns a table passed in as an XML string (parameter 1) into the view's result and enriches each
 * row. Marked weights come from the xxmlael XML. The current category is looked up from aelka, and
 * the storage place from aellago. Derived display columns are added last. The lookups run only
 * when the XML yields rows. The id list built from bpidnr is shared by both queries, and matches
 * are written back into the copied rows in place.
 */
using System;
using System.Data;
using System.Linq;
using zaldeTra;
using pelveRel.Linq;
using pelveRel.Logistik;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlivkposmark : DDRV000
    {
        private string _xmlTable;
        /// <summary>
        /// Starts as an empty table, so a blank XML parameter leaves it without rows and skips all
        /// lookups below.
        /// </summary>
        private System.Data.DataTable _cLiForm0 = new System.Data.DataTable();

        public DDRVlivkposmark() : base()
        {
            aSqlTabellen = new string[] { "aelka", "aellago" };
        }

        protected override DDretDataTable fBuildAndSelect()
        {
            _xmlTable = fGetParameterValue<string>(1);
            ReadXmlString(_xmlTable);

            DDretDataTable cInForm = new DDretDataTable();


            if (_cLiForm0 != null && _cLiForm0.Rows.Count > 0)
            {
                // Works on a copy so the parsed XML table is not changed by the added columns and
                // updates.
                System.Data.DataTable sourceTableCopy = _cLiForm0.AsEnumerable().Select(row => row).CopyToDataTable();
                cInForm = new DDretDataTable(sourceTableCopy.Count(), sourceTableCopy);



                // Weight column is added before SetxMarkGewicht fills it; rows without usable XML
                // keep the column default.
                cInForm.DataTable.AddNewColumnWithDefault("xMarkGewicht", typeof(decimal));
                SetxMarkGewicht(ref cInForm);

                // Presets both lookup columns to empty strings, so rows without a match in aelka
                // or aellago end up with "" instead of keeping their XML value.
                cInForm.DataTable.Update(row => { row["xArKat"] = ""; row["aolago1"] = ""; });

                // Only bpidnr values above 0 go into the IN list used by both lookups.
                string xTmpIn = cInForm.DataTable.ToInList("bpidnr", row => row.GetInt("bpidnr") > 0);

                // {0}=10 pads a missing category to ten spaces via SPACE(10); only kklfdnr = 0
                // rows are read.
                string cSql = string.Format(@"
 SELECT kkidnr,
 isnull(aelka.kkkat, SPACE({0})) as xKatAkt
 FROM aelka WITH(NOLOCK)
 {1}
 WHERE kkidnr in({2})
 and kklfdnr = 0", 10, DDTabJoin.LeftJoin_Aelka_Kokatar, xTmpIn);
                DDretDataTable tmpKat = DDRFreeSelect.bSuchToDataTable(cSql);

                if (tmpKat.elOk && tmpKat.enCount > 0)
                {
                    // Inner join on item id: each input row with a category row gets xKatAkt in
                    // xArKat, and rows without one keep "".
                    var qryKat = from rowTmpKat in tmpKat.DataTable.AsEnumerable()
                                 join rowcInForm in cInForm.DataTable.AsEnumerable() on rowTmpKat.Field<int>("kkidnr") equals rowcInForm.GetInt("bpidnr")
                                 select new { rowTmpKat, rowcInForm };

                    foreach (var x in qryKat)
                    {
                        System.Data.DataRow rowTmpKat = x.rowTmpKat;
                        System.Data.DataRow rowcInForm = x.rowcInForm;
                        rowcInForm["xArKat"] = rowTmpKat.Field<string>("xKatAkt");
                    }

                    // With this storage method each item and store gives one row with the smallest
                    // aolago1. Otherwise only rows with aosalag = 1 are read.
                    if (pelveRel.Logistik.Logistik.Get_MethodeLagerhaltung())
                    {
                        cSql = @"
 Select aoidnr, aolager, min(aolago1)as aolago1
 FROM aellago WITH(NOLOCK)
 WHERE aoidnr in(" + xTmpIn + @")
 and aomankey = " + ExeStart.DDman.cAktiverMandant + @"
 group by aoidnr, aolager
";

                    }
                    else
                    {
                        cSql = @"
 Select aoidnr, aolager, aolago1
 FROM aellago WITH(NOLOCK)
 WHERE aoidnr in(" + xTmpIn + @")
 and aomankey = " + ExeStart.DDman.cAktiverMandant + @"
 and aosalag=1
";
                    }
                    DDretDataTable tmpLag = DDRFreeSelect.bSuchToDataTable(cSql);
                    if (tmpLag.elOk && tmpLag.enCount > 0)
                    {
                        // Matches on both item id and store (aolager against bplager), so a row
                        // only takes the place of its own store.
                        var qryLag = from rowTmpLag in tmpLag.DataTable.AsEnumerable()
                                     join rowcInForm in cInForm.DataTable.AsEnumerable()
                                     on new { Idnr = rowTmpLag.Field<int>("aoidnr"), Lager = rowTmpLag.Field<string>("aolager") }
                                     equals new { Idnr = rowcInForm.GetInt("bpidnr"), Lager = rowcInForm.Field<string>("bplager") }
                                     select new { rowTmpLag, rowcInForm };

                        foreach (var x in qryLag)
                        {
                            System.Data.DataRow rowTmpLag = x.rowTmpLag;
                            System.Data.DataRow rowcInForm = x.rowcInForm;
                            rowcInForm["aolago1"] = rowTmpLag.Field<string>("aolago1");
                        }
                    }
                }
            }


            // Also runs when no rows came in; it then does nothing because it checks the row count
            // first.
            TableKalkulieren(ref cInForm.DataTable);
            return cInForm;
        }

        /// <summary>
        /// Adds the display columns and fills them per row from the data columns, which must exist
        /// in the XML-derived table (bpzusben, arben, bpvkpreis, bpstueck, artyp, aranummer,
        /// bpzuspos, xlfdnr, bpaltern, posmark).
        /// </summary>
        private void TableKalkulieren(ref System.Data.DataTable oTable)
        {
            if (oTable.Rows.Count > 0)
            {

                oTable.AddNewColumnWithDefault("xselect", typeof(int));
                oTable.AddNewColumnWithDefault("xArtyparaNummer", typeof(string));
                oTable.AddNewColumnWithDefault("xGesammtpreis", typeof(decimal));
                oTable.AddNewColumnWithDefault("xArben", typeof(string));
                oTable.AddNewColumnWithDefault("xPosition", typeof(string));

                foreach (System.Data.DataRow row in oTable.AsEnumerable())
                {
                    // The extra text in bpzusben wins over arben unless it is blank.
                    row["xArben"] = (string.IsNullOrWhiteSpace(row.Field<string>("bpzusben"))) ? row.Field<string>("arben") : row.Field<string>("bpzusben");
                    //Gesammtpreis
                    row["xGesammtpreis"] = Math.Round(row.GetDec("bpvkpreis") * row.GetDec("bpstueck"), decimals: 2, mode: MidpointRounding.AwayFromZero);
                    // artyp + aranummer
                    row["xArtyparaNummer"] = row.Field<string>("artyp") + row.Field<string>("aranummer");
                    // feld mit Zusposition ersetzen
                    row["xPosition"] = !string.IsNullOrWhiteSpace(row.Field<string>("bpzuspos")) ? row.Field<string>("bpzuspos") : row.GetInt("xlfdnr") != 0 ? row.GetInt("xlfdnr").ToString() : " AO".Substring(row.GetInt("bpaltern"), 1);

                    // The posmark flag is copied into the selection column.
                    row["xselect"] = row.Field<bool>("posmark");

                }


            }
        }

        private void ReadXmlString(string xml)
        {
            if (!string.IsNullOrWhiteSpace(xml))
            {
                GetDataTableFromXmlString(xml, ref _cLiForm0);
            }
        }


        /// <summary>
        /// The XmlResolver is null, so no external resources are resolved. InferTypedSchema gives
        /// the columns typed values instead of strings, and the first table read becomes the
        /// result.
        /// </summary>
        private void GetDataTableFromXmlString(string xml, ref System.Data.DataTable dt)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.ReadXml(new System.Xml.XmlTextReader(new System.IO.StringReader(xml)) { XmlResolver = null }, System.Data.XmlReadMode.InferTypedSchema);
            dt = ds.Tables[0];
        }

        /// <summary>
        /// For each row with xxmlael XML, reads argewicht from the "CM" part and multiplies it by
        /// bpstueck. For example, 1.235 × 2 = 2.47, rounded to 2 places with midpoint away from
        /// zero.
        /// </summary>
        private void SetxMarkGewicht(ref DDretDataTable dt)
        {
            foreach (System.Data.DataRow row in dt.DataTable.AsEnumerable())
            {
                if (!string.IsNullOrWhiteSpace(row.Field<string>("xxmlael")))
                {
                    string _xProps = FuncString.XmlImp(row.Field<string>("xxmlael"), "CM");

                    // The extracted part is wrapped in a root element so XmlGetElem gets one
                    // well-formed document.
                    string _xGewUm = @"<root>" + _xProps + "</root>";

                    // Only a decimal point is allowed and the invariant culture is used, so "1.5"
                    // parses but a sign, thousands separator or comma fails and leaves the weight
                    // unset.
                    if (decimal.TryParse(FuncString.XmlGetElem(_xGewUm, "argewicht").Result, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out decimal outGew))
                    {
                        row["xMarkGewicht"] = Math.Round(outGew * row.GetDec("bpstueck"), decimals: 2, mode: MidpointRounding.AwayFromZero);
                    }
                }
            }
        }
    }
}
