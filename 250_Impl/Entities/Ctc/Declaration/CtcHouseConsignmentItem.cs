/*
 * Holds one goods item of a house consignment: numbering, type, countries, consignee, commodity
 * codes, masses, potential duty and value figures, and lists of packaging, documents and
 * additional information. Its only logic is in GoodsDescription, whose setter runs every non-null
 * value through the ApplyCharacterMaskFilter extension with a fixed character mask before storing
 * it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    public class CtcHouseConsignmentItem: ICtcHouseConsignmentItem
    {
        #region GoodsDescription Property
        // property fields
        private string m_GoodsDescription;
        // mask for against unallowed andwanted characters
        private const string GoodsDescriptionMask =
            "A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_" +
            "#&%" +
            "\\*;<>\\\\\r\n";

        public string GoodsDescription
        {
            get { return m_GoodsDescription; }
            // Null is stored as null without calling the filter; any other string is stored as the
            // filter's result, so reading the property back returns that result, not necessarily
            // the assigned text.
            set { m_GoodsDescription = value == null ? null : value.ApplyCharacterMaskFilter(GoodsDescriptionMask); }
        }
        #endregion

        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// / It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public int? GoodsItemNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
        public string Type { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string TraderReferenceUcr { get; set; }
        public ICtcParty Consignee { get; set; }

        public string CusCode { get; set; }
        public string CommodityCode { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? SupplementaryUnits { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }

        public List<ICtcSupplyChainActor> AdditionalSupplyChainActors { get; set; } = new List<ICtcSupplyChainActor>();
        public List<ICtcDangerousGoods> DangerousGoods { get; set; } = new List<ICtcDangerousGoods>();

        /// <summary>
        /// The potential duty, VAT, other and guarantee amounts are stored independently; nothing
        /// here totals them into PotentialGuaranteeAmount.
        /// </summary>
        public decimal? PotentialDuty { get; set; }
        public decimal? PotentialVat { get; set; }
        public decimal? PotentialOther { get; set; }
        public decimal? PotentialGuaranteeAmount { get; set; }
        public decimal? ValueInGbp { get; set; }

        public List<ICtcPackaging> PackagesAndMarks { get; set; } = new List<ICtcPackaging>();
        public List<ICtcHouseItemPreviousDocument> PreviousDocuments { get; set; } = new List<ICtcHouseItemPreviousDocument>();
        public List<ICtcSupportingDocument> SupportingDocuments { get; set; } = new List<ICtcSupportingDocument>();
        public List<ICtcDocument> TransportDocuments { get; set; } = new List<ICtcDocument>();
        public List<ICtcDocument> AdditionalReferences { get; set; } = new List<ICtcDocument>();

        public List<ICtcAdditionalInformation> AdditionalInformation { get; set; } = new List<ICtcAdditionalInformation>();
    }
}
