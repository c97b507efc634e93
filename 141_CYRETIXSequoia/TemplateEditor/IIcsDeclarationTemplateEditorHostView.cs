/*
 * Declares the template editor window. It takes a presenter and a template view object, hosts
 * header and item page controls, and validates to a bool. Through ISynchronizeInvoke, calls from
 * worker threads can be marshalled onto its thread.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ics.TemplateEditor
{
    /// <summary>
    /// Provides the functional contract for the <see cref="IcsDeclarationTemplateEditorHostView"/>.
    /// </summary>
    public interface IIcsDeclarationTemplateEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        void SetPresenter(IIcsDeclarationTemplateEditorHostPresenter hostPresenter);

        void SetBindingSource(IcsDeclarationTemplateViewObject viewObject);

        void SetHeaderPage(object controlToDisplay);

        void SetItemPage(object controlToDisplay);

        bool Validate();
    }
}
