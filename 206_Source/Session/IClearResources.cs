/*
 * Contract with a single ClearResources method for releasing an object's resources.
 */
namespace CYRETIX.Sequoia.Service.Common.Session
{
    public interface IClearResources
    {
        void ClearResources();
    }
}
