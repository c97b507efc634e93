namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Warehouse premises model
    /// </summary>
    public interface IWarehousePremises : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the Premises Code
        /// </summary>
        string PremisesCode { get; set; }
    }
}
