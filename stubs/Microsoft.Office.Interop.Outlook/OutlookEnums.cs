// Stand-in for the Outlook interop assembly: only the enums that zaldeTra's MailService passes to Outlook by COM, with the numbers Outlook's COM interface takes.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlMailRecipientType
    {
        olTo = 1
    }

    public enum OlBodyFormat
    {
        olFormatPlain = 1
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    public enum OlImportance
    {
        olImportanceNormal = 1
    }
}
