/*
 * Presents one account's customs declaration defaults to a data-bound editor form, exposing each
 * field of the record as a property that raises PropertyChanged when set. While the record is
 * missing, getters return neutral values: a null entity, an empty string or false. Every
 * record-backed setter first calls EnsureBusinessObjectExists, so the first edit creates the
 * record on the account. Branch references are mirrored as child view objects in a BindingList,
 * and each child's PropertyChanged events are re-raised as this object's own. The IMD sub-division
 * is fetched once at construction and is what gets stored when
 * DefaultNonInventoryLinkedSubDivision is switched on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor
{
    /// <summary>
    /// View object behind the declaration-default editor; listeners of PropertyChanged see both its
    /// own property changes and those forwarded from branch-reference children.
    /// </summary>
    public class CrmDeclarationDefaultEditorViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Not readonly because EnsureBusinessObjectExists replaces it with a newly created record;
        /// the account-based constructor leaves it unassigned until that first edit.
        /// </summary>
        private CrmDeclarationDefault m_CrmDeclarationDefault;
        /// <summary>
        /// Owner of the record, used to create it lazily and, in RemoveBranchReference, to reach
        /// the record through DeclarationDefaults.
        /// </summary>
        private readonly Account m_Account;
        private readonly IPersistenceController m_PersistenceController;
        /// <summary>
        /// Supplied by the caller and only searched, never changed here; DefaultRepresentation
        /// resolves against it.
        /// </summary>
        private readonly List<RepresentationViewObject> m_Representations;
        public BindingSource CrmCfspDefaultBranchReferenceBindingSource { get; }
        /// <summary>
        /// Public field that the BindingSource below wraps, so adds and removes made here show up
        /// in any control bound to that source.
        /// </summary>
        public BindingList<CrmCfspDefaultBranchReferenceViewObject> BranchReferenceBindingList = new BindingList<CrmCfspDefaultBranchReferenceViewObject>();
        private string m_DefaultRemovalCustomerDisplay;
        /// <summary>
        /// First result of the IMD sub-division query, or null when the query returns nothing;
        /// stored on the record when DefaultNonInventoryLinkedSubDivision is set to true.
        /// </summary>
        private SubDivision m_ImdSubDivision;

        public Country DefaultCountry
        {
            get
            {
                // Returning the null Country entity rather than null lets bound lookups show an
                // empty choice before the record exists.
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? m_PersistenceController.GetNullEntity<Country>() 
                    : m_CrmDeclarationDefault.Country;
            }

            set
            {
                // Creates the record on the account if needed, so the assignment below always has
                // a target.
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.Country = value;
                RaisePropertyChangedNotification("DefaultCountry");
            }
        }

        public RepresentationViewObject DefaultRepresentation
        {
            get
            {
                // Can return null when no entry in the representation list matches the record's
                // representation.
                return GetRepresentationViewObject();
            }

            set
            {
                EnsureBusinessObjectExists();
                // A null view object, or one wrapping no representation, is stored as the null
                // Representation entity.
                SetRepresentationViewObject(value);
                RaisePropertyChangedNotification("DefaultRepresentation");
            }
        }

        public DanPrefix DefaultDanPrefix
        {
            get
            {
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? m_PersistenceController.GetNullEntity<DanPrefix>() 
                    : m_CrmDeclarationDefault.DanPrefix;
            }

            set
            {
                EnsureBusinessObjectExists();
                // A null prefix is stored as the null DanPrefix entity, so the record never holds
                // a plain null here.
                m_CrmDeclarationDefault.DanPrefix = value ?? m_PersistenceController.GetNullEntity<DanPrefix>();
                RaisePropertyChangedNotification("DefaultDanPrefix");

                // Clearing the prefix also clears the deferment number through its own setter,
                // which raises a second notification for DefaultDanNumber after the one for
                // DefaultDanPrefix.
                if(value == null)
                {
                    DefaultDanNumber = string.Empty;
                }
            }
        }

        public string DefaultDanNumber
        {
            get
            {
                // Reads and writes the record's DefermentNumber under the DAN name used by the
                // form.
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault)
                    ? string.Empty
                    : m_CrmDeclarationDefault.DefermentNumber;
            }

            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefermentNumber = value;
                RaisePropertyChangedNotification("DefaultDanNumber");
            }
        }

        public bool AlwaysUseDeferment
        {
            get
            {
                // Boolean flags like this one read as false until the record exists.
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? false 
                    : m_CrmDeclarationDefault.AlwaysUseDeferment;
            }

            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.AlwaysUseDeferment = value;
                RaisePropertyChangedNotification("AlwaysUseDeferment");
            }
        }

        public bool IsPrimaryDeclarant
        {
            get
            {
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? false 
                    : m_CrmDeclarationDefault.IsPrimaryDeclarant;
            }

            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.IsPrimaryDeclarant = value;
                RaisePropertyChangedNotification("IsPrimaryDeclarant");
            }
        }
        public bool IsPrimaryCfspDeclarant	
        {	
            get
            {	
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? false 
                    : m_CrmDeclarationDefault.IsPrimaryCfspDeclarant;
            }	

            set	
            {	
                EnsureBusinessObjectExists();	
                m_CrmDeclarationDefault.IsPrimaryCfspDeclarant = value;	
                RaisePropertyChangedNotification("IsPrimaryCfspDeclarant");	
            }	
        }	

        public bool UseEoriOnImportDeclarations
        {	
            get
            {	
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? false 
                    : m_CrmDeclarationDefault.UseEoriOnImportDeclarations;
            }	

            set	
            {	
                EnsureBusinessObjectExists();	
                m_CrmDeclarationDefault.UseEoriOnImportDeclarations = value;	
                RaisePropertyChangedNotification("UseEoriOnImportDeclarations");	
            }	
        }	

        public bool UseEoriOnExportDeclarations
        {	
            get
            {	
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? false 
                    : m_CrmDeclarationDefault.UseEoriOnExportDeclarations;
            }	

            set	
            {	
                EnsureBusinessObjectExists();	
                m_CrmDeclarationDefault.UseEoriOnExportDeclarations = value;	
                RaisePropertyChangedNotification("UseEoriOnExportDeclarations");	
            }	
        }

        public bool CfspAuthorised
        {
            get
            {
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? false 
                    : m_CrmDeclarationDefault.CfspAuthorised;
            }

            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.CfspAuthorised = value;
                RaisePropertyChangedNotification("CfspAuthorised");
            }
        }

        public bool RequiresSupplementaryDeclarations
        {
            get
            {
                // The record holds a nullable flag; both a missing record and a null value read as
                // false. The setter always stores a definite true or false, so an edit through
                // this property leaves it non-null.
                return !BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) && m_CrmDeclarationDefault.RequiresSupplementaryDeclarations != null
                    ? m_CrmDeclarationDefault.RequiresSupplementaryDeclarations.Value
                    : false;
            }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.RequiresSupplementaryDeclarations = value;
                RaisePropertyChangedNotification("RequiresSupplementaryDeclarations");
            }
        }

        public bool RequiresFinalSupplementaryDeclaration
        {
            get
            {
                // Same nullable-to-false mapping as above, applied to the record's RequiresFsd
                // field.
                return !BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) && m_CrmDeclarationDefault.RequiresFsd != null
                    ? m_CrmDeclarationDefault.RequiresFsd.Value
                    : false;
            }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.RequiresFsd = value;
                RaisePropertyChangedNotification("RequiresFinalSupplementaryDeclaration");
            }
        }

        public string DefaultSfdCpcCode
        {
            // The three CPC code properties pass strings straight through and return empty while
            // the record is missing.
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? string.Empty : m_CrmDeclarationDefault.DefaultSfdCpcCode; }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefaultSfdCpcCode = value;
                RaisePropertyChangedNotification("DefaultSfdCpcCode");
            }
        }

        public string DefaultIsdCpcCode
        {
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? string.Empty : m_CrmDeclarationDefault.DefaultIsdCpcCode; }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefaultIsdCpcCode = value;
                RaisePropertyChangedNotification("DefaultIsdCpcCode");
            }
        }

        public string DefaultIswCpcCode
        {
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? string.Empty : m_CrmDeclarationDefault.DefaultIswCpcCode; }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefaultIswCpcCode = value;
                RaisePropertyChangedNotification("DefaultIswCpcCode");
            }
        }

        public string WarehouseAuthorisation
        {
            get
            {
                // Both a missing record and a null identity read as empty; otherwise surrounding
                // spaces are trimmed, so "ABC  " reads as "ABC". The setter stores the value as
                // given, untrimmed.
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) || m_CrmDeclarationDefault.DefaultWarehouseIdentity == null ? string.Empty : m_CrmDeclarationDefault.DefaultWarehouseIdentity.Trim();
            }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefaultWarehouseIdentity = value;
                RaisePropertyChangedNotification("WarehouseAuthorisation");
            }
        }

        public string WarehouseSite
        {
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? string.Empty : m_CrmDeclarationDefault.DefaultWarehouseSite; }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefaultWarehouseSite = value;
                RaisePropertyChangedNotification("WarehouseSite");
            }
        }

        public decimal? InsurancePercentage
        {
            // Stays nullable so the form can tell "not entered" apart from zero; a missing record
            // reads as null.
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? (decimal?)null : m_CrmDeclarationDefault.InsurancePercentage; }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.InsurancePercentage = value;
                RaisePropertyChangedNotification("InsurancePercentage");
            }
        }

        public bool? AutoAddInsurancePercentage
        {
            // A missing record reads as false, but a record holding null passes that null through,
            // so callers must still handle null.
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? false : m_CrmDeclarationDefault.AutoAddInsurancePercentage; }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.AutoAddInsurancePercentage = value;
                RaisePropertyChangedNotification("AutoAddInsurancePercentage");
            }
        }

        public Account DefaultRemovalCustomer
        {
            // Missing record yields the null Account entity; the setter stores whatever it is
            // given, including null.
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? m_PersistenceController.GetNullEntity<Account>() : m_CrmDeclarationDefault.DefaultRemovalAccount; }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefaultRemovalAccount = value;
                RaisePropertyChangedNotification("DefaultRemovalCustomer");
            }
        }

        /// <summary>
        /// Held only in this view object and never written to the record, so setting it neither
        /// creates the record nor marks it changed.
        /// </summary>
        public string DefaultRemovalCustomerDisplay
        {
            get { return m_DefaultRemovalCustomerDisplay; }
            set
            {
                m_DefaultRemovalCustomerDisplay = value;
                RaisePropertyChangedNotification("DefaultRemovalCustomerDisplay");
            }
        }

        public Badge DefaultIsdBadgeCode
        {
            get { return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) ? m_PersistenceController.GetNullEntity<Badge>() : m_CrmDeclarationDefault.Badge; }
            set
            {
                EnsureBusinessObjectExists();
                // Null is stored as the null Badge entity, matching the getter's value for a
                // missing record.
                m_CrmDeclarationDefault.Badge = value ?? m_PersistenceController.GetNullEntity<Badge>();
                RaisePropertyChangedNotification("DefaultIsdBadgeCode");
            }
        }

        public SubDivision DefaultInventoryLinkedOceanSubDivision
        {
            get
            {
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault)
                           ? m_PersistenceController.GetNullEntity<SubDivision>()
                           : m_CrmDeclarationDefault.DefaultInventoryLinkedOceanSubDivision;
            }
            set
            {
                EnsureBusinessObjectExists();
                m_CrmDeclarationDefault.DefaultInventoryLinkedOceanSubDivision = value ?? m_PersistenceController.GetNullEntity<SubDivision>();
                // The name is taken from the property expression, so it stays equal to the
                // property name if the property is renamed.
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DefaultInventoryLinkedOceanSubDivision));
            }
        }

        /// <summary>
        /// Exposes a sub-division reference as a checkbox: true only when the record exists and
        /// holds a non-null sub-division.
        /// </summary>
        public bool DefaultNonInventoryLinkedSubDivision 
        {
            get
            {
                return !BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) &&
                       !BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault.DefaultNonInventoryLinkedSubDivision);
            }
            set
            {
                EnsureBusinessObjectExists();
                // True stores the IMD sub-division fetched at construction; false stores the null
                // SubDivision entity. Any other sub-division is never chosen here.
                m_CrmDeclarationDefault.DefaultNonInventoryLinkedSubDivision = value ? m_ImdSubDivision : m_PersistenceController.GetNullEntity<SubDivision>();
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DefaultNonInventoryLinkedSubDivision));
            }
        }

        public bool UsePostponedVat	
        {	
            get
            {	
                // Same false-until-record-exists rule as the other flags.
                return BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                    ? false 
                    : m_CrmDeclarationDefault.UsePostponedVat;
            }	

            set	
            {	
                EnsureBusinessObjectExists();	
                m_CrmDeclarationDefault.UsePostponedVat = value;	
                RaisePropertyChangedNotification("UsePostponedVat");	
            }	
        }

        /// <summary>
        /// Wraps an existing record; its owning account is read from the record, so recordToManage
        /// must not be null.
        /// </summary>
        public CrmDeclarationDefaultEditorViewObject(IPersistenceController persistenceController, List<RepresentationViewObject> representations, CrmDeclarationDefault recordToManage)
        {
            CrmCfspDefaultBranchReferenceBindingSource = new BindingSource { DataSource = BranchReferenceBindingList };
            m_CrmDeclarationDefault = recordToManage;
            m_Account = recordToManage.Account;
            m_PersistenceController = persistenceController;
            m_Representations = representations;
            // Fetched before any property is used so DefaultNonInventoryLinkedSubDivision can be
            // set straight away.
            GetImdSubDivision();

            // Builds one child view object per branch reference already on the record, filling its
            // customer, customer short code and statement code from the entity.
            foreach (var crmDeclarationDefaultBranchReference in m_CrmDeclarationDefault.CrmDeclarationDefaultBranchReferences)
            {
                var branchReference = new CrmCfspDefaultBranchReferenceViewObject(crmDeclarationDefaultBranchReference);
                // Removing before adding keeps at most one subscription of this handler on the
                // child.
                branchReference.PropertyChanged -= OnChildViewObjectPropertyChanged;
                branchReference.PropertyChanged += OnChildViewObjectPropertyChanged;
                branchReference.Customer = crmDeclarationDefaultBranchReference.Account;
                branchReference.BranchReferenceCustomerShortCodeDisplay = crmDeclarationDefaultBranchReference.Account.ShortCode;
                branchReference.Code = crmDeclarationDefaultBranchReference.AiStatementCode;
                BranchReferenceBindingList.Add(branchReference);
            }
        }

        /// <summary>
        /// Used when only the account is known; no record is loaded here, and one is created on the
        /// account by EnsureBusinessObjectExists at the first edit.
        /// </summary>
        public CrmDeclarationDefaultEditorViewObject(IPersistenceController persistenceController, List<RepresentationViewObject> representations, Account accountToCreateRecordFrom)
        {
            CrmCfspDefaultBranchReferenceBindingSource = new BindingSource { DataSource = BranchReferenceBindingList };
            m_Account = accountToCreateRecordFrom;
            m_PersistenceController = persistenceController;
            m_Representations = representations;
            GetImdSubDivision();

            // Nothing in this constructor assigns the record field, so it is still null at this
            // point and the constructor returns here with an empty branch-reference list.
            if (m_CrmDeclarationDefault == null)
            {
                return;
            }

            foreach (var crmDeclarationDefaultBranchReference in m_CrmDeclarationDefault.CrmDeclarationDefaultBranchReferences)
            {
                var branchReference = new CrmCfspDefaultBranchReferenceViewObject(crmDeclarationDefaultBranchReference);
                branchReference.PropertyChanged -= OnChildViewObjectPropertyChanged;
                branchReference.PropertyChanged += OnChildViewObjectPropertyChanged;
                branchReference.BranchReferenceCustomerShortCodeDisplay = crmDeclarationDefaultBranchReference.Account.ShortCode;
                branchReference.Code = crmDeclarationDefaultBranchReference.AiStatementCode;
                BranchReferenceBindingList.Add(branchReference);
            }
        }

        /// <summary>
        /// Runs the IMD sub-division query and keeps its first result; an empty result leaves the
        /// field null.
        /// </summary>
        private void GetImdSubDivision()
        {
            var query = SubDivisionQueries.GetImdSubDivisionQuery();
            var subDivisions = m_PersistenceController.FetchEntities<SubDivision>(query);
            m_ImdSubDivision = subDivisions.FirstOrDefault();
        }

        /// <summary>
        /// Ensures the record exists, has it create a new branch-reference entity, wraps that
        /// entity and appends it so bound grids show a new row.
        /// </summary>
        public void AddBranchReference()
        {
            EnsureBusinessObjectExists();
            var branchReference = new CrmCfspDefaultBranchReferenceViewObject(m_CrmDeclarationDefault.AddDefaultBranchReference());
            BranchReferenceBindingList.Add(branchReference);            
            // Subscribed so edits made on the new row are forwarded to this object's listeners.
            branchReference.PropertyChanged += OnChildViewObjectPropertyChanged;
        }

        /// <summary>
        /// Drops the row from the bound list, removes its entity through the account's
        /// DeclarationDefaults rather than through the record field, and detaches the forwarding
        /// handler.
        /// </summary>
        public void RemoveBranchReference(CrmCfspDefaultBranchReferenceViewObject viewObject)
        {
            BranchReferenceBindingList.Remove(viewObject);
            m_Account.DeclarationDefaults.RemoveDefaultBranchReference(viewObject.WrappedEntity);
            viewObject.PropertyChanged -= OnChildViewObjectPropertyChanged;
        }

        /// <summary>
        /// Removes each wrapped entity from the record and detaches its handler, then empties the
        /// list in a single step. The list is cleared after the loop because changing it while it
        /// is being enumerated would throw.
        /// </summary>
        public void ClearBranchReferences()
        {
            foreach (var x in BranchReferenceBindingList)
            {
                m_CrmDeclarationDefault.RemoveDefaultBranchReference(x.WrappedEntity);
                x.PropertyChanged -= OnChildViewObjectPropertyChanged;
            }
            BranchReferenceBindingList.Clear();
        }

        /// <summary>
        /// Detaches the forwarding handler from every child but leaves the list and the record
        /// untouched, so a closing editor stops receiving child notifications.
        /// </summary>
        public void UnbindPropertyChanged()
        {
            if (!BranchReferenceBindingList.Any())
            {
                return;
            }

            foreach (var vo in BranchReferenceBindingList)
            {
                vo.PropertyChanged -= OnChildViewObjectPropertyChanged;
            }
        }

        /// <summary>
        /// A null choice, or one with no wrapped representation, becomes the null Representation
        /// entity so the record never holds a plain null.
        /// </summary>
        private void SetRepresentationViewObject(RepresentationViewObject value)
        {
            m_CrmDeclarationDefault.Representation = value == null || value.WrappedRepresentation == null ? m_PersistenceController.GetNullEntity<Representation>() : value.WrappedRepresentation;
        }

        /// <summary>
        /// With a record, returns the entry whose wrapped representation equals the record's under
        /// ==; without one, returns the entry that wraps a null entity. List.Find returns null when
        /// nothing matches.
        /// </summary>
        private RepresentationViewObject GetRepresentationViewObject()
        {
            return !BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault) 
                      ? m_Representations.Find(x => x.WrappedRepresentation == m_CrmDeclarationDefault.Representation) 
                      : m_Representations.Find(x => x.WrappedRepresentation.IsNullEntity);
        }

        /// <summary>
        /// Lazy creation point for the record: once AddDeclarationDefault has returned a record,
        /// every later getter reads that new record instead of the neutral defaults.
        /// </summary>
        private void EnsureBusinessObjectExists()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(m_CrmDeclarationDefault))
            {
                // The new record is created through the owning account, so it belongs to that
                // account.
                m_CrmDeclarationDefault = m_Account.AddDeclarationDefault();
            }
        }

        /// <summary>
        /// Re-raises a child's notification with this object as sender and the child's property
        /// name unchanged, so listeners cannot tell a child property from one of this object's own.
        /// </summary>
        private void OnChildViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        private void RaisePropertyChangedNotification(string propName)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Pairs a representation entity with display text for use as a list item; ToString returns
    /// that text so list controls show it.
    /// </summary>
    public class RepresentationViewObject
    {
        public string Description { get; private set; }
        /// <summary>
        /// Compared by reference equality or an overloaded == when the editor looks up the record's
        /// current representation.
        /// </summary>
        public Representation WrappedRepresentation { get; private set; }

        public RepresentationViewObject(Representation objectToWrap, string description)
        {
            Description = description;
            WrappedRepresentation = objectToWrap;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
