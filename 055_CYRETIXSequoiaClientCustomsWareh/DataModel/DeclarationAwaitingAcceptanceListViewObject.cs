/*
 * List row for a declaration awaiting acceptance, identified by either DeclarationId or
 * CdsDeclarationId, with a display DUCR built on demand.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel
{
    public class DeclarationAwaitingAcceptanceListViewObject : IDeclarationAwaitingAcceptanceListItem
    {
        private string m_FullDucr;

        /// <summary>
        /// Uses DeclarationId when it has a value, otherwise CdsDeclarationId. If both are null,
        /// reading CdsDeclarationId.Value throws InvalidOperationException, so every row needs at
        /// least one of the two set.
        /// </summary>
        public Guid PrimaryKey 
        {
            get
            {
                return DeclarationId == null ? CdsDeclarationId.Value : DeclarationId.Value;
            }
        }

        public string WarehouseAuthorisation { get; set; }
        public string DeclarationType { get; set; }
        public string BadgeCode { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string TraderReference { get; set; }
        public string DefermentNumber { get; set; }
        public string ConsignorName { get; set; }
        public string ConsigneeName { get; set; }
        public string DeclarantName { get; set; }
        public string DeclarationStatus { get; set; }
        public string StockNumber { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public Guid RemovalStateID { get; set; }
        public Guid? DeclarationId { get; set; }
        public Guid? CdsDeclarationId { get; set; }

        /// <summary>
        /// Built on first read and then cached in m_FullDucr. Once a non-empty value is cached,
        /// later changes to the UCR or part number don't show; an empty result is rebuilt on each
        /// read.
        /// </summary>
        public string FullDucrToDisplay
        {
            get
            {
                if(string.IsNullOrEmpty(m_FullDucr))
                {
                    return BuildFullDucr();
                }

                return m_FullDucr;
            }
        }

        private string BuildFullDucr()
        {
            var sb = new StringBuilder();
            sb.Append(DeclarationUcr);

            if (!string.IsNullOrEmpty(DeclarationUcrPartNumber))
            {
                // For UCR ABC123 and part number 7 the result is 'ABC123 / 7'; with no part number
                // it is just 'ABC123'.
                sb.Append(string.Format(" / {0}", DeclarationUcrPartNumber));
            }

            m_FullDucr = sb.ToString();

            return m_FullDucr;
        }
    }
}
