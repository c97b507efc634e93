using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;

namespace CYRETIX.Sequoia.Client.TorroVik.CcsukInventoryFindPage
{
    public interface IFindAgentInventoryPresenter
    {
        IQueryHostSplitViewControl<IFindAgentInventoryPresenter> View { get; }

        /// <summary>
        /// Sets the caption and title.
        /// </summary>
        /// <param name="caption">The new caption.</param>
        /// <param name="title">The new title.</param>
        void Initialise(string caption, string title);
    }
}
