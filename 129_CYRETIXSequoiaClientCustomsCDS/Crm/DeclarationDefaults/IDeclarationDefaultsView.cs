/*
 * Declares the declaration defaults view. It can be invoked across threads, binds a view object,
 * validates, and toggles the editability of two groups of controls.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
    public interface IDeclarationDefaultsView : IBaseAsynchronousDataView, ISynchronizeInvoke
    {
        void SetPresenter(IDeclarationDefaultsPresenter presenter);
        void SetBindingSource(DeclarationDefaultViewObject viewObject);
        bool Validate();
        void ToggleEditabilityOfDefaultDeclarationTypeControls(bool isEditable);
        /// <summary>
        /// This toggle's parameter is named isReadOnly, while the toggle above takes isEditable, so
        /// the two booleans read in opposite sense.
        /// </summary>
        void ToggleUccGuaranteeControlEditability(bool isReadOnly);
    }
}
