/*
 * Defines the contracts between the ICS declaration consignment-task presenter and its views. The
 * presenter exposes three commands and a teardown, each view is handed the presenter, and the
 * summary view also binds to a summary view object.
 */
namespace CYRETIX.Sequoia.Client.Ics.ConsignmentTask
{
    public interface IIcsDeclarationConsignmentTaskPresenter : Interface.ConsignmentTask.IConsignmentTaskPresenter
    {
        Composite.WinForms.Events.ICommand CreateIcsDeclarationCommand { get; }
        Composite.WinForms.Events.ICommand OpenDeclarationCommand { get; set; }
        Composite.WinForms.Events.ICommand CreateIcsDeclarationFromTemplateCommand { get; set; }
        void TearDown();
    }

    public interface IIcsDeclarationSummaryTaskView : IIcsDeclarationTaskView
    {
        void SetBindingSource(ViewObjects.IcsConsignmentSummaryViewObject viewObject);
    }

    public interface IIcsDeclarationTaskView : Interface.ConsignmentTask.IConsignmentTaskView
    {
        void SetPresenter(IIcsDeclarationConsignmentTaskPresenter presenter);
    }

}
