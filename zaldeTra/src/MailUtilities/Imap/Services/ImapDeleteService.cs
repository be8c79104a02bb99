/*
 * Deletes messages on an IMAP server by flagging them Deleted and expunging them, using the
 * folders carried inside UniqueIdWrapper and MailWrapper objects from earlier searches. A
 * single-message delete opens the folder read-write, flags the one UID, expunges the folder and
 * closes it, then removes that UID from the matching search responses. A collection delete gathers
 * the deletable UIDs for a folder and removes them in one batch when its loop reaches the last
 * element. Helpers return an Object that is either an ImapDeleteCode or an Exception, and
 * CreateDeletionResponse turns it into an ImapDeleteResponse carrying the folder name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MailKit;

using zaldeTra.MailUtilities.Imap.Enums;
using zaldeTra.MailUtilities.Imap.Response;
using zaldeTra.MailUtilities.Imap.Wrappers;

//-- ImapDelete As Sync Method --//

namespace zaldeTra.MailUtilities.Imap.Services
{
    public static class ImapDeleteService
    {
        //---- Delete emails from the server ----//

        public static ImapDeleteResponse DeleteEmailById(List<ImapSearchResponse> searchResponseCollection, UniqueIdWrapper wrappedUniqueId, CancellationToken cancelToken)
        {
            Object deleteResult = null;

            // Both the flag change and the expunge need write access to the folder.
            wrappedUniqueId.MailFolder.Open(FolderAccess.ReadWrite);

            AddDeletedFlag(wrappedUniqueId.MailFolder, wrappedUniqueId);

            if (cancelToken.IsCancellationRequested)
            {
                // On cancellation null is returned after the flag was already set. The message
                // stays flagged Deleted on the server but is not expunged by this call.
                return null;
            }
            else
            {
                deleteResult = TryCloseFolder(wrappedUniqueId.MailFolder, cancelToken);

                if (deleteResult is ImapDeleteCode)
                {
                    // Only a success code reaches this line, since TryCloseFolder returns either
                    // Success or an exception. The UID lists inside the responses are edited in
                    // place, which is how the caller sees the removal.
                    searchResponseCollection = RemoveDeletedUniqueId(searchResponseCollection, wrappedUniqueId.MailFolder, wrappedUniqueId);
                }
            }

            return CreateDeletionResponse(deleteResult, wrappedUniqueId);

        }
        private static void AddDeletedFlag(IMailFolder mailFolder, UniqueIdWrapper wrappedUniqueId)
        {
            UniqueId uid = ConvertUniqueIdWrapperBack(wrappedUniqueId);
            // Passing true makes the flag change silent, so the server does not send the updated
            // flags back.
            mailFolder.AddFlags(uid, MailKit.MessageFlags.Deleted, true);
        }
        private static UniqueId ConvertUniqueIdWrapperBack(UniqueIdWrapper wrappedUniqueId)
        {
            // Rebuilds MailKit's UniqueId from the stored validity and id. For example, validity 5
            // and Id 42 give UniqueId(5, 42).
            return new UniqueId((uint)wrappedUniqueId.validity, (uint)wrappedUniqueId.Id);
        }
        private static Object TryCloseFolder(IMailFolder mailfolder, CancellationToken cancelToken)
        {
            try
            {
                // Expunge without a UID list removes every message in the folder that carries the
                // Deleted flag, not only the one just flagged.
                mailfolder.Expunge(cancelToken);
                // Passing false closes the folder without a second expunge.
                mailfolder.Close(false);
                return ImapDeleteCode.Success;
            }
            catch (Exception exc)
            {
                // The exception is returned as a value, so CreateDeletionResponse can tell it
                // apart from a code by its type.
                return exc;
            }
        }
        private static List<ImapSearchResponse> RemoveDeletedUniqueId(List<ImapSearchResponse> searchResponseCollection, IMailFolder mailfolder, UniqueIdWrapper wrappedUniqueId)
        {
            searchResponseCollection.ForEach( (response) => 
            {
                if (response.UniqueMailIds != null && response.UniqueMailIds.Count != 0)
                {
                    // A response's folder is taken from its first id, so responses for other
                    // folders are left untouched.
                    if (response.UniqueMailIds[0].MailFolder.Equals(mailfolder))
                    {
                        if (response.UniqueMailIds.Contains(wrappedUniqueId))
                        {
                            response.UniqueMailIds.Remove(wrappedUniqueId);
                        }
                    }
                }
            });

            return searchResponseCollection;
        }
        private static ImapDeleteResponse CreateDeletionResponse(Object deleteResult, UniqueIdWrapper wrappedUniqueId)
        {
            ImapDeleteResponse deleteReponse = new ImapDeleteResponse();

            if (deleteResult is Exception)
            {
                deleteReponse.DeleteError = deleteResult as Exception;
                deleteReponse.DeleteCode = ImapDeleteCode.Failed;
                deleteReponse.FolderName = wrappedUniqueId.MailFolder.Name;
            }

            if (deleteResult is ImapDeleteCode)
            {
                // Any code other than Canceled or Success leaves DeleteCode and FolderName unset.
                switch ((ImapDeleteCode)deleteResult)
                {
                    case ImapDeleteCode.Canceled:
                        deleteReponse.DeleteCode = ImapDeleteCode.Canceled;
                        deleteReponse.FolderName = wrappedUniqueId.MailFolder.Name;
                        break;
                    case ImapDeleteCode.Success:
                        deleteReponse.DeleteCode = ImapDeleteCode.Success;
                        deleteReponse.FolderName = wrappedUniqueId.MailFolder.Name;
                        break;
                }
            }

            return deleteReponse;
        }

        //---- ImapDelete for a collection of UniqueIds ----//

        public static List<ImapDeleteResponse> DeleteEmailsByIdCollection(List<ImapSearchResponse> searchResponseCollection, CancellationToken cancelToken)
        {
            List<ImapDeleteResponse> deleteResponse = new List<ImapDeleteResponse>();

            searchResponseCollection.ForEach((response) =>
            {
                deleteResponse.Add(IterateThroughUniqueIds(response, cancelToken));

                if (cancelToken.IsCancellationRequested)
                {
                    return;
                }
            });

            // Responses where nothing was deleted come back null and are dropped here, so the
            // result can be shorter than searchResponseCollection.
            deleteResponse.RemoveAll((item) => item == null);

            return deleteResponse;
        }
        private static ImapDeleteResponse IterateThroughUniqueIds(ImapSearchResponse response, CancellationToken cancelToken)
        {
            // LastOrDefault() gives null if UniqueMailIds is empty, and the response yields null.
            UniqueIdWrapper lastItem = response.UniqueMailIds.LastOrDefault();
            List<UniqueId> idsCanDelete = new List<UniqueId>();
            ImapDeleteResponse deletionResult = null;

            // Deletion waits for the last element so that all deletable UIDs of a response are
            // expunged in one call. For ids A (deletable), B (not deletable) and C (deletable),
            // the batch [A, C] is deleted when C is reached.
            response.UniqueMailIds.ForEach((wrappedUniqueId) =>
            {
                if (cancelToken.IsCancellationRequested)
                {
                    // Once cancellation is seen, each remaining element overwrites the result with
                    // Canceled, and the batch delete at the last element is skipped.
                    deletionResult = CreateDeletionResponse(ImapDeleteCode.Canceled, wrappedUniqueId);

                }
                else
                {
                    if (wrappedUniqueId.CanDelete == true)
                    {
                        idsCanDelete.Add(ConvertAndGetUniqueId(wrappedUniqueId));
                    }

                    // The batch uses the last element's folder for every id of the response. If no
                    // id was deletable, the result stays null.
                    if (wrappedUniqueId.Equals(lastItem) && idsCanDelete.Count != 0)
                    {
                        var deleteResult = TryDeleteEmails(wrappedUniqueId.MailFolder, idsCanDelete, cancelToken);
                        deletionResult = CreateDeletionResponse(deleteResult, wrappedUniqueId);
                    }
                }

            });

            return deletionResult;
        }
        private static UniqueId ConvertAndGetUniqueId(UniqueIdWrapper wrappedUniqueId)
        {
            return ConvertUniqueIdWrapperBack(wrappedUniqueId);
        }
        private static Object TryDeleteEmails(IMailFolder mailfolder, IList<UniqueId> idsToDelete, CancellationToken cancelToken)
        {
            try
            {
                mailfolder.Open(FolderAccess.ReadWrite);
                AddDeletedFlagsToCollection(mailfolder, idsToDelete);

                // Expunge with a UID list removes only these messages. Other messages flagged
                // Deleted in the folder stay in place.
                mailfolder.Expunge(idsToDelete, cancelToken);
                mailfolder.Close();
                return ImapDeleteCode.Success;
            }
            catch (Exception exc)
            {
                // The folder is also closed on failure, so it is not left open read-write.
                mailfolder.Close();
                return exc;
            }
        }
        private static void AddDeletedFlagsToCollection(IMailFolder mailfolder, IList<UniqueId> uniqueIds)
        {
            foreach (UniqueId id in uniqueIds)
            {
                mailfolder.AddFlags(id, MailKit.MessageFlags.Deleted, true);
            }
        }

        //---- Imap Delete For Specific MailWrapper ----//

        public static ImapDeleteResponse DeleteEmailByMailWrapper(List<ImapSearchResponse> searchResponseCollection, MailWrapper mailWrapper, CancellationToken cancelToken)
        {
            Object deleteResult = null;

            mailWrapper.WrappedUniqueId.MailFolder.Open(FolderAccess.ReadWrite);

            AddDeletedFlag(mailWrapper.WrappedUniqueId.MailFolder, mailWrapper.WrappedUniqueId);

            // There is no cancellation check before this call, unlike in DeleteEmailById. The
            // token only reaches the expunge.
            deleteResult = TryCloseFolder(mailWrapper.WrappedUniqueId.MailFolder, cancelToken);

            if (deleteResult is ImapDeleteCode)
            {
                searchResponseCollection = RemoveDeletedUniqueId(searchResponseCollection, mailWrapper.WrappedUniqueId.MailFolder, mailWrapper.WrappedUniqueId);
            }

            return CreateDeletionResponse(deleteResult, mailWrapper.WrappedUniqueId);

        }
        public static List<ImapDeleteResponse> DeleteEmailByMailWrapperCollection(List<ImapSearchResponse> searchResponseCollection, List<MailWrapper> mailWrapper, CancellationToken cancelToken)
        {
            List<ImapDeleteResponse> deleteResponse = new List<ImapDeleteResponse>();

            searchResponseCollection.ForEach( (response) =>
            {
                // The folder is taken from the first id of each response, so an empty
                // UniqueMailIds is skipped.
                if (response.UniqueMailIds.Count == 0)
                {
                    return;
                }

                // For each folder, the whole mailWrapper list is scanned again and filtered to
                // that folder.
                deleteResponse.Add(IterateThroughMailWrappers(response.UniqueMailIds[0].MailFolder, mailWrapper, cancelToken));

                if (cancelToken.IsCancellationRequested)
                {
                    return;
                }
            });

            deleteResponse.RemoveAll((item) => item == null);

            return deleteResponse;
        }
        private static ImapDeleteResponse IterateThroughMailWrappers(IMailFolder mailfolder, List<MailWrapper> mailWrapper, CancellationToken cancelToken)
        {
            List<UniqueId> idsToDelete = new List<UniqueId>();
            // An empty mailWrapper list makes Last() throw InvalidOperationException.
            MailWrapper lastItem = mailWrapper.Last();
            Object deleteResult = null;

            mailWrapper.ForEach((wrappedMail) =>
            {
                if (cancelToken.IsCancellationRequested)
                {
                    deleteResult = CreateDeletionResponse(ImapDeleteCode.Canceled, wrappedMail.WrappedUniqueId);
                }
                else
                {

                    // Only wrappers that are deletable and belong to this folder join the batch.
                    if (wrappedMail.CanDelete == true && wrappedMail.WrappedUniqueId.MailFolder.Equals(mailfolder))
                    {
                        idsToDelete.Add(ConvertAndGetUniqueId(wrappedMail.WrappedUniqueId));
                    }

                    if (wrappedMail.Equals(lastItem))
                    {
                        // At the last wrapper the delete runs even when idsToDelete is empty, so
                        // each folder with search results yields a response.
                        deleteResult = TryDeleteEmails(mailfolder, idsToDelete, cancelToken);
                        // The next statement overwrites FolderName with this folder, because the
                        // last wrapper may belong to a different folder.
                        deleteResult = CreateDeletionResponse(deleteResult, wrappedMail.WrappedUniqueId);
                        ((ImapDeleteResponse)deleteResult).FolderName = mailfolder.Name;
                    }

                }
            });

            return deleteResult as ImapDeleteResponse;
        }


        //---- End of Class ----//
    }
}
