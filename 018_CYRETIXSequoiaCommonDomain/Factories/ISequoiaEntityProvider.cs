namespace CYRETIX.Sequoia.Common.Domain.Factories
{
    using System;
    using Sequoia.Common.Domain.Entities;

    /// <summary>
    /// Contract for Business entity object creators for Sequoia
    /// </summary>
    /// <typeparam name="T">The entity type.</typeparam>
    public interface ISequoiaEntityProvider<out T>
        where T : ISequoiaEntity
    {
        /// <summary>
        /// Provide a new instance of a business entity with minimum default values.
        /// </summary>
        /// <returns>new instance of business entity</returns>
        T Create();

        /// <summary>
        /// Provide a new instance of a business entity with minimum default values and with entity id being set to provided id.
        /// </summary>
        /// <param name="id">The id to be set as entity id of the new instance of business entity</param>
        /// <returns>new instance if business entity with id as provided</returns>
        T Create(Guid id);
    }
}
