/*
 * Works out and stores the DUCR and three-digit part number for an out-of-warehouse declaration
 * tied to an into-warehouse declaration. GetDucrAndPartNumberToUse starts from the last pair saved
 * for this purpose, or else from the into-warehouse declaration's own DUCR. It splits that value
 * at the slash and advances the part number. It then keeps advancing until neither the CDS service
 * nor the data provider reports the pair as used. Reading, advancing and saving all happen under a
 * process-wide lock inside one ambient transaction, so concurrent calls in this process cannot
 * pick the same pair.
 */
namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    using System;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Transactions;

    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;

    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Service.Contracts.DeclarationService;

    using System.Linq;


    internal class GetDucrToUseForOutOfWarehouseDeclarationsImpl
    {
        private readonly IDeclarationDataProvider m_DataProvider;

        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This field is static, so every instance in the process shares the one lock.
        /// </summary>
        private static readonly object SyncRoot = new object();

        public GetDucrToUseForOutOfWarehouseDeclarationsImpl(IDeclarationDataProvider dataProvider, ICdsDeclarationServiceClient cdsDeclarationServiceClient)
        {
            m_DataProvider = dataProvider;

            m_CdsDeclarationService = cdsDeclarationServiceClient;
        }
        
        /// <summary>
        ///  Returns Declaration DUCR to use for the Out of Warehouse Declaration by checking if Into Warehouse Declaration has DUCR or not.
        /// </summary>
        /// <param name="intoWarehouseDeclarationId">Contains the Into Warehouse Declaration ID.</param>
        /// <returns>Response contracts contains the Declaration DUCR to use for the Out of Warehouse Declaration.</returns>
        internal GetDucrForOutOfWarehouseDeclarationResponse GetDucrAndPartNumberToUse(Guid intoWarehouseDeclarationId)
        {
            Logger.Debug(loggingService => loggingService.Message("Processing request to get the next out of warehouse DUCR to use which is related to into warehouse Declaration ID [{0}]", intoWarehouseDeclarationId));

            string ducr;
            string partNumber;

            // Without the lock, two requests could read the same stored value and both save the
            // same next part number.
            lock (SyncRoot)
            {
                using (ITransaction scope = new TransactionFactory().GetTransaction(TransactionType.Ambient))
                {
                    Logger.Debug(loggingService => loggingService.Message("Invoking data provider to get out of warehouse DUCR for Declaration ID [{0}]", intoWarehouseDeclarationId));
                    var ducrDetails = m_DataProvider.GetDucrDetailsForOutOfWarehouseDeclaration(intoWarehouseDeclarationId);

                    // An empty value means no out-of-warehouse DUCR has been saved yet for this
                    // declaration. In that case the into-warehouse declaration's DUCR becomes the
                    // starting point.
                    if (string.IsNullOrEmpty(ducrDetails))
                    {
                        Logger.Debug(loggingService => loggingService.Message("Invoking data provider to get original into warehouse DUCR for Declaration ID [{0}]", intoWarehouseDeclarationId));
                        ducrDetails = m_DataProvider.GetDucrDetailsForExistingDeclaration(intoWarehouseDeclarationId);

                        if (string.IsNullOrEmpty(ducrDetails))
                        {
                            // Neither source has a DUCR, so there is nothing to number. Throwing
                            // here means scope.Complete is never reached.
                            throw new InvalidOperationException(string.Format("DUCR for original into warehouse Declaration with ID [{0}] not found", intoWarehouseDeclarationId));
                        }
                    }

                    Logger.Debug(loggingService => loggingService.Message("Data provider returned DUCR details [{0}] for Declaration ID [{1}]", ducrDetails, intoWarehouseDeclarationId));

                    // Keeps the text before the first slash, so ABC/005 gives ABC. A value with no
                    // slash is used whole.
                    ducr = ducrDetails.Contains("/") ? ducrDetails.Substring(0, ducrDetails.IndexOf('/')) : ducrDetails;

                    partNumber = DeterminePartNumberToUse(ducrDetails, ref ducr);

                    EnsureUcrAndPartNumberHaveNotBeenUsed(ref ducr, ref partNumber);

                    Logger.Debug(loggingService => loggingService.Message("Invoking data provider to store DUCR [{0}] and Part Number [{1}] for Declaration ID [{2}]", ducr, partNumber, intoWarehouseDeclarationId));
                    // Saving the pair lets the next call start from it and move past it.
                    m_DataProvider.SaveDucrDetailsForOutOfWarehouseDeclaration(intoWarehouseDeclarationId, ducr, partNumber);

                    scope.Complete();
                }
            }

            Logger.Info(loggingService => loggingService.Message("Determined DUCR [{0}] and Part Number [{1}] should be used for this out of warehouse Declaration", ducr, partNumber));

            return new GetDucrForOutOfWarehouseDeclarationResponse { DeclarationUcr = ducr, DeclarationUcrPartNumber = partNumber };
        }

        /// <summary>
        /// Returns the part number after the one following the slash. ABC/005 gives 006. ABC/999
        /// gives 001 and changes ducr to ABCA. No slash, or nothing after it, gives 001. A
        /// non-numeric part makes Convert.ToInt32 throw.
        /// </summary>
        private string DeterminePartNumberToUse(string ducrDetails, ref string ducr)
        {
            var partNumber = ducrDetails.Contains("/") ? ducrDetails.Substring(ducrDetails.IndexOf('/') + 1) : string.Empty;

            if (string.IsNullOrEmpty(partNumber))
            {
                return "001";
            }

            var partNumberOriginal = Convert.ToInt32(partNumber);

            if (partNumberOriginal > 998)
            {
                ducr = ducr + "A";

                return "001";
            }
            else
            {
                return (partNumberOriginal + 1).ToString(System.Globalization.CultureInfo.CurrentCulture).PadLeft(3, '0');
            }
        }

        /// <summary>
        /// Advances the pair one step at a time until it is found unused, rolling over the same way
        /// as DeterminePartNumberToUse. For example, 998 goes to 999, and 999 goes to 001 with A
        /// appended to the DUCR.
        /// </summary>
        private void EnsureUcrAndPartNumberHaveNotBeenUsed(ref string ducr, ref string partNumber)
        {
            while (true)
            {
                // Lambdas cannot capture ref parameters, so the current values are copied into
                // locals on each pass for logging.
                var loggingDucr = ducr;
                var loggingPartNumber = partNumber;

                Logger.Debug(loggingService => loggingService.Message("Double checking to make sure DUCR [{0}] and Part Number [{1}] have not been used before...", loggingDucr, loggingPartNumber));

                // The pair counts as unused only when the CDS query returns nothing and the data
                // provider finds no declaration with that DUCR and part number.
                if (!m_CdsDeclarationService.GetCdsDeclarationInformation(new SequoiaQuery(string.Format("DeclarationUcr = '{0}' AND DeclarationUcrPartNumber = '{1}'", ducr, partNumber))).Any() && !m_DataProvider.GetDeclarationIdMatchingDucr(ducr, partNumber).HasValue)
                {
                    Logger.Debug(loggingService => loggingService.Message("DUCR [{0}] and Part Number [{1}] have not been used before", loggingDucr, loggingPartNumber));
                    break;
                }

                var partNumberOriginal = Convert.ToInt32(partNumber);

                if (partNumberOriginal > 998)
                {
                    ducr = ducr + "A";
                    partNumber = "001";
                }
                else
                {
                    partNumber = (partNumberOriginal + 1).ToString(System.Globalization.CultureInfo.CurrentCulture).PadLeft(3, '0');
                }
            }
        }
    }
}
