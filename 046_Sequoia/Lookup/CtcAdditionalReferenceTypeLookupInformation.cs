/*
 * Describes the lookup for additional reference types, answering the lookup infrastructure with
 * fixed values: title, help text, filter columns, grid builder, dialog size, identifier, and a
 * query built once in the constructor.
 */
namespace CYRETIX.Sequoia.Client.Core.Lookup
{
    using CYRETIX.Sequoia.Client.Core.Constants;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Query;

    public class CtcAdditionalReferenceTypeLookupInformation : ILookupInformation
    {
        public string Title
        {
            get { return "Additional Reference Type"; }
        }

        public string Description
        {
            get
            {
                return "Search for a type by code or description.";
            }
        }

        /// <summary>
        /// Set only by the constructor, so every reader of this instance sees the same query
        /// object.
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                return new[] 
                                 {
                                     "Code",
                                     "Description" 
                                 };
            }
        }

        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcDeclarationAdditionalReferenceTypeLookupGridBuilderName; }
        }

        public int LookupWidth
        {
            get { return 292; }
        }

        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// An empty name means no custom presenter is requested for this lookup.
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        public string LookupInformationIdentifier
        {
            get { return "CtcAdditionalReferenceTypeLookupInformation"; }
        }

        public CtcAdditionalReferenceTypeLookupInformation()
        {
            // The {0} placeholder appears twice, so one search text is matched as a substring of
            // either the code or the description, e.g. "AB" matches code "XABY" or a description
            // containing "AB".
            SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");
        }
    }
}
