/*
 * Sets up a test search form whose table has two column sets, keyed "T" and "KF", and two grouped
 * search controls, one for names and one for address fields. The default parameters are appended
 * before anything else is built.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen;
using solvaFen.Extensions;
using solvaFen.Interfaces;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using log4net;
using System.Windows;
using System.Linq;
using solvaFen.Enums;
using System;
using dnView.ViewModels.Freeforms;
using dnView.ViewModels.Informs;
using dnView.ViewModels.Tables;
using System.Data;


namespace dnView.ViewModels.Suforms
{
  internal sealed class TestSuformViewModel : BaseSuformViewModel
  {
    public override void Init(object parameter)
    {
      this.AppendDefaultParameter(parameter);

      // MentionTableList holds a separate column list for each key; adname2 appears in both sets.
      this.Table = new TableModel("test", "", null, null, "", "")
      {
        Columns = new MentionTableList(this)
          {
            {
              "T",
              new List<TableColumnModel>()
              {
                new TableColumnModel("adname2"),
                new TableColumnModel("xOrt", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "",  row =>  string.Join(" ", ( new string[3]
                {
                  "adlandkz",
                  "adplz",
                  "adort"
                }).Select<string, string>( x => row.Field<string>(x)))),
                new TableColumnModel("patelefon1"),
                new TableColumnModel("patelefon2"),
                new TableColumnModel("patelefon3"),
                new TableColumnModel("patelefon4"),
                new TableColumnModel("paemail")
              }
            },
            {
              "KF",
              new List<TableColumnModel>()
              {
                new TableColumnModel("adname2"),
                new TableColumnModel("kkkat"),
                new TableColumnModel("katext"),
                new TableColumnModel("kdfactornr")
              }
            }
          }
      };

      // Two groups are defined: Names holds the three name fields with suffixes 1 to 3, and Adress
      // holds street, country, postcode and city. Both pass false as their last argument.
      this.SearchControls = new List<BaseDataColumnModel>()
      {
         new GroupSearchControlModel("Names", Resources._tsg_847,  new List<SearchControlModel>()
        {
          new SearchControlModel("kdname1", Resources._tsg_90 + " 1"),
          new SearchControlModel("kdname2", Resources._tsg_90 + " 2"),
          new SearchControlModel("kdname3", Resources._tsg_90 + " 3")
        }, false),
         new GroupSearchControlModel("Adress", Resources._tmzsdadr,  new List<SearchControlModel>()
        {
          new SearchControlModel("kdstrasse", Resources._tsg_6),
          new SearchControlModel("kdland", Resources._tsg_8),
          new SearchControlModel("kdPlz", Resources._tsg_539),
          new SearchControlModel("kdOrt", Resources._tsg_7)
        }, false)
      };
    }
  }
}
