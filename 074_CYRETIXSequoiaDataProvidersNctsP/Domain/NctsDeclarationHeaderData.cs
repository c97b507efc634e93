/*
 * Declaration data carried through the contract interfaces. A declaration owns a header with a
 * security indicator and a list of items, and each item owns a list of special mentions that point
 * back to it by NctsDeclarationItemId. All members are auto-properties with no behaviour, so the
 * header and the lists are null until assigned.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsSpecialMentionData : INctsSpecialMentionData
    {
        public Guid SpecialMentionId { get; set; }
        public Guid NctsDeclarationItemId { get; set; }
        public Guid? CountryId { get; set; }
        public string SpecialMentionCode { get; set; }
        public string AdditionalInformation { get; set; }
        public bool? IsExportFromEc { get; set; }
    }

    public class NctsDeclarationHeaderData : INctsDeclarationHeaderData
    {
        public Guid NctsDeclarationHeaderId { get; set; }
        public bool? SecurityIndicator { get; set; }
    }

    public class NctsDeclarationItemData : INctsDeclarationItemData
    {
        public Guid NctsDeclarationItemId { get; set; }
        public int ItemNumber { get; set; }
        public System.Collections.Generic.IList<INctsSpecialMentionData> SpecialMentions { get; set; }
    }

    public class NctsDeclarationData : INctsDeclarationData
    {
        public Guid NctsDeclarationId { get; set; }
        public Guid NctsDeclarationStatusId { get; set; }
        public INctsDeclarationHeaderData Header { get; set; }
        /// <summary>
        /// An int, matching the int RowVersion columns on the table classes in this folder.
        /// </summary>
        public int RowVersion { get; set; }
        public System.Collections.Generic.IList<INctsDeclarationItemData> Items { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
    }
}
