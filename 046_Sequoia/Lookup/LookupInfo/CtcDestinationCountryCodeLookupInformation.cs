using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Core.Constants;


namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for CtcDestinationCountriesCountryCodeLookup Lookup
    /// </summary>
    public class CtcDestinationCountryCodeLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Destination Country";
            }
        }

        /// <summary>
        /// View Description - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a Country by code or name.";
            }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Description" - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get { return new[] { "Code", "Name" }; }
        }

        /// <summary>
        /// View to be used to build grid - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcDestinationCountryCodeLookupGridBuilderName; }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get { return 292; }
        }
        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get { return "DestinationCountry"; }
        }

        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CtcDestinationCountryCodeLookupInformation"
        /// </summary>
        public CtcDestinationCountryCodeLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");
        }
    }
}
