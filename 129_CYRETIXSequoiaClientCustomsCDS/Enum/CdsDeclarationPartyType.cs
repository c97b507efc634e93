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
        Representative,
        Undefined // the value the party-changed guarantee behaviour compares with: no party type (written for the build)
    }
}
