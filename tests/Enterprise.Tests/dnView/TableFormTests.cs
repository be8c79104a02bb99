using System;
using dnForm;
using Xunit;

namespace Enterprise.Tests.dnView
{
    /// <summary>
    /// The table forms as RequestHandler reaches them. Mono has no WPF, so a form that is found
    /// stops while its base view models load (they hold WPF types); a name no form answers stops
    /// earlier, at the type the factory sought last.
    /// </summary>
    public class TableFormTests
    {
        private const string OneParameter = "<dnparams><param name=\"kdnr\" nr=\"1\">4711</param></dnparams>";

        // By tab + name, by the ko name of the table (ko to tab), by the form name the map holds,
        // and drariRa's forms, which stand in dnView's namespace now.
        [Theory]
        [InlineData("anrede")]
        [InlineData("koanrede")]
        [InlineData("tabanred")]
        [InlineData("TabFeiertag")]
        [InlineData("kokoop")]
        public void A_table_form_is_found_by_its_names_and_stops_only_at_the_wpf_of_its_bases(string formName)
        {
            TypeLoadException exception = Assert.Throws<TypeLoadException>(() => new RequestHandler().GetSelectedValue(formName, true, OneParameter));

            Assert.DoesNotContain("Could not load type 'dnView.ViewModels.Tables.", exception.Message);
            Assert.Contains("BaseTabViewModel", exception.Message);
            Assert.Contains("PresentationCore", exception.Message);
        }
    }
}
