/*
 * Sets up the view for "kovarva" records of one ktvarid, which comes from the first parameter. The
 * object returned by DDFactoryRead.CreateRead and stored in DorteRex supplies both the table name
 * and the primary-key field names. Those field names become SelectedValueColumnNames. DorteRex has
 * to be assigned before Table and SelectedValueColumnNames, because both read from it.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows;
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Variationen (KoVarVa0)
    /// </summary>
    public sealed class TabVarvaViewModel : BaseTabViewModel 
    {
        /// <summary>
        /// ViewModel initialisieren.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABVARVA", Resources._twttabvarva, "", Resources._tsg_3486, "");

            // Of the views shown here, only this one turns on IsChangedDataNoticeEnabled.
            IsChangedDataNoticeEnabled = true;

            var ktvarid = ParameterService.GetFirstValueFromParamAsString(parameter);

            // The same ktvarid goes both to this call and, below, to the table model as its
            // argument.
            DorteRex = pelveRel.DDFactory.DDFactoryRead.CreateRead("kovarva", ktvarid);

            #region DataTable

            // The table name comes from DorteRex instead of a literal, so it follows whatever
            // CreateRead returned.
            Table = new TableModel(DorteRex.ecDbTabName, arg: ktvarid)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("kvvaria"),
                    new TableColumnModel("kvbez"),
                    new TableColumnModel("kvtyp"),
                    new TableColumnModel("kvorder"),
                },
            };

            #endregion

            #region ViewControls

            ViewControls = new List<ControlModel>()
            {
                new ControlModel("kvvaria", required: true),
                new ControlModel("kvbez",nonEditable:true),
                new ControlModel("kvtyp"),
                new ControlModel("kvorder"),
            };

            #endregion

            // A new collection replaces any earlier one before the primary-key names are added.
            SelectedValueColumnNames = new StringCollection();
            SelectedValueColumnNames.AddRange(DorteRex.fGetPrimKeyFeldNames());
        }
    }
}
