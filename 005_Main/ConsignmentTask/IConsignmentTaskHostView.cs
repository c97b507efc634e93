/*
 * Task host view that adds task controls with their heights and clears them. It implements
 * ISynchronizeInvoke so calls can be marshalled onto its thread.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Interface.ConsignmentTask
{
    public interface IConsignmentTaskHostView : ISynchronizeInvoke , IBaseAsynchronousDataView
    {
        void SetPresenter(IConsignmentTaskHostPresenter hostPresenter);
        void AddActionTask(object newActionControl, int height);
        void ClearAllTask();
    }
}
