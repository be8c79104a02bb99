/*
 * Configures the unfiltered "koebaycat" table without reading its parameter. It uses the same four
 * gi fields and the same title resource as TabEbaycas. It also adds a tree built from giid and
 * giparentid. The AfterTableIsLoaded callback then switches the window to the tree view.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabEbaycatViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABEBAYCAT", Resources._twttabebaycas, "", "", "", true, true, true, "", "");

            // Both tree fields are also listed as table columns and controls.
            Tree = new TreeModel("giid", "giparentid", "");

            Table = new TableModel("koebaycat", "", null, null, "", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel { FieldName = "giid" },
                    new TableColumnModel { FieldName = "giname" },
                    new TableColumnModel { FieldName = "giparentid" },
                    new TableColumnModel { FieldName = "gilevel" },
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("giid") { IsRequired = true },
                new ControlModel("giname") { LimitedToCommaTexts = true },
                new ControlModel("giparentid"),
                new ControlModel("gilevel"),
            };

            // The callback changes the setting on User.Settings rather than on this view, and it
            // does so before it sets Window.ViewType to Tree.
            AfterTableIsLoaded = () => 
            { 
                User.Settings.IsTreeViewActive = true; // damit das mal aktiviert wird
                Window.ViewType = ViewTypeCode.Tree;
            };
        }
    }
}
