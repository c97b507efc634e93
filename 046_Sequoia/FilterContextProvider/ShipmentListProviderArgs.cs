/*
 * Names the folder whose shipment list is filtered; an empty id gives no filter.
 */
using System;

namespace CYRETIX.Sequoia.Client.Core.FilterContextProvider
{
    public class ShipmentListProviderArgs
    {
        public Guid FolderId { get; set; }
    }
}
