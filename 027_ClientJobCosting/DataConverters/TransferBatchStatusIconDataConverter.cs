/*
 * Chooses the status icon for a transfer-batch grid row: an hourglass resource while IsValid is
 * null, a warning resource when it is false, and otherwise a blank bitmap.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatch;
using CYRETIX.Sequoia.Client.JobCosting.Properties;

namespace CYRETIX.Sequoia.Client.JobCosting.DataConverters
{
    public class TransferBatchStatusIconDataConverter : IGridDataConverter
    {
        /// <summary>
        /// One 1x1 bitmap is made per converter and returned for every non-batch row and valid
        /// batch, instead of null.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.Object;
            }
        }

        public object Convert(object rowData)
        {
            TransferBatchRowViewObject batch = rowData as TransferBatchRowViewObject;
            if (batch == null) return m_NoImage;
            if (batch.IsValid == null) return Resources.Hourglass;
            if (batch.IsValid == false) return Resources.warning;
            return m_NoImage;
        }
    }
}
