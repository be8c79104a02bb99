using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using dnForm;
using dnView.Services;
using solvaFen;
using solvaFen.Models;
using Xunit;

namespace Enterprise.Tests.dnView
{
    /// <summary>
    /// The parts of dnView's bases that run without WPF (Mono has none, so no view model can be
    /// created here): the assembly list the host asks for, the parameters a form reads, the marked
    /// rows a multi-select returns, the deep copies of settings and the date periods.
    /// </summary>
    public class BaseServicesTests
    {
        [Fact]
        public void GetMentionAssembliesInfo_loads_dnView_beside_the_host_and_returns_its_assembly_list()
        {
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(AssemblyService).Assembly.Location);
            try
            {
                Assert.Equal(AssemblyService.GetAssembliesInfoString(false), new RequestHandler().GetMentionAssembliesInfo());
            }
            finally
            {
                Environment.CurrentDirectory = directory;
            }
        }

        // The host's parameter text as RequestHandler hands it to a form: one parameter as its
        // bare value, several as the parameter array, read by number.
        [Theory]
        [InlineData("<dnparams><param name=\"kdnr\" nr=\"1\">4711</param></dnparams>", 1, "4711", 4711)]
        [InlineData("<dnparams><param name=\"kdnr\" nr=\"1\">4711</param><param name=\"neu\" nr=\"2\">.T.</param></dnparams>", 2, ".T.", 1)]
        [InlineData("<dnparams><param name=\"kdnr\" nr=\"1\">4711</param><param name=\"text\" nr=\"2\">abc</param></dnparams>", 3, "", 0)]
        [InlineData("<dnparams><param name=\"kdnr\" nr=\"1\">4711</param><param name=\"text\" nr=\"2\">abc</param></dnparams>", 2, "abc", 0)]
        public void A_form_reads_the_host_parameters_by_number(string parameterXml, int number, string expectedText, int expectedInt)
        {
            object formParameter = FormParameter(parameterXml);

            Assert.Equal(expectedText, ParameterService.GetValueFromParamByNumberAsString(formParameter, number));
            Assert.Equal(expectedInt, ParameterService.GetValueFromParamByNumberAsInt(formParameter, number));
            Assert.Equal(number == 1 || ((ParameterModel[])formParameter).Length >= number, ParameterService.HasParameterNr(formParameter, number));
        }

        // A confirm hands its answers back as named parameters (starstapmer: text, yes/no and
        // numbers); each carries its value as text, which RequestHandler writes into <dnparams>.
        [Fact]
        public void A_confirms_answers_carry_yes_no_and_numbers_as_text()
        {
            Assert.Equal("Regal", ParameterService.CreateParameter(1, "Bezeichnung", "Regal").Value);
            Assert.Equal("1", ParameterService.CreateParameter(3, "Preisschilder_drucken", true).Value);
            Assert.Equal("2", ParameterService.CreateParameter(4, "Preisschilder_Reihenfolge", 2).Value);
        }

        [Fact]
        public void A_multi_select_returns_only_rows_marked_with_1_though_every_non_zero_mark_is_counted()
        {
            var table = new DataTable("kunden");
            table.Columns.Add("kdnr", typeof(int));
            TableDataService.AppendSelectionColumn(table);
            table.Rows.Add(10, 1);
            table.Rows.Add(11, 0);
            table.Rows.Add(12, 2);
            table.Rows.Add(13, 1);
            var tableModel = new TableModel { Name = "kunden", DataView = table.DefaultView };

            Assert.Equal("10;13", string.Join(";", tableModel.GetSelectedRows().Select(row => row["kdnr"].ToString())));
            Assert.Equal(3, TableDataService.GetSelectionColumnCount(tableModel));
            Assert.Throws<InvalidOperationException>(() => TableDataService.GetTableSelectionRows(new DataTable("ohne")).ToList());
        }

        // As a window does: it reads its section on opening (the first read carries earlier
        // settings over once) and saves its placement as the only setting, which Get gives back.
        [Fact]
        public void A_section_with_a_single_setting_is_read_back()
        {
            WindowUserSettingsService.Get(WindowUserSettingsService.Context.Window, "EinzelVm");
            WindowUserSettingsService.Save(WindowUserSettingsService.Context.Window, "EinzelVm", new Dictionary<string, object> { ["placement"] = "AAEC" });

            Assert.Equal("AAEC", WindowUserSettingsService.Get(WindowUserSettingsService.Context.Window, "EinzelVm")["placement"]);
        }

        [Fact]
        public void A_deep_clone_copies_the_settings_and_their_lists_but_no_change_handlers()
        {
            var original = new LayeredGridSettingsModel { PinnedLevel = 2 };
            original.LevelSettings.Add(new LevelSettingModel(1) { Length = 120 });
            int changes = 0;
            original.LevelSettings[0].PropertyChanged += (sender, e) => changes++;

            LayeredGridSettingsModel copy = Cloner.DeepClone(original);
            copy.LevelSettings[0].Length = 300;
            copy.LevelSettings.Add(new LevelSettingModel(2));

            Assert.Equal(2, copy.PinnedLevel);
            Assert.Equal(120, original.LevelSettings[0].Length);
            Assert.Single(original.LevelSettings);
            Assert.Equal(0, changes);
        }

        [Theory]
        [InlineData("2024-05-15", "2024-04-01", "2024-06-30", "2024-05-13", "2024-05-19", "2024-05-31")]
        [InlineData("2024-12-31", "2024-10-01", "2024-12-31", "2024-12-30", "2025-01-05", "2024-12-31")]
        [InlineData("2024-02-04", "2024-01-01", "2024-03-31", "2024-01-29", "2024-02-04", "2024-02-29")]
        public void The_date_periods_cover_whole_quarters_monday_weeks_and_months(string day, string quarterStart, string quarterEnd, string weekStart, string weekEnd, string monthEnd)
        {
            var periods = new DatePeriodSelectionService();
            DateTime date = DateTime.Parse(day);

            Range<DateTime> quarter = periods.GetQuarterRange(date);
            Range<DateTime> week = periods.GetWeekRange(date);

            Assert.Equal((DateTime.Parse(quarterStart), DateTime.Parse(quarterEnd)), (quarter.Minimum, quarter.Maximum));
            Assert.Equal((DateTime.Parse(weekStart), DateTime.Parse(weekEnd)), (week.Minimum, week.Maximum));
            Assert.Equal(DateTime.Parse(monthEnd), periods.GetEndOfMonth(date));
        }

        /// <summary>
        /// The parameter a form's Init gets for this host text, as RequestHandler.GetSelectedValue
        /// builds it.
        /// </summary>
        private static object FormParameter(string parameterXml)
        {
            var parameters = (ParameterModel[])typeof(RequestHandler).GetMethod("GetParameters", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new RequestHandler(), new object[] { parameterXml });
            return parameters.Length == 1 ? parameters[0].Value : parameters;
        }
    }
}
