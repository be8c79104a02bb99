/*
 * Sets up the table view for koprojkd, which can be narrowed to one number from the kunden table
 * passed as the first parameter. A positive number becomes the filter string and the title suffix,
 * and the name text read from kunden for that number is given to the pykdnummer control. For any
 * other number, both the filter and the name text stay empty. The koprojkd reader is kept in
 * DorteRex, and the table takes its name from that reader.
 */
using System.Collections.Generic;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Class TabProjkdViewModel.
    /// Implements the <see cref="dnView.Base.ViewModels.BaseTabViewModel" />
    /// </summary>
    /// <seealso cref="dnView.Base.ViewModels.BaseTabViewModel" />
    public sealed class TabProjkdViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Initialisiert die VM mit den Daten aus der aufrufenden Card
        /// </summary>
        /// <param name="parameter">Parameterübergabe</param>
        public override void Init(object parameter)
        {
            Window = new WindowModel("TabProjkd", "Zugelassene Projekte zu Kunden", description: "Zugelassene Projekte zu Kunden");
            int intArticle = ParameterService.GetFirstValueFromParamAsInt(parameter);
            string strNamePlus = string.Empty;
            string strFilter = string.Empty;
            // For example, 1234 gives the filter "1234" and a title ending in " (" +
            // Resources._tsg_167 + ": 1234)". A value of 0 leaves the filter, the name text and
            // the title unchanged.
            if (intArticle > 0)
            {
                // The kunden reader is only created when a number is present, and only to look up
                // that number's name text.
                IDDRead dorteRexKunden = DDFactoryRead.CreateRead("kunden");
                // ReSharper disable once StringLiteralTypo
                strNamePlus = (string)dorteRexKunden.fGetNamePlus(intArticle);
                strFilter = intArticle.ToString();
                Window.Title += " (" + Resources._tsg_167 + ": " + strFilter + ")";
            }

            // The reader gets the same filter string as the table's additional info, and the
            // TableModel uses the reader's ecDbTabName instead of a literal name.
            DorteRex = DDFactoryRead.CreateRead("koprojkd", strFilter);
            Table = new TableModel(DorteRex.ecDbTabName, strAdditionalInfo: strFilter)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pykdkz"),
                    new TableColumnModel("pykdnummer")
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("pykdkz", ControlTypeCode.TextBox, addbedforminsert:true),
                new ControlModel("pykdnummer", ControlTypeCode.TextBox, null, "", strNamePlus, isenabled: intArticle != 0)
            };
        }
    }
}
