namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The NCTS movement references, by the length of their columns (NctsMovement.LocalReference is 22 characters,
    /// MovementReference 21): a deleted movement gets unusable references of these lengths.
    /// </summary>
    public enum ReferenceType
    {
        LocalReference = 22,
        MovementReference = 21
    }
}
