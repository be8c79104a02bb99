// Stand-in for the Exchange Web Services client: the enums that zaldeTra and norreDor.Exchange name.
namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// The library's enum names many more folders, DeletedItems among them; this stub offers only
    /// these six.
    /// </summary>
    public enum WellKnownFolderName { Root, MsgFolderRoot, Inbox, Contacts, Calendar, Tasks }

    public enum ConnectingIdType { PrincipalName, SmtpAddress }

    public enum DeleteMode { HardDelete, MoveToDeletedItems }

    public enum SendCancellationsMode { SendToNone, SendOnlyToAll, SendToAllAndSaveCopy }

    public enum AffectedTaskOccurrence { AllOccurrences, SpecifiedOccurrenceOnly }

    public enum FolderTraversal { Shallow, Deep }

    public enum OffsetBasePoint { Beginning }

    public enum LogicalOperator { And, Or }

    public enum BasePropertySet { IdOnly }

    public enum ServiceResult { Success, Warning, Error }

    public enum ServiceError { NoError, ErrorItemNotFound }

    public enum TaskStatus { NotStarted, InProgress, Completed, WaitingOnOthers, Deferred }

    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }

    public enum PhoneNumberKey { BusinessPhone, HomePhone, MobilePhone }

    public enum ImAddressKey { ImAddress1, ImAddress2, ImAddress3 }

    public enum PhysicalAddressKey { Business, Home, Other }
}
