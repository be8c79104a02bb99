/*
 * Accepts a bound value only if its text parses as a byte (0 to 255); anything else gets the
 * shared failure result.
 */
using System.Globalization;
using System.Windows.Controls;

namespace dnView.ValidationRules
{
    public class ByteRule : BaseRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            byte byteValue;

            return byte.TryParse(value.ToString(), out byteValue) ? 
                new ValidationResult(true, null) : 
                GetFailedValidationResult(value);
        }
    }
}
