/*
 * Turns the split lines of a CUSCAR FCS message into child AgentInventory split records under a
 * superior AgentInventory that Translate receives. For each split it looks up an existing record
 * by the superior's agent, shed, port, air waybill prefix, master and house plus the split number.
 * It then creates, updates, reinstates or deletes that record. Records it touches are gathered in
 * AgentInventoryRecords, and every change is committed by a single SaveChanges through the
 * superior record's PersistenceManager. The superior record is shared state and must be set before
 * the split loop runs.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class CuscarFcsMessageTranslator : IMessageTranslator
    {
        #region Fields (2) 

        private CuscarFcsMessage m_Message;
        /// <summary>
        /// Source of the lookup keys and cloned values, and owner of the PersistenceManager that
        /// every query and new entity goes through.
        /// </summary>
        private AgentInventory m_SuperiorRecord;

        #endregion Fields 

        #region Properties (2) 

        public IEdiMessage Message
        {
            get { return m_Message; }
            set { m_Message = value as CuscarFcsMessage; }
        }

        /// <summary>
        /// Holds the split records created or changed by the last Translate call, including ones
        /// marked for deletion, but not splits that were skipped.
        /// </summary>
        public List<AgentInventory> AgentInventoryRecords { get; private set; }

        #endregion Properties 

        #region Methods (7) 

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<AgentInventory>(objectsToPopulate[0] as AgentInventory, "objectToPopulate");
            Guard.Check.CorrectMessageType<CuscarFcsMessage>(m_Message);
            // A fresh list on each call keeps records from an earlier message out of this result.
            AgentInventoryRecords = new List<AgentInventory>();
            m_SuperiorRecord = (AgentInventory)objectsToPopulate[0];
            IterateThroughSplitDetails();
            // One save after the loop commits all creations, updates and deletions together.
            m_SuperiorRecord.PersistenceManager.SaveChanges();
        }

        private AgentInventory GetAgentInventory(string splitReference)
        {
            var query = RdbQueryLibrary.GetAgentInventory(m_SuperiorRecord.Agent.Code, m_SuperiorRecord.Shed.Code,
                                                          m_SuperiorRecord.ReceiptUnLocation.IataPortCode,
                                                          m_SuperiorRecord.AirWaybillPrefix,
                                                          m_SuperiorRecord.AirWaybillMaster,
                                                          m_SuperiorRecord.AirWaybillHouse, splitReference);

            // Callers test IsNullEntity on the result, so a missing record is expected back as a
            // null entity object rather than null.
            var result = m_SuperiorRecord.PersistenceManager.GetEntity<AgentInventory>(query);
            return result;
        }

        private void IterateThroughSplitDetails()
        {
            foreach (var splitDetail in m_Message.SplitDetails)
            {
                var splitReference = splitDetail.SplitNumber;
                // A null quantity converts to 0, which sends the split down the delete-or-skip
                // path.
                var pieces = Convert.ToInt32(splitDetail.QuantityManifested);
                var splitRecord = GetAgentInventory(splitReference);
                // The cases are as follows. With no record and pieces above 0, a split is created.
                // With no record otherwise, the split is skipped. An existing record with 0
                // pieces, or with pieces equal to the superior's expected total, is deleted. Any
                // other existing record is reinstated if deleted and then updated. Example: if the
                // superior expects 10, a split of 10 deletes its record and a split of 4 sets
                // PiecesExpected to 4.
                if (splitRecord.IsNullEntity && pieces > 0)
                {
                    splitRecord = CreateSplitRecord(splitReference, pieces);
                    TranslateWeight(splitRecord, splitDetail.WeightCode, splitDetail.Weight);
                    splitRecord.ModifiedOn = DateTime.Now;
                }
                else
                {
                    if (splitRecord.IsNullEntity)
                        continue;
                    AgentInventoryRecords.Add(splitRecord);
                    if (pieces == 0 || pieces == m_SuperiorRecord.PiecesExpected)
                    {
                        splitRecord.Delete();
                        splitRecord.ModifiedOn = DateTime.Now;
                        continue;
                    }
                    // This must run before PiecesExpected and weight are set, because reinstating
                    // clones the superior's values over the record.
                    CheckReinstatingDeletedRecord(splitRecord);
                    splitRecord.PiecesExpected = pieces;
                    TranslateWeight(splitRecord, splitDetail.WeightCode, splitDetail.Weight);
                    splitRecord.ModifiedOn = DateTime.Now;
                }
            }
        }

        private void CheckReinstatingDeletedRecord(AgentInventory splitRecord)
        {
            if (!splitRecord.IsDeleted)
                return;
            // The clone overwrites the split reference, so it is kept here and restored
            // afterwards.
            var originalSplitReference = splitRecord.AirWaybillSplitReference;
            BusinessObjectFunctions.CloneEntityValues(m_SuperiorRecord, splitRecord);
            splitRecord.AirWaybillSplitReference = originalSplitReference;
            splitRecord.AgentInventory = m_SuperiorRecord;
            splitRecord.PiecesRecieved = 0;
            FindAndLinkToErtsInventoryRecord(splitRecord);
        }

        /// <summary>
        /// A weight code starting with "L" is treated as pounds and converted to kilograms, while
        /// any other code or no code stores the value as given. An empty weight leaves GrossWeight
        /// unchanged.
        /// </summary>
        internal static void TranslateWeight(AgentInventory agentInventory, string weightCode, string weight)
        {
            if (string.IsNullOrEmpty(weight))
                return;
            decimal grossWeight;
            if (!string.IsNullOrEmpty(weightCode) && weightCode.Substring(0, 1) == "L")
            {
                grossWeight = WeightConverter.PoundsToKilograms(Convert.ToDecimal(weight));
            }
            else
            {
                grossWeight = Convert.ToDecimal(weight);
            }
            agentInventory.GrossWeight = grossWeight;
        }


        private AgentInventory CreateSplitRecord(string splitReference, int pieces)
        {
            // Created through the superior's PersistenceManager, so the single SaveChanges in
            // Translate saves it.
            var splitRecord = AgentInventory.Create(m_SuperiorRecord.PersistenceManager);
            BusinessObjectFunctions.CloneEntityValues(m_SuperiorRecord, splitRecord);
            splitRecord.AgentInventory = m_SuperiorRecord;
            splitRecord.PiecesRecieved = 0;
            splitRecord.AirWaybillSplitReference = splitReference;
            splitRecord.PiecesExpected = pieces;
            // Clears the superior's cloned weight, so only a weight from the split line (set
            // afterwards by TranslateWeight) is kept.
            splitRecord.GrossWeight = null;
            AgentInventoryRecords.Add(splitRecord);
            FindAndLinkToErtsInventoryRecord(splitRecord);
            return splitRecord;
        }

        /// <summary>
        /// Links the first ErtsInventory matching the same keys plus split reference. With no match
        /// the existing link is left as it is.
        /// </summary>
        private static void FindAndLinkToErtsInventoryRecord(AgentInventory agentInventory)
        {
            var ertsQuery = RdbLibrary.ErtsInventoryQueries.GetErtsInventoryForNominatedAgent(agentInventory.Shed.Code,
                                                                                 agentInventory.ReceiptUnLocation.
                                                                                     IataPortCode,
                                                                                 agentInventory.Agent.Code,
                                                                                 agentInventory.AirWaybillPrefix,
                                                                                 agentInventory.AirWaybillMaster,
                                                                                 agentInventory.AirWaybillHouse,
                                                                                 agentInventory.AirWaybillSplitReference);

            var ertsInventory = agentInventory.PersistenceManager.GetEntities<ErtsInventory>(ertsQuery);
            if (ertsInventory.Count > 0)
                agentInventory.ErtsInventory = ertsInventory[0];
        }
        #endregion Methods 
    }
}
