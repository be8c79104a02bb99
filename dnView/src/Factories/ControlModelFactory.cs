using System.Collections.Generic;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.SuformModels;

namespace dnView.Factories
{
    /// <summary>
    /// The controls many forms share: the buttons and links whose command parameter
    /// CommandService and the forms' ButtonCommand_Execute know, the from-to date panel and the
    /// search option for entries that are no longer active. Captions are left empty, so the
    /// forms' caption lookup gives them by name.
    /// </summary>
    internal static class ControlModelFactory
    {
        internal static ControlModel GetDetailButtonModel() => CreateButton("BtnDetail", CommandService.DetailCommandParameterName);

        internal static ControlModel GetDocumentButtonModel() => CreateButton("BtnDocument", CommandService.DocumentCommandParameter);

        internal static ControlModel GetTeleCallButtonModel() => CreateButton("BtnTeleCall", CommandService.TeleCallCommandParameter);

        internal static ControlModel GetNewEntryButtonModel() => CreateButton("BtnNewEntry", CommandService.NewEntryCommandParameter);

        /// <summary>
        /// The mail button; its target is the field that holds the mail address.
        /// </summary>
        internal static ControlModel GetEMailButtonModel(string emailFieldName)
        {
            ControlModel button = CreateButton("BtnEMail", CommandService.EMailCommandParameter);
            button.TargetName = emailFieldName;
            return button;
        }

        internal static ControlModel GetKontenForExport(bool isDisabled, bool isVisible = true)
        {
            ControlModel button = CreateButton("BtnKonten", CommandService.KontenExportCommandParameter);
            button.IsDisabled = isDisabled;
            button.IsVisible = isVisible;
            return button;
        }

        /// <summary>
        /// A button that opens the online data form the command names (e.g. "cs: tabherstonlid
        /// {kohkenn},...").
        /// </summary>
        internal static ControlModel GetOnlidButtonModel(string command, int column = 0)
        {
            ControlModel button = CreateButton("BtnOnlid", command);
            button.Column = column;
            return button;
        }

        internal static ControlModel GetLanguageLinkModel() =>
            new ControlModel("LinkLanguage", ControlTypeCode.Link, commandParameter: CommandService.LanguageCommandParameter);

        /// <summary>
        /// A panel with the from and the to date (or date and time) side by side. labelWidth and
        /// hasOnlyFutureDatesEnabled have no setting of their own in the control model.
        /// </summary>
        internal static ControlModel GetDatePanelModel(string fromName, string toName, bool withCaption = true, bool hasDateTime = false, int labelWidth = 1,
            bool hasOnlyFutureDatesEnabled = false, string panelElementName = "PanelDatumVonBis")
        {
            ControlTypeCode dateType = hasDateTime ? ControlTypeCode.DateTime : ControlTypeCode.Date;
            return new ControlModel(panelElementName, ControlTypeCode.Panel, isCaptionVisible: withCaption, controls: new List<ControlModel>
            {
                new ControlModel(fromName, dateType, isCaptionVisible: withCaption),
                new ControlModel(toName, dateType, isCaptionVisible: withCaption)
            });
        }

        /// <summary>
        /// The search option "not active" (xnichtaktiv): it finds the archived entries too.
        /// </summary>
        internal static SearchControlModel CreateNotActiveSearchControl(bool isDisabled) =>
            new SearchControlModel("xnichtaktiv", string.Empty, ControlTypeCode.CheckBox, isDisabled: isDisabled);

        private static ControlModel CreateButton(string name, string commandParameter) =>
            new ControlModel(name, ControlTypeCode.Button, commandParameter: commandParameter);

        internal static ControlModel GetPrintButtonModel() => CreateButton("BtnPrint", CommandService.PrintCommandParameter);
    }
}
