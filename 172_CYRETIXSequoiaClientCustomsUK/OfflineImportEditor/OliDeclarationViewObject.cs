/*
 * Wraps an offline import declaration entity for an editing view. It pairs each lookup object with
 * its Guid id, and each nullable date-picker value with a non-nullable time, raising
 * PropertyChanged so bound controls refresh. Assigning WrappedEntity does the loading: it resolves
 * the ids that are already set into lookup objects through the lookup service, copies the times
 * and CPC code from the entity, and resets the validated and dirty flags. The id properties must
 * therefore be set before WrappedEntity. IsCfsp is recomputed whenever the CPC code or the
 * declaration subtype changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using ISite = CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.ISite;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    public class OliDeclarationViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// Used only by the WrappedEntity setter, to turn stored ids into lookup objects.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private IDeclarationTypeLookup m_DeclarationSubType;
        private ISequoiaEntity m_WrappedEntity;

        /// <summary>
        /// Guid.Empty means no subtype, and the WrappedEntity setter then skips the subtype lookup.
        /// </summary>
        public Guid DeclarationSubTypeId { get; set; }

        public IDeclarationTypeLookup DeclarationSubType
        {
            get { return m_DeclarationSubType; }
            set
            {
                m_DeclarationSubType = value;
                // A null subtype stores Guid.Empty rather than leaving the previous id behind.
                DeclarationSubTypeId = m_DeclarationSubType == null ? Guid.Empty : value.Id;
                // Subtype codes ISD and ISW also make a declaration CFSP, so the flag must follow
                // every subtype change.
                IsCfsp = CheckIsCfsp();
                RaisePropertyChanged(this.GetMemberName(x => x.DeclarationSubType));
            }
        }

        private IAccountLookup m_AuthorisedTraderAccount;

        /// <summary>
        /// Object representing the persisted 'AuthorisedTrader' account for this declaration,
        /// looked up by <see cref="AuthorisedTraderId"/>
        /// </summary>
        public IAccountLookup AuthorisedTraderAccount
        {
            get
            {
                return m_AuthorisedTraderAccount;
            }
            set
            {
                m_AuthorisedTraderAccount = value;
                RaisePropertyChanged(this.GetMemberName(x => x.AuthorisedTraderAccount));
            }
        }

        private string m_AuthorisedTrader;

        public string AuthorisedTrader
        {
            get { return m_AuthorisedTrader; }
            set
            {
                m_AuthorisedTrader = value;
                RaisePropertyChanged(this.GetMemberName(x => x.AuthorisedTrader));
            }
        }

        /// <summary>
        /// Setting AuthorisedTraderAccount does not update this id; the id is only read when
        /// WrappedEntity is assigned.
        /// </summary>
        public Guid? AuthorisedTraderId { get; set; }

        private string m_CpcCode;

        private IWarehousePremisesLookup m_WarehousePremises;
        private ISite m_Site;

        /// <summary>
        /// Retail object representing 'Authorised Premises'
        /// </summary>
        public ISite Site
        {
            get { return m_Site; }
            set
            {
                m_Site = value;
                // Clearing the site also clears its id, so the two never disagree.
                if (m_Site == null)
                {
                    WarehouseSiteId = null;
                }
                else
                {
                    WarehouseSiteId = m_Site.Id;
                }

                // WarehouseSiteId is a plain auto-property with no event of its own, so its change
                // is announced here.
                RaisePropertyChanged(this.GetMemberName(x => x.WarehouseSiteId));
                RaisePropertyChanged(this.GetMemberName(x => x.Site));
            }
        }

        public Guid? WarehouseSiteId { get; set; }

        /// <summary>
        /// Retail object representing 'Authorised Premises'
        /// </summary>
        public IWarehousePremisesLookup WarehousePremises
        {
            get { return m_WarehousePremises; }
            set
            {
                m_WarehousePremises = value;
                if (m_WarehousePremises == null)
                {
                    WarehousePremisesId = null;
                }
                else
                {
                    WarehousePremisesId = value.Id;
                }

                RaisePropertyChanged(this.GetMemberName(x => x.WarehousePremises));
                // Listeners bound to DeclarationSubType are told to re-read it whenever the
                // premises change, although the subtype value itself is untouched;
                // WarehousePremisesId gets no event.
                RaisePropertyChanged(this.GetMemberName(x => x.DeclarationSubType));
            }
        }

        public Guid? WarehousePremisesId { get; set; }

        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }


        public string EntryEpuNumber { get; set; }
        public string EntryNumber { get; set; }

        /// <summary>
        /// The entry time is the date and time that the declaration arrived on the service
        /// </summary>
        public DateTime EntryTime { get; set; }

        /// <summary>
        /// The acceptance time is the date and time that a supervisor overwrote the entry time - but
        /// effectivelty only the date of the acceptacne time matters as only the day is recorded against stock
        /// declarations.
        /// </summary>
        public DateTime AcceptanceTime { get; set; }

        private DateTime? m_EntryTimeDisplay;

        /// <summary>
        /// Display object for use with a nullable date time picker
        /// updates the <see cref="EntryTime"/> upon change
        /// </summary>
        public DateTime? EntryTimeDisplay
        {
            get { return m_EntryTimeDisplay; }
            set
            {
                m_EntryTimeDisplay = value;
                // A cleared picker maps to DateTime.MinValue, the same value the WrappedEntity
                // setter treats as "no time recorded".
                if (!m_EntryTimeDisplay.HasValue)
                {
                    EntryTime = DateTime.MinValue;
                }
                else
                {
                    EntryTime = m_EntryTimeDisplay.Value;
                    // The acceptance time defaults to the entry time only while it is still empty.
                    // For example, entering 10:30 with no acceptance time fills acceptance with
                    // 10:30, but a later entry change leaves it alone.
                    if (!m_AcceptanceTimeDisplay.HasValue)
                    {
                        // Goes through the property so AcceptanceTime and its change event are
                        // updated too.
                        AcceptanceTimeDisplay = EntryTime;
                    }
                }
                RaisePropertyChanged(this.GetMemberName(x => x.EntryTimeDisplay));
            }
        }

        private DateTime? m_AcceptanceTimeDisplay;
        /// <summary>
        /// Display object for use with a nullable date time picker
        /// updates the <see cref="AcceptanceTime"/> upon change
        /// </summary>
        public DateTime? AcceptanceTimeDisplay
        {
            get { return m_AcceptanceTimeDisplay; }
            set
            {
                m_AcceptanceTimeDisplay = value;
                if (!m_AcceptanceTimeDisplay.HasValue)
                {
                    AcceptanceTime = DateTime.MinValue;
                }
                else
                {
                    AcceptanceTime = m_AcceptanceTimeDisplay.Value;
                }

                RaisePropertyChanged(this.GetMemberName(x => x.AcceptanceTimeDisplay));
            }
        }



        private bool CheckIsCfsp()
        {
            // True if the CPC starts with "06" or the subtype code is ISD or ISW, ignoring case.
            // For example, CPC "0600..." gives true, subtype code "isw" gives true, and a CPC
            // starting "40" with any other subtype gives false.
            return (m_CpcCode != null && m_CpcCode.StartsWith("06", StringComparison.CurrentCultureIgnoreCase)) ||
                   (m_DeclarationSubType != null &&
                    new[] { "ISD", "ISW" }.Any(
                        x => x.Equals(m_DeclarationSubType.Code, StringComparison.CurrentCultureIgnoreCase)));
        }

        public string CpcCode
        {
            get
            {
                return m_CpcCode;
            }
            set
            {
                // Neither CpcCode nor IsCfsp raises PropertyChanged here, so bindings on them are
                // not refreshed by this setter.
                m_CpcCode = value;
                IsCfsp = CheckIsCfsp();
            }
        }


        /// <summary>
        /// If the declaration is a 'Customs Freight Simplified Procedure'.
        /// Indicated with declaration CPC code prefix = '06' 
        /// </summary>
        public bool IsCfsp { get; set; }

        /// <summary>
        /// Indicates if the contained <see cref="WrappedEntity"/> is valid.
        /// If false then the list of error can be found in <see cref="ValidationErrors"/>
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// Indicates if this object has already been validated
        /// </summary>
        public bool IsValidated { get; set; }

        public ISequoiaEntity WrappedEntity
        {
            get
            {
                return m_WrappedEntity;
            }
            set
            {
                m_WrappedEntity = value;

                // The subtype is resolved first, so the later CpcCode assignment recomputes IsCfsp
                // with both inputs known.
                if (DeclarationSubTypeId != Guid.Empty)
                {
                    // The Guid is formatted into an "[Id] = '...'" query and only the first result
                    // is used. The "as" cast yields null when nothing matches, which leaves the
                    // current subtype in place.
                    var lookup =
                        m_SequoiaEntityLookupService.Lookup(
                            typeof(IDeclarationTypeLookup),
                            new SequoiaQuery(String.Format("[Id] = '{0}'",
                                                           DeclarationSubTypeId))
                            ).FirstOrDefault() as IDeclarationTypeLookup;
                    if (lookup != null)
                    {
                        // Assigned through the property so the id, IsCfsp and the change event all
                        // follow.
                        DeclarationSubType = lookup;
                    }
                }

                // Both a null id and Guid.Empty skip the account lookup.
                if (AuthorisedTraderId.HasValue
                    && AuthorisedTraderId.GetValueOrDefault() != Guid.Empty)
                {
                    var account = m_SequoiaEntityLookupService.Lookup(typeof(IAccountLookup),
                                                                      new SequoiaQuery(
                                                                          String.Format("[Id] = '{0}'",
                                                                                        AuthorisedTraderId.Value))
                        ).FirstOrDefault() as IAccountLookup;
                    if (account != null)
                    {
                        AuthorisedTraderAccount = account;
                    }
                }

                if (WarehousePremisesId.HasValue
                    && WarehousePremisesId.GetValueOrDefault() != Guid.Empty)
                {
                    // Same pattern as the trader lookup; a failed lookup keeps the existing
                    // premises object.
                    var whp = m_SequoiaEntityLookupService.Lookup(typeof(IWarehousePremisesLookup),
                                                                  new SequoiaQuery(
                                                                      String.Format("[Id] = '{0}'",
                                                                                    WarehousePremisesId.Value))
                        ).FirstOrDefault() as IWarehousePremisesLookup;
                    if (whp != null)
                    {
                        WarehousePremises = whp;
                    }
                }

                // Precondition: the wrapped entity must implement IOfflineImportDeclaration.
                // Otherwise the direct cast throws InvalidCastException, and a null value fails on
                // the next line.
                var tariff = (IOfflineImportDeclaration)m_WrappedEntity;
                // Acceptance is copied before entry. If the entity's acceptance is MinValue but
                // its entry is real, the entry setter then fills the acceptance display with the
                // entry time.
                if (tariff.AcceptanceTime != DateTime.MinValue)
                {
                    AcceptanceTimeDisplay = tariff.AcceptanceTime;
                }
                if (tariff.EntryTime != DateTime.MinValue)
                {
                    EntryTimeDisplay = tariff.EntryTime;
                }

                // Set last so IsCfsp combines this CPC with the subtype resolved above.
                CpcCode = tariff.CpcCode;

                //mark as not validated, because you want the view to return a list of 
                //validation errors when validated
                IsValidated = false;
                // A freshly loaded entity counts as having no unsaved changes.
                IsDirty = false;
            }
        }

        /// <summary>
        /// Holds the list of errors from the last validation
        /// </summary>
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Indicates if this item has unsaved changes and should therefor
        /// be exported  before a close
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// The service must be supplied before WrappedEntity is assigned with non-empty ids,
        /// because those lookups call it.
        /// </summary>
        public OliDeclarationViewObject(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        /// <summary>
        /// While IsValidated is false, this runs the wrapped entity's validation with the given
        /// context and stores the errors. Otherwise it returns the stored list, which is null if
        /// validation never ran. WrappedEntity must be set first.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // IsValid is true only when the error list is empty; until a validation runs it
                // stays null.
                IsValid = ValidationErrors.Any() == false;
            }
            return ValidationErrors;
        }

        /// <summary>
        /// Raises the event only when at least one handler is attached; a name obtained via
        /// GetMemberName keeps the string in step with the property name.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
