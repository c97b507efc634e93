/*
 * Entity contract holding a first and a second deferment string, neither of which is required by
 * the type.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDefermentDetails : ISequoiaEntity, IUniqueIdentifier
    {
        string FirstDeferment { get; set; }

        string SecondDeferment { get; set; }
    }
}
