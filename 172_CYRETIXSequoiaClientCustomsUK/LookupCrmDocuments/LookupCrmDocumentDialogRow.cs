// Written for the build: the row of the account (CRM) document lookup dialog, which LookupCrmDocumentPresenter makes for each
// document of the declaration's parties and the editors cast the chosen rows back to; no file of the first commit holds it.
// Each row shows its CRM document and the party it belongs to, and the user ticks the rows to copy onto the declaration.
namespace CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments
{
    using CYRETIX.Sequoia.BusinessObjectModel;

    public class LookupCrmDocumentDialogRow : ILookupCrmDocumentDialogRow
    {
        public LookupCrmDocumentDialogRow(CrmDocument crmDocument, PartyType partyType)
        {
            this.CrmDocument = crmDocument;
            this.PartyType = partyType;
        }

        public bool Selected { get; set; }

        public CrmDocument CrmDocument { get; private set; }

        public PartyType PartyType { get; set; }

        public string DocumentName
        {
            get { return this.DocumentCode.IsBusinessObjectNull() ? null : this.DocumentCode.Description; }
        }

        public DocumentCode DocumentCode
        {
            get { return this.CrmDocument.DocumentCode; }
        }

        public DocumentStatus DocumentStatus
        {
            get { return this.CrmDocument.DocumentStatus; }
        }

        public string DocumentReference
        {
            get { return this.CrmDocument.Reference; }
        }

        public string DocumentPart
        {
            get { return this.CrmDocument.Part; }
        }

        public double? DocumentQuantity
        {
            get { return this.CrmDocument.Quantity; }
        }

        public string DocumentReason
        {
            get { return this.CrmDocument.Reason; }
        }
    }
}
