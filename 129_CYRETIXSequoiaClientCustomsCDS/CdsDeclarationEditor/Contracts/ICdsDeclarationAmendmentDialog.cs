/*
 * Dialog contract for amending a declaration. It is bound to an amendment view object, and
 * ISynchronizeInvoke lets callers marshal calls onto its thread.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationAmendmentDialog : IViewInfoProvider, ISynchronizeInvoke
    {
        #region Methods

        void SetBindingSource(CdsDeclarationAmendmentViewObject viewObject);
        void SetPresenter(ICdsDeclarationAmendmentPresenter presenter);

        #endregion
    }
}
