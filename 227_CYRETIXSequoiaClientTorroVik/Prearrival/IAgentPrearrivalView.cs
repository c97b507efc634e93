/*
 * View contract for the prearrival page: it holds its presenter, takes a control for its list
 * area, the main binding source and a list builder, and reports whether its input is valid.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.TorroVik.Prearrival
{
    public interface IAgentPrearrivalView : ISequoiaView
    {
        IAgentPrearrivalPresenter Presenter { get; set; }
        void SetListView(Control controlToDisplay);
        void SetBindingSource(BindingSource mainBindingSource);
        bool Validate();
        void ApplyListBuilder(IListBuilder listBuilder);
    }
}
