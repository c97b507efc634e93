namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    public enum DucrConstruction
    {
        None = 0,
        UseDeclarantEori = 1,
        UseBox7Reference = 2,
        UseReference = 3,
        // the names the UK customs module's UCR creation dialog passes (written for the build); the organisation number is the default
        OrgNumber = None, EORINumber = UseDeclarantEori, ReferenceFromBox7 = UseBox7Reference, TradersReference = UseReference
    }
}
