/*
 * Lists the kinds of status notices that can be reported to the user.
 */
namespace dnView
{
    public enum UserInfoMessage
    {
        Deleted,
        Refreshed,
        NoRefreshNeeded,
        EditModeError,
        ModificationSaved,
        NoDataAvailable,
        DataAdded,
        SaveBefore,
        Readonly
    }
}
