using System;
using System.Linq;
using System.Text.RegularExpressions;
using dnForm;
using Xunit;

namespace Enterprise.Tests.dnView
{
    /// <summary>
    /// The list, search, information and chart forms as the host reaches them. Mono has no WPF, so
    /// a form the route finds fails while it is created, and Mono's message names the classes it
    /// was setting up, the form's own base class last: that shows which form the route found.
    /// </summary>
    public class FormRoutingTests
    {
        private const string OneParameter = "<dnparams><param name=\"kdnr\" nr=\"1\">4711</param></dnparams>";

        // FactoryByName wins over the prefixes (vesuchve is no preset editor, dohdsuch has none);
        // invkpobs stands as an information form and as a list: "in" picks the information form.
        [Theory]
        [InlineData("auswoss", "BaseInformViewModel")]
        [InlineData("VESUCHVE", "BaseInformViewModel")]
        [InlineData("inbesteinaus", "BaseInformViewModel")]
        [InlineData("invkpobs", "BaseInformViewModel")]
        [InlineData("lihd", "BaseLiformViewModel")]
        [InlineData("dohdsuch", "BaseLiformViewModel")]
        [InlineData("suar", "BaseSuformViewModel")]
        public void GetSelectedValue_finds_the_form_of_its_kind(string formName, string baseClass)
        {
            TypeLoadException exception = Assert.Throws<TypeLoadException>(() => new RequestHandler().GetSelectedValue(formName, true, OneParameter));

            Assert.Equal(baseClass, LastClassSetUp(exception));
        }

        [Fact]
        public void ShowAnalyticForm_finds_the_chart_form_by_its_name_and_Analytic()
        {
            TypeLoadException exception = Assert.Throws<TypeLoadException>(() => new RequestHandler().ShowAnalyticForm("LBelege", OneParameter));

            Assert.Equal("BaseAnalyticsViewModel", LastClassSetUp(exception));
        }

        private static string LastClassSetUp(TypeLoadException exception) =>
            Regex.Matches(exception.Message, @"type:(\w+)").Cast<Match>().Last().Groups[1].Value;
    }
}
