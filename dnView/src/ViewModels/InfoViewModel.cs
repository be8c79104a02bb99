/*
 * Sets up an info dialog that shows the loaded libraries and lets the user mail that information
 * or open a changelog page. Init configures the window, fills AssemblyInfo, sets the content view
 * and buttons, then creates the two commands. If gathering the library info fails, an error text
 * takes its place, so the dialog still opens. The mail command builds a plain-text body from the
 * version values, AssemblyInfo and AssemblyPath, so it sends whatever AssemblyInfo holds after
 * Init.
 */
using dnI18n;
using zaldeTra;
using zaldeTra.Mail;
using dnView.Services;
using dnView.Views;
using solvaFen;
using solvaFen.Enums;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;


namespace dnView.ViewModels
{
    using Properties = dnI18n.Properties.Resources;
    public sealed class InfoViewModel : BaseViewModel
    {
        public const string Name = "Info";
       
        #region Methods

        #region public

        public string AssemblyInfo { get; set; }
        public DelegateCommand ClickCommand_SendToMention { get; set; }
        public DelegateCommand ClickCommand_ViewChangelog { get; set; }

        public override void Init(object parameter)
        {
            Window.Id = "1E60EB62-25E0-4EF9-A13D-D0388199445F";
            Window.Title = "Info über Veltrano® Warenwirtschaft";
            Window.IsHeaderVisible = false;
            Window.ViewType = ViewTypeCode.Form;
            Window.IsRightContentVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsModeIconVisible = false;

            Window.FooterText = Config.MentionRechteVorbehaltenInfo;

            // An exception here is logged as a warning and its message becomes the shown text
            // instead of aborting Init.
            try
            {
                SetAssemblyInfo();
            }
            catch (Exception ex)
            {
                Logger<InfoViewModel>.Warn(ex);
                AssemblyInfo = Properties._ttxfehler+" :" + ex.Message;
            }

            IsDialog = true;

            ContentView = new CaptionInfoView { Caption = "Veltrano® Warenwirtschaft" };            

            // Only confirming is enabled; selecting and cancelling are switched off for this
            // dialog.
            User.CanConfirm = true;
            User.CanSelect = false;
            User.CanCancel = false;

            ClickCommand_SendToMention = new DelegateCommand(ClickCommand__SendToMention_Execute);
            ClickCommand_ViewChangelog = new DelegateCommand(ClickCommand_ViewChangelog_Execute);
        }

        #endregion

        #region Util

        void SetAssemblyInfo() => AssemblyInfo = AssemblyService.GetAssembliesInfoString(true);

        void ClickCommand__SendToMention_Execute(Object parameter)
        {
            var sb = new StringBuilder();

            sb.AppendLine("Veltrano Warenwirtschaft");
            sb.AppendLine();
            sb.AppendLine(Properties._tsg_1791 + ": "+ MentionVersion);
            sb.AppendLine(Properties._tsg_3327 + ": "+ DbVersion);
            sb.AppendLine();
            sb.AppendLine("Programmbibliotheken:");
            // The null fallback keeps the library section as an empty line when AssemblyInfo was
            // never set.
            sb.AppendLine(AssemblyInfo ?? "");
            sb.AppendLine();
            sb.AppendLine("AssemblyPath:"+Environment.NewLine+AssemblyPath);

            var msg = sb.ToString();

            // The short date is formatted with the current culture, so the subject differs between
            // locales.
            var subject = $"Assembly Information {DateTime.Now.ToShortDateString()}";

            MailService.SendMail("dnProjekt@veltrano.example", subject, msg, null);
        }

        void ClickCommand_ViewChangelog_Execute(object parameter) => Process.Start("http://hilfe.veltrano.example/index.php?title=DnVeltrano_Changelog");

        #endregion

        #endregion
        /// <summary>
        /// Evaluated once when the view model is constructed: the folder of the executing
        /// assembly's file.
        /// </summary>
        public string AssemblyPath { get; } = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public string Email { get; } = "support@veltrano.example";
        public string SendData { get; set; } = "Informationen an Veltrano senden";
    }
}
