/*
 * Configures the view for the "lief" table: Init sets the window description, a grid of four
 * columns and a longer list of edit controls. Nothing here reads the parameter or keeps state of
 * its own; the three property assignments are the whole configuration.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary> Verwaltung der Lieferanten </summary>
    public sealed class TabLiefViewModel : BaseTabViewModel
    {
        /// <summary>
        /// The parameter is ignored, and each call builds new Window, Table and ViewControls
        /// objects, so calling Init again rebuilds the same setup.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("tablief", dnI18n.Properties.Resources._twtstlf, string.Empty, dnI18n.Properties.Resources._tsg_168, string.Empty);
            Table = new TableModel("lief")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("lfnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("adstrasse"),
                    new TableColumnModel("adort")
                }
            };
            // The form shows more fields than the grid: adname1, adname3, adlandkz, adplz and
            // adland appear only here. lfnummer and adname2 use the longer constructor overloads;
            // the rest take defaults.
            ViewControls = new List<ControlModel>
                                  {
                                      new ControlModel("lfnummer", default(ControlTypeCode), null, string.Empty, null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                                      new ControlModel("adname1"),
                                      new ControlModel("adname2", default(ControlTypeCode), null, string.Empty, null, true),
                                      new ControlModel("adname3"),
                                      new ControlModel("adstrasse"),
                                      new ControlModel("adlandkz"),
                                      new ControlModel("adplz"),
                                      new ControlModel("adort"),
                                      new ControlModel("adland")
                                  };
        }
    }
}
