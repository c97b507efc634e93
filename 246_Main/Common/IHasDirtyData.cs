namespace CYRETIX.Sequoia.Common.AopPatterns.Common
{
    /// <summary>
    /// Interface used to determine if an object contains dirty data
    /// </summary>
    public interface IHasDirtyData
    {
        /// <summary>
        /// Property to indicate whether the object is dirty
        /// </summary>
        bool IsDirty { get; set; }
    }
}
