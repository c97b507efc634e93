namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.CukG2G
{
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G;

    using Sequoia.BusinessObjectModel;

    /// <summary>
    /// Provides a class to populate the type '<see cref="CukG2GBgmSegment" />' data during EDI messaging.
    /// </summary>
    internal static class CukG2GBgmPopulator
    {
        #region Methods

        internal static void PopulateSegmentFromConsolidation(CukG2GBgmSegment bgmSegment, Consolidation consolidation)
        {
            // we need a master doc for this and it needs to be split with a sorter
            if (string.IsNullOrEmpty(consolidation.MasterDocument) || !consolidation.MasterDocument.Contains("-"))
            {
                return;
            }

            var strings = consolidation.MasterDocument.Split('-');

            bgmSegment.Mawp = strings[0];

            // check if we have split master doc to add and check that we have an AWN to send
            if (strings.Length > 1)
            {
                bgmSegment.Mawn = strings[1];
            }
        }

        internal static void PopulateSegmentFromShipment(CukG2GBgmSegment bgmSegment, Shipment shipment)
        {
            // we need a master for this and it needs to be split with a sorter
            if (string.IsNullOrEmpty(shipment.Master) || !shipment.Master.Contains("-"))
            {
                return;
            }

            var strings = shipment.Master.Split('-');

            bgmSegment.Mawp = strings[0];

            // check if we have split master doc to add and check that we have an AWN to send
            if (strings.Length > 1)
            {
                bgmSegment.Mawn = strings[1];
            }
        }

        #endregion
    }
}
