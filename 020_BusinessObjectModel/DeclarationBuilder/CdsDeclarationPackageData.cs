namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>
    /// Represent data relating to a declaration package
    /// </summary>
    internal class CdsDeclarationPackageData
    {
        public string Type { get; set; }
        public int? Number { get; set; }
        public string Marks { get; set; }
    }
}
