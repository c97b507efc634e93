/*
 * Has the same fields as IJobNotAssociatedWithSafetyAndSecurityDeclarationData, here listing a job
 * not linked to an agent inventory.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobNotLinkedToAgentInventoryData
    {
        Guid JobHeaderId { get; set; }
        string JobReference { get; set; }
        string Customer { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
        Nullable<Int32> Packages { get; set; }
        string Consignor { get; set; }
        string Consignee { get; set; }
    }
}
