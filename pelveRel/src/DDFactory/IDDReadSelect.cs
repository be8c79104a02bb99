/*
 * The contract for the DDRV classes from DDFactoryReadSelect. Rows are selected either by search
 * terms or by a name-to-value dictionary. SetSelection takes rows, a preselected value and a
 * column name and returns an int.
 */
using System.Collections.Generic;
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDReadSelect
    {
        string SelectedValue { get; set; }

        object ZusatzWert { get; set; }

        #region Methods

        DDretDataTable fSelectRows(params string[] cSuchBegriffe);
        DDretDataTable fSelectRows(Dictionary<string, dynamic> parameterDic);
        DDretDataTable fGetVirtualTable(string[] cSuchBegriffe);
        int SetSelection(DataRowCollection dataRows, dynamic preselectedValue, string selectionColumnName);
        #endregion
    }
}
