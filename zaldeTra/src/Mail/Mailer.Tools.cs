/*
 * Internal enum of the mail tools on offer, including a no-action choice.
 */
namespace zaldeTra.Mail
{
    internal enum MailTool { OutLook, HtmlOutLook, MentionCRM, MailTo, MAPI, NoAction }
}
