namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsContainerData DataProvider contract class
    /// </summary>
    public interface INctsContainerData
    {
        /// <summary>
        /// Gets or sets the NctsTranshipmentContainerId
        /// </summary>
        Guid NctsTranshipmentContainerId { get; set; }

        /// <summary>
        /// Gets or sets the ContainerNumber
        /// </summary>
        string ContainerNumber { get; set; }
    }
}
