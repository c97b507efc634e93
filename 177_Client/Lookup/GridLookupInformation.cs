/*
 * Immutable description of a grid lookup. It holds the lookup type, the property of interest on
 * that type, and the name of the grid property bound to it.
 */
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    public class GridLookupInformation : IGridLookupInformation
    {
        /// <summary>
        /// The gridPropertyName argument is stored as GridBoundPropertyName.
        /// </summary>
        public GridLookupInformation(Type lookupType, string lookupPropertyOfInterest, string gridPropertyName)
        {
            LookupType = lookupType;
            LookupPropertyOfInterest = lookupPropertyOfInterest;
            GridBoundPropertyName = gridPropertyName;
        }

        public Type LookupType { get; }
        public string LookupPropertyOfInterest { get; }
        public string GridBoundPropertyName { get; }
    }
}
