using System;
using System.IO;
using dnForm;
using dnViewFactory;
using fenvoBex.Const;
using Xunit;

namespace Enterprise.Tests.dnView
{
    /// <summary>
    /// The free forms, preset editors and input dialogs as the program reaches them. Mono has no
    /// WPF, so a found view model cannot be set up (its base holds WPF members): the factory finds
    /// the type and fails only when it creates it, while a name no view model answers fails at the
    /// type lookup. The rules these forms rest on sit in the view models themselves, apart from the
    /// note types of the note list.
    /// </summary>
    public class FreeFormTests
    {
        // Through the map to the free-form factory (the class in eight parts, and
        // a view model of dnView's own) and to the ve factory, by the map and by the prefix (the class in
        // nine parts, and the two whose Init stands in a part of its own).
        [Theory]
        [InlineData("liefrech", "FreeformViewModelFactory")]
        [InlineData("VEKUNDPOID", "FreeformViewModelFactory")]
        [InlineData("kassbon", "VeformViewModelFactory")]
        [InlineData("vesamm", "VeformViewModelFactory")]
        [InlineData("veallg", "VeformViewModelFactory")]
        [InlineData("veeink", "VeformViewModelFactory")]
        public void GetSelectedValue_finds_the_form_and_fails_only_creating_it_without_WPF(string formName, string factory)
        {
            TypeLoadException exception = Assert.Throws<TypeLoadException>(() => new RequestHandler().GetSelectedValue(formName, true, null));

            Assert.StartsWith("Could not set up parent class", exception.Message);
            Assert.Contains($"{factory}.Create", exception.StackTrace);
        }

        // The input dialogs DialogService opens by name; bexkwaeh stood twice under names that
        // differ only in case, which the case-blind lookup cannot tell apart.
        [Theory]
        [InlineData("tabereigf")]
        [InlineData("vemandlag")]
        [InlineData("BexkWaeh")]
        public void A_form_dialog_is_found_by_its_name_ignoring_case(string formName)
        {
            TypeLoadException exception = Assert.Throws<TypeLoadException>(() => DialogViewModelFactory.CreateFormDialog(formName));

            Assert.StartsWith("Could not set up parent class", exception.Message);
        }

        // The note list tells document notes (customer, supplier) from master notes by these
        // numbers, and reads table and rights of each from the note controls.
        [Fact]
        public void The_note_types_of_the_note_list_are_the_note_controls_of_the_same_number()
        {
            RequestHandler.Init(File.ReadAllText(SettingsFile()));
            global::ExeStart.ExeInit.InitDefault();
            var notes = fenvoBex.Global.ControlNotizen.Value;

            Assert.Equal(("KUNDENNT", true), (notes[(int)ControlNotizen.BelegKopf].Table, notes[(int)ControlNotizen.BelegKopf].BelegNotiz));
            Assert.Equal(("LIEFNT", true), (notes[(int)ControlNotizen.EinKopf].Table, notes[(int)ControlNotizen.EinKopf].BelegNotiz));
            Assert.Equal(("KUNDENNT", false), (notes[(int)ControlNotizen.KonKopf].Table, notes[(int)ControlNotizen.KonKopf].BelegNotiz));
            Assert.Equal(("LIEFNT", false), (notes[(int)ControlNotizen.AppKopf].Table, notes[(int)ControlNotizen.AppKopf].BelegNotiz));
            Assert.Equal("INTERNT", notes[(int)ControlNotizen.LiefKopf].Table);
            Assert.All(new[] { ControlNotizen.DsStamm, ControlNotizen.RmKopf, ControlNotizen.VbOrt, ControlNotizen.ViPart, ControlNotizen.Wiedervo, ControlNotizen.NotizW, ControlNotizen.Varinote },
                article => Assert.Equal("AELNT", notes[(int)article].Table));
        }

        private static string SettingsFile()
        {
            DirectoryInfo directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(directory.FullName, "example", "settings.xml")))
            {
                directory = directory.Parent;
            }

            return Path.Combine(directory.FullName, "example", "settings.xml");
        }
    }
}
