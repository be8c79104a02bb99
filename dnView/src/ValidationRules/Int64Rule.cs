/*
 * Accepts a bound value only if its text parses as a 64-bit integer; out-of-range or non-numeric
 * text gets the shared failure result.
 */
using System.Globalization;
using System.Windows.Controls;

namespace dnView.ValidationRules
{
    public class Int64Rule : BaseRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            long longValue;

            return long.TryParse(value.ToString(), out longValue) ? 
                new ValidationResult(true, null) : 
                GetFailedValidationResult(value);
        }
    }
}
