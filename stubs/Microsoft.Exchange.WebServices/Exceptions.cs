// Stand-in for the Exchange Web Services client: the exceptions the callers catch, thrown by the stand-in where a server would answer with them.
using System;

namespace Microsoft.Exchange.WebServices.Data
{
    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message) : base(message) { }
    }

    public class ServiceResponseException : Exception
    {
        public ServiceResponseException(string message) : base(message) { }
    }

    public class AutodiscoverLocalException : Exception
    {
        public AutodiscoverLocalException(string message) : base(message) { }
    }

    public class ServiceObjectPropertyException : Exception
    {
        public ServiceObjectPropertyException(string message) : base(message) { }
    }
}
