/*
 * Builds a MailWrapper for one message on the server by reflection. Each public entry point opens
 * the folder held in the UniqueIdWrapper read-only, fetches the full MimeMessage and closes the
 * folder. It then copies each MimeMessage property whose name matches a MailPropertyFlag member
 * name onto the wrapper property of the same name. Every result also gets the wrapped id, the
 * folder's Name and CanDelete set to false. GetAddresses reads the wrapper's From list back as
 * either one address or a list of addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MailKit;
using MimeKit;
using zaldeTra.MailUtilities.Imap.Enums;
using zaldeTra.MailUtilities.Imap.Wrappers;

namespace zaldeTra.MailUtilities.Imap.Services
{
    public static class ImapPropertySetService
    {
        public static MailWrapper SetSpecificProperties(UniqueIdWrapper wrappedUniqueId, MailPropertyFlag propertiesToSet)
        {
            // The folder is closed before any properties are copied, so everything later works
            // only on the MimeMessage already fetched.
            wrappedUniqueId.MailFolder.Open(FolderAccess.ReadOnly);
            MimeMessage entireEmail = wrappedUniqueId.MailFolder.GetMessage(ConvertUniqueIdWrapperBack(wrappedUniqueId));
            wrappedUniqueId.MailFolder.Close(false);
            return SetNeededProperties(entireEmail, wrappedUniqueId, wrappedUniqueId.MailFolder, propertiesToSet);
        }

        /// <summary>
        /// The uint casts undo the unchecked int casts made when the wrapper was built, so ids and
        /// validities above int.MaxValue round-trip unchanged. The constructor takes validity
        /// first, then id.
        /// </summary>
        private static MailKit.UniqueId ConvertUniqueIdWrapperBack(UniqueIdWrapper wrappedUniqueId)
        {
            return new MailKit.UniqueId(
                (uint)wrappedUniqueId.validity, 
                (uint)wrappedUniqueId.Id);
        }

        public static MailWrapper SetAllProperties(UniqueIdWrapper wrappedUniqueId)
        {
            wrappedUniqueId.MailFolder.Open(FolderAccess.ReadOnly);
            MimeMessage entireEmail = wrappedUniqueId.MailFolder.GetMessage(ConvertUniqueIdWrapperBack(wrappedUniqueId));
            wrappedUniqueId.MailFolder.Close(false);
            return SetAllProperties(entireEmail, wrappedUniqueId, wrappedUniqueId.MailFolder);
        }

        /// <summary>
        /// Copies only the members that HasFlag reports as present in propertiesToSet. A
        /// zero-valued member, if the enum has one, passes HasFlag for any input.
        /// </summary>
        private static MailWrapper SetNeededProperties(MimeMessage entireEmail, UniqueIdWrapper wrappedUniqueId, IMailFolder mailFolder, MailPropertyFlag propertiesToSet)
        {
            MailWrapper wrappedMail = new MailWrapper();
            foreach(MailPropertyFlag propertyFlag in Enum.GetValues(typeof(MailPropertyFlag))) {
                if(propertiesToSet.HasFlag(propertyFlag)) {
                    object propertyValue = GetCurrentPropertyValue(entireEmail, propertyFlag);
                    SetCurrentPropertyValue(wrappedMail, propertyValue, propertyFlag);
                }
                // These setters run inside the loop, once per enum member, each time writing the
                // same values.
                SetWrappedUniqueId(wrappedMail, wrappedUniqueId);
                SetFolderName(wrappedMail, mailFolder);
                SetMailCanDelete(wrappedMail);
            }
            return wrappedMail;
        }
        
        private static MailWrapper SetAllProperties(MimeMessage entireEmail, UniqueIdWrapper wrappedUniqueId, IMailFolder mailFolder)
        {
            MailWrapper wrappedMail = new MailWrapper();
            foreach(MailPropertyFlag property in Enum.GetValues(typeof(MailPropertyFlag))) {
                object propertyValue = GetCurrentPropertyValue(entireEmail, property);
                SetCurrentPropertyValue(wrappedMail, propertyValue, property);
            }
            SetWrappedUniqueId(wrappedMail, wrappedUniqueId);
            SetFolderName(wrappedMail, mailFolder);
            SetMailCanDelete(wrappedMail);
            return wrappedMail;
        }   

        /// <summary>
        /// Finds a public MimeMessage property named exactly like the flag. If there is none, the
        /// null-conditional yields null instead of throwing.
        /// </summary>
        private static object GetCurrentPropertyValue(MimeMessage entireEmail, MailPropertyFlag currentFlag)
        {
            return entireEmail.GetType().GetProperty(currentFlag.ToString())?.GetValue(entireEmail, null);
        }

        /// <summary>
        /// Each flag name must match a writable MailWrapper property whose type accepts the
        /// MimeMessage value. Otherwise InvokeMember throws. The value is written first through
        /// InvokeMember and then again through PropertyInfo.SetValue.
        /// </summary>
        private static void SetCurrentPropertyValue(MailWrapper wrappedMail, object currentPropertyValue, MailPropertyFlag currentFlag)
        {
            wrappedMail.GetType().InvokeMember(currentFlag.ToString(), System.Reflection.BindingFlags.Public | 
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, wrappedMail, new object[] {currentPropertyValue});
            wrappedMail.GetType().GetProperty(currentFlag.ToString()).SetValue(wrappedMail, currentPropertyValue);
        }
        
        private static void SetWrappedUniqueId(MailWrapper wrappedMail, UniqueIdWrapper wrappedUniqueId)
        {
            wrappedMail.WrappedUniqueId = wrappedUniqueId;
        }
        private static void SetFolderName(MailWrapper wrappedMail, IMailFolder mailfolder)
        {
            wrappedMail.FolderName = mailfolder.Name;
        }   
        private static void SetMailCanDelete(MailWrapper wrappedMail)
        {
            // Every wrapper built here starts with CanDelete false, whatever the UniqueIdWrapper
            // held.
            wrappedMail.CanDelete = false;
        }

        /// <summary>
        /// The return type depends on the count. Two or more From entries give a
        /// List&lt;string&gt;, one entry gives a single string, and an empty From gives null.
        /// Callers must check the runtime type.
        /// </summary>
        public static object GetAddresses(MailWrapper wrappedMail)
        {
            if(HasMultipleSenders(wrappedMail.From)) {
                List<string> addresses = new List<string>();
                foreach(var sender in wrappedMail.From.Mailboxes) {
                    addresses.Add(sender.Address);
                }
                return addresses;
            }
            // With exactly one entry, this takes the first mailbox address. If that entry is a
            // group, only its first member's address is returned.
            return wrappedMail.From.Mailboxes.Select(sender => sender.Address).FirstOrDefault();
        }
        private static bool HasMultipleSenders(InternetAddressList addressList)
        {
            if(addressList.Count > 1) return true;
            return false;
        }
    }
}
