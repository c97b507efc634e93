/*
 * Fills the consignment section of an action movement report by copying declaration and acceptance
 * response fields into the shared ActionMovementReportTags object. SetTags runs a fixed list of
 * private setters, and each one reads Declaration or ResponseData and writes its own tags. The
 * report subtype string decides which fields are passed through ReportBase.CheckMandatoryValue,
 * which get blank placeholders plus a logged error, and which are skipped. A subtype is tested
 * either by exact match or by whether it contains E, N or X, so "DTI-E5" and "DTI-N3" take the
 * consignee path and "DTI-S3" takes the consignor path.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.ActionMovementReport
{
    [Serializable]
    public class ConsignmentDetailTags : TagSetter<ActionMovementReportTags>
    {
        /// <summary>
        /// Read by most setters for the life of the object. It must be non-null, because several
        /// setters call Contains on it.
        /// </summary>
        private readonly string m_ReportSubType;

        public ConsignmentDetailTags(ActionMovementReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, string reportSubType)
            : base(tags, reportBase, responseData)
        {
            m_ReportSubType = reportSubType;
        }

        /// <summary>
        /// No setter reads a tag that another setter writes, so reordering these calls changes no
        /// tag value.
        /// </summary>
        public override void SetTags()
        {
            SetDeclnUcr1Tag();
            SetDeclnUcr2Tag();
            SetMrnTag();
            SetConsigneeConsignorFieldTags();
            SetMasterUcrTag();
            SetInvySysIdTag();
            SetMovtRefTag();
            SetGdsLocnCodeTag();
            SetSOETag();
            SetTotPkgs();
            SetGdrArrDtmTags();
        }

        private void SetDeclnUcr1Tag()
        {
            // The declaration UCR goes through the mandatory check for every subtype.
            TagsDictionary.DeclnUcr1 = ReportBase.CheckMandatoryValue(Declaration.SadHeader.DeclarationUcr, EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, 35);
        }
        
        private void SetDeclnUcr2Tag()
        {
            // A null or empty part number leaves DeclnUcr2 as it was, rather than writing an empty
            // string.
            if (string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber))
            {
                return;
            }
            // Keeps at most the first three characters: "12345" becomes "123", while "7" is copied
            // unchanged.
            TagsDictionary.DeclnUcr2 = Declaration.SadHeader.DeclartionUcrPartNumber.Length > 3 ? Declaration.SadHeader.DeclartionUcrPartNumber.Substring(0, 3) : Declaration.SadHeader.DeclartionUcrPartNumber;
        }

        private void SetMrnTag()
        {
            // Only DTI-S0 treats the MRN as mandatory; every other subtype copies it unchecked,
            // even when it is empty.
            if (m_ReportSubType == "DTI-S0")
            {
                TagsDictionary.Mrn = ReportBase.CheckMandatoryValue(ResponseData.Mrn, EntityPropertyDescriptors.SadAcceptanceResponse.Mrn.Name, 18);
            }
            else
            {
                TagsDictionary.Mrn = ResponseData.Mrn;
            }
        }

        private void SetConsigneeConsignorFieldTags()
        {
            // Contains looks at the whole string, but the "DTI-" prefix holds no E or N, so for
            // these subtypes it tests the code after the dash: "DTI-E5" picks the consignee and
            // "DTI-S0" picks the consignor.
            if (m_ReportSubType.Contains("E") || m_ReportSubType.Contains("N"))
            {
                SetConsigneeFieldTags();
            }
            else
            {
                SetConsignorFieldTags();
            }
        }

        private void SetConsignorFieldTags()
        {
            // The label switches with the party, so one set of tags serves both consignor and
            // consignee.
            TagsDictionary.ConsignLabel = "Consignor";
            TagsDictionary.ConsignTid = Declaration.SadHeader.ConsignorParty.TradersIdentityNumber;
            TagsDictionary.ConsignName = Declaration.SadHeader.ConsignorParty.Name;
        }

        private void SetConsigneeFieldTags()
        {
            TagsDictionary.ConsignLabel = "Consignee";
            TagsDictionary.ConsignTid = Declaration.SadHeader.ConsigneeParty.TradersIdentityNumber;
            TagsDictionary.ConsignName = Declaration.SadHeader.ConsigneeParty.Name;
        }

        private void SetMasterUcrTag()
        {
            TagsDictionary.MasterUcr = Declaration.SadHeader.MasterUcr;
        }

        private void SetInvySysIdTag()
        {
            TagsDictionary.InvySysId = ResponseData.InventorySystemIdentity;
        }

        private void SetMovtRefTag()
        {
            // Consignee subtypes (E or N) leave MovtRef as it was; only the other subtypes copy
            // the movement reference.
            if (m_ReportSubType.Contains("E") || m_ReportSubType.Contains("N"))
            {
                return;
            }
            TagsDictionary.MovtRef = ResponseData.MovementReference;
        }

        private void SetGdsLocnCodeTag()
        {
            // X subtypes and DTI-S5 require the goods location code; all others copy it unchecked.
            if (m_ReportSubType.Contains("X") || m_ReportSubType == "DTI-S5")
            {
                TagsDictionary.GdsLocnCode = ReportBase.CheckMandatoryValue(ResponseData.GoodsLocationCode, EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationCode.Name, 17);
            }
            else
            {
                TagsDictionary.GdsLocnCode = ResponseData.GoodsLocationCode;
            }
        }

        private void SetSOETag()
        {
            // DTI-S0 is tested first, so an empty status there logs an error instead of falling
            // into the blank branch below.
            if (m_ReportSubType == "DTI-S0")
            {
                if (string.IsNullOrEmpty(ResponseData.StatusOfExportEntry.Code))
                {
                    SetSoeTagsError();
                }
                else
                {
                    SetSOETagsWithData();
                }
            }
            else if (m_ReportSubType.Contains("E") || m_ReportSubType.Contains("N") || string.IsNullOrEmpty(ResponseData.StatusOfExportEntry.Code))
            {
                SetSoeTagsBlankPlaceholders();
            }
            else
            {
                SetSOETagsWithData();
            }
        }
        
        private void SetSoeTagsError()
        {
            TagsDictionary.StatusLabel = "Status";
            TagsDictionary.Soe = " ";
            ReportBase.LogErrorMessage(EntityPropertyDescriptors.StatusOfExportEntry.Code.Name);
        }

        private void SetSoeTagsBlankPlaceholders()
        {
            // Six spaces, the length of "Status", keep the label column the same width when the
            // label is hidden.
            TagsDictionary.StatusLabel = new string(' ', 6);
            TagsDictionary.Soe = " ";
        }

        private void SetSOETagsWithData()
        {
            TagsDictionary.StatusLabel = "Status";
            TagsDictionary.Soe = ResponseData.StatusOfExportEntry.Code;
        }

        private void SetTotPkgs()
        {
            // The package total is checked only for consignee (E or N) subtypes.
            if (m_ReportSubType.Contains("E") || m_ReportSubType.Contains("N"))
            {
                TagsDictionary.TotPkgs = ReportBase.CheckMandatoryValue(Declaration.TotalNumberOfPackages, EntityPropertyDescriptors.Declaration.TotalNumberOfPackages.Name, 7);
            }
            else
            {
                TagsDictionary.TotPkgs = Declaration.TotalNumberOfPackages;
            }
        }

        private void SetGdrArrDtmTags()
        {
            // A subtype not listed here, such as DTI-S0 or any E or N subtype, leaves both arrival
            // tags as they were.
            switch (m_ReportSubType)
            {
                case "DTI-S3":
                case "DTI-S4":
                case "DTI-S6":
                case "DTI-S8":
                case "DTI-S9":
                    SetGdrArrDtmTagsNormal();
                    break;
                case "DTI-X1":
                case "DTI-X5":
                case "DTI-X6":
                case "DTI-S5":
                    SetGdrArrDtmTagsMandatory();
                    break;
            }
        }

        private void SetGdrArrDtmTagsNormal()
        {
            // The tags are skipped only when both values are empty. If just one is present, both
            // are copied, so one tag can come out empty or null.
            if (string.IsNullOrEmpty(ResponseData.GoodsArrivalDate) && string.IsNullOrEmpty(ResponseData.GoodsArrivalTime))
            {
                return;
            }
            SetGdrArrDtmTagsWithValues();
        }
        
        private void SetGdrArrDtmTagsMandatory()
        {
            // Both date and time must be present. If either one is missing, both are blanked and a
            // single error is logged.
            if (!string.IsNullOrEmpty(ResponseData.GoodsArrivalDate) && !string.IsNullOrEmpty(ResponseData.GoodsArrivalTime))
            {
                SetGdrArrDtmTagsWithValues();
            }
            else
            {
                SetGdrArrDtmTagsWithPlaceholders();
            }
        }

        private void SetGdrArrDtmTagsWithValues()
        {
            TagsDictionary.GdsArrDtmDate = ResponseData.GoodsArrivalDate;
            TagsDictionary.GdsArrDtmTime = ResponseData.GoodsArrivalTime;
        }

        private void SetGdrArrDtmTagsWithPlaceholders()
        {
            // Ten and five spaces match the widths of a dd/MM/yyyy date and an HH:mm time.
            TagsDictionary.GdsArrDtmDate = new string(' ', 10);
            TagsDictionary.GdsArrDtmTime = new string(' ', 5);
            ReportBase.LogErrorMessage(EntityPropertyDescriptors.SadHeader.GoodsArrivalInland.Name);
        }
    }
}
