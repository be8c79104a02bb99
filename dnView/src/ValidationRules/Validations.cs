/*
 * Validation rules that accept a value if its string form parses as a 32-bit integer or an
 * absolute URI; failed results come from BaseRule's GetFailedValidationResult.
 */
using dnView.Controls;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace dnView.ValidationRules
{
    public class Int32Rule : BaseRule
    {
        #region Methods
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            // Parses with the default integer style, so "42" and "-7" pass, while "4.2" and values
            // outside the Int32 range fail.
            if (Int32.TryParse(value.ToString(), out Int32 resultInt32))
            {
                return new ValidationResult(true, null);
            }
            else
            {
                return this.GetFailedValidationResult(value);
            }
        }
        #endregion Methods
    }
    public class UrlRule : BaseRule
    {
        #region Methods
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            Uri uri;
            String url = value.ToString();
            // Relative addresses such as "page.html" fail, because only absolute URIs are
            // accepted.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
                return new ValidationResult(true, String.Empty);

            return this.GetFailedValidationResult(value);
        }
        #endregion Methods
    }
}
