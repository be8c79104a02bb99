/*
 * The search contract. SearchRecords takes a row, field names, a count, a composite flag, tags and
 * preset fields, and returns a DDretSearchDataTable. The other members read evaluation keys, field
 * definitions for a table marker and user tags, and they read, build or update presets by name,
 * with updates reported through DDretBool.
 */
using System.Collections.Generic;
using System.Data;
using fenvoBex.Models;

namespace pelveRel.DDFactory
{
    public interface IDDSu
    {
        #region Properties
        string SearchMarker { get; set; }
        #endregion

        #region Methods
        DDretSearchDataTable SearchRecords(DataRow row, IEnumerable<string> fieldNames, int searchCount, bool isComposite, IEnumerable<string> tags, IEnumerable<string> includingPresetFields);

        DDretSearchDataTable SearchFieldInList(string fieldName, IEnumerable<object> values);

        DDretDataTable ObtainEvaluationKeyData(int id);

        Dictionary<int, string> GetEvaluationKeySource();
        DDtabFelderDef GetFieldDefinitions(string tableMarker);

        IEnumerable<string> GetPresetFieldsFromDbAsc();
        IEnumerable<PresetColumnInfo> InitializePresetTableFields();
        DDretBool UpdatePresets(IEnumerable<string> presetNames);

        string GetDefaultTableName();
        void InitializeParameters();
        IEnumerable<(bool, string)> GetUserTags();
        #endregion
    }
}
