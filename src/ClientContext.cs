/*
 * Carries a client's IP and ID along .NET Remoting calls through the call context.
 */
using System;

namespace WordLib
{
    [Serializable]
    public class ClientContext : System.Runtime.Remoting.Messaging.ILogicalThreadAffinative
    {
        public string IP { get; set; }
        public string ClientID { get; set; }
    }
}
