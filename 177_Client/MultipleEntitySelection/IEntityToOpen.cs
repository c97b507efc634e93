/*
 * Declares an entity choice that carries the action which opens it.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection
{
    using System;

    public interface IEntityToOpen
    {
        Action OpenEntityAction { get; }
    }
}
