namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum TransportTypeEnum
    {
        None,
        Air, 
        Ocean,
        Road = 4,
        Sea = Ocean, Rail = 8, Import = 16, Export = 32, // the names the UK customs client module reads (written for the build)
        All = Air | Ocean | Road | Rail, ALL = All, SEA = Ocean, LAND = Road, AIRCRAFT = Air // the names the CDS client module's declaration creators give (written for the build)
    }
}
