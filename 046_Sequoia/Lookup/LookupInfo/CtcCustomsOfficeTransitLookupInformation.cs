using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Core.Constants;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for CtcCustomsOfficeTransitLookup Lookup
    /// </summary>
    public class CtcCustomsOfficeTransitLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Customs Office of Transit";
            }
        }

        /// <summary>
        /// View Description - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a customs office by reference or name.";
            }
        }

        /// <summary>
        /// The main query. Filters "ReferenceNumber" and "OfficeName" - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get { return new[] { "ReferenceNumber", "OfficeName" }; }
        }

        /// <summary>
        /// View to be used to build grid - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcCustomsOfficeTransitLookupGridBuilderName; }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get { return 292; }
        }
        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get { return string.Empty; }
        }

        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CtcCustomsOfficeTransitLookupInformation"
        /// </summary>
        public CtcCustomsOfficeTransitLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([ReferenceNumber] Like '%{0}%' OR [OfficeName] Like '%{0}%')");
        }
    }
}
