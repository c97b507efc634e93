/*
 * Behaviour for the ERTSUFO validation context, keeping every ErtsBehaviourBase rule unchanged and
 * adding no overrides.
 */
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class FreightOnlyBehaviour : ErtsBehaviourBase
    {
        public override string ValidationContext
        {
            get { return "ERTSUFO"; }
        }

        public FreightOnlyBehaviour(ErtsInventory currentRecord) : 
            base(currentRecord){}
    }
}
