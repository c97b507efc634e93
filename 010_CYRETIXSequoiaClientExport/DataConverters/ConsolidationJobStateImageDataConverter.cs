/*
 * Picks the image for an unbound grid column of consolidation jobs: a job row that cannot be
 * finalised shows the blocking-state image. Every other row, including any row that is not a
 * consolidation job row, shows a blank image.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Export.FinaliseConsolidation;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class ConsolidationJobStateImageDataConverter : IGridDataConverter
    {
        /// <summary>
        /// One 1x1 bitmap is shared by every non-blocking row, so the cell gets an image object
        /// rather than null.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);
        private readonly Image m_BlockingStateImage = Resources.consolidationBlockingStateImage;

        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.Object; } }

        public object Convert(object rowData)
        {
            var jobHeaderDataRow = rowData as ConsolidationJobListDataRow;
            if (jobHeaderDataRow == null)
            {
                return m_NoImage;
            }
            return GetImageForStateOfJob(jobHeaderDataRow);
        }

        private object GetImageForStateOfJob(ConsolidationJobListDataRow dataRow)
        {
            if (!dataRow.IsFinalisable)
            {
                return m_BlockingStateImage;
            }

            return m_NoImage;
        }
    }
}
