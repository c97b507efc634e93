/*
 * Pairs a parsed request document with the root schema type that callers filter on; both are fixed
 * at construction, while the impersonation context can be set later.
 */
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping
{
    public class SequoiaRequest
    {
        public XDocument RequestDocument { get; private set; }

        public SupportedRootSchemaTypes RootSchemaType { get; private set; }

        public string ImpersonationContext { get; set; }

        public SequoiaRequest(XDocument requestDocument, SupportedRootSchemaTypes rootSchemaType)
        {
            RequestDocument = requestDocument;
            RootSchemaType = rootSchemaType;
        }
    }
}
