/*
 * Fills the consignment-detail section of the entry exception report from the declaration header
 * and the acceptance response. Which fields are read and how they are checked depends on the
 * report sub-type string. "DTI-E0" shows the consignee party and blanks the status. "DTI-P3" sends
 * the inventory system identity and goods location through CheckMandatoryValue, and it blanks and
 * logs the goods arrival time when none is present. All other sub-types copy those values as they
 * are.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.EntryExceptionReport
{
    public class ConsignmentDetailTags : TagSetter<EntryExceptionReportTags>
    {
        /// <summary>
        /// Compared by exact string equality against "DTI-E0" and "DTI-P3" in several setters
        /// below.
        /// </summary>
        private readonly string m_ReportSubType;

        public ConsignmentDetailTags(EntryExceptionReportTags tags, 
            DeclarationTextReportBase reportBase, 
            SadAcceptanceResponse responseData,
            string reportSubType)
            : base(tags, reportBase, responseData)
        {
            m_ReportSubType = reportSubType;
        }

        public override void SetTags()
        {
            SetDeclnUcr1Tag();
            SetDeclnUcr2Tag();
            SetMrnTag();
            SetConsigneeConsignorFieldTags();
            SetMasterUcrTag();
            SetInvySysIdTag();
            SetGdsLocnCodeTag();
            SetSOETag();
            SetTotPkgs();
            SetGdrArrDtmTags();
        }

        private void SetDeclnUcr1Tag()
        {
            // The declaration UCR is always checked as mandatory with maximum length 35, whatever
            // the sub-type.
            TagsDictionary.DeclnUcr1 =
                ReportBase.CheckMandatoryValue(Declaration.SadHeader.DeclarationUcr,
                                       EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, 35);
        }

        private void SetDeclnUcr2Tag()
        {
            // A null or empty part number leaves DeclnUcr2 unset rather than storing a blank.
            if (string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber))
                return;

            // Only the first three characters are kept; for example "1234" becomes "123", while
            // "12" is stored as is.
            TagsDictionary.DeclnUcr2 =
                Declaration.SadHeader.DeclartionUcrPartNumber.Length > 3
                    ? Declaration.SadHeader.DeclartionUcrPartNumber.Substring(0,3)
                    : Declaration.SadHeader.DeclartionUcrPartNumber;
        }

        private void SetMrnTag()
        {
            TagsDictionary.Mrn = ResponseData.Mrn;
        }

        private void SetConsigneeConsignorFieldTags()
        {
            // Only "DTI-E0" shows the consignee; every other sub-type shows the consignor, and the
            // label text changes with it.
            if (m_ReportSubType == "DTI-E0")
            {
                SetConsigneeFieldTags();
                return;
            }

            SetConsignorFieldTags();
        }

        private void SetConsignorFieldTags()
        {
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
            // Only for "DTI-P3" is the inventory system identity checked, with maximum length 4.
            if (m_ReportSubType == "DTI-P3")
            {
                TagsDictionary.InvySysId =
                ReportBase.CheckMandatoryValue(ResponseData.InventorySystemIdentity,
                                       EntityPropertyDescriptors.SadAcceptanceResponse.InventorySystemIdentity.Name, 4);
            }
            else
            {
                TagsDictionary.InvySysId = ResponseData.InventorySystemIdentity;
            }
        }

        private void SetGdsLocnCodeTag()
        {
            if (m_ReportSubType == "DTI-P3")
            {
                // The goods location code is checked with maximum length 17 only for "DTI-P3".
                TagsDictionary.GdsLocnCode =
                ReportBase.CheckMandatoryValue(ResponseData.GoodsLocationCode,
                                       EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationCode.Name, 17);
            }
            else
            {
                TagsDictionary.GdsLocnCode =  ResponseData.GoodsLocationCode;
            }
        }

        private void SetSOETag()
        {
            // For "DTI-E0", or when the status code is null or empty, the label and value are
            // replaced by spaces instead of being left out.
            if (m_ReportSubType == "DTI-E0" || string.IsNullOrEmpty(ResponseData.StatusOfExportEntry.Code))
            {
                // Six spaces, the length of the word "Status", so the blank takes the same width
                // as the label.
                TagsDictionary.StatusLabel = new string(' ', 6);
                TagsDictionary.Soe = " ";
            }
            else
            {
                TagsDictionary.StatusLabel = "Status";
                TagsDictionary.Soe = ResponseData.StatusOfExportEntry.Code;
            }
           
        }

        private void SetTotPkgs()
        {
            TagsDictionary.TotPkgs = Declaration.TotalNumberOfPackages;
        }

        private void SetGdrArrDtmTags()
        {
            // Date and time are copied only when GoodsArrivalInland has a value.
            if (Declaration.SadHeader.GoodsArrivalInland.HasValue)
            {
                TagsDictionary.GdsArrDtmDate = Declaration.SadHeader.GoodsArrivalInlandDate;
                TagsDictionary.GdsArrDtmTime = Declaration.SadHeader.GoodsArrivalInlandTime;
            }
            else if(m_ReportSubType == "DTI-P3")
            {
                // For "DTI-P3" with no arrival value, fixed blanks of 5 and 10 spaces fill the
                // date and time, and the missing field name is logged. Other sub-types leave both
                // tags unset.
                TagsDictionary.GdsArrDtmDate = new string(' ', 5);
                TagsDictionary.GdsArrDtmTime = new string(' ', 10);
                    
                ReportBase.LogErrorMessage(EntityPropertyDescriptors.SadHeader.GoodsArrivalInland.Name);   
            }
        }
    }
}
