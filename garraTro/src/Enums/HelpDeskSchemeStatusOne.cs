/*
 * Thirteen first-level statuses valued 0 to 12, with NotSpecified as default 0.
 */
namespace garraTro.Enums;

public enum HelpDeskSchemeStatusOne
{
    NotSpecified,
    Effort,
    Offer,
    Order,
    Execution,
    Validation,
    Handover,
    Invoice,
    ErrorMessage,
    Correction,
    Approval,
    Support,
    Note
}
