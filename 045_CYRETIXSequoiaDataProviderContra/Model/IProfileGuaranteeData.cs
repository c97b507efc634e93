namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// ProfileGuaranteeData DataProvider contract class
    /// </summary>    
    public interface IProfileGuaranteeData
    {
        /// <summary>
        /// Gets or sets the ProfileDescription
        /// </summary>
        string ProfileDescription { get; set; }

        /// <summary>
        /// Gets or sets the GuaranteeReference
        /// </summary>
        string GuaranteeReference { get; set; }
    }
}
