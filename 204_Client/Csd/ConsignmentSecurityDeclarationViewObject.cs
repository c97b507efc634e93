/*
 * Edit-time model for a consignment security declaration. Load copies an
 * IConsignmentSecurityDeclaration into bindable properties and child view objects, and
 * UpdateWrappedEntity writes them back onto that same entity. Each setter raises PropertyChanged.
 * The object listens to its own event and to those of its regulated-entity and screening-method
 * children, so edits set IsDirty. When saving, text fields that begin with a code (security
 * status, exemption reason, category, screening method) are turned back into lookup entities
 * through the lookup service, and new domain objects come from the entities provider. Load must
 * run before UpdateWrappedEntity or Validate, since both use WrappedEntity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    public class ConsignmentSecurityDeclarationViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Used only when saving, to turn code strings back into lookup entities through a "Code =
        /// '{0}'" query.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Creates fresh domain entities for regulated agents and screening methods that have no
        /// existing counterpart on the wrapped entity.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Set only by Load. UpdateWrappedEntity and Validate dereference it, so both need Load to
        /// have run first.
        /// </summary>
        public IConsignmentSecurityDeclaration WrappedEntity { get; private set; }
        /// <summary>
        /// Null until Validate runs. After that it is true when the wrapped entity returned no
        /// validation errors.
        /// </summary>
        public bool? IsValid { get; set; }
        /// <summary>
        /// Never set inside this class. When true, Validate skips re-validation and returns the
        /// stored ValidationErrors, which is null if validation never ran.
        /// </summary>
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }
        /// <summary>
        /// Set to true by OnPropertyChanged on a change notification from this object or a
        /// subscribed child. Nothing in this class resets it.
        /// </summary>
        public bool IsDirty { get; set; }

        private string m_UniqueConsignmentIdentifier;
        private string m_Status;
        private RegulatedEntityViewObject m_RegulatedIssuingEntity;
        private string m_IssuedBy;
        private DateTime m_IssuedOn;
        private string m_Contents;
        private bool m_IsConsolidation;
        private string m_Origin;
        private string m_Destination;
        private string m_OriginDescription;
        private string m_DestinationDescription;
        /// <summary>
        /// The lookup fields hold the selected location entities. The matching Description and code
        /// strings are derived from them.
        /// </summary>
        private IUnLocationLookup m_OriginLookup;
        private IUnLocationLookup m_DestinationLookup;
        private Guid m_OriginId;
        private Guid m_DestinationId;
        private string m_FirstTransferPoint;
        private string m_FirstTransferPointDescription;
        private Guid m_FirstTransferPointId;
        private IUnLocationLookup m_FirstTransferPointLookup;
        private string m_SecondTransferPoint;
        private string m_SecondTransferPointDescription;
        private Guid m_SecondTransferPointId;
        private IUnLocationLookup m_SecondTransferPointLookup;
        private string m_SecurityStatus;
        private RegulatedEntityViewObject m_ReceivedFromEntity;
        private BindingList<ScreeningMethodViewObject> m_ScreeningMethods;
        private IList<string> m_AvailableGroundsForExemption;
        private string m_ExemptionReason;
        private string m_AdditionalSecurityInformation;
        private BindingList<RegulatedEntityViewObject> m_OtherRegulatedEntities;
        private IList<string> m_AvailableRegulatedAgentCategories;
        /// <summary>
        /// Together the three flags act as a choice that drives SecurityStatus; see their setters.
        /// </summary>
        private bool m_SpxChecked;
        private bool m_ScoChecked;
        private bool m_ShrChecked;

        /// <summary>
        /// Setting a location lookup also rewrites OriginDescription from the lookup's Name, or to
        /// an empty string for null, so two notifications fire. The Origin code text is not touched
        /// here; Load derives it separately.
        /// </summary>
        public IUnLocationLookup OriginLookup
        {
            get { return m_OriginLookup; }
            set
            {
                m_OriginLookup = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.OriginLookup));
                OriginDescription = value == null ? string.Empty : value.Name;
            }
        }

        /// <summary>
        /// Mirrors OriginLookup: it updates DestinationDescription from Name, or to empty on null.
        /// </summary>
        public IUnLocationLookup DestinationLookup
        {
            get { return m_DestinationLookup; }
            set 
            {
                m_DestinationLookup = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.DestinationLookup));
                DestinationDescription = value == null ? string.Empty : value.Name;
            }
        }

        /// <summary>
        /// Mirrors OriginLookup for the second transfer point's description.
        /// </summary>
        public IUnLocationLookup SecondTransferPointLookup
        {
            get { return m_SecondTransferPointLookup; }
            set 
            {
                m_SecondTransferPointLookup = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.SecondTransferPointLookup));
                SecondTransferPointDescription = value == null ? string.Empty : value.Name;
            }
        }

        /// <summary>
        /// Mirrors OriginLookup for the first transfer point's description.
        /// </summary>
        public IUnLocationLookup FirstTransferPointLookup
        {
            get { return m_FirstTransferPointLookup; }
            set 
            {
                m_FirstTransferPointLookup = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.FirstTransferPointLookup));
                FirstTransferPointDescription = value == null ? string.Empty : value.Name;
            }
        }

        /// <summary>
        /// Category choices for the regulated-entity editors; the constructor supplies only an
        /// empty list.
        /// </summary>
        public IList<string> AvailableRegulatedAgentCategories
        {
            get { return m_AvailableRegulatedAgentCategories; }
            set
            {
                m_AvailableRegulatedAgentCategories = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.AvailableRegulatedAgentCategories));
            }
        }

        /// <summary>
        /// Replacing the list through this setter does not subscribe to its items. Only items added
        /// through AddOtherRegulatedEntity or LoadOtherRegulatedEntities mark this object dirty
        /// when edited.
        /// </summary>
        public BindingList<RegulatedEntityViewObject> OtherRegulatedEntities
        {
            get { return m_OtherRegulatedEntities; }
            set
            {
                m_OtherRegulatedEntities = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.OtherRegulatedEntities));
            }
        }

        public string AdditionalSecurityInformation
        {
            get { return m_AdditionalSecurityInformation; }
            set 
            {
                m_AdditionalSecurityInformation = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.AdditionalSecurityInformation)); 
            }
        }

        /// <summary>
        /// Expected in "code-description" form. UpdateWrappedEntity uses the text before the first
        /// hyphen as the exemption code, so a non-empty value without a hyphen makes Substring
        /// throw.
        /// </summary>
        public string ExemptionReason
        {
            get { return m_ExemptionReason; }
            set 
            {
                m_ExemptionReason = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.ExemptionReason));
            }
        }

        /// <summary>
        /// Must be filled before Load. GetExemptionFromLookup searches this list to turn the stored
        /// exemption code into display text, and against the empty list made by the constructor it
        /// yields null.
        /// </summary>
        public IList<string> AvailableGroundsForExemption
        {
            get { return m_AvailableGroundsForExemption; }
            set
            {
                m_AvailableGroundsForExemption = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.AvailableGroundsForExemption));
            }
        }

        /// <summary>
        /// As with OtherRegulatedEntities, assigning a new list here subscribes none of its items;
        /// only AddScreeningMethod and LoadScreeningMethods do.
        /// </summary>
        public BindingList<ScreeningMethodViewObject> ScreeningMethods
        {
            get { return m_ScreeningMethods; }
            set
            {
                m_ScreeningMethods = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.ScreeningMethods));
            }
        }

        /// <summary>
        /// The constructor subscribes to the instance it creates. An instance assigned later
        /// through this setter is not subscribed, so edits inside it would not set IsDirty.
        /// </summary>
        public RegulatedEntityViewObject ReceivedFromEntity
        {
            get { return m_ReceivedFromEntity; }
            set
            {
                m_ReceivedFromEntity = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.ReceivedFromEntity));
            }
        }

        /// <summary>
        /// Holds a status code string written by the three Checked setters. UpdateWrappedEntity
        /// looks it up as an IATA special handling code, storing null when it is empty.
        /// </summary>
        public string SecurityStatus
        {
            get { return m_SecurityStatus; }
            set
            {
                m_SecurityStatus = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.SecurityStatus));
            }
        }

        public Guid SecondTransferPointId
        {
            get { return m_SecondTransferPointId; }
            set 
            {
                m_SecondTransferPointId = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.SecondTransferPointId));;
            }
        }

        public string SecondTransferPointDescription
        {
            get { return m_SecondTransferPointDescription; }
            set 
            { 
                m_SecondTransferPointDescription = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.SecondTransferPointDescription));
            }
        }

        public string SecondTransferPoint
        {
            get { return m_SecondTransferPoint; }
            set 
            {
                m_SecondTransferPoint = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.SecondTransferPoint));
            }
        }

        public Guid FirstTransferPointId
        {
            get { return m_FirstTransferPointId; }
            set 
            { 
                m_FirstTransferPointId = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.FirstTransferPointId));
            }
        }

        public string FirstTransferPointDescription
        {
            get { return m_FirstTransferPointDescription; }
            set
            {
                m_FirstTransferPointDescription = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.FirstTransferPointDescription));
            }
        }

        public string FirstTransferPoint
        {
            get { return m_FirstTransferPoint; }
            set
            {
                m_FirstTransferPoint = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.FirstTransferPoint));
            }
        }

        public Guid DestinationId
        {
            get { return m_DestinationId; }
            set
            {
                m_DestinationId = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.DestinationId));
            }
        }

        public Guid OriginId
        {
            get { return m_OriginId; }
            set 
            { 
                m_OriginId = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.OriginId));
            }
        }

        public string DestinationDescription
        {
            get { return m_DestinationDescription; }
            set
            {
                m_DestinationDescription = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.DestinationDescription));
            }
        }

        public string OriginDescription
        {
            get { return m_OriginDescription; }
            set 
            { 
                m_OriginDescription = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.OriginDescription));
            }
        }

        public string Destination
        {
            get { return m_Destination; }
            set
            {
                m_Destination = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.Destination));
            }
        }

        public string Origin
        {
            get { return m_Origin; }
            set
            {
                m_Origin = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.Origin));
            }
        }

        public bool IsConsolidation
        {
            get { return m_IsConsolidation; }
            set
            {
                m_IsConsolidation = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.IsConsolidation));
            }
        }

        public string Contents
        {
            get { return m_Contents; }
            set
            {
                m_Contents = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.Contents));
            }
        }

        public DateTime IssuedOn
        {
            get { return m_IssuedOn; }
            set
            {
                m_IssuedOn = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.IssuedOn));
            }
        }

        public string IssuedBy
        {
            get { return m_IssuedBy; }
            set
            {
                m_IssuedBy = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.IssuedBy));
            }
        }

        /// <summary>
        /// Like ReceivedFromEntity, only the instance created by the constructor is subscribed for
        /// dirty tracking.
        /// </summary>
        public RegulatedEntityViewObject RegulatedIssuingEntity
        {
            get { return m_RegulatedIssuingEntity; }
            set
            {
                m_RegulatedIssuingEntity = value; 
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.RegulatedIssuingEntity));
            }
        }

        public string Status
        {
            get { return m_Status; }
            set
            {
                m_Status = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.Status));
            }
        }

        public string UniqueConsignmentIdentifier
        {
            get { return m_UniqueConsignmentIdentifier; }
            set
            {
                m_UniqueConsignmentIdentifier = value;
                RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.UniqueConsignmentIdentifier));
            }
        }

        /// <summary>
        /// Setting true overwrites SecurityStatus with "SPX"; setting false leaves SecurityStatus
        /// as it was. The flag raises no notification of its own, but the SecurityStatus change
        /// still marks the object dirty.
        /// </summary>
        public bool SpxChecked
        {
            get { return m_SpxChecked; }
            set 
            {
                m_SpxChecked = value;
                if (m_SpxChecked)
                {
                    SecurityStatus = "SPX";
                }
            }
        }

        /// <summary>
        /// Same as SpxChecked with "SCO". A flag set earlier stays true, so SecurityStatus follows
        /// whichever flag was last set to true.
        /// </summary>
        public bool ScoChecked
        {
            get { return m_ScoChecked; }
            set
            {
                m_ScoChecked = value;
                if (m_ScoChecked)
                {
                    SecurityStatus = "SCO";
                }
            }
        }

        /// <summary>
        /// Same as SpxChecked with "SHR".
        /// </summary>
        public bool ShrChecked
        {
            get { return m_ShrChecked; }
            set 
            {
                m_ShrChecked = value;
                if (m_ShrChecked)
                {
                    SecurityStatus = "SHR";
                }
            }
        }

        /// <summary>
        /// Properties assigned before the self-subscription below cannot mark the object dirty,
        /// because PropertyChanged has no handler yet.
        /// </summary>
        public ConsignmentSecurityDeclarationViewObject(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            RegulatedIssuingEntity = new RegulatedEntityViewObject();
            ReceivedFromEntity = new RegulatedEntityViewObject();
            OtherRegulatedEntities = new BindingList<RegulatedEntityViewObject>();
            ScreeningMethods = new BindingList<ScreeningMethodViewObject>();
            AvailableGroundsForExemption = new List<string>();
            AvailableRegulatedAgentCategories = new List<string>();

            // Subscribing to its own event is how IsDirty follows every later setter, including
            // those Load calls. The two fixed child view objects are subscribed too, so edits
            // inside them count.
            PropertyChanged += OnPropertyChanged;
            RegulatedIssuingEntity.PropertyChanged += OnPropertyChanged;
            ReceivedFromEntity.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Blanks the four text fields but not CategoryLookup. SetRegulatedEntity later drops the
        /// stale lookup because the empty Category is shorter than two characters. The final
        /// notification names ReceivedFromEntity, so bindings refresh and IsDirty is set.
        /// </summary>
        public void ClearReceivedFromRegulatedEntity()
        {
            ReceivedFromEntity.Category = string.Empty;
            ReceivedFromEntity.Country = string.Empty;
            ReceivedFromEntity.Expiry = string.Empty;
            ReceivedFromEntity.Identity = string.Empty;
            RaisePropertyChanged(Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.ReceivedFromEntity));
        }

        /// <summary>
        /// The new item is subscribed so its edits set IsDirty. Adding raises only the
        /// BindingList's ListChanged, which this class does not listen to, so the add alone does
        /// not set IsDirty.
        /// </summary>
        public RegulatedEntityViewObject AddOtherRegulatedEntity()
        {
            var newEntity = new RegulatedEntityViewObject();
            OtherRegulatedEntities.Add(newEntity);
            newEntity.PropertyChanged += OnPropertyChanged;
            return newEntity;
        } 

        /// <summary>
        /// Unsubscribes before removing, so a removed item can no longer mark this object dirty.
        /// The removal itself does not set IsDirty.
        /// </summary>
        public void RemoveOtherRegulatedEntity(RegulatedEntityViewObject entityToRemove)
        {
            entityToRemove.PropertyChanged -= OnPropertyChanged;
            OtherRegulatedEntities.Remove(entityToRemove);
        }

        /// <summary>
        /// Same pattern as AddOtherRegulatedEntity: it subscribes after adding and returns the row
        /// for the caller to fill.
        /// </summary>
        public ScreeningMethodViewObject AddScreeningMethod()
        {
            var newScreeningMethod = new ScreeningMethodViewObject();
            ScreeningMethods.Add(newScreeningMethod);
            newScreeningMethod.PropertyChanged += OnPropertyChanged;
            return newScreeningMethod;
        }

        public void RemoveScreeningMethod(ScreeningMethodViewObject screeningMethodToRemove)
        {
            screeningMethodToRemove.PropertyChanged -= OnPropertyChanged;
            ScreeningMethods.Remove(screeningMethodToRemove);
        }

        /// <summary>
        /// Order matters here. The four location lookups are assigned before their IATA code
        /// strings are read back from them, and AvailableGroundsForExemption must already be filled
        /// when ExemptionReason is derived.
        /// </summary>
        public void Load(IConsignmentSecurityDeclaration csdDomain)
        {
            WrappedEntity = csdDomain;
            UniqueConsignmentIdentifier = csdDomain.UniqueConsignmentIdentifier;
            Status = csdDomain.Status == null ? string.Empty : csdDomain.Status.Description;
            LoadRegulatedEntity(RegulatedIssuingEntity, csdDomain.RegulatedAgent);
            IssuedBy = csdDomain.IssuedBy;
            // A missing issue date becomes DateTime.Now, so a later UpdateWrappedEntity writes
            // that time back onto the entity.
            IssuedOn = csdDomain.IssuedOn.HasValue ? csdDomain.IssuedOn.Value : DateTime.Now;
            Contents = csdDomain.ContentsOfConsignment;
            IsConsolidation = csdDomain.IsConsolidation;
            OriginLookup = csdDomain.Origin;
            DestinationLookup = csdDomain.Destination;
            FirstTransferPointLookup = csdDomain.FirstTransferPoint;
            SecondTransferPointLookup = csdDomain.SecondTransferPoint;
            SetSecurityStatus(csdDomain);
            LoadRegulatedEntity(ReceivedFromEntity, csdDomain.ReceivedFromRegulatedAgent);
            LoadScreeningMethods(csdDomain);
            // Each location code is the lookup's IATA port code, or an empty string when no
            // location is set.
            Origin = OriginLookup != null ? OriginLookup.IataPortCode : string.Empty;
            Destination = DestinationLookup != null ? DestinationLookup.IataPortCode : string.Empty;
            FirstTransferPoint = FirstTransferPointLookup != null ? FirstTransferPointLookup.IataPortCode : string.Empty;
            SecondTransferPoint = SecondTransferPointLookup != null ? SecondTransferPointLookup.IataPortCode : string.Empty;
            ExemptionReason = GetExemptionFromLookup(csdDomain.ExemptionCode);
            AdditionalSecurityInformation = csdDomain.AdditionalSecurityInformation;
            LoadOtherRegulatedEntities(csdDomain);
        }

        /// <summary>
        /// A null status defaults to SPX. Codes compare case-insensitively, so "sco" selects
        /// ScoChecked. An unrecognised code sets no flag, leaving SecurityStatus as it was.
        /// </summary>
        private void SetSecurityStatus(IConsignmentSecurityDeclaration csdDomain)
        {
            if (csdDomain.SecurityStatus == null || csdDomain.SecurityStatus.Code.Equals("SPX", StringComparison.InvariantCultureIgnoreCase))
            {
                SpxChecked = true;
            }
            else if (csdDomain.SecurityStatus.Code.Equals("SCO", StringComparison.InvariantCultureIgnoreCase))
            {
                ScoChecked = true;
            }
            else if (csdDomain.SecurityStatus.Code.Equals("SHR", StringComparison.InvariantCultureIgnoreCase))
            {
                ShrChecked = true;
            }
        }

        /// <summary>
        /// Writes the view values back onto WrappedEntity in place. Locations are copied as lookup
        /// objects, not from the Origin or Destination text, so only the lookup properties decide
        /// what is saved.
        /// </summary>
        public void UpdateWrappedEntity()
        {
            var csd = WrappedEntity;
            csd.IssuedBy = IssuedBy;
            csd.IssuedOn = IssuedOn;
            csd.ContentsOfConsignment = Contents;
            csd.IsConsolidation = IsConsolidation;
            csd.AdditionalSecurityInformation = AdditionalSecurityInformation;
            csd.Origin = OriginLookup;
            csd.Destination = DestinationLookup;
            csd.FirstTransferPoint = FirstTransferPointLookup;
            csd.SecondTransferPoint = SecondTransferPointLookup;
            // An empty SecurityStatus stores null. Otherwise the lookup service fetches the
            // special handling code whose Code matches the string, such as "SHR".
            csd.SecurityStatus = string.IsNullOrEmpty(SecurityStatus) ? null : m_LookupService.GetSingleLookup<IIataSpecialHandlingCodeLookup>("Code = '{0}'", SecurityStatus);
            // Example: ExemptionReason "X1-Some reason" gives IndexOf 2 and Substring "X1", which
            // is looked up as the exemption code.
            csd.ExemptionCode = string.IsNullOrEmpty(ExemptionReason) ? null : m_LookupService.GetSingleLookup<ICsdExemptionCodeLookup>("Code = '{0}'", ExemptionReason.Substring(0, ExemptionReason.IndexOf("-", StringComparison.InvariantCultureIgnoreCase)));
            SetScreeningMethods(csd);
            SetRegulatedEntities(csd);
        }

        /// <summary>
        /// The two fixed agents get DisplayOrder -1, which keeps them apart from the listed others
        /// numbered from 0. The other list is rebuilt from scratch on each save, with a new entity
        /// for every kept row.
        /// </summary>
        private void SetRegulatedEntities(IConsignmentSecurityDeclaration csd)
        {
            if (RegulatedIssuingEntity != null)
            {
                csd.RegulatedAgent = SetRegulatedEntity(csd.RegulatedAgent, RegulatedIssuingEntity, -1);
            }
            if (ReceivedFromEntity != null)
            {
                csd.ReceivedFromRegulatedAgent = SetRegulatedEntity(csd.ReceivedFromRegulatedAgent, ReceivedFromEntity, -1);
            }

            if (csd.OtherRegulatedAgents == null) csd.OtherRegulatedAgents = new List<IRegulatedAgent>();
            csd.OtherRegulatedAgents.Clear();
            for (var i = 0; i < OtherRegulatedEntities.Count; i++)
            {
                // Rows with an empty Category are skipped, but i still counts them, so orders can
                // have gaps: if rows 0 and 2 are kept they get DisplayOrder 0 and 2.
                // LoadOtherRegulatedEntities only sorts by this value.
                if (string.IsNullOrEmpty(OtherRegulatedEntities[i].Category)) continue;
                var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IRegulatedAgent>();
                csd.OtherRegulatedAgents.Add(SetRegulatedEntity(newEntity, OtherRegulatedEntities[i], i));
            }
        }

        /// <summary>
        /// Returns null for an empty view object, which for the two fixed agents clears the
        /// reference on the entity. Otherwise it reuses the given agent or creates one, then copies
        /// identity, country, category and expiry.
        /// </summary>
        private IRegulatedAgent SetRegulatedEntity(IRegulatedAgent regulatedAgent, RegulatedEntityViewObject viewObject, int displayOrder)
        {
            if (viewObject.IsEmpty)
            {
                return null;
            }

            if (regulatedAgent == null)
            {
                regulatedAgent = m_DomainEntitiesProvider.CreateSequoiaEntity<IRegulatedAgent>();
            }
            regulatedAgent.DisplayOrder = displayOrder;
            regulatedAgent.Identity = viewObject.Identity;
            regulatedAgent.Country = viewObject.Country;
            // The first two characters of Category are the category code, and texts shorter than
            // that clear the lookup. The lookup is queried again only when none is cached or its
            // Code differs from that prefix. For example, Category "AB..." with a cached lookup
            // coded "AB" costs no service call.
            if (string.IsNullOrEmpty(viewObject.Category) || viewObject.Category.Length < 2)
            {
                viewObject.CategoryLookup = null;
            }
            else if (viewObject.CategoryLookup == null || viewObject.Category.Substring(0, 2) != viewObject.CategoryLookup.Code)
            {
                viewObject.CategoryLookup = m_LookupService.GetSingleLookup<ICsdRegulatedEntityCategoryLookup>("Code = '{0}'",viewObject.Category.Substring(0, 2));
            }
            regulatedAgent.RegulatedEntityCategory = viewObject.CategoryLookup;
            // Expiry is read by position, MM at 0-1 and yy at 3-4: "07/25" gives month 7 and year
            // 2025, stored as 1 July 2025. An empty Expiry leaves the ExpiryDate of a reused agent
            // unchanged, and non-numeric text makes int.Parse throw.
            if (!string.IsNullOrEmpty(viewObject.Expiry))
            {
                var year = 2000 + int.Parse(viewObject.Expiry.Substring(3, 2));
                var month = int.Parse(viewObject.Expiry.Substring(0, 2));
                regulatedAgent.ExpiryDate = new DateTime(year, month, 1);
            }
            return regulatedAgent;
        }

        /// <summary>
        /// Rebuilds the entity's list from the view rows each time. Rows with empty text are
        /// skipped but keep their index as DisplayOrder.
        /// </summary>
        private void SetScreeningMethods(IConsignmentSecurityDeclaration csd)
        {
            if (csd.ScreeningMethods == null) csd.ScreeningMethods = new List<IScreeningMethod>();
            csd.ScreeningMethods.Clear();
            for (var i = 0; i < ScreeningMethods.Count; i++)
            {
                var screeningMethod = ScreeningMethods[i];
                if (string.IsNullOrEmpty(screeningMethod.ScreeningMethod)) continue;
                var newScreenigMethod = m_DomainEntitiesProvider.CreateSequoiaEntity<IScreeningMethod>();
                // The first three characters are the method code, compared case-insensitively with
                // the cached lookup, so the service is queried only when the text no longer
                // matches. A non-empty text shorter than three characters makes Substring throw.
                if (screeningMethod.ScreeningMethodLookup == null || !screeningMethod.ScreeningMethod.Substring(0, 3).Equals(screeningMethod.ScreeningMethodLookup.Code, StringComparison.InvariantCultureIgnoreCase))
                {
                    screeningMethod.ScreeningMethodLookup = m_LookupService.GetSingleLookup<ICsdScreeningMethodLookup>("Code = '{0}'", screeningMethod.ScreeningMethod.Substring(0, 3));
                }
                newScreenigMethod.ScreeningMethodLookup = screeningMethod.ScreeningMethodLookup;
                newScreenigMethod.OtherScreeningMethod = screeningMethod.OtherScreeningMethod;
                newScreenigMethod.DisplayOrder = i;
                csd.ScreeningMethods.Add(newScreenigMethod);
            }
        }

        /// <summary>
        /// Sorting by DisplayOrder restores the saved row order despite gaps. Only the lookup and
        /// the free-text other method are copied, and each row is subscribed so later edits set
        /// IsDirty.
        /// </summary>
        private void LoadScreeningMethods(IConsignmentSecurityDeclaration csd)
        {
            if (csd.ScreeningMethods == null) return;
            foreach (var method in csd.ScreeningMethods.OrderBy(x => x.DisplayOrder)) 
            {
                var viewObject = new ScreeningMethodViewObject();
                viewObject.ScreeningMethodLookup = method.ScreeningMethodLookup;
                viewObject.OtherScreeningMethod = method.OtherScreeningMethod;
                ScreeningMethods.Add(viewObject);
                viewObject.PropertyChanged += OnPropertyChanged;
            }
        }

        /// <summary>
        /// Rows are sorted by DisplayOrder, filled through LoadRegulatedEntity and subscribed for
        /// dirty tracking. Gaps left by SetRegulatedEntities do not matter here.
        /// </summary>
        private void LoadOtherRegulatedEntities(IConsignmentSecurityDeclaration csd)
        {
            if (csd.OtherRegulatedAgents == null) return;
            foreach (var entity in csd.OtherRegulatedAgents.OrderBy(x => x.DisplayOrder))
            {
                var viewObject = new RegulatedEntityViewObject();
                LoadRegulatedEntity(viewObject, entity);
                OtherRegulatedEntities.Add(viewObject);
                viewObject.PropertyChanged += OnPropertyChanged;
            }
        }

        /// <summary>
        /// With no source, the four text fields are blanked and CategoryLookup is left as it is.
        /// With a source, the category is assigned as a lookup and the expiry is formatted "MM/yy",
        /// the layout SetRegulatedEntity parses back. In a .NET format "/" is the culture's date
        /// separator, which that positional parse skips over.
        /// </summary>
        private void LoadRegulatedEntity(RegulatedEntityViewObject objectToPopulate, IRegulatedAgent dataSource)
        {
            if (dataSource == null)
            {
                objectToPopulate.Category = objectToPopulate.Country = objectToPopulate.Identity = objectToPopulate.Expiry = string.Empty;
            }
            else
            {
                objectToPopulate.CategoryLookup = dataSource.RegulatedEntityCategory;
                objectToPopulate.Country = dataSource.Country;
                objectToPopulate.Identity = dataSource.Identity;
                objectToPopulate.Expiry = dataSource.ExpiryDate.ToString("MM/yy");
            }
        }

        /// <summary>
        /// Maps the stored code to the first available ground whose text starts with that code,
        /// ignoring case. It returns null when nothing matches and an empty string for a null
        /// lookup.
        /// </summary>
        private string GetExemptionFromLookup(ICsdExemptionCodeLookup lookup)
        {
            if (lookup == null)
                return string.Empty;
            return AvailableGroundsForExemption.FirstOrDefault(x => x.StartsWith(lookup.Code, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Validation runs on WrappedEntity, not on the view properties, so edits count only after
        /// UpdateWrappedEntity. The class never sets IsValidated; once a caller has set it, the
        /// previous ValidationErrors list is returned unchanged.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();
                if (PropertyChanged != null)
                {
                    // With a UI context, the IsValid notification is handed to SafeInvokeAsync on
                    // that context. Without one, it is raised directly on the calling thread.
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x=> PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y=> y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return ValidationErrors;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate first means a handler removed between the null check and the call
        /// cannot cause a NullReferenceException.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared handler for this object's own event and every subscribed child. It only sets the
        /// flag, whatever property changed.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
        }
    }
}
