/*
 * Report row for one declaration identified by FsdDeclarationId, carrying its type, entry and UCR
 * references, job reference and consignee. The three times are non-nullable DateTime values, so a
 * row that does not set them holds DateTime.MinValue.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class FsdDeclarationReportRow : IFsdDeclarationReportRow
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string DeclarationType { get; set; }
        public Guid FsdDeclarationId { get; set; }
        public DateTime TaxPointTime { get; set; }
        public DateTime EntryTime { get; set; }
        public DateTime AcceptenceTime { get; set; }
        public string EpuNumber { get; set; }
        public string EntryNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string JobReference { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeEori { get; set; }
    }
}
