using System;

namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    /// <summary>
    /// Represents a message returned as a response to a request
    /// e.g. ACK, LOGON, LOGOFF
    /// </summary>
    internal class ResponseMessage
    {
        internal string MessageType { get; private set; }
        internal string HostMnemonic { get; private set; }
        internal string ResponseCode { get; private set; }
        internal string ResponseReason { get; private set; }

        private ResponseMessage() { }   // Must be constructed using .Parse

        internal static ResponseMessage Parse(string message)
        {
            if (string.IsNullOrEmpty(message)) return null;

            /* Assumes that the data is well-formed, i.e. there are no missing
               or extra characters, and it is complete */
            try
            {
                return new ResponseMessage
                {
                    MessageType = message.Substring(0, 4),
                    HostMnemonic = message.Substring(4, 10),
                    ResponseCode = message.Substring(14, 2),
                    ResponseReason = message.Substring(16, 2)
                };
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }
    }
}
