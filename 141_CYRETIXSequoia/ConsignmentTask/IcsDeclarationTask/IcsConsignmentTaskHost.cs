/*
 * Declares the host view contract: a consignment task view that can place another control inside
 * itself.
 */
using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Ics.ConsignmentTask.IcsDeclarationTask
{
    public interface IIcsConsignmentTaskHostView : IConsignmentTaskView
    {
        void SetHostedControl(object controlToHost);
    }

}
