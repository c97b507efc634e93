/*
 * Describes one grid lookup: the type it looks up, the property read from that type and the grid
 * property that property fills.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using System;

    public interface IGridLookupInformation
    {
        Type LookupType { get; }

        string LookupPropertyOfInterest { get; }

        string GridBoundPropertyName { get; }
    }
}
