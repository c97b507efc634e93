/*
 * Decides which actions of a consignment editor are enabled, based on one remembered record and a
 * lock flag. SetCurrentRecord stores the record that every *Enabled method inspects; the argument
 * each of those methods receives is never read. SetViewMode, LockForSend and UnLockForSendFailed
 * set the lock, and while it is set every check except NewRecordEnabled returns false. The checks
 * share a few helpers: air waybill master and prefix present, pieces expected of at least one, and
 * a category that IsRecordSuperior accepts. SetCurrentRecord must be called before querying, since
 * with no record every check returns false.
 */
using System;
using System.Linq;
using static CYRETIX.Common.Utilities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts;
using FensaFen.Persistence;
using System.Data;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    internal class ButtonStateController
    {
        /// <summary>
        /// The record all checks read; it stays null until SetCurrentRecord is called, and passing
        /// null clears it again.
        /// </summary>
        private ErtsInventory m_CurrentRecord;
        /// <summary>
        /// True while a Locked view mode is active or a send is in progress; starts as false.
        /// </summary>
        private Boolean m_EditorLocked;

        internal void SetCurrentRecord(ErtsInventory ertsInventory)
        {
            m_CurrentRecord = ertsInventory;
        }

        /// <summary>
        /// A split needs at least two expected pieces, so a PiecesExpected of null, 0 or 1 disables
        /// it and 2 passes this step.
        /// </summary>
        internal bool NewSplitEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            if (m_CurrentRecord.PiecesExpected == null || m_CurrentRecord.PiecesExpected < 2)
            {
                return false;
            }

            // Only basic, house or master consignments can be split; pre-arrival and split
            // categories fall through to false here.
            if (m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.BasicConsignment(m_CurrentRecord.PersistenceManager) &&
                m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.HouseConsignment(m_CurrentRecord.PersistenceManager) &&
                m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.MasterConsignment(m_CurrentRecord.PersistenceManager))
            {
                return false;
            }


            if (!AreMasterDetailsPopulated())
            {
                return false;
            }

            // A record still awaiting creation cannot be split, so splitting is offered only after
            // it has been created.
            if (m_CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(m_CurrentRecord.PersistenceManager))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// The order of the status checks matters: the intershed transfer refusal for pre-arrival
        /// houses must come before the intershed transfer acceptance below.
        /// </summary>
        internal bool NewHouseEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            if (!AreMasterDetailsPopulated())
            {
                return false;
            }

            if (!IsNpxPopulated())
            {
                return false;
            }

            // A basic consignment that already has children cannot take a house.
            if (m_CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(m_CurrentRecord.PersistenceManager) && m_CurrentRecord.ChildErtsInventories.Count > 0)
            {
                return false;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(m_CurrentRecord.ErtsInventoryStatus))
            {
                // A pre-arrival house consignment in intershed transfer is refused here; without
                // this step the next block would enable it.
                if (m_CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.IntershedTransfer(m_CurrentRecord.PersistenceManager) && m_CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(m_CurrentRecord.PersistenceManager))
                {
                    return false;
                }
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(m_CurrentRecord.ErtsInventoryStatus))
            {
                // Any other record in intershed transfer status is enabled at once, skipping the
                // transmission and category checks below.
                if (m_CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.IntershedTransfer(m_CurrentRecord.PersistenceManager))
                {
                    return true;

                }
            }



            // A pre-arrival record that has already been transmitted cannot get new houses.
            if (m_CurrentRecord.IsPreArrival)
            {
               
                if (m_CurrentRecord.DataTransmitted)
                {
                    return false;
                }
            }
            // For all remaining records, only basic, master, pre-arrival basic and pre-arrival
            // master categories qualify.
            return IsRecordSuperior(m_CurrentRecord);
        }

        internal bool SaveRecordEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            // Saving is offered only while the status is AwaitingCreation.
            return m_CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(m_CurrentRecord.PersistenceManager);
        }

        internal bool DeleteRecordEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            // Deletion needs a record with no pending changes (RowState Unchanged) whose category
            // IsRecordSuperior accepts.
            return m_CurrentRecord != null && IsRecordUnmodifiedSuperior(m_CurrentRecord);
        }

        internal bool NewRecordEnabled(ErtsInventory ertsInventory)
        {
            // Unlike the other checks this one ignores m_EditorLocked, so it can stay enabled in a
            // Locked view mode.
            return m_CurrentRecord != null && IsRecordUnmodifiedSuperior(m_CurrentRecord);
        }


        internal bool CopyHouseEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            if (!IsNpxPopulated())
            {
                return false;
            }

            if (!AreMasterDetailsPopulated())
            {
                return false;
            }

            // A master consignment always qualifies; a pre-arrival master qualifies only until its
            // data has been transmitted.
            return m_CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(m_CurrentRecord.PersistenceManager) 
                || (m_CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(m_CurrentRecord.PersistenceManager) && !m_CurrentRecord.DataTransmitted);
        }

        public bool OpenRecordEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            if (!IsNpxPopulated())
            {
                return false;
            }

            if (!AreMasterDetailsPopulated())
            {
                return false;
            }

            // Opening needs at least one child record to open.
            return m_CurrentRecord.ChildErtsInventories.Count > 0;
        }
        
        /// <summary>
        /// Uses the same category filter as NewSplitEnabled but no piece count; it turns on once at
        /// least one child exists.
        /// </summary>
        public bool DeleteSplitEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            if (!AreMasterDetailsPopulated())
            {
                return false;
            }

            if (m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.BasicConsignment(m_CurrentRecord.PersistenceManager) &&
                m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.HouseConsignment(m_CurrentRecord.PersistenceManager) &&
                m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.MasterConsignment(m_CurrentRecord.PersistenceManager))
            {
                return false;
            }

            return m_CurrentRecord.ChildErtsInventories.Count > 0;
        }

        public bool DeleteHouseEnabled(ErtsInventory ertsInventory)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            if (!IsNpxPopulated())
            {
                return false;
            }

            if (!AreMasterDetailsPopulated())
            {
                return false;
            }

            // A pre-arrival master that is still awaiting creation and already has children may
            // have a house deleted.
            if (m_CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(m_CurrentRecord.PersistenceManager)
                && m_CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(m_CurrentRecord.PersistenceManager)
                && m_CurrentRecord.ChildErtsInventories.Any())
            {
                return true;
            }

            // Otherwise only a master consignment with at least one child qualifies.
            return m_CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(m_CurrentRecord.PersistenceManager) && m_CurrentRecord.ChildErtsInventories.Count > 0;
        }

        /// <summary>
        /// Unlike the other checks this takes an Object, which is never read.
        /// </summary>
        public bool SendRecordEnabled(Object arg)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            if (m_CurrentRecord == null)
            {
                return false;
            }

            //split records cannot be sent at this time
            return m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.SplitBasicConsignment(m_CurrentRecord.PersistenceManager) &&
                    m_CurrentRecord.ConsignmentCategory != ConsignmentCategoryDataRow.SplitHouseConsignment(m_CurrentRecord.PersistenceManager);
        }

        /// <summary>
        /// Callers check m_CurrentRecord for null first, since this helper dereferences it
        /// directly; null or empty master or prefix fails.
        /// </summary>
        private bool AreMasterDetailsPopulated()
        {

            if (string.IsNullOrEmpty(m_CurrentRecord.AirWaybillMaster) || string.IsNullOrEmpty(m_CurrentRecord.AirWaybillPrefix))
            {
                return false;
            }

            return true;
        }

        private bool IsRecordUnmodifiedSuperior(ErtsInventory ertsInventory)
        {
            // Unchanged means the row has no pending edits, so a record with unsaved changes
            // cannot be deleted or used for a new record.
            return ertsInventory.RowState == DataRowState.Unchanged && IsRecordSuperior(ertsInventory);
        }

        /// <summary>
        /// Accepts four categories; house, split and pre-arrival house categories all fail.
        /// </summary>
        private bool IsRecordSuperior(ErtsInventory ertsInventory)
        {
            return ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(ertsInventory.PersistenceManager) ||
                   ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(ertsInventory.PersistenceManager) ||
                   ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(ertsInventory.PersistenceManager) ||
                   ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(ertsInventory.PersistenceManager);
        }

        private bool IsNpxPopulated()
        {
            // Null or 0 gives false and 1 gives true, so this threshold is one lower than the two
            // pieces NewSplitEnabled requires.
            return m_CurrentRecord.PiecesExpected.HasValue && m_CurrentRecord.PiecesExpected.Value >= 1;
        }

        /// <summary>
        /// Only the four Locked modes set the lock; any other mode clears it, including a lock left
        /// by LockForSend.
        /// </summary>
        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            switch (viewMode)
            {
                case ErtsConsignmentViewMode.LockedBasic:
                case ErtsConsignmentViewMode.LockedMaster:
                case ErtsConsignmentViewMode.LockedHouse:
                case ErtsConsignmentViewMode.LockedSplit:
                    m_EditorLocked = true;
                    break;
                default:
                    m_EditorLocked = false;
                    break;
            }
        }

        /// <summary>
        /// Sets the lock while a send is in progress, disabling all checks except NewRecordEnabled.
        /// </summary>
        public void LockForSend()
        {
            m_EditorLocked = true;
        }

        /// <summary>
        /// Clears the lock after a failed send; after a successful send the lock stays until
        /// SetViewMode is called with a mode other than the four Locked ones.
        /// </summary>
        public void UnLockForSendFailed()
        {
            m_EditorLocked = false;
        }
    }
}
