using System;
using dnI18n.Properties;
using dnView.Services;
using dnView.Views.Dialogs;
using solvaFen;
using solvaFen.Enums;

namespace dnView.ViewModels.Dialogs
{
    /// <summary>
    /// Das TW-CI Dialogfenster.
    /// Das Fenster bietet in Abhängigkeit zu seiner Verwendung diverse Funktionalitäten.
    /// </summary>
    public sealed class DialogViewModel : BaseViewModel
    {
        #region Constant Declaration

        /// <summary>
        /// Ein Name hilft bei der Identifizierung
        /// im Schema [Function].[DialogViewModel].
        /// Wird ein anderes DataTemplate ausgewählt,
        /// so muss dieser Name in den XAML-Dateien geändert werden.
        /// </summary>
        public const string Name = "Dialog";

        #endregion

        #region Propertys

        /// <summary>
        /// Eine Benachrichtigung/Dialog.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// ist der Fragedialog zur begrenzung der zeien beim Suchen
        /// </summary>
        public bool IsDataLimitQuestion { get; set; } = false;
        public string DataLimitCaptionMessage { get; set; } = Resources._t0502_kein_suchbegriff_eingegeben;
        public string DataLimitLastCaptionMessage { get; set; } = Resources._t0502_3_zeilen_begrenzen;
        public DataLimitInfo LimiterInfo { get; set; } = new DataLimitInfo();

        /// <summary>
        /// zeigt bei der Limitabfrage einen Schalter für das BInddigen der Auswertung auf die History der Adresse (PersonenNummer)
        /// </summary>
        public bool IsAdressHistoryVisible { get; set; } = false;

        #endregion
        
        public override void Init(object parameter)
        {
            // check to use dialog for other purpose using by other parameter
            // e.g. database system error handling

            if (parameter is DialogTypeCode type)
            {
                Dialog.DialogType = type;
            }

            // The given-caption message box gets a resource title; every other type gets the fixed
            // "mention" title, which SetTitle can replace.
            Window.Title = Dialog.DialogType == DialogTypeCode.MessageBoxWithGivenCaption ? Resources._twtsqltop : "mention";
            Window.IsHeaderVisible = false;
            Window.IsFooterVisible = true;
            Window.IsStatusBarVisible = false;
            Window.IsResizable = false;
            Window.IsRightContentVisible = false;
            Window.ViewType = ViewTypeCode.Dialog;
            Window.IsModeIconVisible = false;
            Window.HasMessage = true;
            IsDialog = true;
            // SetUserActions reads DialogType, so it must run after the parameter has been
            // applied.
            SetUserActions();

            ContentView = new DialogView { DialogType = Dialog.DialogType };
        }

        /// <summary>
        /// Fragenbeziehungsweise Informationtext für den Benutzer in Dialogform festlegen.
        /// </summary>
        /// <param name="messageContent">Notwendigen Informationen für den Dialog.</param>
        internal void SetMessage(object messageContent)
        {
            if (messageContent != null)
            {
                // ========================================
                if (messageContent is string stringContent)
                {
                    // Focus goes to confirm only for yes/no dialogs whose text contains this
                    // resource text.
                    User.FocusOnConfirm = (Dialog.DialogType == DialogTypeCode.DenyConfirm ||
                                           Dialog.DialogType == DialogTypeCode.MessageBoxWithGivenCaption)
                                          && stringContent.Contains(Resources._tsg_4043);
                    Message = stringContent;
                }
                // ========================================
                else if (messageContent is Exception exceptContent)
                {
                    // An exception is logged in full, and the user sees only its message with a
                    // hint to look at the log file.
                    zaldeTra.Logger<DialogViewModel>.Error(exceptContent);
                    Message = exceptContent.Message + Environment.NewLine + Environment.NewLine +
                              "Siehe Logdatei für weitere Informationen.";
                }
                // ========================================
                else if (messageContent is pelveRel.IDDreturn iddretContent)
                {
                    var lMessage = iddretContent.ecMessage;
                    // The log hint is added only when the return object asks for logging.
                    if (iddretContent.elLogNecessary)
                    {
                        zaldeTra.Logger<DialogViewModel>.Error(iddretContent.eExeption);
                        lMessage +=
                            Environment.NewLine + Environment.NewLine +
                            "Siehe Logdatei für weitere Informationen.";
                    }

                    Message = lMessage;
                }
                // ========================================
                else
                {
                    // Default-Wert (ToString())
                    Message = messageContent.ToString();
                }
            }
        }

        /// <summary>
        /// Ändert die Enable-Property von Bestätigen,
        /// Verneinen beziehungsweise Abbrechen.
        /// </summary>
        private void SetUserActions()
        {
            // Yes/no dialogs allow affirm and deny; all other types allow only confirm. Cancel
            // starts off everywhere and is switched on only through EnableCancel.
            switch (Dialog.DialogType)
            {
                case DialogTypeCode.DenyConfirm:
                case DialogTypeCode.MessageBoxWithGivenCaption:
                    User.CanAffirm = true;
                    User.CanDeny = true;
                    User.CanCancel = false;
                    break;

                case DialogTypeCode.Notify:
                    User.CanConfirm = true;
                    User.CanCancel = false;
                    break;

                default:
                    User.CanConfirm = true;
                    User.CanCancel = false;
                    break;
            }
        }

        /// <summary>
        /// Ändert die Titelbezeichnung.
        /// </summary>
        /// <param name="title">Der Wert wird dem Titel übergeben.</param>
        internal void SetTitle(string title) => Window.Title = title;

        /// <summary>
        /// parameter zum setzen der Texte
        /// </summary>
        internal void InitDataLimitQuestion(int defaultLimit = -1, string caption = "", bool withOptionalAdressHistory = false)
        {
            // A limit of zero or less keeps the default from the setting _ve380SqlMaxCount.
            if (defaultLimit > 0) LimiterInfo.DataLimit = defaultLimit;
            if (!string.IsNullOrWhiteSpace(caption))
            {
                DataLimitCaptionMessage = caption;
                // A custom caption also switches the last caption to the "last lines" text.
                DataLimitLastCaptionMessage = Resources._t0502_4_letzte_zeilen_begrenzen;
            }
            IsAdressHistoryVisible = withOptionalAdressHistory;
        }

        protected override void KeyCommand_Execute(object parameter)
        {
            if (InputService.IsKeyStrokeEsc(parameter, true))
            {
                DialogResult = false;
                Window.CanClose = true;
            }
        }

        internal void EnableCancel() => User.CanCancel = true;

        /// <summary>
        /// Deny is passed to the base cancel handling, not to this class's override, so it does not
        /// set a null result here.
        /// </summary>
        protected override void DenyCommand_Execute(object parameter) =>
            base.CancelCommand_Execute(parameter);

        protected override void CancelCommand_Execute(object parameter)
        {
            Window.CanClose = true;
            // Cancel gives a null result, unlike Escape, which gives false; callers use this to
            // tell the two apart.
            DialogResult = null;
        }
    }

    public class DataLimitInfo : solvaFen.NotifyPropertyChanged
    {
        #region Public Members
        public int DataLimit
        {
            get => _dataLimit;
            set
            {
                _dataLimit = value;
                OnPropertyChanged("DataLimit");
            }
        }
        public bool WithoutAdressHistory { get; set; }
        #endregion
        #region Private Members

        /// <summary>
        /// The starting limit is read from the setting once, when the object is created.
        /// </summary>
        private int _dataLimit = ExeStart.DDve._ve380SqlMaxCount;
        #endregion
    }
}
