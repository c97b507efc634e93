/*
 * Wraps an additional-information query entity for Windows Forms binding. The constructor flattens
 * the AdditionalInformation items of every amendment, clarification and document into three
 * BindingLists, each fronted by a BindingSource, and stamps each new view object with its parent's
 * Reference. Child edits flow through OnChildViewObjectPropertyChanged and list changes through
 * OnListChanged; both set IsDirty and raise PropertyChanged. List events are hooked only after
 * population, so the initial Add calls raise no OnListChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest
{
    public class IcsAdditionalInformationQueryViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// The BindingSource and ListChanged handler attach to the instance present at
        /// construction; a list assigned later through this setter is connected to neither.
        /// </summary>
        public BindingList<IcsAmendmentQueryAdditionalInformationViewObject> Amendments { get; set; } =
            new BindingList<IcsAmendmentQueryAdditionalInformationViewObject>();
        
        /// <summary>
        /// Set to true by any child edit or list change; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool IsDirty { get; set; }
        public BindingSource AmendmentsBindingSource { get; }
        public BindingList<ClarificationRequestResponseViewObject> Clarifications { get; set; } =
            new BindingList<ClarificationRequestResponseViewObject>();
        public BindingSource ClarificationsBindingSource { get; }
        public BindingList<IcsDocumentQueryAdditionalInformationViewObject> Documents { get; set; } =
            new BindingList<IcsDocumentQueryAdditionalInformationViewObject>();
        public BindingSource DocumentsBindingSource { get; }
        public Guid DeclarationId { get; set; }
        /// <summary>
        /// Read from the wrapped entity on each access, not copied.
        /// </summary>
        public string LocalReferenceNumber => WrappedEntity.LocalReferenceNumber;

        public event PropertyChangedEventHandler PropertyChanged;
        public IIcsAdditionalInformationQuery WrappedEntity { get; }

        /// <summary>
        /// availableResponseCodes is handed as the same list to every child view object created
        /// here.
        /// </summary>
        public IcsAdditionalInformationQueryViewObject(IIcsAdditionalInformationQuery icsInformationRequestResponse, Guid icsDeclarationId, List<IcsResponseCodeViewObject> availableResponseCodes)
        {
            DeclarationId = icsDeclarationId;
            
            WrappedEntity = icsInformationRequestResponse;

            AmendmentsBindingSource = new BindingSource {DataSource = Amendments};
            ClarificationsBindingSource = new BindingSource {DataSource = Clarifications};
            DocumentsBindingSource = new BindingSource {DataSource = Documents};

            // A null collection is skipped; an empty one loops zero times.
            if (icsInformationRequestResponse.Amendments != null)
            {
                foreach (var amendment in icsInformationRequestResponse.Amendments)
                {
                    // Recording the count first lets Skip visit only this amendment's new items,
                    // e.g. with 3 already present and 2 added, Skip(3) sets Reference on those 2
                    // alone.
                    var firstNewAmendment = Amendments.Count;
                    SetupSubordinateList<IcsAmendmentQueryAdditionalInformationViewObject, IIcsAmendmentQueryAdditionalInformation>(Amendments, amendment.AdditionalInformation, availableResponseCodes);

                    foreach (var amendmentQueryViewObject in Amendments.Skip(firstNewAmendment))
                    {
                        amendmentQueryViewObject.Reference = amendment.Reference;
                    }
                }                
            }

            if (icsInformationRequestResponse.Clarifications != null)
            {
                foreach (var clarification in icsInformationRequestResponse.Clarifications)
                {
                    // Same count-then-Skip pattern, so only this clarification's items receive its
                    // Reference.
                    var firstNewClarification = Clarifications.Count;
                    SetupSubordinateList<ClarificationRequestResponseViewObject,IIcsClarificationQueryAdditionalInformation>(Clarifications, clarification.AdditionalInformation, availableResponseCodes);

                    foreach (var clarificationQueryViewObject in Clarifications.Skip(firstNewClarification))
                    {
                        clarificationQueryViewObject.Reference = clarification.Reference;
                    }
                }   
            }

            if (icsInformationRequestResponse.Documents != null)
            {
                foreach (var document in icsInformationRequestResponse.Documents)
                {
                    // Same pattern again, tagging only this document's items with its Reference.
                    var firstNewDocument = Documents.Count;
                    SetupSubordinateList<IcsDocumentQueryAdditionalInformationViewObject, IIcsDocumentQueryAdditionalInformation>(Documents, document.AdditionalInformation, availableResponseCodes);

                    foreach (var documentQueryViewObject in Documents.Skip(firstNewDocument))
                    {
                        documentQueryViewObject.Reference = document.Reference;
                    }
                }
            }

            // Hooked after filling so the Adds above do not mark the object dirty through
            // OnListChanged.
            BindPropertyChangedEvents();
        }

        /// <summary>
        /// Appends one TViewObject per domain item, in order; the new() constraint permits
        /// construction and IHostIcsResponseCodes permits assigning the shared response codes.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate,
            IList<TDomainObject> domainBackingList, IList<IcsResponseCodeViewObject> responseCodes)
            where TDomainObject : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomainObject>, IHostIcsResponseCodes, new()
        {
            //If we don't have a domain backing list, or it's an empty backing list, we don't need to perform any of the operations below.
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            foreach (var query in domainBackingList)
            {
                var addInfoViewObject = new TViewObject {IcsResponseCodes = responseCodes};
                // Subscribed before WrapEntity, so any change raised while wrapping also reaches
                // OnChildViewObjectPropertyChanged.
                addInfoViewObject.PropertyChanged += OnChildViewObjectPropertyChanged;
                addInfoViewObject.WrapEntity(query);
                listToPopulate.Add(addInfoViewObject);
            }
        }

        private void OnChildViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            // The child is passed as sender, so listeners can tell which item changed.
            PropertyChanged?.Invoke(sender, e);
        }

        private void UnbindPropertyChangedEvents()
        {
            Amendments.ListChanged -= OnListChanged;
            Clarifications.ListChanged -= OnListChanged;
            Documents.ListChanged -= OnListChanged;
        }

        private void BindPropertyChangedEvents()
        {
            // Removing first means repeated calls leave each list with a single subscription,
            // since removing an absent handler does nothing.
            UnbindPropertyChangedEvents();
            Amendments.ListChanged += OnListChanged;
            Clarifications.ListChanged += OnListChanged;
            Documents.ListChanged += OnListChanged;        
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Every change to any of the three lists is reported under the one name BindingList,
            // so listeners cannot tell which list changed.
            OnPropertyChanged("BindingList");
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // IsDirty is set before raising, so handlers already see it as true.
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
