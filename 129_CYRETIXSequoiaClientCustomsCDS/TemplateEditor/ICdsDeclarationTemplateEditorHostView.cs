/*
 * Declares the template editor host view, combining invoke marshalling, the shared view interfaces
 * and IRegimeManageableView. It hosts header and item page controls passed as object, links back
 * to its presenter, binds a template view object and can hide the regime control.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    public interface ICdsDeclarationTemplateEditorHostView : ISynchronizeInvoke, ISequoiaView, IRegimeManageableView, IBaseAsynchronousDataView
    {
        void SetHeaderPage(object controlToDisplay);
        void SetItemPage(object controlToDisplay);
        void SetPresenter(ICdsDeclarationTemplateEditorHostPresenter hostPresenter);
        void SetViewCaption(string caption);
        void SetBindingSource(CdsDeclarationTemplateViewObject viewObject);
        void HideDeclarationRegimeControl();
    }
}
