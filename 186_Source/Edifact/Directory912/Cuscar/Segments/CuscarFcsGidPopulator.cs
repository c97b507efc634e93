namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

    /// <summary>
    ///  Populates the GID segments of Cuscar messages
    /// </summary>
    internal static class CuscarFcsGidPopulator
    {
        #region Internal Methods 

        /// <summary>
        /// Populates the GID goods items from erts inventories.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ertsInventories">The erts inventories.</param>
        internal static void PopulateFcsGidGoodsItemsFromErtsInventories(CuscarFcsMessage message, IEnumerable<ErtsInventory> ertsInventories)
        {
            foreach (ErtsInventory inventory in ertsInventories)
            {
                string splitNumber = inventory.AirWaybillSplitReference;
                string numberOfPieces = inventory.PiecesExpected.HasValue ? inventory.PiecesExpected.Value.ToString() : string.Empty;
                string weight = inventory.GrossWeight.HasValue ? inventory.GrossWeight.Value.ToString() : string.Empty;
                string weightCode = "KGM";
                message.AddSplitDetail(splitNumber, numberOfPieces, weight, weightCode);
            }
        }
        #endregion
    }
}
