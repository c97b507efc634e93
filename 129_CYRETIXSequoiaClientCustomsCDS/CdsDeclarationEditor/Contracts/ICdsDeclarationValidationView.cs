/*
 * Validation view contract that receives its presenter through SetPresenter and hosts a grid
 * control passed as object. ISynchronizeInvoke lets calls be marshalled onto the view's thread.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationValidationView : ISynchronizeInvoke, ISequoiaView, IViewInfoProvider, IBaseAsynchronousDataView
    {
        void SetPresenter(ICdsDeclarationValidationPresenter validationPresenter);
        void SetValidationGridControl(object controlToHost);
    }
}
