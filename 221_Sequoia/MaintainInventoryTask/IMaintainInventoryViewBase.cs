/*
 * Defines the TearDown step shared by the inventory link and summary task views.
 */
namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public interface IMaintainInventoryViewBase
    {
        void TearDown();
    }
}
