/*
 * Accepts a bound value only if its text parses as a 16-bit integer (-32768 to 32767); anything
 * else gets the shared failure result.
 */
using System.Globalization;
using System.Windows.Controls;

namespace dnView.ValidationRules
{
    public class Int16Rule : BaseRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            short shortValue;

            return short.TryParse(value.ToString(), out shortValue) ? 
                new ValidationResult(true, null) : 
                GetFailedValidationResult(value);
        }
    }
}
