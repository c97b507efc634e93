/*
 * Declares the email report dialog view, which binds to an EmailReportsViewObject, hosts a reports
 * grid passed as an untyped object, validates, and can be set read-only.
 */
namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface ICrmEmailReportDialogView : IBaseAsynchronousDataView
    {
        void SetBindingSource(EmailReportsViewObject viewObject);

        void SetPresenter(ICrmEmailReportDialogPresenter presenter);

        void SetReportsGridControl(object gridControl);

        bool Validate();

        void SetViewReadOnly();
    }
}
