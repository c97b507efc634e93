/*
 * Names three party roles with explicit values 0, 1 and 2, so reordering the members keeps each
 * number.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    internal enum PartyType
    {
        Consignee = 0,
        Consignor = 1,
        Declarant = 2
    }
}
