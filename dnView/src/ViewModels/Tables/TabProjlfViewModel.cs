/*
 * Sets up the table view for koprojlf, which can be narrowed to one number from the lief table
 * passed as the first parameter. A positive number becomes the filter string and the title suffix,
 * and the name text read from lief for that number is given to the pylfnummer control. Unlike
 * TabProjkdViewModel, the table name here is a literal, and no reader is stored on the view model.
 */
using System.Collections.Generic;
using pelveRel.DDFactory;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Class TabProjlfViewModel.
    /// Implements the <see cref="dnView.Base.ViewModels.BaseTabViewModel" />
    /// </summary>
    /// <seealso cref="dnView.Base.ViewModels.BaseTabViewModel" />
    public sealed class TabProjlfViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Initialisiert die VM mit den Daten aus der aufrufenden Card
        /// </summary>
        /// <param name="parameter">Parameterübergabe</param>
        public override void Init(object parameter)
        {
            Window = new WindowModel("TabProjlf", "Zugelassene Projekte zu Lieferanten", description: "Zugelassene Projekte zu Lieferanten");
            int intArticle = ParameterService.GetFirstValueFromParamAsInt(parameter);
            string strNamePlus = string.Empty;
            string strFilter = string.Empty;
            // For example, 57 gives the filter "57" and a title ending in " (57)". A value of 0
            // leaves the filter, the name text and the title unchanged.
            if (intArticle > 0)
            {
                IDDRead dorteRexLief = DDFactoryRead.CreateRead("lief");
                // ReSharper disable once StringLiteralTypo
                strNamePlus = (string)dorteRexLief.fGetNamePlus(intArticle);
                strFilter = intArticle.ToString();
                Window.Title += " (" + strFilter + ")";
            }

            Table = new TableModel("koprojlf", strAdditionalInfo: strFilter)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pylfkz"),
                    new TableColumnModel("pylfnummer")
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("pylfkz", ControlTypeCode.TextBox, addbedforminsert:true),
                new ControlModel("pylfnummer", ControlTypeCode.TextBox, null, "", strNamePlus, isenabled: intArticle != 0)
            };
        }
    }
}
