/*
 * Declares a named text entity: a Name string paired with its Text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IAirWaybillText : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }
        string Text { get; set; }
    }
}
