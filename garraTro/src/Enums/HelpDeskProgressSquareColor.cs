/*
 * Four colors, Gray through Blue, valued 0 to 3 in declaration order.
 */
namespace garraTro.Enums;

public enum HelpDeskProgressSquareColor
{
    Gray,
    Orange,
    Green,
    Blue
}
