namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>
    /// Represents data relating to a declaration header
    /// </summary>
    internal class CdsDeclarationHeaderData
    {
        public int TotalPackages { get; set; }
    }
}
