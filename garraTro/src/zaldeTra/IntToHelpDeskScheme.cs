/*
 * Builds a fixed lookup, per instance, from each help desk scheme to its first-level statuses, and
 * from each of those to a list of four second-level statuses. The constructor calls one private
 * builder per scheme. It wraps each builder's dictionary in a read-only wrapper, then wraps the
 * outer dictionary as well, and publishes the result as SchemeHierarchy.
 * GetHelpDeskSchemeStatusOne and GetHelpDeskSchemeStatusTwo read from that table.
 * GetHelpDeskSchemes instead returns its own hard-coded list of the same eight schemes.
 */
using garraTro.Enums;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace zaldeTra
{
    public class IntToHelpDeskScheme
    {
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each scheme must be added only once. The
        /// wrappers block adding or removing keys through SchemeHierarchy, but the IList values
        /// inside are still the same List objects the builders created.
        /// </summary>
        public IntToHelpDeskScheme()
        {
            var schemeDictionary = new Dictionary<HelpDeskScheme, IReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>>();
            schemeDictionary.Add(HelpDeskScheme.NotSpecified, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetNotSpecifiedDictionary()));
            schemeDictionary.Add(HelpDeskScheme.Effort, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetEffortDictionary()));
            schemeDictionary.Add(HelpDeskScheme.Project, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetProjectDictionary()));
            schemeDictionary.Add(HelpDeskScheme.Error, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetErrorDictionary()));
            schemeDictionary.Add(HelpDeskScheme.Goodwill, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetGoodwillDictionary()));
            schemeDictionary.Add(HelpDeskScheme.Support, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetSupportDictionary()));
            schemeDictionary.Add(HelpDeskScheme.Development, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetDevelopmentDictionary()));
            schemeDictionary.Add(HelpDeskScheme.Note, new ReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>(GetNoteDictionary()));
            SchemeHierarchy = new ReadOnlyDictionary<HelpDeskScheme, IReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>>(schemeDictionary);
        }

        /// <summary>
        /// Get-only and assigned once in the constructor. Looking up a scheme value the constructor
        /// did not add throws KeyNotFoundException.
        /// </summary>
        public IReadOnlyDictionary<HelpDeskScheme, IReadOnlyDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>> SchemeHierarchy
        {
            get;
        }

        /// <summary>
        /// One first-level key, NotSpecified, with NotStarted, WorkInProgress, Completed and
        /// Correction. That four-value list recurs in most builders, each time as a separate List
        /// instance.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetNotSpecifiedDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.NotSpecified, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            return dictionary;
        }

        /// <summary>
        /// Two keys: Effort, listing NotEstimated, WorkInProgress, Estimated and Correction, and
        /// Offer, listing NotCreated, Sent, Accepted and Declined.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetEffortDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.Effort, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotEstimated, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Estimated, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Offer, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotCreated, HelpDeskSchemeStatusTwo.Sent, HelpDeskSchemeStatusTwo.Accepted, HelpDeskSchemeStatusTwo.Declined });
            return dictionary;
        }

        /// <summary>
        /// Five keys, the most of any scheme. Order has the receipt values, Execution, Validation
        /// and Handover have the common four, and Invoice has the four invoice values.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetProjectDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.Order, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.ReceiptNotCreated, HelpDeskSchemeStatusTwo.ReceiptSent, HelpDeskSchemeStatusTwo.OrderApproved, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Execution, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Validation, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Handover, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Invoice, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.InvoiceNotApproved, HelpDeskSchemeStatusTwo.InvoiceApproved, HelpDeskSchemeStatusTwo.InvoiceSent, HelpDeskSchemeStatusTwo.InvoiceInCorrection });
            return dictionary;
        }

        /// <summary>
        /// Four keys. Correction here is a first-level key, a different enum type from the
        /// second-level Correction value inside its lists.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetErrorDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.ErrorMessage, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Correction, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Validation, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Handover, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            return dictionary;
        }

        /// <summary>
        /// Approval lists NotApproved, WorkInProgress, Approved and Declined, then Execution,
        /// Validation and Handover each have the common four.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetGoodwillDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.Approval, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotApproved, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Approved, HelpDeskSchemeStatusTwo.Declined });
            dictionary.Add(HelpDeskSchemeStatusOne.Execution, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Validation, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Handover, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            return dictionary;
        }

        /// <summary>
        /// Single key Support, whose enum member shares its name with the scheme but is a
        /// HelpDeskSchemeStatusOne value.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetSupportDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.Support, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            return dictionary;
        }

        /// <summary>
        /// Same Approval, Execution and Validation entries as the Goodwill builder, without
        /// Handover, with each list built fresh.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetDevelopmentDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.Approval, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotApproved, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Approved, HelpDeskSchemeStatusTwo.Declined });
            dictionary.Add(HelpDeskSchemeStatusOne.Execution, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            dictionary.Add(HelpDeskSchemeStatusOne.Validation, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            return dictionary;
        }

        /// <summary>
        /// Single key Note with the common four values.
        /// </summary>
        private IDictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>> GetNoteDictionary()
        {
            var dictionary = new Dictionary<HelpDeskSchemeStatusOne, IList<HelpDeskSchemeStatusTwo>>();
            dictionary.Add(HelpDeskSchemeStatusOne.Note, new List<HelpDeskSchemeStatusTwo>() { HelpDeskSchemeStatusTwo.NotStarted, HelpDeskSchemeStatusTwo.WorkInProgress, HelpDeskSchemeStatusTwo.Completed, HelpDeskSchemeStatusTwo.Correction });
            return dictionary;
        }

        /// <summary>
        /// Returns a new list on each call, so callers may change it freely. It is written out
        /// apart from the constructor, so a scheme listed here but not added there makes
        /// SchemeHierarchy lookups throw KeyNotFoundException.
        /// </summary>
        public IList<HelpDeskScheme> GetHelpDeskSchemes()
        {
            return new List<HelpDeskScheme>() { HelpDeskScheme.NotSpecified, HelpDeskScheme.Effort, HelpDeskScheme.Project, HelpDeskScheme.Error, HelpDeskScheme.Goodwill, HelpDeskScheme.Support, HelpDeskScheme.Development, HelpDeskScheme.Note };
        }

        /// <summary>
        /// Copies the keys into a new list, so editing the result leaves the table unchanged. For
        /// example, Effort yields the keys Effort and Offer, and an unknown scheme throws
        /// KeyNotFoundException.
        /// </summary>
        public IList<HelpDeskSchemeStatusOne> GetHelpDeskSchemeStatusOne(HelpDeskScheme helpDeskScheme)
        {
            return SchemeHierarchy[helpDeskScheme].Keys.ToList();
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so adding to or removing from it changes
        /// what later calls on this instance return. The scheme and first-level key must belong
        /// together: Effort with Offer gives NotCreated, Sent, Accepted and Declined, while Support
        /// with Offer throws KeyNotFoundException.
        /// </summary>
        public IList<HelpDeskSchemeStatusTwo> GetHelpDeskSchemeStatusTwo(HelpDeskScheme helpDeskScheme, HelpDeskSchemeStatusOne helpDeskSchemeStatusOne)
        {
            return SchemeHierarchy[helpDeskScheme][helpDeskSchemeStatusOne];
        }
    }
}
