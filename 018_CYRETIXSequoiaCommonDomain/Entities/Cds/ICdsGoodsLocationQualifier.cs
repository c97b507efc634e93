/*
 * Entity contract for a goods location qualifier with code, description and an IsActive flag.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsGoodsLocationQualifier : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        string Description { get; set; }

        bool IsActive { get; set; }
    }
}
