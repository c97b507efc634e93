/*
 * View contract for account notes. It binds to a BindingList of CRM account note view objects, so
 * the list can be changed in place, and receives its presenter.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AccountNotes;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsAccountNoteView : IViewInfoProvider, IBaseAsynchronousDataView, ISequoiaView
    {
        #region Methods

        void SetBindingSource(BindingList<CrmAccountNoteViewObject> bindingSource);
        void SetPresenter(ICdsAccountNotePresenter presenter);

        #endregion
    }
}
