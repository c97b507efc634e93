/*
 * Declares the scheduled declaration report view, which takes its presenter and a binding source.
 * It hosts grids for reports, report columns and a labelled secondary column chooser, and can set
 * the report configuration read-only.
 */
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledDeclarationReport
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface IScheduledReportView : IBaseAsynchronousDataView
    {
        void SetPresenter(IScheduledReportPresenter presenter);
        void SetScheduledReportGridControl(object control);
        void SetScheduledReportColumnGridControl(object control);
        void SetSecondaryColumnChooserGridControl(object control, string gridLabelText);
        void SetBindingSource(object bindingSource);
        void SetReportConfigurationReadOnlyState(bool isReadOnly);
        bool Validate();

        void HostClosed();

        void InitialiseBindings();
    }
}
