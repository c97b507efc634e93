/*
 * Picks the image for a JobHeader grid column. Jobs whose finalisation status maps to false show
 * the blocking-state resource image; all others, including rows that are not JobHeaders, show a
 * blank 1x1 bitmap. Both images are created once per converter instance and returned for every
 * row.
 */
using System.Drawing;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class JobStateImageDataConverter : IGridDataConverter
    {
        private readonly Image m_NoImage = new Bitmap(1, 1);
        private readonly Image m_BlockingStateImage = Resources.consolidationBlockingStateImage;

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.Object; }
        }

        public object Convert(object rowData)
        {
            var jobHeader = rowData as JobHeader;
            if (jobHeader == null)
            { 
                return m_NoImage;
            }

            // A false result from DetermineFinalisationStatus selects the blocking image.
            if (!DetermineFinalisationStatus(jobHeader))
            {
                return m_BlockingStateImage;
            }

            return m_NoImage;
        }

        private static bool DetermineFinalisationStatus(JobHeader jobHeader)
        {
            JobHeaderFinalisationStatus finalisationStatus = jobHeader.DetermineFinalisationStatus();

            switch (finalisationStatus)
            {
                // Ok, DepOk and any unlisted status map to true. NotDeclared,
                // DeclarationStatusProhibits, DepStatusProhibits and GoodsNotArrived map to false.
                case JobHeaderFinalisationStatus.Ok:
                    return true;
                case JobHeaderFinalisationStatus.NotDeclared:
                    return false;
                case JobHeaderFinalisationStatus.DeclarationStatusProhibits:
                    return false;
                case JobHeaderFinalisationStatus.DepOk:
                    return true;
                case JobHeaderFinalisationStatus.DepStatusProhibits:
                    return false;
                case JobHeaderFinalisationStatus.GoodsNotArrived:
                    return false;
                default:
                    return true;
            }
        }
    }
}
