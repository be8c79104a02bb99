using solvaFen.Enums;

namespace solvaFen.Models
{
    /// <summary>
    /// Represents a model for a dialog box.
    /// </summary>
    public class DialogModel : NotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Gets or sets the type of the dialog.
        /// </summary>
        public DialogTypeCode DialogType
        {
            // Each setter raises change notification unconditionally, even when the new value
            // equals the old one.
            get
            {
                return this._dialogType;
            }

            set
            {
                this._dialogType = value;
                base.OnPropertyChanged("DialogType");
            }
        }

        /// <summary>
        /// Gets or sets the message of the dialog.
        /// </summary>
        public object Message
        {
            get
            {
                // Typed as object so the dialog can show either text or other content as its
                // message.
                return this._message;
            }

            set
            {
                this._message = value;
                base.OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Gets or sets the question of the dialog.
        /// </summary>
        public string Question
        {
            get
            {
                return this._question;
            }

            set
            {
                this._question = value;
                base.OnPropertyChanged("Question");
            }
        }

        /// <summary>
        /// Gets or sets the warning of the dialog.
        /// </summary>
        public string Warning
        {
            get
            {
                return this._warning;
            }

            set
            {
                this._warning = value;
                base.OnPropertyChanged("Warning");
            }
        }

        #endregion

        #region Privates and Constructors

        private DialogTypeCode _dialogType;
        private object _message;
        private string _question;
        private string _warning;
        #endregion
    }
}
