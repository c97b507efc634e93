/*
 * Records a batch of error responses against a declaration's SAD header. Inside one database scope
 * it inserts a single response row, then one error row per supplied item linked to that response,
 * then sets the declaration's status summary to report errors. Any exception is logged with the
 * header id and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using Omu.ValueInjecter;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    internal class AddErrorResponseImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// The logger is keyed on the declaring type.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public AddErrorResponseImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal void AddErrorResponses(Guid declarationId, Guid sadHeaderId, DateTime responseTime, IList<IGbErrorResponseData> errorResponseDataList)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // One comb id is shared by the response row and every error row inserted
                        // below it.
                        var responseIdForThisTransaction = GuidComb.NewComb();
                        var responsePoco = new SadResponsePoco
                                {
                                    SadHeaderId = sadHeaderId,
                                    SadResponseId = responseIdForThisTransaction,
                                    ResponseType = new Guid("CADCC8BC-5F06-4194-A486-9C9400CD220F"),
                                    ResponseTime = responseTime,
                                    RowVersion = 0
                                };
                        // The parent response is inserted first so that the error rows can
                        // reference its id; with an empty list, only this row and the status
                        // update are written.
                        db.Insert(responsePoco);

                        foreach (var errorResponseData in errorResponseDataList)
                        {
                            // This changes the caller's item, so the caller sees the new id; it is
                            // set before InjectFrom so a same-named property on the poco picks it
                            // up.
                            errorResponseData.SadErrorResponseId = GuidComb.NewComb();

                            var errorResponsePoco = new SadErrorResponsePoco
                                                        {
                                                            SadResponseId = responseIdForThisTransaction,
                                                            RowVersion = 0
                                                        };
                            // InjectFrom copies properties, matched by name, from the data object
                            // onto the poco.
                            errorResponsePoco.InjectFrom(errorResponseData);
                            db.Insert(errorResponsePoco);
                        }

                 
                       // Status summary setting
                        db.Execute("Update Declaration.Declaration SET StatusSummary='Errors reported for this declaration' Where DeclarationID=@0", declarationId);
                    }
                }
            }
            catch (Exception ex)
            {
   
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to add error responses for declaration with sadheader id [{0}]", sadHeaderId).Exception(ex));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}
