/*
 * Base for WPF validation rules, supplying the failed result whose German message embeds the
 * rejected value.
 */
using System.Windows.Controls;

namespace dnView.ValidationRules
{
    public abstract class BaseRule : ValidationRule
    {
        protected ValidationResult GetFailedValidationResult(object value)
        {
            return new ValidationResult(false, $"Kein gültiger Wert: {value}");
        }
    }
}
