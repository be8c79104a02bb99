/*
 * Chooses one of several tables from a type code in the Init parameter, then builds the window,
 * grid and controls for that table. The switch sets only the table name and the two titles. Every
 * variant has the same three fields, so all of the code below the switch is the same for each
 * code. Any code not listed falls back to the vstofstd table and its standard titles.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using WindowModel = solvaFen.Models.WindowModel;

namespace dnView.ViewModels.Tables;

/// <summary>
///     The view model interacting with the view to control the behavior. Form name: tabvstofserv
/// </summary>
public sealed class TabVstofservViewModel : BaseTabViewModel
{
    #region Methods

    /// <summary>
    ///     Initializes all models.
    /// </summary>
    public override void Init(object? parameter)
    {
        // cTable starts as the shared prefix, and each branch adds a three-letter suffix. For
        // example, the code VOR gives vstofvor.
        var cTable = "vstof";
        var cTitle = "";
        var cTitle2 = "";
        var cvstoftyp = ParameterService.GetFirstValueFromParamAsString(parameter);
        // The code is upper-cased before the comparison, so "fru" and "Fru" both select vstoffru.
        // Any value without a matching case takes the default branch.
        switch (cvstoftyp.ToUpper())
        {
            case "FRU":
                cTable += "fru";
                cTitle = Resources._twttoffru;
                cTitle2 = Resources._tcbtoffrue;
                break;
            case "VOR":
                cTable += "vor";
                cTitle = Resources._twttofvor;
                cTitle2 = Resources._tcbtofvorm;
                break;
            case "ABN":
                cTable += "abn";
                cTitle = Resources._twttofabn;
                cTitle2 = Resources._tcbtofabnd;
                break;
            case "SAM":
                cTable += "sam";
                cTitle = Resources._twttofsam;
                cTitle2 = Resources._tcbtofsam;
                break;
            case "DIR":
                cTable += "dir";
                cTitle = Resources._twttofdir;
                cTitle2 = Resources._tcbtofdir;
                break;
            case "VER":
                cTable += "ver";
                cTitle = Resources._twttofver;
                cTitle2 = Resources._tcbtofvert;
                break;
            default:
                cTable += "std";
                cTitle = Resources._twttofstd;
                cTitle2 = Resources._tcbtofstd;
                break;
        }

        // cTitle becomes the window title and cTitle2 is passed as the fourth argument. The third
        // argument is left empty, as in the vstofnn screen.
        Window = new WindowModel("tabvstofserv", cTitle, "", cTitle2);

        // The unit column uses the same _tofageinh resource key as the vstofaus screen, so both
        // screens read their unit list from one resource.
        Table = new TableModel(cTable)
        {
            Columns = new List<TableColumnModel>
            {
                new("tofdgew"),
                new("tofdgeb"),
                new("tofdeinh", "", default, HorizontalAlignment.Stretch, true, "BaseListZeroIndexConverter", nameof(Resources._tofageinh))
            }
        };

        // The focus goes to the first field. The third control gets its own converter instance,
        // keyed like its grid column.
        ViewControls = new List<ControlModel>
        {
            new("tofdgew", setFocus: true),
            new("tofdgeb"),
            new("tofdeinh", converter: new ListZeroIndexConverter(nameof(Resources._tofageinh)))
        };
    }

    #endregion
}
