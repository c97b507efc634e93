/*
 * Locks certain previous documents once the declaration has a movement reference number, leaving
 * the others editable.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour.Behaviours
{
    public class CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour : ICdsDeclarationViewBehaviour
    {
        public void ConfigureView(ViewLogicBehaviourController controller, ICdsDeclarationHeaderPresenter headerPresenter, ICdsDeclarationItemPresenter itemPresenter, CdsDeclarationViewObject viewObject)
        {
            if (string.IsNullOrEmpty(viewObject.MovementReferenceNumber))
                return;

            // Types DCR and DCS are locked at any level, while MCR is locked only at level "H".
            // The string comparisons are case sensitive, so "dcr" stays editable.
            foreach (var previousDocument in viewObject.PreviousDocuments.Where(x => "DCR" == x.Type || "DCS" == x.Type || ("MCR" == x.Type && "H" == x.Level)).ToArray())
                previousDocument.IsReadOnly = true;
        }
    }
}
