/*
 * Declares an additional text dialog view. It takes a presenter and a bound view object, plus a
 * maximum text length and a caption. It validates to a bool and reports closing through
 * INotifyWindowClosing.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl
{
    /// <summary>
    /// Defines the interface for the <see cref="ShowAdditionalTextDialog"/>.
    /// </summary>
    public interface IShowAdditionalTextDialogView : IViewInfoProvider, ISynchronizeInvoke, INotifyWindowClosing
    {
        bool Validate();

        void SetupPresenter(IShowAdditionalTextDialogHostPresenter presenter);

        void SetBindingSource(AdditionalTextDialogViewObject viewObject);

        void SetMaxTextLength(int maxLength);

        void SetDialogCaption(string dialogCaption);
    }
}
