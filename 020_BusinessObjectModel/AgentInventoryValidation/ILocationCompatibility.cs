namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    /// <summary>
    /// The Location Compatibility interface indictes where a location is compatible with a location when declaring
    /// </summary>
    public interface ILocationCompatibility
    {
        /// <summary>
        /// Location Compatibility Check compares a location to all types of location to test compatibility
        /// </summary>
        /// <param name="location">The Location to check</param>
        /// <param name="locationToCompare">Location to check against</param>
        /// <returns>Indictes, by a boolean, if the locations are compatible</returns>
        bool CheckCompatibilityForDeclaration(UnLocation location, UnLocation locationToCompare);
    }
}
