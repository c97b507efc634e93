using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Core.Constants;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for CtcDeclarationPreviousDocumentTypeLookup Lookup
    /// </summary>
    public class CtcPreviousDocumentExportTypeLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Previous Document Export Type";
            }
        }

        /// <summary>
        /// View Description - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a document type by code or description.";
            }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Description" - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get { return new[] { "Code", "Description" }; }
        }

        /// <summary>
        /// View to be used to build grid - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcDeclarationPreviousDocumentTypeLookupGridBuilderName; }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get { return 300; }
        }
        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get { return string.Empty; }
        }

        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CtcPreviousDocumentExportTypeLookupInformation"
        /// </summary>
        public CtcPreviousDocumentExportTypeLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");
        }
    }
}
