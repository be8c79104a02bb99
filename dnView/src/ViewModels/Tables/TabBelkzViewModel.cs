/*
 * Configures the screen for the kobelkz table declaratively. Init fills three properties inherited
 * from BaseTabViewModel: the window description, the grid column list and the detail-form
 * controls, and nothing else is overridden. The names bzkz, bzbez and bztyp appear both as grid
 * columns and as form controls, so a field added to one list usually needs a matching entry in the
 * other.
 */
using dnI18n;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabBelkzViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new()
            {
                Name = "tabbelkz",
                Title = dnI18n.Properties.Resources._twttabbelkz,
                BackgroundImage = "",
                HelpFilename = dnI18n.Properties.Resources._tsg_579,
                SubTitle = "",
                CanSurf = true,
                CanSearch = true,
                CanHelp = true,
                UserParameter = "",
                DDVersion = ""
            };

            // All three grid columns have editing, sorting and filtering switched off, so values
            // are not changed in the grid cells; the bztyp column passes the list name
            // "_aKobelkzBztyp" as converter parameter to the converter named
            // BaseListZeroIndexConverter.
            Table = new()
            {
                Name = "kobelkz",
                Columns =
                [
                    new() { Name = "bzkz", HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true, IsHidden=false, ConverterParameter = "", StringFormat = "",
                        IsDefaultSummaryFunctionCount = true, IsValueHidden=true,IsCopyEnabled = true, IsEditEnabled = false,
                        IsSortEnabled = false, IsFilterEnabled = false, FormatPictureTemplate = "",ValueHandler = null,RowFilter = null,
                        CardContentType=CardContentTypeCode.Text, Watermark=""
                    },
                                        
                    new() { Name = "bzbez", HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true, IsHidden=false, ConverterParameter = "", StringFormat = "",
                        IsDefaultSummaryFunctionCount = true, IsValueHidden=true,IsCopyEnabled = true, IsEditEnabled = false,
                        IsSortEnabled = false, IsFilterEnabled = false, FormatPictureTemplate = "" ,ValueHandler = null,RowFilter = null,
                        CardContentType=CardContentTypeCode.Text, Watermark=""
                    },

                    new() { Name = "bztyp", HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true, IsHidden=false, ConverterName="BaseListZeroIndexConverter", ConverterParameter = "_aKobelkzBztyp", StringFormat = "",
                        IsDefaultSummaryFunctionCount = true, IsValueHidden=true,IsCopyEnabled = true, IsEditEnabled = false,
                        IsSortEnabled = false, IsFilterEnabled = false, FormatPictureTemplate = "",ValueHandler = null,RowFilter = null,
                        CardContentType=CardContentTypeCode.Text, Watermark=""
                    }
                ]
            };

            // bzkz has a read-only value and is skipped on copy, and bzbez must be filled in.
            // bztyp's ListZeroIndexConverter is built with the same list name "_aKobelkzBztyp"
            // that the grid column uses, so grid and form resolve the stored value against one
            // list; renaming it in only one place would make them disagree.
            ViewControls =
            [
                new() { Name = "bzkz", IsEnabled = true, IsHidden=false, IsValueReadOnly = true, IsCopyIgnore = true },
                new() { Name = "bzbez", IsEnabled = true, IsHidden=false, IsMandatory = true},
                new() { Name = "bztyp", IsEnabled = true, IsHidden=false, ValueConverter = new ListZeroIndexConverter("_aKobelkzBztyp") }
            ];
        }
    }
}
