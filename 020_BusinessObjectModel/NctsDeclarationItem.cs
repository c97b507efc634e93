using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using System.Data;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents a NCTS Declaration Item materialized as an object.
    /// </summary>

    [Serializable]
    [CoverageExcludeAttribute]
    public sealed class NctsDeclarationItem: NctsDeclarationItemDataRow
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="NctsDeclarationItem"/> class.
        /// Used for deserialization.
        /// </summary>
        [CoverageExclude]
        private NctsDeclarationItem() : this(null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsDeclarationItem"/> class.
        /// </summary>
        /// <param name="pRowBuilder">
        /// The <see cref="System.Data.DataRowBuilder"/> used to construct this instance.
        /// </param>
        public NctsDeclarationItem(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the designated consignor for this declaration item.
        /// </summary>
        [CoverageExclude]
        public INctsParty ConsignorParty
        {
            get { return m_ConsignorParty ??
                         (m_ConsignorParty =
                          new NctsPartyWrapper(this, NctsPartyTypeDataRow.Consignor(PersistenceManager)));
            }
        }

        /// <summary>
        /// Gets the designated consignee for this declaration item.
        /// </summary>
        [CoverageExclude]
        public INctsParty ConsigneeParty
        {
            get { return m_ConsigneeParty ??
                         (m_ConsigneeParty =
                          new NctsPartyWrapper(this, NctsPartyTypeDataRow.Consignee(PersistenceManager)));
            }
        }

        /// <summary>
        /// Gets the designated security consignee for this declaration item.
        /// </summary>
        [CoverageExclude]
        public INctsParty SecurityConsigneeParty
        {
            get { return m_SecurityConsigneeParty ??
                         (m_SecurityConsigneeParty =
                          new NctsPartyWrapper(this, NctsPartyTypeDataRow.SecurityConsignee(PersistenceManager)));
            }
        }

        /// <summary>
        /// Gets the designated security consignor for this declaration item.
        /// </summary>
        [CoverageExclude]
        public INctsParty SecurityConsignorParty
        {
            get { return m_SecurityConsignorParty ??
                         (m_SecurityConsignorParty =
                          new NctsPartyWrapper(this, NctsPartyTypeDataRow.SecurityConsignor(PersistenceManager)));
            }
        }

        /// <summary>
        /// Gets the number of packages.
        /// </summary>
        public int? TotalItemPackages
        {
            get
            {
                if (!m_TotalNctsPackages.HasValue)
                {
                    m_TotalNctsPackages = NctsPackages.Where(x => x.NumberOfPackages.HasValue)
                                                              .Sum(y => y.NumberOfPackages);
                }
                return m_TotalNctsPackages;
            }
            set
            {
                m_TotalNctsPackages = value;
                NctsDeclarationHeader.RaiseBusinessObjectModifiedEvent(this,
                                                              new BusinessObjectModifiedEventArgs("TotalItemPackages", this));
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Creates a new instance of NctsDeclarationItem.
        /// </summary>
        /// <returns>A new instance of <see cref="NctsDeclarationItem"/>.</returns>
        internal static NctsDeclarationItem Create(NctsDeclarationHeader nctsDeclarationHeader)
        {
            var item = Create<NctsDeclarationItem>(nctsDeclarationHeader.PersistenceManager);
            item.NctsDeclarationHeader = nctsDeclarationHeader;
            return item;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Checks business rules for adding a previous document to this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent adding a previous
        /// document.
        /// </returns>
        public IEnumerable<IFailedValidationResult> CanAddPreviousDocument()
        {
            if (NctsPreviousDocuments.Count == 9)
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NumberOfPreviousDocumentsExceededErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName
                                     = "MaximumNumberOfPreviousDocumentsCreated"
                             };
            }
        }

        /// <summary>
        /// Adds a new NCTS previous document.
        /// </summary>
        /// <returns>A new instance of <see cref="NctsPreviousDocument"/>.</returns>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the maximum number of previous
        /// documents have been exceeded.
        /// </exception>
        public NctsPreviousDocument AddPreviousDocument()
        {
            var errors = CanAddPreviousDocument().ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            var previousDocument = NctsPreviousDocument.Create(this);
            NctsDeclarationHeader.BindToPropertyChangedEntity(previousDocument);
            return previousDocument;
        }

        /// <summary>
        /// Checks business rules for adding a produced document to this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent adding a produced
        /// document.
        /// </returns>
        public IEnumerable<IFailedValidationResult> CanAddProducedDocument()
        {
            if (NctsDocuments.Count == 99)
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NumberOfProducedDocumentsExceededErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName = "MaximumNumberOfProducedDocumentsCreated"
                             };
            }
        }

        /// <summary>
        /// Adds a new NCTS produced document.
        /// </summary>
        /// <returns>A new instance of <see cref="NctsDocument"/>.</returns>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the maximum number of produced
        /// documents have been exceeded.
        /// </exception>
        public NctsDocument AddProducedDocument()
        {
            var errors = CanAddProducedDocument().ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            var producedDocument = NctsDocument.Create(this);
            NctsDeclarationHeader.BindToPropertyChangedEntity(producedDocument);
            return producedDocument;
        }

        /// <summary>
        /// Checks business rules for adding a special mention to this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent adding a special
        /// mention.
        /// </returns>
        public IEnumerable<IFailedValidationResult> CanAddSpecialMention()
        {
            if (SpecialMentions.Count == 99)
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NumberOfSpecialMentionsExceededErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName = "MaximumNumberOfSpecialMentionsCreated"
                             };
            }
        }

        /// <summary>
        /// Adds a new special mention.
        /// </summary>
        /// <returns>A new instance of <see cref="SpecialMention"/>.</returns>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the maximum number of special
        /// mentions have been exceeded.
        /// </exception>
        public SpecialMention AddSpecialMention()
        {
            var errors = CanAddSpecialMention().ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            var specialMention = SpecialMention.Create(this);
            NctsDeclarationHeader.BindToPropertyChangedEntity(specialMention);
            return specialMention;
        }

        /// <summary>
        /// Checks business rules for adding a container to this
        /// NCTS declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent adding a container.
        /// </returns>
        public IEnumerable<IFailedValidationResult> CanAddContainer()
        {
            if (NctsDeclarationItemContainers.Count == 99)
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage
                                         = Resources.
                                                    NumberOfContainersExceededErrorMessage,
                                     ErrorType
                                         =
                                         FailedValidationType.Error,
                                     RuleName
                                         =
                                         "MaximumNumberOfContainersCreated"
                                 };
            }
        }

        /// <summary>
        /// Adds a new NCTS declaration item container.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="NctsDeclarationItemContainer"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the maximum number of containers
        /// have been exceeded.
        /// </exception>
        public NctsDeclarationItemContainer AddContainer()
        {
            var errors = CanAddContainer().ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            var container = NctsDeclarationItemContainer.Create(this);
            NctsDeclarationHeader.BindToPropertyChangedEntity(container);
            return container;
        }

        /// <summary>
        /// Checks business rules for adding sensitive goods to this
        /// NCTS declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent adding sensitive
        /// goods.
        /// </returns>
        public IEnumerable<IFailedValidationResult> CanAddSensitiveGoods()
        {
            if (SensitiveGoodses.Count == 9)
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                MaximumNumberOfSensitiveGoodsExceededErrorMessage,
                                 ErrorType
                                     =
                                     FailedValidationType.Error,
                                 RuleName
                                     = "MaximumNumberOfSensitiveGoodsCreated"
                             };
            }
        }

        /// <summary>
        /// Adds a new NCTS declaration item sensitive goods.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="SensitiveGoods"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the maximum number of sensitive
        /// goods have been exceeded.
        /// </exception>
        public SensitiveGoods AddSensitiveGoods()
        {
            var errors = CanAddSensitiveGoods().ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            var sensitiveGoods = SensitiveGoods.Create(this);
            NctsDeclarationHeader.BindToPropertyChangedEntity(sensitiveGoods);
            return sensitiveGoods;
        }

        /// <summary>
        /// Checks business rules for adding a package to this
        /// NCTS declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent adding a package.
        /// </returns>
        public IEnumerable<IFailedValidationResult> CanAddPackage()
        {
            if (NctsPackages.Count == 99)
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage
                                         = Resources.
                                                    MaximumNumberOfPackagesExceededErrorMessage,
                                     ErrorType
                                         =
                                         FailedValidationType.Error,
                                     RuleName = "MaximumNumberOfPackagesCreated"
                                 };
            }
        }

        /// <summary>
        /// Adds a new item packages.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="NctsPackage"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the maximum number of item packages
        /// have been exceeded.
        /// </exception>
        public NctsPackage AddPackage()
        {
            var errors = CanAddPackage().ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            var package = NctsPackage.Create(this);
            NctsDeclarationHeader.BindToPropertyChangedEntity(package);
            return package;
        }

        /// <summary>
        /// Adds a new results of control for the NCTS declaration items.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="NctsResultsOfControl"/>.
        /// </returns>
        [CoverageExclude]
        public NctsResultsOfControl AddResultsOfControl()
        {
            var itemResultsOfControl =
                Create<NctsDeclarationItemResultsOfControl>(PersistenceManager);
            itemResultsOfControl.NctsDeclarationItem = this;
            var resultsOfControl =
                Create<NctsResultsOfControl>(PersistenceManager);
            itemResultsOfControl.NctsResultsOfControl = resultsOfControl;
            return resultsOfControl;
        }

        /// <summary>
        /// Checks business rules for removing a previous document from this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent removing a previous
        /// document.
        /// </returns>
        [CoverageExclude]
        public IEnumerable<IFailedValidationResult> CanRemovePreviousDocument(
                                NctsPreviousDocument recordToRemove)
        {
            if (NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationRejected(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationCreated(
                    PersistenceManager))
            { }
            else
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NctsDeclarationStatusPreventsPreviousDocumentDeletionErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName
                                     =
                                     "DeclarationStatusPreventsPreviousDocumentRemoval"
                             };
            }
        }

        /// <summary>
        /// Removes an NCTS previous document.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the type of declaration is prevented
        /// previous document deletion.
        /// </exception>
        public void RemovePreviousDocument(NctsPreviousDocument recordToRemove)
        {
                if (!NctsPreviousDocuments.Contains(recordToRemove))
                {
                    throw new ArgumentException(Resources.NctsPreviousDocumentNotAssociatedWithThisItemErrorMessage);
                }
                var errors = CanRemovePreviousDocument(recordToRemove).ToArray();
                if (errors.Length > 0)
                {
                    throw new InvalidOperationException(BuildValidationMessage(errors));
                }
                recordToRemove.Delete();
        }

        /// <summary>
        /// Checks business rules for removing a produced document from this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent removing a produced
        /// document.
        /// </returns>
        [CoverageExclude]
        public IEnumerable<IFailedValidationResult> CanRemoveProducedDocument(
                                NctsDocument recordToRemove)
        {
            if (NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationRejected(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                ==
                NctsDeclarationStatusDataRow.DeclarationCreated(
                    PersistenceManager))
            { }
            else
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NctsDeclarationStatusPreventsDocumentDeletionErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName
                                     =
                                     "DeclarationStatusPreventsDocumentRemoval"
                             };
            }
        }

        /// <summary>
        /// Removes an NCTS produced document.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the type of declaration is prevented
        /// produced document deletion.
        /// </exception>
        public void RemoveProducedDocument(NctsDocument recordToRemove)
        {
                if (!NctsDocuments.Contains(recordToRemove))
                {
                    throw new ArgumentException(Resources.NctsDocumentNotAssociatedWithThisItemErrorMessage);
                }
                var errors = CanRemoveProducedDocument(recordToRemove).ToArray();
                if (errors.Length > 0)
                {
                    throw new InvalidOperationException(BuildValidationMessage(errors));
                }
                recordToRemove.Delete();
        }

        /// <summary>
        /// Checks business rules for removing a special mention from this
        /// NCTS declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent removing a special
        /// mention.
        /// </returns>
        [CoverageExclude]
        public IEnumerable<IFailedValidationResult> CanRemoveSpecialMention(
            SpecialMention recordToRemove)
        {
            if (NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationRejected(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                ==
                NctsDeclarationStatusDataRow.DeclarationCreated(
                    PersistenceManager))
            { }
            else
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NctsDeclarationStatusPreventsSpecialMentionDeletionErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName
                                     =
                                     "DeclarationStatusPreventsSpecialMentionRemoval"
                             };
            }
        }

        /// <summary>
        /// Removes an NCTS special mention.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the type of declaration is prevented
        /// special mention deletion.
        /// </exception>
        public void RemoveSpecialMention(SpecialMention recordToRemove)
        {
            if (!SpecialMentions.Contains(recordToRemove))
            {
                throw new ArgumentException(Resources.NctsSpecialMentionNotAssociatedWithThisItemErrorMessage);
            }
            var errors = CanRemoveSpecialMention(recordToRemove).ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            recordToRemove.Delete();
        }

        /// <summary>
        /// Checks business rules for removing a container from this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent removing a container.
        /// </returns>
        [CoverageExclude]
        public IEnumerable<IFailedValidationResult> CanRemoveContainer(
                                 NctsDeclarationItemContainer recordToRemove)
        {
            if (NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationRejected(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                ==
                NctsDeclarationStatusDataRow.DeclarationCreated(
                    PersistenceManager))
            { }
            else
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NctsDeclarationStatusPreventsContainerDeletionErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName
                                     =
                                     "DeclarationStatusPreventsContainerRemoval"
                             };
            }
        }

        /// <summary>
        /// Removes an NCTS declaration item container.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the type of declaration is prevented
        /// container deletion.
        /// </exception>
        public void RemoveContainer(NctsDeclarationItemContainer recordToRemove)
        {
            if (!NctsDeclarationItemContainers.Contains(recordToRemove))
            {
                throw new ArgumentException(Resources.NctsDeclarationItemContainerNotAssociatedWithThisItemErrorMessage);
            }
            var errors = CanRemoveContainer(recordToRemove).ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            recordToRemove.Delete();
        }


        /// <summary>
        /// Checks business rules for removing a sensitive goods from this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent removing sensitive goods.
        /// </returns>
        [CoverageExclude]
        public IEnumerable<IFailedValidationResult> CanRemoveSensitiveGoods(
            SensitiveGoods recordToRemove)
        {
            if (NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationRejected(
                    PersistenceManager)
                ||
                NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(
                    PersistenceManager)
                ||
                NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                ==
                NctsDeclarationStatusDataRow.DeclarationCreated(
                    PersistenceManager))
            { }
            else
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NctsDeclarationStatusPreventsSensitiveGoodsDeletionErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName
                                     =
                                     "DeclarationStatusPreventsSensitiveGoodsRemoval"
                             };
            }
        }

        /// <summary>
        /// Removes NCTS declaration item sensitive goods.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the type of declaration is prevented
        /// sensitive goods deletion.
        /// </exception>
        public void RemoveSensitiveGoods(SensitiveGoods recordToRemove)
        {
            if (!SensitiveGoodses.Contains(recordToRemove))
            {
                throw new ArgumentException(Resources.NctsSensitiveGoodsNotAssociatedWithThisItemErrorMessage);
            }
            var errors = CanRemoveSensitiveGoods(recordToRemove).ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            recordToRemove.Delete();
        }

        /// <summary>
        /// Checks business rules for removing packages from this NCTS
        /// declaration item.
        /// </summary>
        /// <returns>
        /// A list of validation errors that will prevent removing a package.
        /// </returns>
        [CoverageExclude]
        public IEnumerable<IFailedValidationResult> CanRemovePackages(
                                        NctsPackage recordToRemove)
        {
            if (NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationRejected(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(
                    PersistenceManager)
                || NctsDeclarationHeader.NctsDeclaration.NctsDeclarationStatus
                ==
                NctsDeclarationStatusDataRow.DeclarationCreated(
                    PersistenceManager))
            { }
            else
            {
                yield return new FailedValidationResult
                             {
                                 ErrorMessage
                                     = Resources.
                                                NctsDeclarationStatusPreventsPackageDeletionErrorMessage,
                                 ErrorType
                                     = FailedValidationType.Error,
                                 RuleName
                                     =
                                     "DeclarationStatusPreventsPackageRemoval"
                             };
            }
        }

        /// <summary>
        /// Removes packages from the NCTS declaration items.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when the type of declaration is prevented
        /// package deletion.
        /// </exception>
        public void RemovePackages(NctsPackage recordToRemove)
        {
            if (!NctsPackages.Contains(recordToRemove))
            {
                throw new ArgumentException(Resources.NctsPackageNotAssociatedWithThisItemErrorMessage);
            }
            var errors = CanRemovePackages(recordToRemove).ToArray();
            if (errors.Length > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }
            recordToRemove.Delete();
        }

        /// <summary>
        /// Before save.
        /// </summary>
        [CoverageExclude]
        public override void BeforeSave()
        {
            ConsignorParty.UpdateParent();
            ConsigneeParty.UpdateParent();
            SecurityConsigneeParty.UpdateParent();
            SecurityConsignorParty.UpdateParent();
            base.BeforeSave();
        }

        /// <summary>
        /// Disallows direct delete of a declaration item.  Call RemoveItem() to
        /// cascade the delete.
        /// </summary>
        [CoverageExclude]
        public override void Delete()
        {
            throw new InvalidOperationException(Resources.NctsDeclarationItemShouldBeDeletedUsingRemoveItemErrorMessage);
        }

        /// <summary>
        /// Removes the item and marks any related children for deletion.
        /// </summary>
        /// <remarks>
        /// This call must be used in order for the delete to be cascaded
        /// through the children. <see cref="Delete"/> is not allowed.
        /// </remarks>
        [CoverageExclude]
        internal void RemoveItem()
        {
            if (RowState == DataRowState.Added)
            {
                DeleteChildEntities(NctsDeclarationItemParties);
                DeleteChildEntities(NctsPackages);
                DeleteChildEntities(NctsPreviousDocuments);
                DeleteChildEntities(NctsDocuments);
                DeleteChildEntities(SensitiveGoodses);
                DeleteChildEntities(SpecialMentions);
                DeleteChildEntities(NctsDeclarationItemContainers);
            }
            base.Delete();
        }

        [CoverageExclude]
        private static void DeleteChildEntities<TBusinessObject>(IEnumerable<TBusinessObject> valuesToDelete)
            where TBusinessObject : Entity
        {
            foreach (var value in valuesToDelete.ToArray())
            {
                value.Delete();
            }
        }
        #endregion

        #region Private Fields
        private INctsParty m_ConsignorParty;
        private INctsParty m_ConsigneeParty;
        private INctsParty m_SecurityConsigneeParty;
        private INctsParty m_SecurityConsignorParty;
        private int? m_TotalNctsPackages;
        #endregion

        #region Internal Methods
        [CoverageExclude]
        internal void SetUpForValidation()
        {
            NctsDeclarationHeader.BindToPropertyChangedEntity(this);
            NctsDeclarationHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<NctsPreviousDocument>, NctsPreviousDocument>(
                NctsPreviousDocuments);
            NctsDeclarationHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<NctsDocument>, NctsDocument>(NctsDocuments);
            NctsDeclarationHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<NctsPackage>, NctsPackage>(NctsPackages);
            NctsDeclarationHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<SpecialMention>, SpecialMention>(
                SpecialMentions);
            NctsDeclarationHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<NctsDeclarationItemContainer>, NctsDeclarationItemContainer>(
                NctsDeclarationItemContainers);
            NctsDeclarationHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<SensitiveGoods>, SensitiveGoods>(
                SensitiveGoodses);
            NctsDeclarationHeader.BindToPropertyChangedEntity(ConsignorParty);
            NctsDeclarationHeader.BindToPropertyChangedEntity(ConsigneeParty);
        }

        [CoverageExclude]
        internal void UnbindEvents()
        {
            NctsDeclarationHeader.UnbindEvents(this);
            NctsDeclarationHeader.UnbindList<ReadOnlyEntityList<NctsPreviousDocument>, NctsPreviousDocument>(NctsPreviousDocuments);
            NctsDeclarationHeader.UnbindList<ReadOnlyEntityList<NctsDocument>, NctsDocument>(NctsDocuments);
            NctsDeclarationHeader.UnbindList<ReadOnlyEntityList<NctsPackage>, NctsPackage>(NctsPackages);
            NctsDeclarationHeader.UnbindList<ReadOnlyEntityList<SpecialMention>, SpecialMention>(SpecialMentions);
            NctsDeclarationHeader.UnbindList<ReadOnlyEntityList<NctsDeclarationItemContainer>, NctsDeclarationItemContainer>(NctsDeclarationItemContainers);
            NctsDeclarationHeader.UnbindList<ReadOnlyEntityList<SensitiveGoods>, SensitiveGoods>(SensitiveGoodses);
            NctsDeclarationHeader.UnbindEvents(ConsignorParty);
            NctsDeclarationHeader.UnbindEvents(ConsigneeParty);
        }
        #endregion
    }
}
