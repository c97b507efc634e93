/*
 * Declares the email report list view, which takes its presenter and its list control as an
 * untyped object.
 */
namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface ICrmEmailReportListView : IBaseAsynchronousDataView
    {
	    void SetPresenter(ICrmEmailReportListPresenter presenter);
	
	    void SetListViewControl(object control);
    }
}
