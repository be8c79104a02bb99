// Stand-in for the Exchange Web Services client: search filters, paged views and the result and response collections.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public abstract class SearchFilter
    {
        /// <summary>
        /// Filters are tested here in memory against an item's values, whereas the EWS client only
        /// serializes them for the server to apply.
        /// </summary>
        internal abstract bool Matches(Item item);

        public class Exists : SearchFilter
        {
            private readonly PropertyDefinition property;

            public Exists(PropertyDefinition propertyDefinition)
            {
                property = propertyDefinition;
            }

            internal override bool Matches(Item item) => item.HasValue(property);
        }

        public class ContainsSubstring : SearchFilter
        {
            private readonly PropertyDefinition property;
            private readonly string value;

            public ContainsSubstring(PropertyDefinition propertyDefinition, string value)
            {
                property = propertyDefinition;
                this.value = value;
            }

            internal override bool Matches(Item item)
            {
                if (!item.Values.TryGetValue(property, out var propertyValue) || propertyValue == null)
                {
                    return false;
                }
                var texts = propertyValue is IEnumerable entries && !(propertyValue is string)
                    ? entries.Cast<object>().Select(entry => entry?.ToString())
                    : new[] { propertyValue.ToString() };
                return texts.Any(text => text != null && text.IndexOf(value, System.StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        public class SearchFilterCollection : SearchFilter
        {
            private readonly LogicalOperator logicalOperator;
            private readonly List<SearchFilter> filters;

            public SearchFilterCollection(LogicalOperator logicalOperator, params SearchFilter[] searchFilters)
            {
                this.logicalOperator = logicalOperator;
                filters = searchFilters.ToList();
            }

            internal override bool Matches(Item item) => logicalOperator == LogicalOperator.And
                ? filters.All(filter => filter.Matches(item))
                : filters.Any(filter => filter.Matches(item));
        }
    }

    public abstract class ViewBase
    {
        public PropertySet PropertySet { get; set; }
    }

    public abstract class PagedView : ViewBase
    {
        protected PagedView(int pageSize, int offset, OffsetBasePoint offsetBasePoint)
        {
            PageSize = pageSize;
            Offset = offset;
            OffsetBasePoint = offsetBasePoint;
        }

        public int PageSize { get; set; }

        public int Offset { get; set; }

        public OffsetBasePoint OffsetBasePoint { get; set; }

        /// <summary>Cuts one page out of the whole result and tells whether more follows it.</summary>
        internal List<T> Page<T>(IList<T> all, out bool moreAvailable)
        {
            // OffsetBasePoint is ignored here: Offset always counts from the start of the list,
            // whereas in EWS an End base point counts it back from the end. For example, 25 items
            // with Offset 20 and PageSize 10 give 5 items, and MoreAvailable is false because 20 +
            // 5 is not below 25.
            var page = all.Skip(Offset).Take(PageSize).ToList();
            moreAvailable = Offset + page.Count < all.Count;
            return page;
        }
    }

    public class ItemView : PagedView
    {
        public ItemView(int pageSize) : base(pageSize, 0, OffsetBasePoint.Beginning) { }

        public ItemView(int pageSize, int offset, OffsetBasePoint offsetBasePoint) : base(pageSize, offset, offsetBasePoint) { }
    }

    public class FolderView : PagedView
    {
        public FolderView(int pageSize) : base(pageSize, 0, OffsetBasePoint.Beginning) { }

        public FolderView(int pageSize, int offset, OffsetBasePoint offsetBasePoint) : base(pageSize, offset, offsetBasePoint) { }

        public FolderTraversal Traversal { get; set; }
    }

    public class FindItemsResults<TItem> : IEnumerable<TItem> where TItem : Item
    {
        internal FindItemsResults(IList<TItem> items, bool moreAvailable)
        {
            Items = new Collection<TItem>(items);
            MoreAvailable = moreAvailable;
        }

        public Collection<TItem> Items { get; }

        public bool MoreAvailable { get; }

        public IEnumerator<TItem> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FindFoldersResults : IEnumerable<Folder>
    {
        internal FindFoldersResults(IList<Folder> folders, bool moreAvailable)
        {
            Folders = new Collection<Folder>(folders);
            MoreAvailable = moreAvailable;
        }

        public Collection<Folder> Folders { get; }

        public bool MoreAvailable { get; }

        public IEnumerator<Folder> GetEnumerator() => Folders.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ServiceResponse
    {
        internal ServiceResponse(ServiceResult result, ServiceError errorCode, string errorMessage)
        {
            Result = result;
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public ServiceResult Result { get; }

        public ServiceError ErrorCode { get; }

        public string ErrorMessage { get; }
    }

    public class GetItemResponse : ServiceResponse
    {
        internal GetItemResponse(Item item, ServiceError errorCode, string errorMessage)
            : base(item == null ? ServiceResult.Error : ServiceResult.Success, errorCode, errorMessage)
        {
            Item = item;
        }

        public Item Item { get; }
    }

    public class ServiceResponseCollection<TResponse> : IEnumerable<TResponse> where TResponse : ServiceResponse
    {
        private readonly List<TResponse> responses;

        internal ServiceResponseCollection(List<TResponse> responses)
        {
            this.responses = responses;
        }

        public int Count => responses.Count;

        public TResponse this[int index] => responses[index];

        public IEnumerator<TResponse> GetEnumerator() => responses.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SearchableMailbox
    {
        internal SearchableMailbox(string smtpAddress, string displayName)
        {
            SmtpAddress = smtpAddress;
            DisplayName = displayName;
        }

        public string SmtpAddress { get; }

        public string DisplayName { get; }

        /// <summary>
        /// This is never set in this stub, so it is always false; in EWS it comes from the server's
        /// answer.
        /// </summary>
        public bool IsMembershipGroup { get; }
    }

    public class GetSearchableMailboxesResponse
    {
        internal GetSearchableMailboxesResponse(SearchableMailbox[] mailboxes)
        {
            SearchableMailboxes = mailboxes;
        }

        public SearchableMailbox[] SearchableMailboxes { get; }
    }
}
