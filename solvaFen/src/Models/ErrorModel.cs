/*
 * Pairs a column name with an error message, both plain settable strings.
 */
namespace solvaFen.Models
{
    public class ErrorModel
    {
        #region Properties

        public string ColumnName { get; set; }

        public string ErrorMessage { get; set; }

        #endregion
    }
}
