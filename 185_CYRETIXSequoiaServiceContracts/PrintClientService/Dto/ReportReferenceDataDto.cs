/*
 * Report reference data that can form a tree through its child list. It is marked only for binary
 * serialization, with no DataContract or protobuf attributes. ReportReferenceDataDtoMapper walks
 * this tree recursively.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto
{
    [System.Serializable]
    public class ReportReferenceDataDto
    {
        public string Author { get; set; }
        public string PrintClientName { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Typed as object, so its shape depends on whatever the caller places in it.
        /// </summary>
        public object ReportDataSource { get; set; }
        public string ReportName { get; set; }
        public string UserRole { get; set; }
        public string BadgeCode { get; set; }
        public string ChildTemplatePath { get; set; }
        /// <summary>
        /// Each child is another full reference record, which gives a tree of any depth.
        /// </summary>
        public IList<ReportReferenceDataDto> ChildReportReferenceData { get; set; }
        public System.Guid EntityId { get; set; }
        public System.Guid SiteId { get; set; }
        public System.Guid UserId { get; set; }
        public bool SuppressPrint { get; set; }
        public bool PrintLandscape { get; set; }
        public bool SuppressDocumentStoreEventPublication { get; set; }

        /// <summary>
        /// Starting with an empty list means a fresh instance has zero children rather than null.
        /// </summary>
        public ReportReferenceDataDto()
        {
            ChildReportReferenceData = new List<ReportReferenceDataDto>();
        }
    }
}
