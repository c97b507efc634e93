/*
 * List row for stock whose details are incomplete, keyed by its stock header so that PrimaryKey is
 * the StockHeaderId, with the duty status shown as resource text.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel
{
    public class IncompleteStockItemViewObject: IStockDetailsIncompleteListItem
    {
        /// <summary>
        /// PrimaryKey has no field of its own and changes whenever StockHeaderId is set.
        /// </summary>
        public Guid PrimaryKey { get { return StockHeaderId; } }
        public Guid StockHeaderId { get; set; }
        public string StockNumber { get; set; }

        public string Authorisation { get; set; }
        public string Site { get; set; }
        public string Depositor { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public string CustomerReference { get; set; }
        public bool IsDutyPaid { get; set; }
        public bool StockDetailsComplete { get; set; }
        public DateTime IntoWarehouse { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }

        /// <summary>
        /// True gives DutyPaidDescription and false gives DutyUnpaidDescription, the same resource
        /// texts FindWarehouseStockViewObject uses for its duty status.
        /// </summary>
        public string FormattedDutyStatus
        {
            get
            {
                return IsDutyPaid
                    ? Properties.Resources.DutyPaidDescription
                    : Properties.Resources.DutyUnpaidDescription;
            }
        }
    }
}
