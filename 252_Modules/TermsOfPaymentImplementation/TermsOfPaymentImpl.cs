/*
 * Inserts and updates terms-of-payment rows through PetaPoco. Each method opens a database from
 * the injected provider and maps the contract to TermsOfPaymentPoco with InjectFrom. Neither
 * enlists the database, and both log a failure and rethrow it.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.TermsOfPaymentImplementation
{
    internal class TermsOfPaymentImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;

        public TermsOfPaymentImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Returns the object it was given, carrying a new id from GuidComb when the caller left
        /// TermsOfPaymentId empty.
        /// </summary>
        public IJobCostingTermsOfPaymentData AddTermsOfPayment(IJobCostingTermsOfPaymentData termsOfPayment)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    if (termsOfPayment.TermsOfPaymentId == Guid.Empty)
                        termsOfPayment.TermsOfPaymentId = GuidComb.NewComb();

                    var termsOfPaymentRow = new TermsOfPaymentPoco();
                    termsOfPaymentRow.InjectFrom(termsOfPayment);

                    database.Insert(termsOfPaymentRow);

                    // Returns after the insert; the disposal of the database when the using block
                    // exits still runs.
                    return termsOfPayment;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert termsOfPayment into the database with PaymentTerm: [{0}]", termsOfPayment.PaymentTerm).Exception(ex));
                throw;
            }
        }

        public void UpdateTermsOfPayment(IJobCostingTermsOfPaymentData termsOfPayment)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    // Load the poco object
                    // PetaPoco 'dirty' update doesn't work when we want to update a field that is part of the row's PK so we MUST read it first.
                    var termsOfPaymentRow = database.SingleOrDefault<TermsOfPaymentPoco>("WHERE TermsOfPaymentID = @0", termsOfPayment.TermsOfPaymentId);

                    // A missing row throws InvalidOperationException, which the catch below logs
                    // and rethrows like any other failure.
                    if (termsOfPaymentRow == null)
                        throw new InvalidOperationException(string.Format("No Terms Of Payment was found to update with ID: [{0}])", termsOfPayment.TermsOfPaymentId));

                    // InjectFrom overwrites every matching property of the loaded row, so only
                    // columns with no counterpart on the contract keep their stored values.
                    termsOfPaymentRow.InjectFrom(termsOfPayment);

                    Logger.Debug(x => x.Message("Terms Of Payment was found with ID: [{0}], Updating database row.", termsOfPayment.TermsOfPaymentId));

                    database.Update(termsOfPaymentRow);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when updating TermsOfPayment: [{0}]", termsOfPayment.TermsOfPaymentId).Exception(ex));
                throw;
            }
        }
    }
}
