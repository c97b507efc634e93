/*
 * Wraps a branch reference entity and renders it as text: its branch reference code, a dash, then
 * its associated account name.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
    public class BranchReferenceViewObject
    {
        public BranchReferenceViewObject(ICrmBranchReference branchReference)
        {
            WrappedEntity = branchReference;
        }

        public ICrmBranchReference WrappedEntity { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} - {1}", WrappedEntity.BranchReferenceCode, WrappedEntity.AssociatedBranchReferenceAccountName);
        }
    }
}
