/*
 * Marks a component that has an IUserContext assigned to it through a settable property.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.UserContext
{
    public interface IRequiresUserContext
    {
        IUserContext UserContext { get; set; }
    }
}
