using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Core.Constants;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for CtcSupplyChainActorRoleLookup Lookup
    /// </summary>
    public class CtcSupplyChainActorRoleLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public string Title
        {
            get { return "Additional Supply Chain Actor"; }
        }

        /// <summary>
        /// View Description - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public string Description
        {
            get { return "Search for a role by code or description."; }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Description" - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get { return new[] { "Code", "Description" }; }
        }

        /// <summary>
        /// View to be used to build grid - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get { return GridBuilderNames.CtcDeclarationSupplyChainActorRoleLookupGridBuilderName; }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public int LookupWidth
        {
            get { return 292; }
        }
        /// <summary>
        /// Lookup Screen height (only uses the height that it needs to be, not more)
        /// - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get { return 470; }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public string CustomLookupPresenterName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// For referenceing tools that needs it
        /// - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public string LookupInformationIdentifier
        {
            get { return string.Empty; }
        }

        #endregion Properties from ILookupInformation

        /// <summary>
        /// Constructor - "CtcSupplyChainActorRoleLookupInformation"
        /// </summary>
        public CtcSupplyChainActorRoleLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");
        }
    }
}
