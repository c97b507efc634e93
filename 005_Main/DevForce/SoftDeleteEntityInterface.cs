namespace CYRETIX.Sequoia.Client.Interface.DevForce
{
    /// <summary>
    /// An entity that implements <see cref="ILogicalDeleteEntity"/> indicates that is considered to be a logical delete type of business object
    /// </summary>
    /// <remarks>This interface can be implemented by a partial class that augments an Entity Model built object (then conversly the naming convention for these properties should also be matched).</remarks>
    public interface ILogicalDeleteEntity
    {
        /// <summary>
        /// Gets the name of the IS logically deleted column name.
        /// </summary>
        /// <value>The name of the IS logically deleted column name.</value>
        string IsDeletedColumnName { get; }

        /// <summary>
        /// Gets the name of the IS active column.
        /// </summary>
        /// <value>The name of the IS active column.</value>
        string IsActiveColumnName { get; }
    }
}
