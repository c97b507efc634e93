namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction
{
    /// <summary>
    /// Kinds of place of action.
    /// </summary>
    public enum PlaceOfActionTypeEnum
    {
        /// <summary>
        /// Place of loading.
        /// </summary>
        PlaceOfLoading = 0,

        /// <summary>
        /// Place of unloading.
        /// </summary>
        PlaceOfUnloding = 1,
    }
}
