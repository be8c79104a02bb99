/*
 * Dialog kinds as consecutive integers starting at Info 0, followed by alternative names that
 * reuse those values.
 */
namespace solvaFen.Enums
{
    /// <summary>
    /// Definiert welche Art der Dialog hat
    /// </summary>
    public enum DialogTypeCode
    {
        Info = 0,
        Question = 1,
        Alert = 2,
        Error = 3,
        /// <summary>
        /// LimitQuestion is 4, so the unassigned MessageBoxWithGivenCaption that follows becomes 5.
        /// Unlike the names after it, it carries no XmlIgnore.
        /// </summary>
        LimitQuestion = 4,
        // The names dnView's callers write for these values; XML keeps the names above.
        MessageBoxWithGivenCaption,
        [XmlIgnore] Hinweis = Info,
        [XmlIgnore] Information = Info,
        [XmlIgnore] Notify = Info,
        [XmlIgnore] Ok = Info,
        [XmlIgnore] Message = Info,
        [XmlIgnore] None = Info,
        [XmlIgnore] DenyConfirm = Question,
        [XmlIgnore] YesNo = Question,
        [XmlIgnore] AskYesNo = Question,
        [XmlIgnore] QuestionNo = Question,
        [XmlIgnore] OkCancel = Question,
        [XmlIgnore] Warning = Alert,
        [XmlIgnore] EingabeL = LimitQuestion,
        [XmlIgnore] ConfirmationDialog = Question,
        /// <summary>
        /// Enum names are case-sensitive, so OK and Ok are two separate members, both 0.
        /// </summary>
        [XmlIgnore] OK = Info,
        [XmlIgnore] Exclamation = Alert,
        [XmlIgnore] Hint = Info, [XmlIgnore] Inform = Info, [XmlIgnore] OkOnly = Info, [XmlIgnore] document = Info, [XmlIgnore] ShortMessageWithIntputLink = Info,
        [XmlIgnore] Yes = Question, [XmlIgnore] YesNoOption = Question, [XmlIgnore] Offer = Question,
        /// <summary>
        /// Stop resolves to Error, 3, while Warn joins Warning at Alert, 2.
        /// </summary>
        [XmlIgnore] Warn = Alert, [XmlIgnore] Stop = Error,
    }
}
