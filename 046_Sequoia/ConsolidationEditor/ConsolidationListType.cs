/*
 * Holds the flags for air export, ocean export, road export and road import, together with the
 * image and display text for one list entry.
 */
using System.Drawing;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public class ConsolidationListType
    {
        public bool IsAirExport { get; set; }

        public bool IsOceanExport { get; set; }

        public bool IsRoadExport { get; set; }

        public bool IsRoadImport { get; set; }

        public Image ListImage { get; set; }

        public string DisplayText { get; set; }
    }
}
