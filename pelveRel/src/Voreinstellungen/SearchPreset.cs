using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using fenvoBex.Models;
using garraTro.Models.Mention;
using pelveRel.MentionDbContext;

namespace pelveRel.Voreinstellungen
{
    /// <summary>
    /// The preset columns a search (DDRSu000 with a PresetClassification) can show beside its own
    /// fields, and which of them the active client has switched on (table vesuch: per client and
    /// search type the column ids, in their order).
    /// </summary>
    internal static class SearchPreset
    {
        /// <summary>
        /// The preset columns each search type offers: the fields its search form and its read
        /// (DDRSuSule, DDRSuSupr) name, those the form returns on by default, numbered in order
        /// (the id vesuch stores). No name may contain another, as SearchRecords matches the
        /// chosen columns by part of their name.
        /// </summary>
        private static readonly Dictionary<PresetColumnTypeClassification, (string[] Enabled, string[] FieldNames)> _columns = new Dictionary<PresetColumnTypeClassification, (string[] Enabled, string[] FieldNames)>
        {
            { PresetColumnTypeClassification.Ael, (new[] { "aranummer", "arben" },
                new[] { "aranummer", "arben", "arerwben", "katext", "argruppe", "arleanz", "armwstsatz", "aeekpreis" }) },
            { PresetColumnTypeClassification.PrlAel, (new[] { "prherstnr", "prdistrib", "prben" },
                new[] { "prherstnr", "prdistrib", "prben", "prbestnr", "preancode", "prkatalnr", "prkat1" }) },
        };

        /// <summary>
        /// The search type as vesuch.vstyp stores it.
        /// </summary>
        internal static int GetPresetClassificationId(PresetColumnTypeClassification classification) => (int)classification;

        internal static IEnumerable<PresetColumnInfo> GetPresetColumns(PresetColumnTypeClassification classification)
            => _columns.TryGetValue(classification, out (string[] Enabled, string[] FieldNames) columns)
                ? columns.FieldNames.Select((fieldName, index) => new PresetColumnInfo(fieldName, classification, isDefaultEnabled: columns.Enabled.Contains(fieldName)) { Id = index + 1 }).ToList()
                : new List<PresetColumnInfo>();

        /// <summary>
        /// When the active client has saved a choice for this search type, exactly the saved columns
        /// are enabled; otherwise the columns keep their own defaults.
        /// </summary>
        internal static void ApplyDefaultEnabled(PresetColumnTypeClassification classification, IEnumerable<PresetColumnInfo> columns)
        {
            List<int> ids = DorteRex.DDRTab.DDRvesuch.GetPresetsByTypId(classification).Select(x => x.Id).ToList();
            if (ids.Count == 0)
                return;
            foreach (PresetColumnInfo column in columns)
                column.IsDefaultEnabled = ids.Contains(column.Id);
        }

        /// <summary>
        /// Replaces the active client's saved choice for this search type by the given column ids,
        /// in their order.
        /// </summary>
        internal static DDretBool UpdateActivePresetIds(PresetColumnTypeClassification classification, IList<int> ids)
        {
            int typeId = GetPresetClassificationId(classification);
            using (var db = new Db(false))
            {
                db.SuchFelderVoreinstellung.RemoveRange(db.SuchFelderVoreinstellung.Where(x => x.MandantenNr == ExeStart.DDman.nAktiverMandant && x.SuchTyp == typeId));
                for (int index = 0; index < ids.Count; index++)
                    db.SuchFelderVoreinstellung.Add(new SuchFeldVoreinstellung { MandantenNr = ExeStart.DDman.nAktiverMandant, SuchTyp = typeId, ColumnId = ids[index], ColumnOrt = index + 1 });
                db.SaveChanges();
            }
            return new DDretBool(true);
        }

        /// <summary>
        /// The select entry of a preset column: its field, with its additional columns added to the
        /// selected fields. The refinements (stores, categories, price code, discount, demand field,
        /// supplier, unit and rate columns) only matter to columns that compute from them; no column
        /// of the first commit does, so the demand field comes back empty.
        /// </summary>
        internal static PresetSqlFieldInfo GetPresetSqlField(PresetColumnInfo column, ref string sqlFields, bool alleLaeger, bool kategorie, bool kategorie2Ael,
            bool kategorie3Ael, string preisKennzeichen, IList<string> joins, decimal rabattProzent, out string feldBedarf, bool direkterBedarfLeer,
            int lieferantenNummer, string einheitColumnName, string waehrungsKursColumnName)
        {
            feldBedarf = string.Empty;
            if (!string.IsNullOrWhiteSpace(column.AdditionalColumns))
                sqlFields += ", " + column.AdditionalColumns;
            return new PresetSqlFieldInfo(column.FieldName, column.Formatter);
        }
    }
}
