/*
 * Sets up the search form for the "sule" window by filling in the window, the table, the smart
 * search fields and the search controls, with aranummer as the selected value. It also hooks a
 * field-change handler that reacts to the xnichtaktiv search field. The caller's parameter is
 * merged in right after the window is created.
 */
using System;
using System.Collections.Generic;
using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using dnView.Factories;
using System.Data;
using System.Collections.Specialized;

using dnI18n.Properties;

namespace dnView.ViewModels.Suforms
{
    internal sealed class SuleViewModel : BaseSuformViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("sule", Resources._twtsulv, "", "", "", true, true, true);
            AppendDefaultParameter(parameter);

            SelectedValueColumnNames = new StringCollection { "aranummer" };

            Table = new TableModel(Window.Id);
            SmartSearch = new SmartSearchModel(new[] { "aranummer", "arben" });
            SearchControls = new List<BaseDataColumnModel>
            {
                new SearchControlModel("aranummer"),
                new SearchControlModel("arben"),
                new SearchControlModel("kkkat"),
                new SearchControlModel("kkkat2"),
                new SearchControlModel("kkkat3"),
                new SearchControlModel("argesber", controlTableCode: "kogesber"),
                new SearchControlModel("kakdartnr"),
                ControlModelFactory.CreateNotActiveSearchControl(false)
            };

            OnFieldValueChanged += field =>
            {
                // Combined search is switched on only when xnichtaktiv changes to true. Clearing
                // it later leaves IsCombinedSearch as it is, since nothing here sets it back to
                // false.
                if (field.Equals("xnichtaktiv", StringComparison.OrdinalIgnoreCase) && SearchRow.Field<bool>("xnichtaktiv") && !IsCombinedSearch)                
                    IsCombinedSearch = true;                
            };
        }
    }
}
