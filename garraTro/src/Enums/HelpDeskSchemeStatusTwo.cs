namespace garraTro.Enums;

/// <summary>
/// Members number from 0 in order; Accepted is given as 10, which is also its place in that order.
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
    Approved,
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
