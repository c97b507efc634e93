/*
 * Collects pending changes to the receipts of one inventory record as a list of amendment objects
 * that can travel across a data contract. The coordinator keeps only a summary of the inventory.
 * Each call to AddNewReceipt, AmendExistingReceipt or DeleteExistingReceipt appends one amendment,
 * in call order, and nothing in these classes applies them. Each amendment holds summaries rather
 * than the receipt and location entities, plus two flags that tell a new receipt, an edit and a
 * deletion apart.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment
{
    //this should be internal but is a decorator class for the Receipt Amendment coordinator class externally so has to be marked public
    [System.Serializable]
    [DataContract]
    [KnownType(typeof(ReceiptAmendment))]
    public class ErtsReceiptAmendmentCoordinator : WcfObject
    {
        [DataMember]
        public BusinessObjectSummary ErtsInventoryRecord { get; private set; }

        /// <summary>
        /// This field is private but marked as a data member, so the amendments are serialized with
        /// the coordinator even though callers only see the read-only view.
        /// </summary>
        [DataMember]
        private List<ReceiptAmendment> m_Amendments = new List<ReceiptAmendment>();
        public ReadOnlyCollection<ReceiptAmendment> ReceiptAmendmentRecords
        {
            // Wraps the live list instead of copying it, so a view taken earlier also shows
            // amendments added later.
            get { return new ReadOnlyCollection<ReceiptAmendment>(m_Amendments); }
        }

        public ErtsReceiptAmendmentCoordinator(ErtsInventory ertsInventory)
        {
            ErtsInventoryRecord = BusinessObjectSummary.Create(ertsInventory);
        }

        public void AddNewReceipt(ErtsWarehouseLocation warehouseLocation, int piecesToReceive, string warehouseLocationReference)
        {
            // A new receipt has no existing receipt record, so the receipt summary stays null.
            var receiptAmendment = new ReceiptAmendment(null, warehouseLocation, piecesToReceive, warehouseLocationReference)
                                            {
                                                IsNewReceipt = true,
                                                IsForDeletion = false
                                            };

            m_Amendments.Add(receiptAmendment);

        }

        public void AmendExistingReceipt(ErtsInventoryReceipt receiptRecord, ErtsWarehouseLocation warehouseLocation, int piecesReceived, string warehouseLocationReference)
        {

            var receiptAmendment = new ReceiptAmendment(receiptRecord, warehouseLocation, piecesReceived, warehouseLocationReference)
            {
                IsNewReceipt = false,
                IsForDeletion = false
            };

            m_Amendments.Add(receiptAmendment);

        }

        public void DeleteExistingReceipt(ErtsInventoryReceipt ertsInventoryReceiptToDelete)
        {
            // A deletion needs only the receipt: location and reference are stored as null, and
            // the missing piece count becomes 0.
            var receiptAmendment = new ReceiptAmendment(ertsInventoryReceiptToDelete, null, null, null)
            {
                IsForDeletion = true,
                IsNewReceipt = false
            };

            m_Amendments.Add(receiptAmendment);
        }

    }

    [System.Serializable]
    public class ReceiptAmendment
    {
        public BusinessObjectSummary ErtsInventoryReceiptRecord { get; private set; }

        public BusinessObjectSummary ErtsWarehouseLocationRecord { get; private set; }

        public int NumberOfPiecesReceived { get; private set; }

        public string WarehouseLocationReference { get; private set; }

        public bool IsNewReceipt { get; set; }

        public bool IsForDeletion { get; set; }

        internal ReceiptAmendment(ErtsInventoryReceipt ertsInventoryReceipt, ErtsWarehouseLocation warehouseLocation,
                                  int? piecesReceived, string warehouseLocationReference)
        {
            if (ertsInventoryReceipt != null)
            {
                ErtsInventoryReceiptRecord = BusinessObjectSummary.Create(ertsInventoryReceipt);
            }
            if (warehouseLocation != null)
            {
                ErtsWarehouseLocationRecord = BusinessObjectSummary.Create(warehouseLocation);
            }
            // A null count, as a deletion sends, is stored as 0. A null receipt or location skips
            // BusinessObjectSummary.Create and leaves that summary null.
            NumberOfPiecesReceived = piecesReceived.HasValue ? piecesReceived.Value : 0;
            WarehouseLocationReference = warehouseLocationReference;
        }

    }
}
