using CYRETIX.Sequoia.Client.Interface.Views;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.TorroVik.C1ReportList
{
    public interface IC1ReportView : IViewInfoProvider
    {
        IC1ReportPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the specified <see cref="Control"/> to display.
        /// </summary>
        /// <remarks>
        /// Ownership of the data is not passed from the caller.
        /// </remarks>
        /// <param name="controlToShow">The control to display</param>
        void SetListView(Control controlToShow);
    }
}
