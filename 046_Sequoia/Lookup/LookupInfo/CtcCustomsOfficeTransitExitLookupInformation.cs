using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Core.Constants;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for CtcCustomsOfficeTransitExitLookup Lookup
    /// </summary>
    public class CtcCustomsOfficeTransitExitLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Customs Office of Exit for Transit";
            }
        }

        /// <summary>
        /// View Description - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a customs office by reference or name.";
            }
        }

        /// <summary>
        /// The main query. Filters "ReferenceNumber" and "OfficeName" - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get { return new[] { "Reference Number", "Office Name" }; }
        }

        /// <summary>
        /// View to be used to build grid - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcCustomsOfficeTransitExitLookupGridBuilderName; }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get { return 292; }
        }
        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get { return string.Empty; }
        }

        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CtcCustomsOfficeTransitExitLookupInformation"
        /// </summary>
        public CtcCustomsOfficeTransitExitLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([ReferenceNumber] Like '%{0}%' OR [OfficeName] Like '%{0}%')");
        }
    }
}
