using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest
{
    public class IcsResponseCodeViewObject
    {
        public IIcsAdditionalInformationCodeSubsetLookup WrappedEntity { get; set; }

        public string Code
        {
            get { return WrappedEntity.Code; }
        }

        public string DisplayValue
        {
            get { return string.Format(@"{0} - {1}", WrappedEntity.Code, WrappedEntity.Description); }
        }

        /// <summary>
        /// Response codes for R1-2-3 requests for amendemnts have different descirptions.
        /// </summary>
        /// <value>The amendment display value.</value>
        public string AmendmentDisplayValue
        {
            get
            {
                return WrappedEntity.Code == "R103" ? "I will amend the declaration" : string.Format(@"{0} - {1}", WrappedEntity.Code, WrappedEntity.Description);
            }
        }

        public IcsResponseCodeViewObject(IIcsAdditionalInformationCodeSubsetLookup lookup)
        {
            WrappedEntity = lookup;
        }
    }

    /// <summary>
    /// The ViewModel that hosts an <see cref="IIcsAmendmentQueryAdditionalInformation"/> Entity to display in a list.
    /// </summary>
    public class IcsAmendmentQueryAdditionalInformationViewObject : IEntityListViewObject<IIcsAmendmentQueryAdditionalInformation>, INotifyPropertyChanged, IHostIcsResponseCodes
    {
        private string m_ResponseCodeDisplayValue;

        /// <summary>
        /// Gets or sets the ICS response codes to translate a response code to a meaningful description. A client using this <b>ViewObject</b> should populate this one-time.
        /// </summary>
        /// <value>The ICS response codes.</value>
        public IList<IcsResponseCodeViewObject> IcsResponseCodes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is dirty. Represents that the item has changed so that some operation can be performed on it if needed if it has.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Gets or sets the wrapped entity.
        /// </summary>
        /// <value>The entity.</value>
        public IIcsAmendmentQueryAdditionalInformation WrappedEntity { get; private set; }

        /// <summary>
        /// Gets or sets the order displayed on a view.
        /// </summary>
        /// <value>The order.</value>
        public int Order { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is empty - that is we do nto save it.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the requested information.
        /// </summary>
        /// <value>The requested information.</value>
        public string RequestedInformation
        {
            get { return WrappedEntity.RequestedInformation; }
        }

        /// <summary>
        /// Gets or sets the response code display value to translate R-Codes into a meaningful description.
        /// </summary>
        /// <value>The response code display value.</value>
        public string ResponseCodeDisplayValue
        {
            get { return m_ResponseCodeDisplayValue; }
            set
            {
                m_ResponseCodeDisplayValue = value;
                ResponseCode = IcsResponseCodes.FirstOrDefault(x => x.AmendmentDisplayValue == value)?.Code;
                OnPropertyChanged("ResponseCodeDisplayValue");
            }
        }

        /// <summary>
        /// Gets or sets the additional information to supply for the query.
        /// </summary>
        /// <value>The response code.</value>
        public string ResponseCode
        {
            get { return WrappedEntity.ResponseCode; }
            set
            {
                WrappedEntity.ResponseCode = value;
                if (!string.IsNullOrEmpty(WrappedEntity.ResponseCode) && WrappedEntity.ResponseCode.StartsWith("R203", System.StringComparison.OrdinalIgnoreCase))
                {
                    // We are arbitrarily saying that we only want to solicit additional text from the user if a bank (R2) has not approved a guarantee
                    CanAddText = true;
                }
                else
                {
                    CanAddText = false;
                }
                OnPropertyChanged("ResponseCode");
            }
        }

        /// <summary>
        /// Gets a value indicating whether a user should be allowed to add text to the request.
        /// </summary>
        /// <value><c>true</c> if this instance can add text; otherwise, <c>false</c>.</value>
        public bool CanAddText { get; private set; }

        /// <summary>
        /// Gets or sets additional text that the user can add to the request.
        /// </summary>
        /// <value>The additional text.</value>
        public string AdditionalText
        {
            get { return WrappedEntity.UserAdditionalText; }
            set
            {
                WrappedEntity.UserAdditionalText = value;
                OnPropertyChanged("AdditionalText");
            }
        }

        /// <summary>
        /// Gets the additional information that was sent as part of the request.
        /// </summary>
        /// <value>The additional information.</value>
        public string AdditionalInformation
        {
            get { return WrappedEntity.QueryAdditionalInformation; }
        }

        /// <summary>
        /// A text field to house some kind of references
        /// </summary>
        /// <value>The reference.</value>
        public string Reference { get; set; }

        /// <summary>
        /// Wraps the domain object with this ViewModel.
        /// </summary>
        /// <param name="domainObjectToWrap">The domain object to wrap.</param>
        public void WrapEntity(IIcsAmendmentQueryAdditionalInformation domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;

            if (!string.IsNullOrEmpty(domainObjectToWrap.ResponseCode))
            {
                // If the incoming response code is not empty we need to set its display name accordingly so that it shows
                // up on the view. We expect our clients to wrap our wrappers for efficiency but just in case they do not,
                // we always, default to the display name for the Code so that it shows up properly
                m_ResponseCodeDisplayValue = IcsResponseCodes.FirstOrDefault(x => x.Code == domainObjectToWrap.ResponseCode)?.AmendmentDisplayValue;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            var handlers = this.PropertyChanged;
            if (handlers != null)
            {
                handlers(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
