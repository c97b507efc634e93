/*
 * Reads one barcode label by its ID through PetaPoco and returns it as an IBarcodeLabelData, or
 * null when no row matches. The isMaster flag picks the filter on the stored label type: 0 means
 * master, and any other value means house. Matching properties are copied by ValueInjecter, then
 * the type number is cast to the enum.
 */
namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;

    using Omu.ValueInjecter;

    using global::PetaPoco;

    using System;
    using System.Reflection;

    public class BarcodeLabelImplementation
    {
        /// <summary>
        /// Shared by every instance and named after the declaring type, which is found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The right ID with the wrong isMaster still gives null; for example, a row with
        /// BarcodeLabelType 2 is found only when isMaster is false.
        /// </summary>
        internal IBarcodeLabelData GetBarcodeLabelData(IDatabase database, Guid barcodeId, bool isMaster)
        {
            Logger.Debug(x => x.Message("Querying Database to get {0}Barcodelabel with Barcode ID [{1}] ]", isMaster ? "Master " : "House ", barcodeId));
            BarcodeLabelPoco barcodeLabelPoco;
            if (isMaster)
            {
                barcodeLabelPoco = database.SingleOrDefault<BarcodeLabelPoco>("WHERE [BarcodeLabelID] = @0 AND BarcodeLabelType = 0 ", barcodeId);
            }
            else
            {
                barcodeLabelPoco = database.SingleOrDefault<BarcodeLabelPoco>("WHERE [BarcodeLabelID] = @0 AND BarcodeLabelType <> 0 ", barcodeId);
            }

            // If no matching query is found then return null.
            if (barcodeLabelPoco == null)
            {
                Logger.Debug(x => x.Message("No {0} Barcodelabel with Barcode ID [{1} found in database]", isMaster ? "Master " : "House ", barcodeId));
                return null;
            }

            IBarcodeLabelData barcodeLabelDto = new BarcodeLabelData();
            barcodeLabelDto.InjectFrom(barcodeLabelPoco);
            // InjectFrom fills only properties with a matching name, and the poco's
            // BarcodeLabelType does not match LabelType, so the number is cast here.
            barcodeLabelDto.LabelType = (Common.Domain.Enum.BarcodeLabelType)barcodeLabelPoco.BarcodeLabelType;
            Logger.Debug(x => x.Message("Attempting to return Barcode loabel with BarcodeLabelID: [{0}]", barcodeId));
            return barcodeLabelDto;
        }

        /// <summary>
        /// Kept private so callers only see the interface; its properties are filled by name from
        /// the poco.
        /// </summary>
        private class BarcodeLabelData : IBarcodeLabelData
        {
            public Guid BarcodeLabelId
            {
                get;
                set;
            }

            public Guid? BarcodeLabelStatusId
            {
                get;
                set;
            }

            public string AdditionalInformation
            {
                get;
                set;
            }

            public int NumberOfCopies
            {
                get;
                set;
            }

            public int NumberOfLabels
            {
                get;
                set;
            }

            public Common.Domain.Enum.BarcodeLabelType LabelType
            {
                get;
                set;
            }

            public int StartPosition
            {
                get;
                set;
            }
        }
    }
}
