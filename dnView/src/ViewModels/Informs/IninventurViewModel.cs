/*
 * Configures the ininventur inform window, whose id also serves as the table name. It shows six
 * columns, two of which turn single-letter codes into captions from the localized resources
 * instead of showing the raw value.
 */
using pelveRel;
using dnI18n;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public class IninventurViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Loaded once and shared by every instance. The inart column reads entries 0, 1 and 2, so
        /// the caption list needs at least three entries.
        /// </summary>
        private static readonly string[] aInv = DDlistCap.GetListCap(nameof(dnI18n.Properties.Resources._aInventur));
        
        public override void Init(object parameter)
        {
            Window.Title = dnI18n.Properties.Resources._twtininventur;
            Window.Id = "ininventur";

            // In inart, "P" shows entry 1, "A" shows entry 2 and any other value shows entry 0. In
            // inkenn, "X" shows _twtbestueb and anything else shows _twtbestnull.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("indatum", ControlTypeCode.String),
                    new TableColumnModel("inlager", ControlTypeCode.String),
                    new TableColumnModel("inart", ControlTypeCode.String)
                    {
                        ValueFunc = oRow => (string)oRow["inart"] == "P" ? aInv[1] : (string)oRow["inart"] == "A" ? aInv[2] : aInv[0]
                    },
                    new TableColumnModel("inkenn", dnI18n.Properties.Resources._tsg_18)
                    {
                        ValueFunc = oRow => (string)oRow["inkenn"] == "X"
                            ? dnI18n.Properties.Resources._twtbestueb
                            : dnI18n.Properties.Resources._twtbestnull
                    },
                    new TableColumnModel("inkat"),
                    new TableColumnModel("intime")
                }
            };
        }
    }
}
