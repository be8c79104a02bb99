/*
 * Eight scheme kinds valued 0 to 7; NotSpecified is 0, the default.
 */
namespace garraTro.Enums;

public enum HelpDeskScheme
{
    NotSpecified,
    Effort,
    Project,
    Error,
    Goodwill,
    Support,
    Development,
    Note
}
