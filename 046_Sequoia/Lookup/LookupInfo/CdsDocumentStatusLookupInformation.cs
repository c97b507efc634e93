using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for Document Status Lookup
    /// </summary>
    public class CdsDocumentStatusLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Document Status";
            }
        }
        /// <summary>
        /// View Description - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a Document Status by Code or Description";
            }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Description" - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get
            {
                return new[] { "Code", "Description" };
            }
        }

        /// <summary>
        /// View to be used to build grid - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get
            {
                return "grid://documentStatusLookupGridBuilder";
            }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get
            {
                return 292;
            }
        }
        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get
            {
                return 470;
            }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CdsDocumentStatusLookupInformation"
        /// </summary>
        public CdsDocumentStatusLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
