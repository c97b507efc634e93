/*
 * Describes a declaration summary row. Party names, UCR values, trader reference, customs status
 * and route are held as strings, alongside CreatedOn and an ItemCount.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    public interface IUnassignedChiefDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarationType { get; set; }
        string ConsignorName { get; set; }
        string ConsigneeName { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPartNumber { get; set; }
        string MasterUcr { get; set; }
        string TraderReference { get; set; }
        DateTime CreatedOn { get; set; }
        string CustomsStatus { get; set; }
        string EntryRoute { get; set; }
        /// <summary>
        /// ItemCount is a plain int, so zero is the only way to show no items.
        /// </summary>
        int ItemCount { get; set; }
    }
}
