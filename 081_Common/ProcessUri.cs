using System;
using System.Messaging;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Common
{
    [Serializable]
    public class ProcessUri : Uri
    {
        private const string ProcessUriValidationRegex = @"process:\/\/((\w+\.){1,2}\w+)$";
        public ProcessUri(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        public ProcessUri(string uri)
            : base(uri)
        {
            // The base constructor runs first, so a string that is not a URI at all throws from
            // Uri before this pattern check.
            IsValidUri(uri);
        }

        public string GatewayName
        {
            get
            {
                string[] splitProcessUri = GetSplitProcessUri();
                // For host "order.cancel.gw", the parts are ["order","cancel","gw"], so this
                // returns "gw". For "order.gw", it also returns "gw", from index 1.
                return splitProcessUri.Length <= 2 ? splitProcessUri[1] : splitProcessUri[2];
            }
        }

        public string MessageTypeName
        {
            get { return GetSplitProcessUri()[0]; }
        }

        public string MessageSubTypeName
        {
            get
            {
                string[] splitProcessUri = GetSplitProcessUri();
                // With only two segments, as in "order.gw", there is no subtype, and this returns
                // an empty string.
                return splitProcessUri.Length <= 2 ? string.Empty : splitProcessUri[1];
            }
        }

        private string[] GetSplitProcessUri()
        {
            return Host.Split('.');
        }

        private static void IsValidUri(string uri)
        {
            var regex = new Regex(ProcessUriValidationRegex);
            // A failed match throws ArgumentException, which names "uri" as the parameter.
            if (!regex.IsMatch(uri))
                throw new ArgumentException(string.Format(SequoiaCommonStringResources.ProcessUriIsNotValid, uri), "uri");
        }
    }
}
