namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Previous-document entry of strings and an Order; Identifier here is a nullable int, not a
    /// string as in sibling entries.
    /// </summary>
    public class CdsPreviousDocumentHeliosDto
    {
        public string Category { get; set; }
        public string Type { get; set; }
        public string Reference { get; set; }
        public int? Identifier { get; set; }
        public int Order { get; set; }
    }
}
