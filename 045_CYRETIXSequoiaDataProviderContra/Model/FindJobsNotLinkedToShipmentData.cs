/*
 * Declares one page of jobs not linked to a shipment, plus an IsLastPage flag for paging.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System.Collections.Generic;

    public interface IFindJobsNotLinkedToShipmentData
    {
        bool IsLastPage { get; set; }        
        IList<IJobNotLinkedToShipmentData> JobsNotLinkedToShipment { get; set; }
    }
}
