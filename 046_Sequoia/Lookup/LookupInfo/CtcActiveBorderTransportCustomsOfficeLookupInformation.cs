using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Core.Constants;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for CTCActiveBorderTransportCustomsOfficeLookup Lookup
    /// </summary>
    public class CtcActiveBorderTransportCustomsOfficeLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Active Border Transport Means Customs Office";
            }
        }

        /// <summary>
        /// View Description - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a customs office by reference or name.";
            }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Name" - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get { return new[] { "Code", "Name" }; }
        }

        /// <summary>
        /// View to be used to build grid - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcActiveBorderTransportCustomsOfficeLookupGridBuilderName; }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get { return 370; }
        }

        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get { return "CtcActiveBorderTransportCustomsOfficeLookupInformation"; }
        }

        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CtcActiveBorderTransportCustomsOfficeLookupInformation"
        /// </summary>
        public CtcActiveBorderTransportCustomsOfficeLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' OR [Name] Like '%{0}%')");
        }
    }
}
