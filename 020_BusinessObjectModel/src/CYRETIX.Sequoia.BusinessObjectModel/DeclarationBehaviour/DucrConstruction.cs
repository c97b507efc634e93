namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    public enum DucrConstruction
    {
        None = 0,
        UseDeclarantEori = 1,
        UseBox7Reference = 2,
        UseReference = 3
    }
}
