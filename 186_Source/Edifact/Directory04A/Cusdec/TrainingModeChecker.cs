using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    public static class TrainingModeChecker
    {
        /// <summary>
        /// Is training mode entry?
        /// </summary>
        /// <param name="declaration">Declaration data row</param>
        /// <returns>Is training mode entry</returns>
        internal static bool IsDeclarationTrainingModeEntry(Declaration declaration)
        {
            return declaration != null && !declaration.OriginalEntry.IsBusinessObjectNull() && ((TrainingModeEntryDataRow)declaration.OriginalEntry).TrainingModeDeclarationID != null;
        }
    }
}
