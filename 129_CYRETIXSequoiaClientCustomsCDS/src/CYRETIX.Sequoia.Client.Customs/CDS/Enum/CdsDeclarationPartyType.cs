namespace CYRETIX.Sequoia.Client.Customs.CDS.Enum
{
    public enum CdsDeclarationPartyType
    {
        Importer,
        Exporter,
        Declarant,
        Seller,
        Buyer,
        Consignee,
        Representative
    }
}
