using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    /// <summary>
    /// A class to specify the arguments for manual account lookup.
    /// </summary>
    public class ManualAccountLookupArgs
    {
        /// <summary>
        /// Gets the existing filter text being used to filter result.
        /// </summary>
        public string FilterText { get; private set; }

        /// <summary>
        /// Gets the name of the control that is requesting the manual account lookup.
        /// </summary>
        /// <example>Valid values: ConsignorName, ConsigneeName</example>
        public string PropertyName { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="filterText">The existing filter text being used to filter result.</param>
        /// <param name="propertyName">The name of the control that is requesting the manual account lookup.</param>
        public ManualAccountLookupArgs(string filterText, string propertyName)
        {
            this.FilterText = filterText;
            this.PropertyName = propertyName;
        }
    }
}
