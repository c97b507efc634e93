/*
 * Declares the goods location view. It joins window closing and closed notifications, view info,
 * cross-thread invocation and asynchronous data. It binds a goods location view object, validates
 * and switches edit mode.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GoodsLocationEditor
{
    public interface ICdsGoodsLocationView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        void SetPresenter(ICdsGoodsLocationPresenter presenter);
        bool Validate();
        void SetBindingSource(CdsGoodsLocationViewObject viewObject);
        void SetEditMode(EditMode editMode);
    }
}
