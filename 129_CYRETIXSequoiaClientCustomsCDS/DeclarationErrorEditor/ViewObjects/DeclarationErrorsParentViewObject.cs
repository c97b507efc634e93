/*
 * Holds the declaration errors for one movement reference number, ready for WinForms data binding.
 * The constructor wraps each incoming error in its original order and passes the entities provider
 * on so that errors without groups can get a placeholder. It then points a BindingSource at the
 * filled list. A null errors list throws at the foreach.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor.ViewObjects
{
    public class DeclarationErrorsParentViewObject
    {
        public string MovementReferenceNumber { get; }

        public IList<DeclarationErrorViewObject> Errors { get; } = new BindingList<DeclarationErrorViewObject>();

        public BindingSource ErrorsBindingSource { get; }

        public DeclarationErrorsParentViewObject(IList<ICdsError> errors, string movementReferenceNumber, IDomainEntitiesProvider domainEntitiesProvider)
        {
            MovementReferenceNumber = movementReferenceNumber;

            foreach (ICdsError error in errors)
            {
                var viewObject = new DeclarationErrorViewObject(error, domainEntitiesProvider);
                Errors.Add(viewObject);
            }

            // The source wraps the BindingList itself, so later changes to Errors raise
            // list-changed notifications through it to bound controls.
            ErrorsBindingSource = new BindingSource
            {
                DataSource = Errors
            };
        }      
    }
}
