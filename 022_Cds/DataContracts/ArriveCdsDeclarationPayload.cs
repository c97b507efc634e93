/*
 * Plain data shapes for an arrival payload of a CDS declaration: identifying strings plus one
 * nested GoodsLocation made of five string fields.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts
{
    public class ArriveCdsDeclarationPayload
    {
        public string LocalReferenceNumber { get; set; }
        public string BadgeCode { get; set; }
        public string TargetCspSystem { get; set; }
        public string BorderTransportCountry { get; set; }
        public GoodsLocation GoodsLocation { get; set; }

    }

    public class GoodsLocation
    {
        public string CountryCode { get; set; }
        public string Type { get; set; }
        public string Quantifier { get; set; }
        public string Identification { get; set; }
        public string Name { get; set; }
    }
}
