using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Core.Constants;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for CtcDispatchCountriesCountryCodeLookup Lookup
    /// </summary>
    public class CtcDispatchCountryCodeLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Dispatch Country";
            }
        }

        /// <summary>
        /// View Description - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a country by code or name.";
            }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Description" - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get { return new[] { "Code", "Name" }; }
        }

        /// <summary>
        /// View to be used to build grid - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcDispatchCountryCodeLookupGridBuilderName; }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get { return 292; }
        }
        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get { return "DispatchCountry"; }
        }

        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CtcDispatchCountryCodeLookupInformation"
        /// </summary>
        public CtcDispatchCountryCodeLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");
        }
    }
}
