/*
 * Contract for a controller that deletes a given NCTS movement.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Ncts.Controllers
{
    public interface IDeleteMovementController
    {
        void DeleteMovement(NctsMovement movement);
    }
}
