namespace zaldeTra.Net
{
    /// <summary>
    /// Connection data shared by protocol clients. Client checks these values before it connects.
    /// </summary>
    public abstract class BaseClient
    {
        /// <summary>
        /// Entweder IP-Adresse oder DNS-Name
        /// </summary>
        public string Server { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
