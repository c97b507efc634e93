/*
 * A vehicle registration record holding only the registration text and a description.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IVehicleRegistration : ISequoiaEntity, IUniqueIdentifier
    {
        string Registration { get; set; }
        string Description { get; set; }
    }
}
