using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    /// <summary>
    /// Used for Method of Payment Lookup
    /// </summary>
    public class MethodOfPaymentLookupInformation : ILookupInformation
    {
        #region Properties from ILookupInformation

        /// <summary>
        /// View Title - "MethodOfPaymentLookupInformation"
        /// </summary>
        public string Title
        {
            get
            {
                return "Method of Payment";
            }
        }
        /// <summary>
        /// View Description - "MethodOfPaymentLookupInformation"
        /// </summary>
        public string Description
        {
            get
            {
                return "Search for a Method of Payment by Code or Description";
            }
        }

        /// <summary>
        /// The main query. Filters "Code" and "Description" - "MethodOfPaymentLookupInformation"
        /// </summary>
        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// List of columns to be must available to filter with the Filter textbox - "MethodOfPaymentLookupInformation"
        /// </summary>
        public string[] FilterColumns
        {
            get
            {
                return new[] { "Code", "Description" };
            }
        }

        /// <summary>
        /// View to be used to build grid - "MethodOfPaymentLookupInformation"
        /// </summary>
        public string GridBuilderName
        {
            get
            {
                return "grid://cdsMethodOfPaymentLookupGridBuilder";
            }
        }

        /// <summary>
        /// Lookup Screen width (only uses the width that it needs to be, not more)
        /// - "MethodOfPaymentLookupInformation"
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
        /// - "MethodOfPaymentLookupInformation"
        /// </summary>
        public int LookupHeight
        {
            get
            {
                return 470;
            }
        }

        /// <summary>
        /// For overriding the default view used for lookup - "MethodOfPaymentLookupInformation"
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
        /// - "MethodOfPaymentLookupInformation"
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
        /// Constructor - "MethodOfPaymentLookupInformation"
        /// </summary>
        public MethodOfPaymentLookupInformation()
        {
            //{0} is the filter value on the filter box
            this.SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
        }
    }
}
