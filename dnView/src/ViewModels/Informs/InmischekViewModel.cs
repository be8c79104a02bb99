/*
 * Sets up the inmischek inform window. It builds the title from parameter values 2 to 4 and shows
 * a twelve-column table with a date, a shortened time, and quantity and price columns. The table
 * is filtered by the first seven parameter values. GetTitel picks one of four localized title
 * prefixes from a code and appends two captions.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n;
using dnView.Services;
using solvaFen.Models;
using solvaFen.Enums;
using pelveRel;

namespace dnView.ViewModels.Informs
{
    internal class InmischekViewModel : BaseInformViewModel
    {
        
        public override void Init(object parameter)
        {
            Window.Id = "inmischek";
            var cSuchBegriff2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 4); 
           
            var cCaption1 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2); 
            var cCaption2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            // GetTitel takes the code first, so value 3 (cCaption2) is the one compared against
            // EKR, EMR, I9E and EYY. The title then ends with value 4 followed by value 2.
            // Example: values 2 = "L1", 3 = "EYY" and 4 = "K7" give _twtinmischek3 + " - K7 - L1".
            Window.Title = GetTitel(cCaption2, cSuchBegriff2, cCaption1);
            
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("bewsdatum", ControlTypeCode.Date),
                    new TableColumnModel("bewszeit", ControlTypeCode.String)
                    {
                        ValueFunc = oRow => oRow.GetSmallTime("bewszeit")
                    },
                    new TableColumnModel("bewsname", ControlTypeCode.String),
                    new TableColumnModel("xBereich"),
                    new TableColumnModel("beoper", ControlTypeCode.String),
                    new TableColumnModel("xBelBez", ControlTypeCode.String),
                    new TableColumnModel("belager", ControlTypeCode.String),
                    new TableColumnModel("bevormenge"),
                    new TableColumnModel("bevorwert"),
                    new TableColumnModel("bemenge"),
                    new TableColumnModel("beekpreis"),
                    new TableColumnModel("ff_ekpreis_neu")
                }
            };
            
            // Values 1 and 2 fill the two single filter slots, and values 3 to 7 are appended to
            // FilterValueList in order. Values 2 to 4 therefore serve both the title and the
            // filter.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 5));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 6));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 7));
        }

        /// <summary>
        /// Compares the code with case-sensitive string equality, and "EKR" and "EMR" share one
        /// prefix. Any other code, including null or empty, falls through to _twtinmischek. Null
        /// captions are concatenated as empty text.
        /// </summary>
        private string GetTitel(string cSuchBegriff2, string caption1, string caption2)
        {
            if (cSuchBegriff2 == "EKR" || cSuchBegriff2 == "EMR")
            {
                return dnI18n.Properties.Resources._twtinmischek2 + " - " + caption1 + " - " + caption2;
            }

            if (cSuchBegriff2 == "I9E")
            {
                return dnI18n.Properties.Resources._tsg_3549 + " - " + caption1 + " - " + caption2;
            }

            if (cSuchBegriff2 == "EYY")
            {
                return dnI18n.Properties.Resources._twtinmischek3 + " - " + caption1 + " - " + caption2;
            }
            
            return dnI18n.Properties.Resources._twtinmischek + " - " + caption1 + " - " + caption2;
        }
    }
}
