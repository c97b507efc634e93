#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Xml.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Business object for the entity mapped to the DataTable <see cref="DeclarationStatusDataTable"/>.
    /// </summary>
    [Serializable]
    public abstract class DeclarationStatusDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
    {
        /// <summary>
        /// Constructs an instance of a <see cref="DeclarationStatusDataRow"/>.
        /// </summary>
        protected DeclarationStatusDataRow(DataRowBuilder pRowBuilder)
           : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the typed DataTable associated with this entity.
        /// </summary>
        /// <value>
        /// The typed <see cref="DeclarationStatusDataTable"/>.
        /// </value>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DeclarationStatusDataTable TypedTable
        {
            get => (DeclarationStatusDataTable)Table;
        }

        /// <summary>
        /// Gets the <see cref="Type"/> of the associated TypedTable.
        /// </summary>
        /// <returns>The <c>typeof(DeclarationStatusDataTable)</c></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() => typeof(DeclarationStatusDataTable);

        #region SQL and Distinct

        /// <summary>
        /// Gets a string that may be applied as a SQL 'where' clause when using this <c>BusinessObject</c> as an extension.
        /// </summary>
        /// <value>
        /// The SQL where clause.
        /// </value>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause => "";

        /// <summary>
        /// Gets a value indicating whether to force a 'select distinct' when querying this type as an extension.
        /// </summary>
        /// <value>
        ///   <c>true</c> if forcing distinct; otherwise, <c>false</c>.
        /// </value>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct => false;

        #endregion

        // EntityEnum methods

        /// <summary>
        /// Retrieves the entity instance identified by '''Created'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(9dacd232-d0e7-4bf6-adac-9c4700a46930)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Created() {
            return Created(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''Created'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(9dacd232-d0e7-4bf6-adac-9c4700a46930)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Created(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "9dacd232-d0e7-4bf6-adac-9c4700a46930", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AwaitingTransmission'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(5879c7dc-bda2-43ea-895f-9c4700a47c8c)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AwaitingTransmission() {
            return AwaitingTransmission(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AwaitingTransmission'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(5879c7dc-bda2-43ea-895f-9c4700a47c8c)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AwaitingTransmission(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "5879c7dc-bda2-43ea-895f-9c4700a47c8c", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''Submitted'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(323c883d-ae9e-47f0-8b2d-9c4700a4856e)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Submitted() {
            return Submitted(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''Submitted'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(323c883d-ae9e-47f0-8b2d-9c4700a4856e)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Submitted(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "323c883d-ae9e-47f0-8b2d-9c4700a4856e", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''Accepted'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(fed4d500-317e-421f-ad9e-9c4700a4abe8)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Accepted() {
            return Accepted(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''Accepted'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(fed4d500-317e-421f-ad9e-9c4700a4abe8)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Accepted(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "fed4d500-317e-421f-ad9e-9c4700a4abe8", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndDetained'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(2bc74118-6bb7-4790-b922-9c4700a4b51f)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndDetained() {
            return AcceptedAndDetained(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndDetained'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(2bc74118-6bb7-4790-b922-9c4700a4b51f)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndDetained(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "2bc74118-6bb7-4790-b922-9c4700a4b51f", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndPermittedToProgress'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(cf6d5848-8089-48a3-b854-9c4700a4bc20)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndPermittedToProgress() {
            return AcceptedAndPermittedToProgress(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndPermittedToProgress'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(cf6d5848-8089-48a3-b854-9c4700a4bc20)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndPermittedToProgress(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "cf6d5848-8089-48a3-b854-9c4700a4bc20", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndDeparted'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(05dd790d-5765-43db-89cc-9c4700a4c353)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndDeparted() {
            return AcceptedAndDeparted(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndDeparted'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(05dd790d-5765-43db-89cc-9c4700a4c353)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndDeparted(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "05dd790d-5765-43db-89cc-9c4700a4c353", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndReleasedToQueensWarehouse'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(dab6abf2-5ab7-47e0-84f6-9ca8009439bb)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndReleasedToQueensWarehouse() {
            return AcceptedAndReleasedToQueensWarehouse(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndReleasedToQueensWarehouse'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(dab6abf2-5ab7-47e0-84f6-9ca8009439bb)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndReleasedToQueensWarehouse(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "dab6abf2-5ab7-47e0-84f6-9ca8009439bb", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndFinalised'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(accfed81-eace-45b9-bfee-9ca900896c83)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndFinalised() {
            return AcceptedAndFinalised(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndFinalised'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(accfed81-eace-45b9-bfee-9ca900896c83)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndFinalised(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "accfed81-eace-45b9-bfee-9ca900896c83", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndSiezed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(09adbf33-193d-4862-8dcc-9ca900897f84)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndSiezed() {
            return AcceptedAndSiezed(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndSiezed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(09adbf33-193d-4862-8dcc-9ca900897f84)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndSiezed(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "09adbf33-193d-4862-8dcc-9ca900897f84", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndDestroyed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(1dbbf978-ab11-45b4-803f-9ca900899c52)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndDestroyed() {
            return AcceptedAndDestroyed(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndDestroyed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(1dbbf978-ab11-45b4-803f-9ca900899c52)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndDestroyed(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "1dbbf978-ab11-45b4-803f-9ca900899c52", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndCleared'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(51b575b0-a3d1-4212-89bd-9ca90089aeee)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndCleared() {
            return AcceptedAndCleared(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndCleared'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(51b575b0-a3d1-4212-89bd-9ca90089aeee)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndCleared(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "51b575b0-a3d1-4212-89bd-9ca90089aeee", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''Lodged'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(1b6b4588-c223-4b57-8626-9ca90089c2d9)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Lodged() {
            return Lodged(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''Lodged'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(1b6b4588-c223-4b57-8626-9ca90089c2d9)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus Lodged(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "1b6b4588-c223-4b57-8626-9ca90089c2d9", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndQueried'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(612e3f44-9fbb-4564-9d50-9ca90089d131)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndQueried() {
            return LodgedAndQueried(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndQueried'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(612e3f44-9fbb-4564-9d50-9ca90089d131)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndQueried(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "612e3f44-9fbb-4564-9d50-9ca90089d131", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndDetained'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(57349683-a4ea-46ef-9b56-9ca90089dfe7)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndDetained() {
            return LodgedAndDetained(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndDetained'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(57349683-a4ea-46ef-9b56-9ca90089dfe7)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndDetained(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "57349683-a4ea-46ef-9b56-9ca90089dfe7", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndAwaitingDeletion'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(2fc8b72e-465c-4a6d-8c54-9ca90089effd)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndAwaitingDeletion() {
            return LodgedAndAwaitingDeletion(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndAwaitingDeletion'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(2fc8b72e-465c-4a6d-8c54-9ca90089effd)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndAwaitingDeletion(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "2fc8b72e-465c-4a6d-8c54-9ca90089effd", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''CancellationRequested'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(3c7231d4-b60b-498b-8a75-9ca9008a09f7)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus CancellationRequested() {
            return CancellationRequested(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''CancellationRequested'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(3c7231d4-b60b-498b-8a75-9ca9008a09f7)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus CancellationRequested(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "3c7231d4-b60b-498b-8a75-9ca9008a09f7", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''ErrorsReported'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(bb62d05e-0f06-40e6-b7b2-9ca9008a2cb6)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus ErrorsReported() {
            return ErrorsReported(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''ErrorsReported'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(bb62d05e-0f06-40e6-b7b2-9ca9008a2cb6)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus ErrorsReported(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "bb62d05e-0f06-40e6-b7b2-9ca9008a2cb6", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedWithErrors'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(892405f1-7a11-4dbe-983a-9ca9008a8bb4)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedWithErrors() {
            return AcceptedWithErrors(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedWithErrors'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(892405f1-7a11-4dbe-983a-9ca9008a8bb4)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedWithErrors(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "892405f1-7a11-4dbe-983a-9ca9008a8bb4", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedWithErrors'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(1bd1f0cf-8d7b-4c49-8a66-9ca9008a9b33)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedWithErrors() {
            return LodgedWithErrors(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedWithErrors'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(1bd1f0cf-8d7b-4c49-8a66-9ca9008a9b33)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedWithErrors(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "1bd1f0cf-8d7b-4c49-8a66-9ca9008a9b33", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''TransmissionFailed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(9837707e-cbd1-4f55-82c0-9ca9008b0c71)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus TransmissionFailed() {
            return TransmissionFailed(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''TransmissionFailed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(9837707e-cbd1-4f55-82c0-9ca9008b0c71)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus TransmissionFailed(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "9837707e-cbd1-4f55-82c0-9ca9008b0c71", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''CancelationRequestedAwaitingTransmission'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(653d1492-5dc4-4b92-8523-9ca9008b3653)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus CancelationRequestedAwaitingTransmission() {
            return CancelationRequestedAwaitingTransmission(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''CancelationRequestedAwaitingTransmission'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(653d1492-5dc4-4b92-8523-9ca9008b3653)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus CancelationRequestedAwaitingTransmission(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "653d1492-5dc4-4b92-8523-9ca9008b3653", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndAwaitingCancellation'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(7fb60ce3-380a-4bac-90b9-9ca9008b79d7)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndAwaitingCancellation() {
            return LodgedAndAwaitingCancellation(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndAwaitingCancellation'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(7fb60ce3-380a-4bac-90b9-9ca9008b79d7)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndAwaitingCancellation(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "7fb60ce3-380a-4bac-90b9-9ca9008b79d7", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndAwaitingCancellation'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(dbcc0aa1-574c-4b8b-b008-9ca9008b9a6b)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndAwaitingCancellation() {
            return AcceptedAndAwaitingCancellation(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndAwaitingCancellation'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(dbcc0aa1-574c-4b8b-b008-9ca9008b9a6b)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndAwaitingCancellation(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "dbcc0aa1-574c-4b8b-b008-9ca9008b9a6b", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndCancellationRefused'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(104d920d-56c5-461e-ab66-9ca9008c0c73)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndCancellationRefused() {
            return LodgedAndCancellationRefused(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''LodgedAndCancellationRefused'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(104d920d-56c5-461e-ab66-9ca9008c0c73)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus LodgedAndCancellationRefused(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "104d920d-56c5-461e-ab66-9ca9008c0c73", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndCancellationRefused'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(4af06e3f-9b4f-4eee-9ab8-9ca9008c1f8c)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndCancellationRefused() {
            return AcceptedAndCancellationRefused(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndCancellationRefused'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(4af06e3f-9b4f-4eee-9ab8-9ca9008c1f8c)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndCancellationRefused(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "4af06e3f-9b4f-4eee-9ab8-9ca9008c1f8c", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndQueried'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(23b29eed-a9ca-4d3c-b850-9ca9008c7944)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndQueried() {
            return AcceptedAndQueried(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''AcceptedAndQueried'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(23b29eed-a9ca-4d3c-b850-9ca9008c7944)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus AcceptedAndQueried(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "23b29eed-a9ca-4d3c-b850-9ca9008c7944", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''InventoryFailure'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(80a486b0-3bd0-4b23-927a-9d6600955c6c)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus InventoryFailure() {
            return InventoryFailure(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''InventoryFailure'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(80a486b0-3bd0-4b23-927a-9d6600955c6c)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus InventoryFailure(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "80a486b0-3bd0-4b23-927a-9d6600955c6c", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''MucrClosed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(c63ab3c5-3fb9-4e7c-8c9e-9ee200d148f1)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus MucrClosed() {
            return MucrClosed(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''MucrClosed'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(c63ab3c5-3fb9-4e7c-8c9e-9ee200d148f1)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus MucrClosed(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "c63ab3c5-3fb9-4e7c-8c9e-9ee200d148f1", true)); // hardcoded
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''MucrOpen'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>PersistenceManager.DefaultManager.GetEntity&lt;DeclarationStatus&gt;(d32f71ea-bfff-404d-a07f-9ee200d15434)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus MucrOpen() {
            return MucrOpen(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Retrieves the entity instance identified by '''MucrOpen'''
        /// </summary>
        /// <remarks>
        /// Shortcut for <c>pManager.GetEntity&lt;DeclarationStatus&gt;(d32f71ea-bfff-404d-a07f-9ee200d15434)</c>
        /// </remarks>
        /// <returns>
        /// The <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatus"/> instance representing the identified record.
        /// </returns>
        public static DeclarationStatus MucrOpen(PersistenceManager pManager) {
            return (DeclarationStatus)pManager.GetEntity(new PrimaryKey(typeof(DeclarationStatus), "d32f71ea-bfff-404d-a07f-9ee200d15434", true)); // hardcoded
        }

        // Column Accessors
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationStatusIDColumn {
            get => TypedTable.DeclarationStatusIDColumn;
        }

        /// <summary>
        /// The unique identifier for this DeclarationStatus. Cannot be edited by the user.
        /// </summary>
        /// <remarks>
        /// DeclarationStatus is a pick-list style type and this attribute should be hidden in any forms 
        /// where the user could otherwise change the value.
        /// </remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid DeclarationStatusID {
            get {
                if(GetInterceptor(nameof(DeclarationStatusID), GetDeclarationStatusIDImpl, out Guid result)) return result;
                return GetDeclarationStatusIDImpl();
            }
        }
        Guid GetDeclarationStatusIDImpl() 
            => (Guid)GetColumnValue(DeclarationStatusIDColumn, typeof(Guid), false);

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {
            get => TypedTable.DescriptionColumn;
        }

        /// <summary>
        /// The description of the declaration status (such as 'Awaiting transmission', 'Accepted' or 'Submitted').
        /// </summary>
        /// <remarks>
        /// When displaying in lists, this description 
        /// should be used in preference to the BusinessObject's ToString() method.
        /// </remarks>
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string? Description {
            get {
                if(GetInterceptor(nameof(Description), GetDescriptionImpl, out string? result)) return result;
                return GetDescriptionImpl();
            }
            set { if(!SetInterceptor(nameof(Description), value, SetDescriptionImpl)) SetDescriptionImpl(value); }
        }
        string? GetDescriptionImpl() 
            => (string?)GetColumnValue(DescriptionColumn, typeof(string), false);
        void SetDescriptionImpl(string? value) 
            => this.SetColumnValue(DescriptionColumn, value);

        #region EntityColumn Accessors

        public static readonly EntityColumn DeclarationStatusIDEntityColumn = new EntityColumn(typeof(DeclarationStatus), "DeclarationStatusID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(DeclarationStatus), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
    } // End of class DeclarationStatusDataRow

} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
#pragma warning restore 1591
