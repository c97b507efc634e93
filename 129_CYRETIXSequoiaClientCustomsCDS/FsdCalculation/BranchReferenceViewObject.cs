/*
 * Wraps a warehouse default branch reference for display, exposing its code and a combined label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public class BranchReferenceViewObject
    {
        public ICdsCrmCfspWarehouseDefaultBranchReference WrappedEntity { get; private set; }

        public string Code
        {
            get { return WrappedEntity.Code; }
        }

        public BranchReferenceViewObject(ICdsCrmCfspWarehouseDefaultBranchReference branchReference)
        {
            WrappedEntity = branchReference;
        }

        public override string ToString()
        {
            // The label is the code, " - ", then the customer's name, so code B1 with customer
            // North reads "B1 - North".
            return string.Format("{0} - {1}", WrappedEntity.Code, WrappedEntity.Customer.Name);
        }
    }
}
