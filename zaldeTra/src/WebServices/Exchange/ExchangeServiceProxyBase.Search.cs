namespace zaldeTra.WebServices.Exchange
{
    using System.Collections.Generic;
    using Microsoft.Exchange.WebServices.Data;

    /// <summary>
    /// Seitengrößen und Suchfilter für die Suche nach einer Person in den Ordnern eines Postfaches.
    /// </summary>
    public abstract partial class ExchangeServiceProxyBase
    {
        /// <summary>
        /// Gets the number of items one search request returns; paging steps by it.
        /// </summary>
        protected int ItemViewIncrement { get; } = 1000;

        /// <summary>
        /// Gets the number of folders one folder request returns.
        /// </summary>
        protected int MaxAmountFoldersToRetrieve { get; } = 1000;

        /// <summary>
        /// Erstellt den Filter, der Elemente findet, deren Absender, Empfänger oder Kontaktdaten
        /// den Namen oder die Mailadresse der gesuchten Person enthalten. Ein leerer Name oder
        /// eine leere Adresse wird nicht gesucht.
        /// </summary>
        /// <param name="displayName">Der Name der gesuchten Person.</param>
        /// <param name="emailAddress">Die Mailadresse der gesuchten Person.</param>
        /// <returns>Ein Oder-Filter über die Personenfelder.</returns>
        protected SearchFilter CreateSearchFilter(string displayName, string emailAddress)
        {
            var personProperties = new[]
            {
                EmailMessageSchema.From, EmailMessageSchema.Sender, EmailMessageSchema.ToRecipients,
                ContactSchema.DisplayName, ContactSchema.EmailAddresses
            };
            var filters = new List<SearchFilter>();

            foreach (var soughtValue in new[] { displayName, emailAddress })
            {
                if (string.IsNullOrWhiteSpace(soughtValue))
                {
                    continue;
                }

                foreach (var property in personProperties)
                {
                    filters.Add(new SearchFilter.ContainsSubstring(property, soughtValue));
                }
            }

            return new SearchFilter.SearchFilterCollection(LogicalOperator.Or, filters.ToArray());
        }
    }
}
