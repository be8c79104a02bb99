/*
 * Sets up the vetexte table view: a grid of four columns, and an edit form that puts the title and
 * language fields in one child panel above the description and the text body. Init runs
 * CheckIfKeysExists at once. That method loads every row, then inserts each predefined text key
 * that is not yet present, and stops at the first insert that fails. Once the table is loaded,
 * adding rows is switched off and the language combo box is filled from a list of key|value
 * strings. PrepareInsertRow builds new rows from the loaded table's schema, so Table.DataView must
 * be set before any InsertText call.
 */
using pelveRel;
using pelveRel.DDFactory;
using fenvoBex.Interfaces;
using dnView.Converters;
using dnView.ViewModels.Dialogs;
using dnView.Views.Dialogs;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabVetexteViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("vetexte", dnI18n.Properties.Resources._twtvetexte, "", "", "", true, true, true);

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("vekey"),
                    new TableColumnModel("vetitel"),
                    new TableColumnModel("vetextbez"),
                    new TableColumnModel("vesprach")
                }
            };

            List<ControlModel> list = new List<ControlModel>();

            // The child panel groups the title with the language combo box; the combo box keeps a
            // fixed width while the title field takes the remaining space.
            list.Add(new ControlModel("panel", ControlTypeCode.ChildWindow, enableControlIfIsDialog: true,
                controlModels: new List<ControlModel>
                {
                    new ControlModel("vetitel", enableControlIfIsDialog: true),
                    new ControlModel("vesprach", ControlTypeCode.ComboBox, enableControlIfIsDialog: true, controlSizeGrid: ControlSizeCode.FixedW120)
                }));
            list.Add(new ControlModel("vetextbez", enableControlIfIsDialog: true));
            list.Add(new ControlModel("vetext", ControlTypeCode.TextBoxStretch, "_", enableControlIfIsDialog: true));
            ViewControls = list;

            // This runs during Init, before the table-loaded callback, so the default rows are
            // written before the view shows the data.
            CheckIfKeysExists();

            // Adding rows is turned off only after loading, and the language list is filled then,
            // because GetControl needs the panel built from ViewControls.
            AfterTableIsLoaded = () =>
            {
                User.IsAllowedToAdd = false;
                InitSprachComboBox();
            };
        }

        private void CheckIfKeysExists()
        {
            // The reader is stored in DorteRex and created for Table.Name; its full selection is
            // the snapshot that every existence check below is run against.
            DorteRex = DDFactoryRead.CreateRead(Table.Name);

            DDretDataTable result = DorteRex.fSelectAll("", IsDialog);
            if (result.elOk == true)
            {
                // InsertText and PrepareInsertRow both read Table.DataView.Table, so it must be
                // assigned before the first InsertText call.
                Table.DataView = result.fGetDefaultView();

                // Each step runs only while the previous result is null (key already present) or
                // true (insert worked). The first false result skips every later insert and keeps
                // ok false for the message at the end.
                DDretBool ok = InsertText("KOS", "Kontoauszug", "Kontoauszug");
                if (ok == null || ok) ok = InsertText("ZAV", "Zahlungsavis", "Zahlungsavis");
                if (ok == null || ok) ok = InsertText("RM1", "Erinnerung Rücksendung", "Erinnerung");
                if (ok == null || ok) ok = InsertText("RM2", "2. Erinnerung Rücksendung", "2. Erinnerung");
                if (ok == null || ok) ok = InsertText("RM3", "3. Erinnerung Rücksendung", "3. Erinnerung");
                if (ok == null || ok) ok = InsertText("BM1", "Erinnerung Bestellung", "Erinnerung");
                if (ok == null || ok) ok = InsertText("BM2", "2. Erinnerung Bestellung", "2. Erinnerung");
                if (ok == null || ok) ok = InsertText("BM3", "3. Erinnerung Bestellung", "3. Erinnerung");
                if (ok == null || ok) ok = InsertText("BA1", "1. Mahnung Belastungsanzeige", "Mahnung Belastungsanzeige");
                if (ok == null || ok) ok = InsertText("BA2", "2. Mahnung Belastungsanzeige", "Mahnung Belastungsanzeige");
                if (ok == null || ok) ok = InsertText("BA3", "3. Mahnung Belastungsanzeige", "Mahnung Belastungsanzeige");
                if (ok == null || ok) ok = InsertText("OR1", "Emailregistrierung Betreff", "Emailregistrierung");
                if (ok == null || ok) ok = InsertText("OR2", "Emailregistrierung Text", "Emailregistrierung");

                if (ok == null || ok) ok = InsertText("BFF", "Belegfuss Factoring", "Belegfuss Factoring");
                if (ok == null || ok) ok = InsertText("BFN", "Belegfuss", "Belegfuss");
                if (ok == null || ok) ok = InsertText("BKO", "Belegkopf (Absender)", "Belegkopf (Absender)");
                if (ok == null || ok) ok = InsertText("KON", "Kontoauszug", "Kontoauszug");
                if (ok == null || ok) ok = InsertText("MA1", "1. Mahnung", "Zahlungserinnerung");
                if (ok == null || ok) ok = InsertText("MA2", "2. Mahnung", "Mahnung");
                if (ok == null || ok) ok = InsertText("MA3", "3. Mahnung", "Mahnung");
                if (ok == null || ok) ok = InsertText("MA4", "4. Mahnung", "Mahnung");

                if (ok == null || ok) ok = InsertText("EML", "Lieferverzug", "Lieferverzug");
                if (ok == null || ok) ok = InsertText("EMV", "Versandinfo", "Versandinfo");
                if (ok == null || ok) ok = InsertText("EMB", "Email-Text", "Email-Text");
                if (ok == null || ok) ok = InsertText("EVK", "Email-Text Verkauf", "Email-Text Verkauf");
                if (ok == null || ok) ok = InsertText("EEK", "Email-Text Einkauf", "Email-Text Einkauf");
                if (ok == null || ok) ok = InsertText("EBV", "Email-Betreff Verkauf", "Email-Betreff Verkauf");
                if (ok == null || ok) ok = InsertText("EBE", "Email-Betreff Einkauf", "Email-Betreff Einkauf");
                if (ok == null || ok) ok = InsertText("EEL", "Email-Text El. Rechnung", "Email-Text El. Rechnung");
                if (ok == null || ok) ok = InsertText("EMM", "Email-Mahnungstext", "Email-Mahnungstext");
                if (ok == null || ok) ok = InsertText("EMT", "Termininfo", "Termininfo");
                if (ok == null || ok) ok = InsertText("EMW", "Werkstattmontage Fertigmeldung", "Werkstattmontage Fertigmeldung");
                if (ok == null || ok) ok = InsertText("EMZ", "Zahlungseingang Vorkasse: Info an Verkäufer", "Zahlungseingang Vorkasse: Info an Verkäufer");
                if (ok == null || ok) ok = InsertText("EW1", "Email-Text-Werkstatt 1", "Email-Text-Werkstatt 1");
                if (ok == null || ok) ok = InsertText("EW2", "Email-Text-Werkstatt 2", "Email-Text-Werkstatt 2");
                if (ok == null || ok) ok = InsertText("MBE", "Mahnung-Email-Betreff", "Mahnung-Email-Betreff");
                if (ok == null || ok) ok = InsertText("MC1", "MailClient-Text 1", "MailClient-Text 1");
                if (ok == null || ok) ok = InsertText("MC2", "MailClient-Text 2", "MailClient-Text 2");
                if (ok == null || ok) ok = InsertText("MC3", "MailClient-Text 3", "MailClient-Text 3");
                if (ok == null || ok) ok = InsertText("MC4", "MailClient-Text 4", "MailClient-Text 4");
                if (ok == null || ok) ok = InsertText("MC5", "MailClient-Text 5", "MailClient-Text 5");
                if (ok == null || ok) ok = InsertText("ESI", "E-Mail-Signatur", "E-Mail-Signatur");
                if (ok == null || ok) ok = InsertText("BF1", "Belegfuss-Block 1", "Belegfuss-Block 1");
                if (ok == null || ok) ok = InsertText("BF2", "Belegfuss-Block 2", "Belegfuss-Block 2");
                if (ok == null || ok) ok = InsertText("BF3", "Belegfuss-Block 3", "Belegfuss-Block 3");
                if (ok == null || ok) ok = InsertText("BF4", "Belegfuss-Block 4", "Belegfuss-Block 4");
                if (ok == null || ok) ok = InsertText("BF5", "Belegfuss-Block 5", "Belegfuss-Block 5");
                if (ok == null || ok) ok = InsertText("BFK", "Belegfuss-Kassenbon", "Belegfuss-Kassenbon");
                if (ok == null || ok) ok = InsertText("ZAD", "Zahlungsavis-Debitoren", "Zahlungsavis-Debitoren");
                if (ok == null || ok) ok = InsertText("LEA", "Leasing", "Leasing");
                if (ok == null || ok) ok = InsertText("ZET", "Zahlungsavis-Emailtext", "Zahlungsavis-Emailtext");
                if (ok == null || ok) ok = InsertText("ZED", "Zahlungsavis-Emailtext-Debit.", "Zahlungsavis-Emailtext-Debit.");
                if (ok == null || ok) ok = InsertText("KSA", "Zahlungsavis-Emailtext", "Zahlungsavis-Emailtext");
                if (ok == null || ok) ok = InsertText("EBI", "Email-Betreff Erinnerung", "Email-Betreff Erinnerung");
                if (ok == null || ok) ok = InsertText("EER", "Email-Text Erinnerung Rücksend.", "Email-Text Erinnerung Rücksend.");

                // Only the three SEPA keys get a body text here; every other key is inserted with
                // the default empty text, apart from OR2, whose body PrepareInsertRow builds
                // itself.
                string text = "Wir ermächtigen den Zahlungsempfänger, Zahlungen von unserem Konto mittels Lastschrift einzuziehen. Zugleich weisen wir unser Kreditinstitut an, die vom Zahlungsempfänger auf unser Konto gezogenen Lastschriften einzulösen." + Environment.NewLine + "Hinweis: Wir können innerhalb von acht Wochen, beginnend mit dem Belastungsdatum, die Erstattung des belasteten Betrages verlangen. Es gelten dabei die mit unserem Kreditinstitut vereinbarten Bedingungen.";
                if (ok == null || ok) ok = InsertText("SBM", "SEPA-Basislastschrift-Mandat", "SEPA-Basislastschrift-Mandat", text);
                text = "Wir ermächtigen den Zahlungsempfänger, Zahlungen von unserem Konto mittels Lastschrift einzuziehen. Zugleich weisen wir unser Kreditinstitut an, die vom Zahlungsempfänger auf unser Konto gezogenen Lastschriften einzulösen." + Environment.NewLine + "Hinweis: Dieses Lastschriftmandat dient nur dem Einzug von Lastschriften, die auf Konten von Unternehmen gezogen sind. Wir sind nicht berechtigt, nach der erfolgten Einlösung eine Erstattung des belasteten Betrages zu verlangen. Wir sind berechtigt, unser Kreditinstitut zum Fälligkeitsdatum anzuweisen, Lastschriften nicht einzulösen.";
                if (ok == null || ok) ok = InsertText("SFM", "SEPA-Firmenlastschrift-Mandat", "SEPA-Firmenlastschrift-Mandat", text);
                text = "Bitte senden Sie dieses <Mandat-Art> mit Originalunterschriften postalisch an:" + Environment.NewLine + "<Adresse-Mandant>";
                if (ok == null || ok) ok = InsertText("SFU", "Belegfuss-SEPA-Mandat", "Belegfuss-SEPA-Mandat", text);

                // A null at the end means the last key already existed. Only a false result, which
                // the chain keeps once it appears, puts the write layer's message into the dialog.
                if (ok != null && ok == false) Dialog.Message = ok.ecMessage;
            }
            else
            {
                // The exception takes precedence over the text message; if both are empty, a
                // failed selection shows nothing.
                if (result.eExeption != null) Dialog.Message = result.eExeption;
                else if (!string.IsNullOrWhiteSpace(result.ecMessage)) Dialog.Message = result.ecMessage;
            }
        }

        /// <summary>
        /// Returns null when the key already exists, otherwise the result of the insert. Callers
        /// treat null as success.
        /// </summary>
        private DDretBool InsertText(string key, string titel, string bezeichnung, string text = "")
        {
            // erst prüfen, ob im Table vetexte schon was eingetragen ist, sonst neuanlage.
            bool found = Table.DataView.Table.AsEnumerable().Any(row => key == row.Field<string>("vekey").Trim());
            // The lookup compares trimmed vekey values against the snapshot loaded in
            // CheckIfKeysExists. Rows written here are not added to that DataTable, because NewRow
            // does not attach the row, so the list of keys must not repeat a key.
            if (found == false)
            {
                DataRow dr = PrepareInsertRow(key, titel, bezeichnung, text);
                // A new writer is created for every insert, for the same table name the reader
                // used.
                IDDWrite DDWriteVetexte = DDFactoryWrite.CreateWrite(Table.Name);
                return DDWriteVetexte.fInsert(dr);
            }
            return null;
        }

        /// <summary>
        /// Creates the row from the loaded table so that it has that table's columns. The row is
        /// only filled in here and is not added to the table.
        /// </summary>
        private DataRow PrepareInsertRow(string key, string titel, string bezeichnung, string text)
        {
            DataRow newRow = Table.DataView.Table.NewRow();
            // Copies vemankey from the first loaded row. If the table is empty, FirstOrDefault on
            // int yields 0.
            newRow["vemankey"] = Table.DataView.Table.AsEnumerable().Select(x => x.Field<int>("vemankey")).FirstOrDefault();
            newRow["vekey"] = key;
            // For OR2 the text parameter is discarded and replaced by lines that each pair a
            // localized resource label with a fixed ten-letter token. Title and description are
            // stored without the 30-character cut.
            if (key == "OR2")
            {
                text = Environment.NewLine + Environment.NewLine + dnI18n.Properties.Resources._tsg_1 + ": KKKKKKKKKK" + Environment.NewLine;
                text += "RRRRRRRRRR AAAAAAAAAA," + Environment.NewLine + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_3 + ": VVVVVVVVVV" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_4 + ": NNNNNNNNNN" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_5 + ": CCCCCCCCCC" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_9 + ": TTTTTTTTTT" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_10 + ": LLLLLLLLLL" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_11 + ": FFFFFFFFFF" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_1666 + ": BBBBBBBBBB" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_522 + ": PPPPPPPPPP" + Environment.NewLine;
                text += dnI18n.Properties.Resources._tsg_35 + ": EEEEEEEEEE" + Environment.NewLine;

                newRow["vetext"] = text;
                newRow["vetitel"] = titel;
                newRow["vetextbez"] = bezeichnung;
            }
            else
            {
                newRow["vetext"] = text;
                // Title and description are cut to their first 30 characters; for example,
                // "Zahlungseingang Vorkasse: Info an Verkäufer" (43 characters) is stored as
                // "Zahlungseingang Vorkasse: Info".
                newRow["vetitel"] = titel.Length > 30 ? titel.Substring(0, 30) : titel;
                newRow["vetextbez"] = bezeichnung.Length > 30 ? bezeichnung.Substring(0, 30) : bezeichnung;
            }
            return newRow;
        }

        private void InitSprachComboBox()
        {
            // The writer for this table is cast to IListValueInit<string> to get the language
            // list; the cast throws if the writer does not implement that interface.
            IListValueInit<string> control = (IListValueInit<string>)DDFactoryWrite.CreateWrite(Table.Name);
            var result = control.GetList("", string.Empty).fGetList();

            // Finds the vesprach control inside the panel declared in Init.
            ControlModel ctrSprachWin = GetControl("vesprach", "panel");

            // in Sprache steht z. B. D|DE
            Dictionary<string, string> dictSprache = result.ToDictionary(
                x => x.Split(new char[] { '|' }).FirstOrDefault() ?? string.Empty,
                x => x.Split(new char[] { '|' }).LastOrDefault()?.Trim() ?? string.Empty);

            // Keys and Values of one dictionary enumerate in the same order, so both arrays stay
            // index-aligned, and the converter can translate between the stored key and the
            // displayed value.
            ctrSprachWin.ValueConverter = new BaseListStringToStringConverter
            {
                ListValues = dictSprache.Values.ToArray(),
                ListValuesTabFeld = dictSprache.Keys.ToArray()
            };
            // The combo box offers only the display values; the converter maps the chosen value
            // back to its key.
            ctrSprachWin.ListValues = dictSprache.Values.ToArray();
        }
    }
}
