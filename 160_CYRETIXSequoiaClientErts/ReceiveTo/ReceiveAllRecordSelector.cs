/*
 * Checks a selection of inventory records before goods are received against them, and returns the
 * records to receive. An empty selection raises an alert. The selection must then name one
 * consignment and must not be pre-arrival. Records and their children are walked recursively, and
 * only those whose CanReceiveGoods returns no failures are kept. All failures go into one alert,
 * and only kept records without children are returned. Every record is cast to
 * ErtsInventoryDataRow, so any other runtime type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveTo
{
    /// <summary>
    /// Implements the logic needed to select records from a collection of 
    /// ERTSInventory objects in the context of receives.
    /// </summary>
    internal class ReceiveAllRecordSelector
    {
        /// <summary>
        /// An empty list comes back both for an empty selection and for a failed check, so the
        /// alert shown is the only way to tell the two apart.
        /// </summary>
        internal static IList<ErtsInventory> SelectValidRecordsToReceive(IEnumerable<ErtsInventory> listOfObjects, IMessageBoxService messageBoxService)
        {
            if(listOfObjects.Count() == 0)
            {
                messageBoxService.Alert(
                    Properties.Resources.GoodsInCaption,
                    Properties.Resources.ReceiveAllNoRecordsSelectedForReceipt,
                    null
                    );
                return listOfObjects.ToList();
            }
            
            // The consolidation check runs first, so a mixed selection shows only that alert and
            // the pre-arrival check never runs.
            if(!CheckSingleOrConsolidation(listOfObjects, messageBoxService))
            {
                return new List<ErtsInventory>();
            }

            if (!CheckPreArrival(listOfObjects, messageBoxService))
            {
                return new List<ErtsInventory>();
            }

            return SelectValidRecords(listOfObjects, messageBoxService);
        }

        private static bool CheckSingleOrConsolidation(IEnumerable<ErtsInventory> ertsInventoriesToReceive, IMessageBoxService messageBoxService)
        {
            // A single record passes without any comparison.
            if(ertsInventoriesToReceive.Count() == 1)
            {
                return true;
            }

            // Anonymous types compare by value, so two records that differ only in house number or
            // split reference count as one party and pass.
            var distinctParties = ertsInventoriesToReceive.Select(
                ertsInventory => new {
                    ((ErtsInventoryDataRow)ertsInventory).Badge.Role,
                    ((ErtsInventoryDataRow)ertsInventory).Badge.UnLocation.IataPortCode,
                    ((ErtsInventoryDataRow)ertsInventory).AirWaybillPrefix,
                    ((ErtsInventoryDataRow)ertsInventory).AirWaybillMaster
                }).Distinct();

            if(distinctParties.Count() != 1)
            {
                messageBoxService.Alert(
                    Properties.Resources.GoodsInCaption,
                    Properties.Resources.ReceiveGoodsAgainstMultipleConsignmentsErrorMessage,
                    Properties.Resources.ReceiveGoodsAgainstMultipleConsignmentsErrorText);
            }

            // Distinct is re-enumerated here, and the result matches the earlier test.
            return distinctParties.Count() == 1;
        }

        private static bool CheckPreArrival(IEnumerable<ErtsInventory> ertsInventoriesToReceive, IMessageBoxService messageBoxService)
        {
            // Only the first record's flag is read.
            if(!((ErtsInventoryDataRow)ertsInventoriesToReceive.First()).IsPreArrival)
            {
                return true;
            }

            messageBoxService.Alert(
                Properties.Resources.GoodsInCaption,
                Properties.Resources.PrearrivalReceiptErrorMessage,
                Properties.Resources.PrearrivalReceiptErrorText);

            return false;
        }
        
        private static IList<ErtsInventory> SelectValidRecords(IEnumerable<ErtsInventory> ertsInventoriesToReceive, IMessageBoxService messageBoxService)
        {
            var recordsProcessed = new List<ErtsInventory>();
            var recordsToReceive = new List<ErtsInventory>();

            // Both lists are filled in one recursive pass; recordsProcessed holds every record
            // seen, and recordsToReceive holds the ones that passed validation.
            BuildRecordsToReceive(ertsInventoriesToReceive, recordsProcessed, recordsToReceive);
            
            // A length difference means at least one processed record failed validation.
            if(recordsProcessed.Count != recordsToReceive.Count)
            {
                var invalidRecords = recordsProcessed.Where(invalidRecord => !recordsToReceive.Contains(invalidRecord));
                HandleInvalidConsignments(messageBoxService, invalidRecords);    
            }

            // Records with children are validated but never returned. For example, a master with
            // two valid children gives 3 processed and 3 valid records, but only the 2 children
            // are returned.
            return recordsToReceive
                .Where(ertsInventory => ((ErtsInventoryDataRow)ertsInventory).ChildErtsInventories.Count == 0).ToList();
        }

        private static void BuildRecordsToReceive(IEnumerable<ErtsInventory> ertsInventoriesToReceive, ICollection<ErtsInventory> recordsProcessed, ICollection<ErtsInventory> recordsToReceive)
        {
            foreach(var ertsInventory in ertsInventoriesToReceive)
            {
                // A record reached twice, for instance listed and also a child, is validated and
                // added only once.
                if (recordsProcessed.Contains(ertsInventory)) continue;

                // An empty failure collection means the record can be received.
                if (ertsInventory.CanReceiveGoods().Count == 0)
                {
                    recordsToReceive.Add(ertsInventory);
                }

                recordsProcessed.Add(ertsInventory);

				// Children are visited even when their parent failed.
				BuildRecordsToReceive(((ErtsInventoryDataRow)ertsInventory).ChildErtsInventories, recordsProcessed, recordsToReceive);
            }
        }

        private static void HandleInvalidConsignments(IMessageBoxService messageBoxService, IEnumerable<ErtsInventory> invalidRecords)
        {
            var messagePrefixBuilder = new StringBuilder();

            foreach(var record in invalidRecords)
            {
                // CanReceiveGoods is called again here, so the failures are recomputed rather than
                // reused.
                foreach (var validationFailure in record.CanReceiveGoods())
                {
                    // Each failure becomes its own line, formatted as "prefix - message".
                    messagePrefixBuilder.AppendFormat("{0} - {1}", 
                        BuildMessagePrefix(record),
                        validationFailure.ErrorMessage).Append(Environment.NewLine);
                }    
            }
        
            messageBoxService.Alert(
                Properties.Resources.GoodsInCaption, 
                Properties.Resources.ReceiveGoodsValidationFailureMessageHeaderPrompt,
                messagePrefixBuilder.ToString());
        }

        private static string BuildMessagePrefix(ErtsInventory ertsInventory)
        {
            // Role and port code are joined with no separator. With role R, port P, prefix 1,
            // master 2, house H and split S, the result is "RP 1-2 H/S".
            var messagePrefix = new StringBuilder(((ErtsInventoryDataRow)ertsInventory).Badge.Role);
            messagePrefix.Append(((ErtsInventoryDataRow)ertsInventory).Badge.UnLocation.IataPortCode);
            messagePrefix.AppendFormat(" {0}-{1}", ((ErtsInventoryDataRow)ertsInventory).AirWaybillPrefix, ((ErtsInventoryDataRow)ertsInventory).AirWaybillMaster);
            
            // When house is empty, no space is added; a split reference is then appended straight
            // after the master as "/S".
            if(!string.IsNullOrEmpty(((ErtsInventoryDataRow)ertsInventory).AirWaybillHouse))
            {
                messagePrefix.AppendFormat(" {0}", ((ErtsInventoryDataRow)ertsInventory).AirWaybillHouse);
            }

            if (!string.IsNullOrEmpty(((ErtsInventoryDataRow)ertsInventory).AirWaybillSplitReference))
            {
				messagePrefix.AppendFormat("/{0}", ((ErtsInventoryDataRow)ertsInventory).AirWaybillSplitReference);
            }

            return messagePrefix.ToString();
        }
    }
}
