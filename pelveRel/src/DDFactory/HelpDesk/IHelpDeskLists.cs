/*
 * Declares a disposable source of help-desk list entries returned as strings, with one method each
 * for status, action and priority lists.
 */
namespace pelveRel.DDFactory.HelpDesk
{
    using System;
    using System.Collections.Generic;

    public interface IHelpDeskLists : IDisposable
    {
        /// <summary>
        /// Every parameter is optional and defaults to 0 or false, so a call with no arguments is
        /// valid.
        /// </summary>
        IEnumerable<string> GetStatusListItems(
            int statusId = default(int),
            bool mitKeineAngabe = default(bool),
            bool mitVoreinstellung = default(bool),
            int status = default(int));

        IEnumerable<string> GetAktionListItems(
            bool mitKeineAngabe = default(bool),
            bool mitVoreinstellung = default(bool),
            int aktion = default(int));

        IEnumerable<string> GetPrioListItems(
            bool mitKeineAngabe = default(bool),
            bool mitVoreinstellung = default(bool),
            int prio = default(int));
    }
}
