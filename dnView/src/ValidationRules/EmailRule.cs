/*
 * Accepts a bound value only if DataAnnotations' EmailAddressAttribute approves its text, building
 * the same failure message as the shared base rule without deriving from it.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Windows.Controls;
using ValidationResult = System.Windows.Controls.ValidationResult;

namespace dnView.ValidationRules
{
    public class EmailRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var mailValidator = new EmailAddressAttribute();

            if (mailValidator.IsValid(value.ToString()))
            {
                return new ValidationResult(true, string.Empty);
            }
            else
            {
                return new ValidationResult(false, $"Kein gültiger Wert: {value}");
            }
        }
    }
}
