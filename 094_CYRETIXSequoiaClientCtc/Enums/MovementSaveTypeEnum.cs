namespace CYRETIX.Sequoia.Client.Ctc.Enums
{
    /// <summary>
    /// The types of post-save options available by the view object.
    /// </summary>
    public enum MovementSaveTypeEnum
    {
        CreateDeclaration,

        CreateArrival,

        CreateUnloadingRemarks
    }
}
