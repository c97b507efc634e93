using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.TorroVik.ConsignmentViewer
{
    public interface IConsignmentViewerView : ISequoiaView
    {
        IConsignmentViewerPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource);

        bool Validate();

        /// <summary>
        /// Sets the formCaption of the tab page. This should be the appropriate MRN/MAWB display text.
        /// </summary>
        /// <param name="formCaption">The formCaption that the parent view should set.</param>
        void SetFormCaption(string formCaption);
    }
}
