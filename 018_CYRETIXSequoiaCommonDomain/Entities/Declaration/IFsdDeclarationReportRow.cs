/*
 * One report row for an Fsd declaration, keyed by a required FsdDeclarationId, with entry
 * references and consignee details held as strings.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IFsdDeclarationReportRow : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarationType { get; set; }
        Guid FsdDeclarationId { get; set; }
        /// <summary>
        /// All three times are non-nullable DateTime, so an unset one reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        DateTime TaxPointTime { get; set; }
        DateTime EntryTime { get; set; }
        DateTime AcceptenceTime { get; set; }
        string EpuNumber { get; set; }
        string EntryNumber { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPart { get; set; }
        string JobReference { get; set; }
        string ConsigneeName { get; set; }
        string ConsigneeEori { get; set; }
    }
}
