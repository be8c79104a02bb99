namespace norreDor.Exchange
{
    /// <summary>
    /// Abstracts the exchange appointment attendee.
    /// </summary>
    public class Attendee
    {
        /// <summary>
        /// Stores the values as given, with no check for null or empty.
        /// </summary>
        public Attendee(string name, string emailAddress)
        {
            Name = name;
            EmailAddress = emailAddress;
        }

        /// <summary>
        /// Name of the attendee.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Smtp email adress of the attendee.
        /// </summary>
        public string EmailAddress { get; set; }
    }
}
