namespace garraTro.Enums;

/// <summary>
/// Numbering is partly explicit: Sent is 8, no member has value 9, and Accepted restarts counting
/// at 10.
/// </summary>
public enum HelpDeskSchemeStatusTwo
{
    NotStarted,
    WorkInProgress,
    Completed,
    Correction,
    NotEstimated,
    Estimated,
    NotCreated,
    NotApproved,
    Approved = 7,
    Sent,
    Accepted = 10,
    Declined,
    ReceiptNotCreated,
    ReceiptSent,
    InvoiceNotCreated,
    InvoiceSent,
    OrderApproved,
    InvoiceNotApproved,
    InvoiceApproved,
    InvoiceInCorrection
}
