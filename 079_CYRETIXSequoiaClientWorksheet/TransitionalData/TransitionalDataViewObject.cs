/*
 * Holds the header fields and the rows used to create transitional worksheet data, and satisfies
 * IWorksheetCustomer through its customer code and name. It contains no logic beyond giving each
 * new instance an empty row list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
    public class TransitionalDataViewObject : IWorksheetCustomer
    {
        public string WorksheetReference { get; set; }
        public string WorksheetType { get; set; }
        public string CustomerShortCode { get; set; }
        public string CustomerName { get; set; }
        public string InvoiceNumber { get; set; }
        public string ShipmentMaster { get; set; }
        public string ShipmentHouse { get; set; }
        public string TransportIdentifier { get; set; }
        /// <summary>
        /// The nullable date and mass hold null when no value is set.
        /// </summary>
        public DateTime? ShipmentDate { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string WarehouseIdentity { get; set; }
        public string WarehouseSite { get; set; }
        public string IncoTerm { get; set; }
        public string IncoTermLocation { get; set; }
        public string SupplierShortCode { get; set; }
        public bool AutoPopulateDeclarationTaxlines { get; set; }
        public decimal? NetMass { get; set; }

        /// <summary>
        /// Returns the instance itself as a property value.
        /// </summary>
        public TransitionalDataViewObject Self
        {
            get { return this; }
        }

        /// <summary>
        /// The setter is private and the constructor always assigns a new list, so the list is
        /// never null. Callers add to it rather than replace it.
        /// </summary>
        public IList<CYRETIX.Sequoia.Client.Worksheet.DataModel.TransitionalRow> WorksheetRows { get; private set; }
        public bool AutoFinalise { get; set; }

        public TransitionalDataViewObject()
        {
            WorksheetRows = new List<CYRETIX.Sequoia.Client.Worksheet.DataModel.TransitionalRow>();
        }
    }
}
