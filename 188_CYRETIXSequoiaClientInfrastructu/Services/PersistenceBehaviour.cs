// Written for the build: the marker that the before-save, validation, save-failed and save-success behaviours share
// (PersistenceBehaviourCollection holds and detaches them by it); no file of the commit declares it.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public interface IPersistenceBehaviour
    {
    }
}
