using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for Measurement Unit Lookup
    /// </summary>
    public class CdsMeasurementUnitLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "CdsMeasurementUnitLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Measurement Units";
            }
        }
        /// <summary>
        /// View Description - "CdsMeasurementUnitLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a Measurment Unit by Code or Description";
            }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Description" - "CdsMeasurementUnitLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "CdsMeasurementUnitLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get
            {
                return new[] { "Code", "Description" };
            }
        }

        /// <summary>
        /// View to be used to build grid - "CdsMeasurementUnitLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get
            {
                return "grid://cdsMeasurementUnitLookupGridBuilder";
            }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "CdsMeasurementUnitLookupInformation"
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
        /// - "CdsMeasurementUnitLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get
            {
                return 470;
            }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "CdsMeasurementUnitLookupInformation"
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
        /// - "CdsMeasurementUnitLookupInformation"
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
        /// Constructor - "CdsMeasurementUnitLookupInformation"
        /// </summary>
        public CdsMeasurementUnitLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
