namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum TransportTypeEnum
    {
        None,
        Air, 
        Ocean,
        Road = 4
    }
}
