/*
 * Declares the reprint window, which hosts a list control and shows the print button chosen by a
 * TadButtonState.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.Printing
{
	public interface IReprintNctsReportView : INotifyWindowClosed
	{
		IReprintNctsReportPresenter Presenter { get; set; }
		void SetListControl(Control listControl);
	    void DisplayAppropriatePrintButton(TadButtonState buttonStateOfTadToReprint);
	}
}
