/*
 * Exercises RequestHandler: the static Init followed by GetQRCode, the listing of assemblies, the
 * argument checks of GetSelectedValue, and the order in which a form name is turned into a
 * view-model type. The private GetParameters and GetSelectedValue(object) are reached by
 * reflection. That lets a ProbeTabViewModel be filled the way a form is filled, and its selection
 * read back, without creating any views. The last test checks that FormNameMapper's two maps agree
 * with the factories RequestHandler calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using dnForm;
using solvaFen;
using solvaFen.Models;
using Xunit;

namespace Enterprise.Tests.dnForm
{
    public class RequestHandlerTests
    {
        /// <summary>
        /// Well-formed parameter XML holding a single param. It serves where only the form name
        /// matters, and as the one-parameter case whose value comes back unwrapped.
        /// </summary>
        private const string OneParameter = "<dnparams><param name=\"kdnr\" nr=\"1\">4711</param></dnparams>";

        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test gets a fresh
        /// handler.
        /// </summary>
        private readonly RequestHandler _handler = new RequestHandler();

        [Fact]
        public void Init_then_GetQRCode_returns_a_png_in_base64()
        {
            // The example settings are loaded through the static Init before a code is asked for.
            RequestHandler.Init(File.ReadAllText(SettingsFile()));

            byte[] png = Convert.FromBase64String(_handler.GetQRCode("Hallo"));

            // The decoded bytes must begin with the first four bytes of the PNG signature: 0x89
            // followed by "PNG".
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4).ToArray());
        }

        [Fact]
        public void GetMentionAssembliesInfo_lists_the_programs_own_assemblies_and_no_stand_in()
        {
            // Splitting on Environment.NewLine gives one "name version" entry per line, which
            // matches the exact strings checked below.
            string[] lines = _handler.GetMentionAssembliesInfo().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Contains("dnView 1.0.0.0", lines);
            Assert.Contains("pelveRel 1.0.0.0", lines);
            // Only the program's own assemblies may be listed; no line may start with VFPToolkit
            // or log4net.
            Assert.DoesNotContain(lines, line => line.StartsWith("VFPToolkit") || line.StartsWith("log4net"));
        }

        [Theory]
        [InlineData("")]
        [InlineData("  ")]
        [InlineData(null)]
        public void GetSelectedValue_with_an_empty_form_name_throws_ArgumentException(string formName)
        {
            // With well-formed parameter XML, an empty, whitespace-only or null form name throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => _handler.GetSelectedValue(formName, true, OneParameter));
        }

        [Fact]
        public void GetSelectedValue_reports_malformed_parameter_xml_before_the_empty_form_name()
        {
            // The param element is never closed, so the XML is invalid. Getting
            // InvalidOperationException rather than ArgumentException shows that the parameters
            // are parsed before the empty name is checked.
            Assert.Throws<InvalidOperationException>(() => _handler.GetSelectedValue("", true, "<dnparams><param nr=\"1\">4711</dnparams>"));
        }

        // The name is lower-cased, then FormByName, FactoryByName, the prefixes in, li, su, ve and
        // last the table factory (name, ko to tab, tab + name) choose where the view model is sought.
        [Theory]
        [InlineData("zzunknown", "Tables.tabzzunknown")]
        [InlineData("kozzunknown", "Tables.tabkozzunknown")]
        [InlineData("INZZ", "Informs.inzz")]
        [InlineData("lizz", "Liforms.lizz")]
        [InlineData("suzz", "Suforms.suzz")]
        [InlineData("vezz", "Veforms.vezz")]
        [InlineData("vesuchzz", "Veforms.vesuchzz")]
        [InlineData("dohdzz", "Tables.tabdohdzz")]
        [InlineData("tabzzunknown", "Tables.tabtabzzunknown")]
        public void GetSelectedValue_with_a_name_no_view_model_answers_names_the_type_sought_last(string formName, string typeSought)
        {
            // No view model exists for these names, so the lookup throws TypeLoadException, and
            // its message quotes the last full type name tried. For example, "INZZ" is lower-cased
            // to "inzz" and sought as dnView.ViewModels.Informs.inzzViewModel.
            TypeLoadException exception = Assert.Throws<TypeLoadException>(() => _handler.GetSelectedValue(formName, true, OneParameter));

            Assert.Contains($"'dnView.ViewModels.{typeSought}ViewModel'", exception.Message);
        }

        // dnView.dll lies beside the tests now, so the probe no longer stands in for it: the
        // selection of a probe view model initialized as GetSelectedValue initializes a form is read
        // back as GetSelectedValue reads it.
        [Theory]
        [InlineData(true, "4711")]
        [InlineData(false, "")]
        public void A_tab_view_model_returns_its_single_parameter_to_a_dialog(bool isDialog, string expected)
        {
            // A dialog gets the single parameter's value "4711" back; a view model that is not a
            // dialog gives an empty string.
            Assert.Equal(expected, SelectionOfProbe(OneParameter, isDialog));
        }

        [Fact]
        public void Several_parameters_come_back_as_dnparams_xml()
        {
            string parameters = "<dnparams><param name=\"kdnr\" nr=\"1\">4711</param><param name=\"text\" nr=\"2\">a &lt; b</param></dnparams>";

            // With two parameters the probe is initialized with the whole array, and its selection
            // comes back as dnparams XML.
            XElement returned = XElement.Parse(SelectionOfProbe(parameters, true));

            Assert.Equal("dnparams", returned.Name.LocalName);
            // Name, nr and value all survive the round trip, with the escaped "a &lt; b" read back
            // as "a < b".
            Assert.Equal(new[] { "kdnr|1|4711", "text|2|a < b" }, returned.Elements("param").Select(p => $"{p.Attribute("name").Value}|{p.Attribute("nr").Value}|{p.Value}"));
            // Every value is written as a CDATA node, so a raw "<" in a value needs no escaping.
            Assert.All(returned.Elements("param"), p => Assert.IsType<XCData>(p.FirstNode));
        }

        [Fact]
        public void Every_factory_entry_names_a_factory_RequestHandler_calls_and_no_name_stands_in_both_maps()
        {
            string[] factories = { "InformViewModelFactory", "LiFormViewModelFactory", "FreeFormViewModelFactory", "VeFormViewModelFactory" };

            // Every FactoryByName value must be one of the four factory names, compared ignoring
            // case.
            Assert.All(FormNameMapper.FactoryByName, entry => Assert.Contains(entry.Value, factories, StringComparer.OrdinalIgnoreCase));
            // Every key in both maps is lower-case, matching the lower-casing applied to the form
            // name before lookup.
            Assert.All(FormNameMapper.FormByName.Keys.Concat(FormNameMapper.FactoryByName.Keys), name => Assert.Equal(name.ToLowerInvariant(), name));
            // No name may appear in both maps, so each name is resolved through one map only.
            Assert.Empty(FormNameMapper.FormByName.Keys.Intersect(FormNameMapper.FactoryByName.Keys));
        }

        /// <summary>
        /// Follows RequestHandler's own steps on the probe. It parses the XML with the private
        /// GetParameters, gives the probe the lone value or, when there are several parameters, the
        /// whole array, and reads the selection back with the private GetSelectedValue.
        /// </summary>
        private string SelectionOfProbe(string parameterXml, bool isDialog)
        {
            var parameters = (ParameterModel[])Invoke("GetParameters", parameterXml);
            var probe = new ProbeTabViewModel { IsDialog = isDialog };
            probe.Init(parameters.Length == 1 ? parameters[0].Value : parameters);
            return (string)Invoke("GetSelectedValue", probe);
        }

        /// <summary>
        /// Picks the one non-public instance method of that name with a single parameter and
        /// invokes it on _handler; Single throws unless exactly one such overload exists. Any
        /// exception thrown by the called method arrives wrapped in a TargetInvocationException.
        /// </summary>
        private object Invoke(string privateMethod, object argument) =>
            typeof(RequestHandler).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Single(m => m.Name == privateMethod && m.GetParameters().Length == 1).Invoke(_handler, new[] { argument });

        /// <summary>
        /// example/settings.xml, found from the test assembly's folder upwards.
        /// </summary>
        private static string SettingsFile()
        {
            // Walks up the parent folders until example/settings.xml exists. It returns the path
            // rather than the text, and the caller reads the file itself before passing it to
            // Init.
            DirectoryInfo directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(directory.FullName, "example", "settings.xml")))
            {
                directory = directory.Parent;
            }

            return Path.Combine(directory.FullName, "example", "settings.xml");
        }
    }
}
