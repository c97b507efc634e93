namespace CYRETIX.Sequoia.Common.Domain.Events
{
	using Sequoia.Common.Domain.Entities;
    /// <summary>
    /// Contains the details of the entity appended on to an event to uniquely identify an entity
    /// </summary>
    public interface IEntityIdentifier : ISequoiaEntity, IUniqueIdentifier
    {
        string EntityType { get; set; }
    }
}
