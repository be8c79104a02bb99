/*
 * Opens one of two stock lists depending on the first parameter value: B gives a three-column list
 * titled _twtwelagbs, and V gives a list of sales rows with formatted document type and quantity.
 * The parameter may be a single string or an object array, and the array's second value, if
 * present, becomes the table's second filter value. In both valid modes the first value itself
 * becomes the first filter value. Any other first value raises an ArgumentException before a table
 * is built.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen;
using solvaFen.Models;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;


namespace dnView.ViewModels.Liforms
{
  public sealed class WelagbsViewModel : BaseLiformViewModel
  {
    #region  Methods

    public override void Init(object parameter)
    {
      string paramValue1 = string.Empty;
      string paramValue2 = string.Empty;
      
      // A null parameter or an empty array leaves paramValue1 empty, which falls through to the
      // exception below.
      if (parameter is string)
      {
        paramValue1 = (string)parameter;

      }
      else if (parameter is object[] && ((object[])parameter).Length > 0)
      {
        var param = (object[])parameter;
        paramValue1 = ParameterService.GetFirstValueFromParamAsString(param);

        if (param.Length > 1)
        {
          paramValue2 = ParameterService.GetValueFromParamByNumberAsString(param,2);
        }
      }
      
      this.DorteRexSelect = DDFactoryReadSelect.CreateReadSelect("welagbs");
      
      // The comparison is exact and case-sensitive, so a lowercase b or a padded value also
      // throws.
      if (paramValue1 == "B")
      {
        //zuzuordnender Lagerbestand der aktuellen Position
        this.Window.Id = "welagbs_b";
        this.Window.Title = Resources._twtwelagbs;

        this.Table = new TableModel(Window.Id, "welagbs_b")
        {
          Columns = new List<TableColumnModel>
          {
            new TableColumnModel(Name: "lpdatum"),
            new TableColumnModel(Name: "lpwszeit"),
            new TableColumnModel(Name: "xxAnzahl"),
          },
        };

      }
      else if (paramValue1 == "V")
      {
        //alles von der aktuellen Ware mit Verkauf      
        this.Window.Id = "welagbs_v";
        this.Window.Title = Resources._twtwelager;

        this.Table = new TableModel(Window.Id, "welagbs_v")
        {
          Columns = new List<TableColumnModel>
          {
            new TableColumnModel(Name: "xBelTypNr", Converter: (r) => bfBelKalk.RowBelTypNr(r, "bpbeltyp", "bpbelnr")),
            new TableColumnModel(Name: "bsdatum"),
            new TableColumnModel(Name: "bsvartnr"),
            new TableColumnModel(Name: "bsversart"),
            new TableColumnModel(Name: "bpstueck", Converter: (r) => FuncString.RowNtocG(r, "bpstueck", "ardez")),
            new TableColumnModel(Name: "bpkundennr"),
            new TableColumnModel(Name: "adname2"),
            new TableColumnModel(Name: "adort"),
          },
        };

      }
      else
      {
        ThrowInvalidArgumentException();
      }

      this.Table.FilterValue = paramValue1;
      
      // An empty or missing second value leaves FilterValue2 as the table model sets it.
      if (paramValue2.Length > 0)
      {
        this.Table.FilterValue2 = paramValue2;
        
      }

    }

    private void ThrowInvalidArgumentException()
    {
      throw new ArgumentException("Es wurde kein gültiger Parameter (V,B) angegeben!");
    }
    #endregion
  }
}
