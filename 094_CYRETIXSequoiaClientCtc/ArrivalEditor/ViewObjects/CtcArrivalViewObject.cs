// Written for the build: the arrival editor's view object (no file of the first commit holds it), from its callers: the arrival
// header view binds these property names, the presenters, populators and lookup behaviours read and set the others. Like
// CtcDeclarationViewObject it wraps the entity, hands each value on to it and marks itself dirty on a change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects
{
    public class CtcArrivalViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        private string m_IsSimplifiedDisplayValue;

        public CtcArrivalViewObject(ICtcArrival ctcArrival)
        {
            WrappedEntity = ctcArrival;
            GoodsLocation = new CtcGoodsLocationViewObject(ctcArrival.GoodsLocation);
            GoodsLocation.PropertyChanged += (sender, e) => OnPropertyChanged(e.PropertyName);
            if (ctcArrival.Authorisations == null) ctcArrival.Authorisations = new List<ICtcArrivalAuthorisation>();
            foreach (var authorisation in ctcArrival.Authorisations.OrderBy(x => x.SequenceNumber))
            {
                var viewObject = new CtcArrivalAuthorisationViewObject();
                viewObject.WrapEntity(authorisation);
                Authorisations.Add(viewObject);
            }
            Authorisations.ListChanged += (sender, e) => IsDirty = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICtcArrival WrappedEntity { get; set; }

        public bool IsDirty { get; set; }

        public List<string> SimplifiedProcedureItems { get; set; }

        /// <summary>The rows of the arrival's authorisations list (each wraps one of the arrival's authorisations).</summary>
        public BindingList<CtcArrivalAuthorisationViewObject> Authorisations { get; } = new BindingList<CtcArrivalAuthorisationViewObject>();

        /// <summary>The arrival's goods location (the populators fill its types and qualifiers).</summary>
        public CtcGoodsLocationViewObject GoodsLocation { get; }

        public string TraderReference
        {
            get => WrappedEntity.TraderReference;
            set
            {
                WrappedEntity.TraderReference = value;
                OnPropertyChanged(nameof(TraderReference));
            }
        }

        public string MovementReferenceNumber
        {
            get => WrappedEntity.MovementReferenceNumber;
            set
            {
                WrappedEntity.MovementReferenceNumber = value;
                OnPropertyChanged(nameof(MovementReferenceNumber));
            }
        }

        public DateTime? ArrivalDateTimeUtc
        {
            get => WrappedEntity.ArrivalDateTimeUtc;
            set
            {
                WrappedEntity.ArrivalDateTimeUtc = value;
                OnPropertyChanged(nameof(ArrivalDateTimeUtc));
            }
        }

        public bool? IsSimplified
        {
            get => WrappedEntity.IsSimplified;
            set
            {
                WrappedEntity.IsSimplified = value;
                OnPropertyChanged(nameof(IsSimplified));
            }
        }

        /// <summary>The simplified procedure as the header's combo box shows it ("Yes"/"No"); setting it sets <see cref="IsSimplified"/>.</summary>
        public string IsSimplifiedDisplayValue
        {
            get => m_IsSimplifiedDisplayValue;
            set
            {
                m_IsSimplifiedDisplayValue = value;
                IsSimplified = string.IsNullOrEmpty(value) ? (bool?)null : value == "Yes";
                OnPropertyChanged(nameof(IsSimplifiedDisplayValue));
            }
        }

        public string DestinationCustomsOffice
        {
            get => WrappedEntity.DestinationCustomsOffice;
            set
            {
                WrappedEntity.DestinationCustomsOffice = value;
                OnPropertyChanged(nameof(DestinationCustomsOffice));
            }
        }

        public Guid? DestinationTraderId
        {
            get => WrappedEntity.DestinationTraderId;
            set
            {
                WrappedEntity.DestinationTraderId = value;
                OnPropertyChanged(nameof(DestinationTraderId));
            }
        }

        public string DestinationTraderIdentifier
        {
            get => WrappedEntity.DestinationTraderIdentifier;
            set
            {
                WrappedEntity.DestinationTraderIdentifier = value;
                OnPropertyChanged(nameof(DestinationTraderIdentifier));
            }
        }

        public string DestinationTraderName
        {
            get => WrappedEntity.DestinationTraderName;
            set
            {
                WrappedEntity.DestinationTraderName = value;
                OnPropertyChanged(nameof(DestinationTraderName));
            }
        }

        /// <summary>The destination trader's account short code.</summary>
        public string ShortCode
        {
            get => WrappedEntity.DestinationTraderShortCode;
            set
            {
                WrappedEntity.DestinationTraderShortCode = value;
                OnPropertyChanged(nameof(ShortCode));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
