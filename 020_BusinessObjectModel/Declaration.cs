/*
 * Represents a declaration record built on a generated data row, centred on its SadHeader (header,
 * parties and items), with an OfflineEntry used instead of the header for the OLE type. Read-only
 * grid and filter columns project values from the header and its parties, and the static Create
 * overloads build a new declaration in a fixed order: type, Created status, header, parties, first
 * item, currency. Most rules are equality checks of DeclarationStatus or DeclarationType against
 * lookup rows fetched through the PersistenceManager, and absent links are returned as null
 * entities rather than null. Links to jobs and agent inventory go through a shared link manager,
 * and type-specific work goes to a behaviour object that is created once, from the DeclarationType
 * set at that moment, and then kept.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using IValidatableBusinessObject = CYRETIX.Sequoia.BusinessObjectModel.Validation.IValidatableBusinessObject;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using System.Xml;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class Declaration : DeclarationDataRow, IEditableEntity, ICreationDetails, IRoleDiscovery, ICyretixBusinessObject, IBadgeCodeProvider, IValidatableBusinessObject
    {
        /// <summary>
        /// Filled lazily by the Behaviour getter and never reset here, so it keeps reflecting the
        /// type that was set when it was first read.
        /// </summary>
        private DeclarationBehaviourBase m_Behaviour;

        /// <summary>
        /// Chains to the public constructor with a null DataRowBuilder, which lets code inside this
        /// class create an instance without a row builder.
        /// </summary>
        private Declaration()
            : this((DataRowBuilder)null)
        { }

        public Declaration(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        { }

        [EntityListGridColumn(true, 10, 110)]
        [EntityColumnFilter]
        public string DeclarationTypeString
        {
            // The grid columns below read through SadHeader and its parties without null checks,
            // so an absent header or party must come back as an object, such as a null entity, for
            // them to be read.
            get { return DeclarationType.ToString(); }
        }

        [EntityListGridColumn(true, 40, 100)]
        [EntityColumnFilter]
        public string ConsigneeName
        {
            get { return SadHeader.ConsigneeParty.Name; }
        }

        [EntityListGridColumn(true, 50, 100)]
        [EntityColumnFilter]
        public string ConsignorName
        {
            get { return SadHeader.ConsignorParty.Name; }
        }

        [EntityListGridColumn(true, 50, 100)]
        [EntityColumnFilter]
        public override string StatusSummary
        {
            get { return base.StatusSummary; }
            set { base.StatusSummary = value; }
        }

        [EntityListGridColumn(true, 70, 120)]
        [EntityColumnFilter]
        public string DeclarationUcr
        {
            get { return SadHeader.DeclarationUcr; }
        }

        [EntityListGridColumn(true, 80, 120)]
        [EntityColumnFilter]
        public string MasterUcr
        {
            get { return SadHeader.MasterUcr; }
        }

        [EntityListGridColumn(true, 90, 100)]
        [EntityColumnFilter]
        public int NumberOfItems
        {
            get { return SadHeader.DeclarationItems.Count; }
        }

        [EntityListGridColumn(false, 1000, 130)]
        [EntityColumnFilter]
        public string ConsignorShortCode
        {
            get { return SadHeader.ConsignorParty.ShortCode; }
        }

        [EntityListGridColumn(false, 1000, 130)]
        [EntityColumnFilter]
        public string ConsigneeShortCode
        {
            get { return SadHeader.ConsigneeParty.ShortCode; }
        }

        [EntityListGridColumn(false, 1000, 250)]
        [EntityColumnFilter]
        public string ConsigneeAddress
        {
            get { return SadHeader.ConsigneeParty.ToString(); }
        }

        [EntityListGridColumn(false, 1000, 250)]
        [EntityColumnFilter]
        public string ConsignorAddress
        {
            get { return SadHeader.ConsignorParty.ToString(); }
        }

        [EntityListGridColumn(false, 1000, 100)]
        [EntityColumnFilter]
        public int? TotalPackages
        {
            get { return SadHeader.TotalPackages; }
        }

        [EntityListGridColumn(false, 1000, 105)]
        [EntityColumnFilter]
        public string DispatchCountry
        {
            get { return SadHeader.DispatchCountry.ToString(); }
        }

        [EntityListGridColumn(false, 1000, 100)]
        [EntityColumnFilter]
        public string Representation
        {
            get { return SadHeader.Representation.ToString(); }
        }

        [EntityListGridColumn(false, 1000, 120)]
        [EntityColumnFilter]
        public string TransportCountry
        {
            get { return SadHeader.TransportCountry.ToString(); }
        }

        [EntityListGridColumn(false, 1000, 90)]
        [EntityColumnFilter]
        public string TransportIdentification
        {
            get { return SadHeader.TransportIdentification; }
        }

        [EntityListGridColumn(false, 1000, 150)]
        [EntityColumnFilter]
        public string BorderTransportMode
        {
            get { return SadHeader.BorderTransportMode.ToString(); }
        }

        [EntityListGridColumn(false, 1000, 135)]
        [EntityColumnFilter]
        public string InlandTransportMode
        {
            get { return SadHeader.InlandTransportMode.ToString(); }
        }

        [EntityListGridColumn(false, 1000, 110)]
        [EntityColumnFilter]
        public string TraderReference
        {
            get { return SadHeader.TraderReference; }
        }

        [EntityListGridColumn(false, 1000, 100)]
        [EntityColumnFilter]
        public string GoodsLocation
        {
            get { return SadHeader.GoodsLocationDisplay; }
        }

        [EntityListGridColumn(false, 1000, 120)]
        [EntityColumnFilter]
        public string Premises
        {
            get { return SadHeader.PremisesParty.ToString(); }
        }

        public bool IsTemplateAllowed
        {
            // Only the ICR and ECR types block templates; every other type, including a null type
            // entity, gives true.
            get { return DeclarationType != DeclarationTypeDataRow.ICR(PersistenceManager) && DeclarationType != DeclarationTypeDataRow.ECR(PersistenceManager); }
        }

        [EntityListGridColumn(false, 1000, 150)]
        [EntityColumnFilter]
        public override DateTime? AcceptanceTime
        {
            get { return base.AcceptanceTime; }
            set { base.AcceptanceTime = value; }
        }

        [EntityListGridColumn(false, 1000, 150, DevExpress.Utils.FormatType.DateTime, "g")]
        [EntityColumnFilter]
        public override DateTime CreatedOn
        {
            get { return base.CreatedOn; }
            set { base.CreatedOn = value; }
        }

        public Declaration Self { get { return this; } }

        public string DeclarantTradersIdentity
        {
            get
            {
                // Gives an empty string instead of null when the declarant has no traders identity
                // number.
                if (!string.IsNullOrEmpty(SadHeader.DeclarantParty.TradersIdentityNumber))
                    return SadHeader.DeclarantParty.TradersIdentityNumber;
                return string.Empty;
            }
        }

        public string TotalNumberOfPackages
        {
            get
            {
                // Tests the header value but formats the TotalPackages column, which reads the
                // same header value; 12 packages gives "12", and no value gives an empty string.
                if (SadHeader.TotalPackages.HasValue)
                    return TotalPackages.ToString();
                return string.Empty;
            }
        }

        public override DeclarationType DeclarationType
        {
            get
            {
                return base.DeclarationType;
            }
            set
            {
                // The base value is stored first so that SetDeclarationCurrency reads the new
                // type's customs authority; a null type skips the currency step.
                base.DeclarationType = value;
                if (!value.IsBusinessObjectNull())
                    SetDeclarationCurrency(this);
            }
        }

        public JobDeclaration JobDeclaration
        {
            get
            {
                // Never returns null: an empty collection, or one where every link is marked
                // deleted, gives the null JobDeclaration entity; otherwise the first link not
                // marked deleted is returned.
                if (!JobDeclarations.Any()) return PersistenceManager.GetNullEntity<JobDeclaration>();
                return JobDeclarations.FirstOrDefault(x => !x.IsDeleted) ?? PersistenceManager.GetNullEntity<JobDeclaration>();
            }
        }

        internal DeclarationBehaviourBase Behaviour
        {
            get
            {
                // Built on first access from the current DeclarationType and then cached, so the
                // type must be set before anything reads this property.
                return m_Behaviour ??
                       (m_Behaviour = DeclarationType.GetDeclarationBehaviour(this));
            }
        }

        /// <summary>
        /// Overridden only to carry the template attribute; the value comes unchanged from the base
        /// row.
        /// </summary>
        [CYRETIXIncludeInTemplate(true)]
        public override SadHeader SadHeader
        {
            get
            {
                return base.SadHeader;
            }
        }

        public AgentInventory AgentInventory
        {
            // Both accessors go through the link manager; the setter then raises PropertyChanged
            // with the member name taken from the expression, so listeners see "AgentInventory".
            get { return JobDeclarationAgentInventoryLinkValidation.JobAgentInventoryDeclarationLinkManager.GetAgentInventory(this); }
            set
            {
                JobDeclarationAgentInventoryLinkValidation.JobAgentInventoryDeclarationLinkManager.LinkDeclarationToAgentInventory(this, value);
                OnPropertyChanged(Utilities.GetMemberName<Declaration>(x => x.AgentInventory));
            }
        }

        public JobHeader JobHeader
        {
            // A JobDeclaration link that reports IsDeleted gives the null JobHeader; setting goes
            // through the link manager and raises PropertyChanged for "JobHeader".
            get { return JobDeclaration.IsDeleted ? PersistenceManager.GetNullEntity<JobHeader>() : JobDeclaration.JobHeader; }
            set
            {
                JobDeclarationAgentInventoryLinkValidation.JobAgentInventoryDeclarationLinkManager.LinkDeclarationToJob(this, value);
                OnPropertyChanged(Utilities.GetMemberName<Declaration>(x => x.JobHeader));
            }
        }

        public JobTaskStatusDeclaration JobTaskStatusDeclaration
        {
            get
            {
                // FirstOrDefault gives null when every link is deleted or none exists, and that
                // case is turned into the null entity.
                var jobTaskStatusDeclaration = JobTaskStatusDeclarations.FirstOrDefault(x => !x.IsDeleted);
                if (jobTaskStatusDeclaration.IsBusinessObjectNull())
                    return PersistenceManager.GetNullEntity<JobTaskStatusDeclaration>();
                return jobTaskStatusDeclaration;
            }
        }

        public JobTaskStatus JobTaskStatus
        {
            get
            {
                return JobTaskStatusDeclaration.IsBusinessObjectNull() ? PersistenceManager.GetNullEntity<JobTaskStatus>() : JobTaskStatusDeclaration.JobTaskStatus;
            }
        }

        string IBadgeCodeProvider.SenderBadgeCode
        {
            get
            {
                // Takes the badge from the OfflineEntry when there is no SadHeader; the code is
                // the badge role followed directly by its UN location ChiefCode, with no
                // separator.
                return SadHeader.IsNullEntity
                           ? OfflineEntry.Badge.Role + OfflineEntry.Badge.UnLocation.ChiefCode
                           : SadHeader.Badge.Role + SadHeader.Badge.UnLocation.ChiefCode;
            }
        }

        string IBadgeCodeProvider.RecipientBadgeCode
        {
            get
            {
                if (!SadHeader.IsNullEntity)
                {
                    // When the header's badge has any gateway named "Drabenix", the recipient is
                    // "CHF" followed by the badge role; in every other case, including a missing
                    // header, it depends only on the import flag.
                    if (SadHeader.Badge.BadgeGateways.Where(x => x.Gateway.GatewayName == "Drabenix").Count() > 0)
                        return "CHF" + SadHeader.Badge.Role;
                }
                // A type that is not flagged as import gets "CHFEXP", whether or not it is flagged
                // as export.
                return DeclarationType.IsImport ? "CHFIMP" : "CHFEXP";
            }
        }

        public Declaration OriginalDeclaration { get { return OriginalEntry.OriginalDeclaration; } }

        public Declaration TrainingModeDeclaration { get { return TrainingEntry.TrainingModeDeclaration; } }

        public bool CanCalculateRevenue
        {
            // True only for the IFD, ISD and ISW types.
            get { return DeclarationType == DeclarationTypeDataRow.IFD(PersistenceManager) || DeclarationType == DeclarationTypeDataRow.ISD(PersistenceManager) || DeclarationType == DeclarationTypeDataRow.ISW(PersistenceManager); }
        }

        #region Methods

        /// <summary>
        /// Creates only the parties that the header reports as null and leaves existing ones
        /// unchanged; nothing happens when there is no SadHeader.
        /// </summary>
        public void CreatePartyEntities()
        {
            if (!SadHeader.IsBusinessObjectNull())
            {
                if (SadHeader.ConsigneeParty.IsBusinessObjectNull())
                    ConsigneeParty.Create(SadHeader);
                if (SadHeader.ConsignorParty.IsBusinessObjectNull())
                    ConsignorParty.Create(SadHeader);
                if (SadHeader.DeclarantParty.IsBusinessObjectNull())
                    DeclarantParty.Create(SadHeader);
                if (SadHeader.PremisesParty.IsBusinessObjectNull())
                    PremisesParty.Create(SadHeader);
                if (SadHeader.QuasalixSupervisingOffice.IsBusinessObjectNull())
                    QuasalixSupervisingOfficeParty.Create(SadHeader);
            }
        }

        /// <summary>
        /// Used when building a declaration from a template: sets the type and the Created status,
        /// and creates a header with the behaviour's default sub-division only when the flag is
        /// true. No parties, items or currency are added here, and that content is left to the
        /// template deserialization that follows.
        /// </summary>
        public static Declaration Create(DeclarationType type, bool disassociationType)
        {
            var manager = type.PersistenceManager;
            var declaration = CYRETIXBusinessObject.Create<Declaration>(manager);
            declaration.DeclarationType = type;
            declaration.DeclarationStatus = DeclarationStatusDataRow.Created(manager);
            if (disassociationType)
            {
                var sadHeader = SadHeader.Create(declaration);
                sadHeader.SubDivision = declaration.Behaviour.GetDefaultSubDivision();
            }
            return declaration;
        }

        public static Declaration Create(DeclarationType type)
        {
            var manager = type.PersistenceManager;
            var declaration = CYRETIXBusinessObject.Create<Declaration>(manager);
            // Loads the type again by primary key through the manager, so the declaration refers
            // to that manager's own row rather than to the passed instance.
            declaration.DeclarationType = manager.GetEntity<DeclarationType>(type.PrimaryKey);
            declaration.DeclarationStatus = DeclarationStatusDataRow.Created(manager);

            // An OLE declaration gets an OfflineEntry instead of a SadHeader and returns early,
            // skipping parties, the first item, currency and value build-up.
            if (type == DeclarationTypeDataRow.OLE(manager))
            {
                OfflineEntry.Create(declaration);
                return declaration;
            }
            else
            {
                var sadHeader = SadHeader.Create(declaration);
                // Behaviour is read only after DeclarationType has been assigned, so the cached
                // behaviour and its default sub-division match this type.
                sadHeader.SubDivision = declaration.Behaviour.GetDefaultSubDivision();
            }

            // Parties are created before SetupNewDeclaration, which adds the first item, sets the
            // currency now that a header exists, and adds the value build-up for import types.
            OrganiseParties(declaration);
            SetupNewDeclaration(declaration);

            return declaration;
        }

        public static Declaration GetDeclarationFromTemplate(Template template)
        {
            // Brings the template's type into the template's own manager before reading the
            // declaration type and item-template flag from it.
            var templateType = template.TemplateType.ImportEntity<TemplateType>(template.PersistenceManager);
            var declaration = Create(templateType.GetDeclarationType(), templateType.IsItemTemplateType);
            var xml = template.Xml;
            // Item templates are deserialized into the freshly created SadHeader, and all other
            // templates into the declaration itself, which is why only item templates get a header
            // from Create.
            BusinessObjectSerializationFunctions.Deserialize(xml, template.PersistenceManager, templateType.IsItemTemplateType ? (object)declaration.SadHeader : declaration);

            return declaration;
        }

        /// <summary>
        /// Unlike CreatePartyEntities, this creates all five parties without checking for existing
        /// ones, so it fits only a header that has just been created.
        /// </summary>
        private static void OrganiseParties(Declaration newDeclaration)
        {
            ConsignorParty.Create(newDeclaration.SadHeader);
            ConsigneeParty.Create(newDeclaration.SadHeader);
            DeclarantParty.Create(newDeclaration.SadHeader);
            PremisesParty.Create(newDeclaration.SadHeader);
            QuasalixSupervisingOfficeParty.Create(newDeclaration.SadHeader);
        }

        private static void SetupNewDeclaration(Declaration newDeclaration)
        {
            // Every new non-offline declaration starts with one item.
            newDeclaration.SadHeader.AddNewItem();
            SetDeclarationCurrency(newDeclaration);
            if (newDeclaration.DeclarationType.IsImport)
                ValueBuildup.Create(newDeclaration.SadHeader);
        }

        private static void SetDeclarationCurrency(Declaration newDeclaration)
        {
            // The currency comes from the country of the type's customs authority, and a type with
            // no authority gives the null Currency. If the currency or the header is null, nothing
            // is assigned and any existing header currency stays; this is why the call made by the
            // type setter before the header exists has no effect until SetupNewDeclaration repeats
            // it.
            var currency = newDeclaration.DeclarationType.CustomsAuthority.IsNullEntity ? newDeclaration.PersistenceManager.GetNullEntity<Currency>() : newDeclaration.DeclarationType.CustomsAuthority.Country.Currency;
            if (!currency.IsBusinessObjectNull() && !newDeclaration.SadHeader.IsBusinessObjectNull())
                newDeclaration.SadHeader.DeclarationCurrency = currency;
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            // Both overrides pass the type code to the base validation overloads, so which rules
            // apply depends on the declaration type.
            return ValidateThis(DeclarationType.Code);
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            return ValidateThis(DeclarationType.Code, validationType);
        }

        /// <summary>
        /// Delegates to the type-specific behaviour, which decides which related entities make up a
        /// full declaration.
        /// </summary>
        internal List<EntitySpan> GetFullDeclarationSpan()
        {
            return Behaviour.GetFullDeclarationSpan();
        }

        public bool IsReasonForAmendmentRequired()
        {
            var declarationStatus = DeclarationStatus;
            // A null status gives false; the accepted and lodged statuses listed, plus
            // InventoryFailure, require a reason for amendment.
            return !declarationStatus.IsBusinessObjectNull() &&
                   (declarationStatus == DeclarationStatusDataRow.Accepted(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.AcceptedAndQueried(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.AcceptedAndPermittedToProgress(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.AcceptedAndCancellationRefused(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.Lodged(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.LodgedAndQueried(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.InventoryFailure(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.LodgedAndCancellationRefused(PersistenceManager) ||
                    declarationStatus == DeclarationStatusDataRow.AcceptedAndCancellationRefused(PersistenceManager));
        }

        public void CacheAllChildBusinessObjects()
        {
            // The returned entity is not used, so the call matters only for what the
            // full-declaration query loads into the manager; each item's CPC indicators are then
            // set again from its own customs procedure code.
            PersistenceManager.GetEntity<Declaration>(RdbQueryLibrary.GetFullDeclarationQuery(this));
            foreach (var item in SadHeader.DeclarationItems)
                item.SetCpcIndicators(item.CustomsProcedureCode);
        }

        public SadResponse GetLatestReportResponse()
        {
            // Picks the REP response with the latest ResponseTime, or null when the header has
            // none.
            return SadHeader.SadResponses.Where(response => response.TypeOfResponse == ResponseTypeDataRow.REP(PersistenceManager)).OrderByDescending(response => response.ResponseTime).FirstOrDefault();
        }

        #endregion
        #region Delete

        public override void Delete()
        {
            // Always throws, so removal must go through DeleteDeclaration, which checks CanDelete
            // and marks the record instead.
            throw new InvalidOperationException(ClientResources.CanNotDeleteDeclarationDirectly);
        }

        public bool CanDelete()
        {
            // OLE declarations can always be deleted; other types only in the five statuses
            // listed, so any accepted or lodged status blocks deletion.
            if (DeclarationType == DeclarationTypeDataRow.OLE(PersistenceManager))
                return true;
            return DeclarationStatus == DeclarationStatusDataRow.Created(PersistenceManager) ||
                   DeclarationStatus == DeclarationStatusDataRow.ErrorsReported(PersistenceManager) ||
                   DeclarationStatus == DeclarationStatusDataRow.TransmissionFailed(PersistenceManager) ||
                   DeclarationStatus == DeclarationStatusDataRow.CancellationRequested(PersistenceManager) ||
                   DeclarationStatus == DeclarationStatusDataRow.InventoryFailure(PersistenceManager);
        }

        /// <summary>
        /// Returns false without changing anything when CanDelete fails; otherwise it sets
        /// IsDeleted and unlinks related records, rather than removing the row.
        /// </summary>
        public bool DeleteDeclaration()
        {
            if (!CanDelete())
                return false;
            IsDeleted = true;

            if (!OfflineEntry.IsBusinessObjectNull())
            {
                if (!string.IsNullOrEmpty(OfflineEntry.ConsignmentReference))
                    OfflineEntry.ConsignmentReference = GenerateNonUsableReference(OfflineEntry.ConsignmentReference.Length);
                JobHeader = null;
                AgentInventory = null;
                // Delete DepHeaders
                if (OfflineEntry.Declaration.DepHeaders.Any())
                {
                    // Always deletes element 0, so the loop ends only if each Delete removes that
                    // header from the DepHeaders list.
                    while (OfflineEntry.Declaration.DepHeaders.Count > 0)
                    {
                        OfflineEntry.Declaration.DepHeaders[0].Delete();
                    }
                }
            }
            else
                ClearInventoryLinks();
            if (!JobTaskStatusDeclaration.IsBusinessObjectNull())
                JobTaskStatusDeclaration.Delete();
            return true;
        }

        private void ClearInventoryLinks()
        {
            // With no header this returns early, so the job link and ModifiedOn are left as they
            // are.
            if (SadHeader.IsBusinessObjectNull()) return;
            // Compares the raw ResponseType value with the ACC row's ID; no ACC response means the
            // declaration was not accepted, so its inventory link and UCRs are released.
            if (SadHeader.SadResponses.Where(response => response.ResponseType == ResponseTypeDataRow.ACC(PersistenceManager).ResponseTypeID).Count() == 0)
            {
                // Must run before AgentInventory is set to null, because after unlinking the
                // getter no longer returns the inventory whose statuses are to be cleared.
                ResetAgentInventory();
                AgentInventory = null;
                // An empty UCR is replaced by a 35-character reference; otherwise the new
                // reference matches the old length, so 12 characters gives 12.
                SadHeader.DeclarationUcr = GenerateNonUsableReference(string.IsNullOrEmpty(DeclarationUcr) ? 35 : DeclarationUcr.Length);
                SadHeader.DeclartionUcrPartNumber = null;
                SadHeader.MasterUcr = null;
            }
            // The job link is cleared and ModifiedOn is stamped whether or not an ACC response
            // exists.
            JobHeader = null;
            ModifiedOn = DateTime.Now;
        }

        private void ResetAgentInventory()
        {
            // Acts only on import types that have a linked inventory.
            if (!DeclarationType.IsImport || AgentInventory.IsBusinessObjectNull())
                return;
            AgentInventory.CustomsStatus = null;
            AgentInventory.InventoryStatus = null;
            AgentInventory.ModifiedOn = DateTime.Now;
        }

        #endregion

        internal Declaration Clone(PersistenceManager persistenceManager)
        {
            // The clone keeps the copied data, but its status, timestamps, lock, deleted flag and
            // gateway are reset so that it starts as a new Created declaration.
            var result = BusinessObjectHelperFunctions.CloneObject(this, persistenceManager);
            ResetDefaultValues(result);
            return result;
        }

        private void ResetDefaultValues(Declaration newDeclaration)
        {
            newDeclaration.DeclarationStatus = DeclarationStatusDataRow.Created(PersistenceManager);
            newDeclaration.DeclarationTime = null;
            newDeclaration.StatusSummary = null;
            newDeclaration.StatusModifiedTime = null;
            newDeclaration.AcceptanceTime = null;
            newDeclaration.Locked = false;
            newDeclaration.IsDeleted = false;
            newDeclaration.GatewayID = null;
        }

        private void RemoveEmptySubEntities()
        {
            SadHeader.RemoveEmptySubEntities();
        }

        public override void BeforeSave()
        {
            // The base step runs first; the header then removes sub-entities it considers empty
            // before the row is written.
            base.BeforeSave();
            RemoveEmptySubEntities();
        }

        public List<IRole> GetListOfRoles()
        {
            // Always throws, so role discovery is not available on a declaration.
            throw new NotSupportedException();
        }

        public void SetupForValidation()
        {
            // Each call adds another subscription, so calling it twice makes every change raise
            // BusinessObjectModified twice.
            SadHeader.SetupForValidation();
            SadHeader.BusinessObjectModified += OnBusinessObjectModified;
            PropertyChanged += OnBusinessObjectModified;
        }

        private void OnBusinessObjectModified(object sender, PropertyChangedEventArgs e)
        {
            // Changes from the header and from this object are both re-raised with this
            // declaration as the sender, and the original sender is kept in the event arguments.
            if (BusinessObjectModified != null)
                BusinessObjectModified(this, new BusinessObjectModifiedEventArgs(e.PropertyName, sender));
        }

        /// <summary>
        /// Handlers receive a BusinessObjectModifiedEventArgs through the PropertyChangedEventArgs
        /// parameter.
        /// </summary>
        public event Action<object, PropertyChangedEventArgs> BusinessObjectModified;

        public bool IsCustomsActionTaskComplete()
        {
            // A linked inventory decides completion: removal types need the released or
            // seized/destroyed/retained inventory status, and other types ask the inventory
            // itself.
            if (!AgentInventory.IsBusinessObjectNull())
            {
                if (DeclarationType.IsRemoval)
                {
                    return !AgentInventory.InventoryStatus.IsBusinessObjectNull() &&
                        (AgentInventory.InventoryStatus == InventoryStatusDataRow.ConsignmentReleased(PersistenceManager) ||
                        AgentInventory.InventoryStatus == InventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetained(PersistenceManager));
                }
                return AgentInventory.IsInventoryTaskComplete();
            }

            // Without an inventory, imports are complete only at AcceptedAndCleared.
            if (DeclarationType.IsImport)
                return !DeclarationStatus.IsBusinessObjectNull() && DeclarationStatus == DeclarationStatusDataRow.AcceptedAndCleared(PersistenceManager);

            if (DeclarationType.IsExport)
            {
                // Exports are complete when the status of the last response is one of the three
                // codes shown; types that are neither import nor export give false.
                var lastResponse = SadHeader.GetLastResponse();
                return lastResponse.StatusOfExportEntry.Code == "D" ||
                       lastResponse.StatusOfExportEntry.Code == "8" ||
                       lastResponse.StatusOfExportEntry.Code == "9";

            }

            return false;
        }

        public IEnumerable<IFailedValidationResult> CanSetAsCleared()
        {
            // The checks are lazy and independent, so several failures can be yielded together,
            // and an empty sequence means manual clearance is allowed.
            if (!AgentInventory.IsBusinessObjectNull())
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.ManualClearanceInventoryLinkDeclarationRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ManualClearanceInventoryLinkDeclarationRule"
                };
            }

            if (DeclarationType.IsExport)
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.ManualClearanceOfExportRecordIsNotAllowedRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ManualClearanceOfExportRecordIsNotAllowedRule"
                };
            }

            // Only the three accepted statuses listed allow manual clearance; any other status,
            // including null, adds this failure.
            if (DeclarationStatus != DeclarationStatusDataRow.Accepted(PersistenceManager) &&
                DeclarationStatus != DeclarationStatusDataRow.AcceptedAndQueried(PersistenceManager) &&
                DeclarationStatus != DeclarationStatusDataRow.AcceptedAndPermittedToProgress(PersistenceManager))
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.ManualClearanceNotAcceptedDeclarationRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ManualClearanceNotAcceptedDeclarationRule"
                };
            }
        }

        public IEnumerable<IFailedValidationResult> CanUndoManualClearance()
        {
            // An empty result means undoing is allowed; every failing rule is yielded, not only
            // the first.
            if (!AgentInventory.IsBusinessObjectNull())
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.DeclarationCanUndoManualClearanceForInventoryLinkedDeclarationMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "CannotUndoManualClearanceForInventoryLinkedDeclaration"
                };
            }

            if (DeclarationType.IsExport)
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.DeclarationCanUndoManualClearanceForExportDeclarationMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "CannotUndoManualClearanceForExportDeclaration"
                };
            }

            // A missing pre-clearance status is taken to mean the declaration was never manually
            // cleared, so there is nothing to undo.
            if (PreClearanceDeclarationStatus.IsBusinessObjectNull())
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.DeclarationCanUndoManualClearanceForDeclarationWhichHasNotBeenManuallyClearedMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "CannotUndoManualClearanceForDeclarationWhichHasNotBeenManuallyCleared"
                };
            }
        }

        public void UnbindEvents()
        {
            try
            {
                if (!SadHeader.IsBusinessObjectNull())
                    SadHeader.UnbindEvents();
                if (BusinessObjectModified == null) return;
                // Each handler is removed through the TypeDescriptor event descriptor; any
                // exception ends the loop, is swallowed and is only written to the console.
                foreach (var handler in BusinessObjectModified.GetInvocationList())
                {
                    TypeDescriptor.GetEvents(this).Find("BusinessObjectModified", true).RemoveEventHandler(this, handler);
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Unable to unbind BusinessObjectModified");
            }
        }

        private void SetFinalisedState()
        {
            // Stamps the current time for the six final accepted statuses and sets null for every
            // other status.
            Finalised = (DeclarationStatus == DeclarationStatusDataRow.AcceptedAndCleared(PersistenceManager) ||
                         DeclarationStatus == DeclarationStatusDataRow.AcceptedAndDeparted(PersistenceManager) ||
                        DeclarationStatus == DeclarationStatusDataRow.AcceptedAndReleasedToQueensWarehouse(PersistenceManager) ||
                        DeclarationStatus == DeclarationStatusDataRow.AcceptedAndFinalised(PersistenceManager) ||
                        DeclarationStatus == DeclarationStatusDataRow.AcceptedAndSiezed(PersistenceManager) ||
                        DeclarationStatus == DeclarationStatusDataRow.AcceptedAndDestroyed(PersistenceManager))
                ? (DateTime?)DateTime.Now : null;
        }

        public void PurgeData()
        {
            // Clears the type, empties the header and leaves it with exactly one item, numbered 1.
            DeclarationType = PersistenceManager.GetNullEntity<DeclarationType>();
            SadHeader.PurgeData();
            var newItem = SadHeader.AddNewItem();
            newItem.ItemNumber = 1;
        }

        public bool CheckPackagesOrMasterUcrMatchImportJob()
        {
            // && binds tighter than ||, so the check is skipped when there is no job, the job has
            // more or fewer than one declaration, or the job is neither ocean nor road import.
            if (JobHeader.IsBusinessObjectNull() || JobHeader.Declarations.Count() != 1 ||
                JobHeader.JobType != JobTypeDataRow.OceanImport(PersistenceManager) &&
                JobHeader.JobType != JobTypeDataRow.RoadImport(PersistenceManager))
                return true;

            // Returning true means no mismatch is reported; the comparison applies only while the
            // declaration is Created or ErrorsReported, and only for the IFD, ICR and SFD types.
            if (DeclarationStatus != DeclarationStatusDataRow.Created(PersistenceManager) &&
                DeclarationStatus != DeclarationStatusDataRow.ErrorsReported(PersistenceManager))
                return true;

            if (DeclarationType != DeclarationTypeDataRow.IFD(PersistenceManager) &&
                DeclarationType != DeclarationTypeDataRow.ICR(PersistenceManager) &&
                DeclarationType != DeclarationTypeDataRow.SFD(PersistenceManager))
                return true;

            if (JobHeader.JobType == JobTypeDataRow.RoadImport(PersistenceManager) && !JobHeader.JobAgentInventory.IsBusinessObjectNull() &&
                string.IsNullOrEmpty(JobHeader.UniqueConsignmentReference))
                return true;

            // With neither packages nor a UCR on the job there is nothing to compare; if only one
            // is set, the other must also be empty on the header.
            if (!JobHeader.Packages.HasValue &&
                string.IsNullOrEmpty(JobHeader.UniqueConsignmentReference))
                return true;

            // Both values must match: a job with 10 packages and UCR "A" passes only if the header
            // has 10 packages and master UCR "A"; 9 packages gives false.
            return SadHeader.TotalPackages == JobHeader.Packages &&
                   SadHeader.MasterUcr == JobHeader.UniqueConsignmentReference;
        }

        public string DetermineGatewayForMessage()
        {
            if (DeclarationType == DeclarationTypeDataRow.OLE(PersistenceManager))
                return GetGatewayNameFromOfflineEntry();

            // A gateway name is returned only when the badge has exactly one gateway link and both
            // the link and its gateway exist; zero or several links give null.
            return SadHeader.Badge.BadgeGateways.Count == 1 && !SadHeader.Badge.BadgeGateways[0].IsBusinessObjectNull() && !SadHeader.Badge.BadgeGateways[0].Gateway.IsBusinessObjectNull()
                       ? SadHeader.Badge.BadgeGateways[0].Gateway.GatewayName
                       : null;
        }

        private string GetGatewayNameFromOfflineEntry()
        {
            return OfflineEntry.Badge.BadgeGateways.Count == 1 && !OfflineEntry.Badge.BadgeGateways[0].IsBusinessObjectNull() && !OfflineEntry.Badge.BadgeGateways[0].Gateway.IsBusinessObjectNull()
                       ? OfflineEntry.Badge.BadgeGateways[0].Gateway.GatewayName
                       : null;
        }

        internal void UpdateInventoryDetails()
        {
            // Does nothing without a linked inventory and a header, or for types other than IFD,
            // ICR and SFD.
            if (AgentInventory.IsBusinessObjectNull() ||
                SadHeader.IsBusinessObjectNull())
                return;

            if (
                !new[] { DeclarationTypeDataRow.IFD(PersistenceManager), DeclarationTypeDataRow.ICR(PersistenceManager), DeclarationTypeDataRow.SFD(PersistenceManager) }.Contains(DeclarationType))
                return;

            // Overwrites the header's package count and master UCR with values taken from the
            // inventory.
            SadHeader.TotalPackages = AgentInventory.PiecesExpected;
            SadHeader.MasterUcr = AgentInventory.GenerateMasterUcr();

            // The badge is looked up by the role equal to the inventory agent's code; with no
            // match the current badge is kept, and with several the first is used.
            var badges = PersistenceManager.GetEntities<Badge>(RdbLibrary.BadgeQueries.GetBadgeByRole(AgentInventory.Agent.Code));
            if (!badges.Any())
                return;
            SadHeader.Badge = badges[0];


        }
    }
}
