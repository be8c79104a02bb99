namespace dnForm
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using zaldeTra.Services;
    using solvaFen.Interfaces;
    using solvaFen.Models;
    using dnViewFactory;

    using ExeStart;

    /// <summary>
    /// Zentrales Einsprungobjekt für das dynamische WinForm.
    /// </summary>
    public class RequestHandler
    {
        /// <summary>
        /// Öffnet ein Formular und gibt den Wert zurück, der selektiert wurde.
        /// </summary>
        /// <param name="formName">Der Name des Formulars, das geöffnet werden soll.</param>
        /// <param name="isDialog">Öffnet das Formular als Dialog, wenn diese Eigenschaft auf true gesetzt ist.</param>
        /// <param name="parameter">Der Wert des Parameters.</param>
        /// <returns>Der Wert, der selektiert wurde.</returns>
        public string GetSelectedValue(string formName, bool isDialog, string parameter)
        {
            AppZeitmessung.Start(formName, "AnfangBisLoadTable");
            IInformViewModel viewModel = null;

            ParameterModel[] parameterList = this.GetParameters(parameter);

            // A single parameter is passed to the factory as its bare value, so the form receives
            // a simple value rather than a one-element array. Zero or several parameters are
            // passed as the whole array, and that array is null when no parameter text was given.
            object paraValue = parameterList;
            if (parameterList is object && parameterList.Length == 1)
            {
                paraValue = parameterList[0].Value;
            }

            // This check runs after the parameters have been parsed, so malformed parameter XML is
            // reported before an empty form name.
            if (string.IsNullOrWhiteSpace(formName))
            {
                throw new ArgumentException("Parameter \"formName\" ist leer!");
            }

            // Transform formname da sonst Groß-/Kleinschreibung bei der Subklasse zu Problemen führt. 
            formName = formName.ToLowerInvariant();
            // The lookup order matters: explicit form entries win over factory entries, and both
            // win over the name prefixes, so a mapped name is never routed by its first two
            // letters.
            if (solvaFen.FormNameMapper.FormByName.ContainsKey(formName))
            {
                viewModel = TabViewModelFactory.Create(formName, paraValue);
            }
            else if (solvaFen.FormNameMapper.FactoryByName.ContainsKey(formName))
            {
                string factoryName = solvaFen.FormNameMapper.FactoryByName[formName];

                if (string.Equals(factoryName, "InformViewModelFactory", StringComparison.OrdinalIgnoreCase))
                {
                    viewModel = InformViewModelFactory.Create(formName, paraValue);
                }
                else if (string.Equals(factoryName, "LiFormViewModelFactory", StringComparison.OrdinalIgnoreCase))
                {
                    viewModel = LiformViewModelFactory.Create(formName, paraValue);
                }
                else if (string.Equals(factoryName, "FreeFormViewModelFactory", StringComparison.OrdinalIgnoreCase))
                {
                    viewModel = FreeformViewModelFactory.Create(formName, paraValue, false);
                }
                else if (string.Equals(factoryName, "VeFormViewModelFactory", StringComparison.OrdinalIgnoreCase))
                {
                    // The ve factories receive no parameter value, so any parameter given for
                    // these forms is dropped.
                    viewModel = VeformViewModelFactory.Create(formName, false);
                }
            }
            else if (formName.StartsWith("in", StringComparison.OrdinalIgnoreCase))
            {
                viewModel = InformViewModelFactory.Create(formName, paraValue);
            }
            else if (formName.StartsWith("li", StringComparison.OrdinalIgnoreCase))
            {
                viewModel = LiformViewModelFactory.Create(formName, paraValue);
            }
            else if (formName.StartsWith("su", StringComparison.OrdinalIgnoreCase))
            {
                viewModel = SuformViewModelFactory.Create(formName, paraValue);
            }
            else if (formName.StartsWith("ve", StringComparison.OrdinalIgnoreCase))
            {
                viewModel = VeformViewModelFactory.Create(formName, false);
            }
            else
            {
                viewModel = TabViewModelFactory.Create(formName, paraValue);
            }

            // A factory name in the map that matches none of the four known factories leaves the
            // view model null and ends here.
            if (viewModel is null)
            {
                throw new NullReferenceException($"Es konnte kein ViewModel instanziiert werden. Ungültiger Formname: {formName}");
            }

            viewModel.IsDialog = isDialog;
            viewModel.CallFromFoxPro = true;

            // Data is loaded before the view is shown, and the timing measurement covers only the
            // span up to this load.
            viewModel.LoadTable(false);

            AppZeitmessung.Stop(formName, "AnfangBisLoadTable");

            // Silent view models skip the view entirely; their selection is still returned because
            // the check in GetSelectedValue accepts IsSilent in place of a dialog result.
            if (!viewModel.IsSilent)
            {
                viewModel.ShowView();
            }

            return this.GetSelectedValue(viewModel);
        }

        /// <summary>
        /// Öffnet ein AnalyticForm und zeigt es.
        /// </summary>
        /// <param name="formName">Der Name des Formulars, das geöffnet werden soll.</param>
        /// <param name="parameter">Der Wert des Parameters.</param>
        public void ShowAnalyticForm(string formName, string parameter)
        {
            ParameterModel[] parameterList = this.GetParameters(parameter);

            /* ViewModel instanziieren */
            IViewModel viewModel; 
            // This follows the same single-value rule as GetSelectedValue, but the form name is
            // not checked for null or empty.
            if (parameterList is object && parameterList.Length == 1)
            {
                viewModel = ViewModelFactory.CreateAnalytic(formName, parameterList[0].Value);
            }
            else
            {
                viewModel = ViewModelFactory.CreateAnalytic(formName, parameterList);
            }
            
            viewModel.ShowView();
        }

        /// <summary>
        /// Generiert einen QR Code aus dem übergebenen Text, exportiert die Grafik als MemoryStream in Base64 und gibt diesen String zurück.
        /// </summary>
        /// <param name="content">Der Text, der im QR Code hinterlegt werden soll.</param>
        /// <returns>Ein String mit der Grafik im Format Base64 zurück.</returns>
        public string GetQRCode(string content)
        {
            return QRCodeService.GenerateQRCodeAsBase64(content, 20);
        }

        /// <summary>
        /// Gibt Informationen zu den verwendeten Abhängigkeiten zurück.
        /// </summary>
        public string GetMentionAssembliesInfo()
        {
            // The assembly is loaded by a path relative to the current directory and the method is
            // invoked through reflection with the argument false, so a renamed type or method only
            // fails at run time.
            return (string)Assembly.UnsafeLoadFrom("dnView.dll").GetType("dnView.Services.AssemblyService").GetMethod("GetAssembliesInfoString").Invoke(null, new object[] { false });
        }

        /// <summary>
        /// Initialisiert die Grundeinstellungen des InformForms.
        /// </summary>
        /// <param name="settings">Die Einstellungen im Xml-Format.</param>
        public static void Init(string settings)
        {
            // The settings must be applied first, because the UI culture is built from the
            // language code they provide.
            AppGlob.Instance.VfpDotNetXmlInit(settings);

            /* Sprache setzen */
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppGlob.LanguageKz);
        }

        /// <summary>
        /// Gibt den ausgewählten Wert als Xml-Format zurück.
        /// </summary>
        /// <returns>Der ausgewählte Wert, wenn das Formular als Dialog geöffnet wurde; sonst eine leere Zeichenfolge.</returns>
        private string GetSelectedValue(IInformViewModel viewModel)
        {
            string selectedValue = string.Empty;

            // A value is returned only for a tab view model opened as a dialog that ended with
            // DialogResult true or ran silently, and only when it holds a selection; every other
            // case yields an empty string.
            if (viewModel is ITabViewModel tabViewModel && tabViewModel.IsDialog && (tabViewModel.DialogResult == true || tabViewModel.IsSilent) && tabViewModel.SelectedValue != null)
            {
                if (tabViewModel.SelectedValue is ParameterModel[] parameterList)
                {
                    /* Parameterliste zurückgeben, wenn ein Formular aufgerufen aus FoxPro wurde und die Parameterliste zurückgegeben wird. */
                    XElement xml = new XElement("dnparams");
                    for (int i = 0; i < parameterList.Length; i++)
                    {
                        /* Note: CDATA im Value ist notwendig, da beim Rootknoten nicht root-1 sonder dnparams definiert ist.
                                 Ansonsten wirft das Programm extern eine Fehlermeldung, die Datentyp 17 empfängt! */
                        xml.Add(new XElement("param", new XAttribute("name", parameterList[i].Name), new XAttribute("nr", parameterList[i].Nr), new XCData(parameterList[i].Value)));
                    }

                    XDocument document = new XDocument();
                    document.Add(xml);
                    selectedValue = document.ToString();
                }
                else
                {
                    selectedValue = tabViewModel.SelectedValue.ToString();
                }
            }

            return selectedValue;
        }

        /// <summary>
        /// Gibt die abgefragte Liste von Parameter aus den Daten zurück.
        /// </summary>
        /// <param name="parameter">Ein Zeichenfolge mit Daten der Parameter im Xml-Format.</param>
        /// <returns>Die abgefragte Liste von Parameter.</returns>
        private ParameterModel[] GetParameters(string parameter)
        {
            ParameterModel[] parameterList = null;

            // Null, empty or whitespace-only input gives null instead of an empty array. XML that
            // does not match DnParamsModel throws from Deserialize.
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DnParamsModel));
                using (TextReader reader = new StringReader(parameter))
                {
                    parameterList = (serializer.Deserialize(reader) as DnParamsModel)?.Parameters;
                }
            }

            return parameterList;
        }
    }
}
