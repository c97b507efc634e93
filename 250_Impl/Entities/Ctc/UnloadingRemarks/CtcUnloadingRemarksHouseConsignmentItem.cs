/*
 * Represents one goods item in a house consignment under unloading remarks, holding its numbers,
 * description, codes, masses, packaging and documents. Its one piece of behaviour is in
 * GoodsDescription, where every non-null value passes through ApplyCharacterMaskFilter with a
 * fixed mask before it is stored.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.UnloadingRemarks
{
    public class CtcUnloadingRemarksHouseConsignmentItem : ICtcUnloadingRemarksHouseConsignmentItem
    {
        /// <summary>
        /// Written as the body of a regular-expression character class with backslash escapes, and
        /// passed to ApplyCharacterMaskFilter unchanged.
        /// </summary>
        private const string GoodsDescriptionMask = "A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\\r\n";

        #region ICtcUnloadingRemarksHouseConsignmentItem Members

        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public int? GoodsItemNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }

        private string m_GoodsDescription;

        public string GoodsDescription
        {
            get { return m_GoodsDescription; }
            // Filtering happens once, on assignment, so the getter simply returns the stored
            // result. A null value is stored as null without calling the extension.
            set { m_GoodsDescription = value == null ? null : value.ApplyCharacterMaskFilter(GoodsDescriptionMask); }
        }

        public string CusCode { get; set; }
        public string CommodityCode { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public string UniqueConsignmentReference { get; set; }
        /// <summary>
        /// A plain bool, so a new item starts as not deleted (false).
        /// </summary>
        public bool IsDeleted { get; set; }

        public List<ICtcPackaging> PackagesAndMarks { get; set; }
        public List<ICtcUnloadingRemarksSupportingDocument> SupportingDocuments { get; set; }
        public List<ICtcDocument> TransportDocuments { get; set; }
        public List<ICtcDocument> AdditionalReference { get; set; }

        #endregion

        #region Constructor

        public CtcUnloadingRemarksHouseConsignmentItem()
        {
            PackagesAndMarks = new List<ICtcPackaging>();
            SupportingDocuments = new List<ICtcUnloadingRemarksSupportingDocument>();
            TransportDocuments = new List<ICtcDocument>();
            AdditionalReference = new List<ICtcDocument>();
        }

        #endregion
    }
}
