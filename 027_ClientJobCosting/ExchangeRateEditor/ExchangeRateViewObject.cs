namespace CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

    #endregion

    /// <summary>
    /// The exchange rate view object.
    /// </summary>
    public class ExchangeRateViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IExchangeRate m_WrappedEntity;
        private string m_CurrencyCode;
        private string m_CurrencyName;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether the Exchange Rate View Object is dirty, meaning something changed.
        /// </summary>
        /// <value> The is dirty. </value>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Gets the wrapped entity to make AOPBinding work
        /// </summary>
        /// <value> The wrapped entity. </value>
        public ISequoiaEntity WrappedEntity
        {
            get
            {
                return this.m_WrappedEntity;
            }
        }

        /// <summary>
        /// Gets or sets the valid to.
        /// </summary>
        /// <value>
        /// The valid to.
        /// </value>
        public DateTime? ValidTo
        {
            get
            {
                return this.m_WrappedEntity.ValidTo;
            }

            set
            {
                if (value == this.m_WrappedEntity.ValidTo)
                {
                    return;
                }

                this.m_WrappedEntity.ValidTo = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.ValidTo));
            }
        }

        /// <summary>
        /// Gets or sets the valid from.
        /// </summary>
        /// <value>
        /// The valid from.
        /// </value>
        public DateTime ValidFrom
        {
            get
            {
                return this.m_WrappedEntity.ValidFrom;
            }

            set
            {
                if (value == this.m_WrappedEntity.ValidFrom)
                {
                    return;
                }

                this.m_WrappedEntity.ValidFrom = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.ValidFrom));
            }
        }

        /// <summary>
        /// Gets or sets the rate code.
        /// </summary>
        /// <value>
        /// The rate code.
        /// </value>
        public string RateCode
        {
            get
            {
                return this.m_WrappedEntity.RateCode;
            }

            set
            {
                if (value == this.m_WrappedEntity.RateCode)
                {
                    return;
                }

                this.m_WrappedEntity.RateCode = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.RateCode));
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get
            {
                return this.m_WrappedEntity.Description;
            }

            set
            {
                if (value == this.m_WrappedEntity.Description)
                {
                    return;
                }

                this.m_WrappedEntity.Description = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.Description));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is the default exchange rate.
        /// </summary>
        /// <value>
        /// The is default.
        /// </value>
        public bool IsDefault
        {
            get
            {
                return this.m_WrappedEntity.IsDefault;
            }

            set
            {
                if (value == this.m_WrappedEntity.IsDefault)
                {
                    return;
                }

                this.m_WrappedEntity.IsDefault = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.IsDefault));
            }
        }

        /// <summary>
        /// Gets or sets CurrencyCode.
        /// </summary>
        /// <value> The currency code. </value>
        public string CurrencyCode
        {
            get
            {
                return this.m_CurrencyCode;
            }

            set
            {
                this.m_CurrencyCode = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.CurrencyCode));
            }
        }

        /// <summary>
        /// Gets or sets the Currency.
        /// </summary>
        /// <value> The currency. </value>
        public ICurrencyLookup Currency
        {
            get
            {
                return this.m_WrappedEntity.Currency;
            }

            set
            {
                this.m_WrappedEntity.Currency = value;
                this.CurrencyName = value == null ? string.Empty : value.Name;

                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.Currency));
            }
        }

        /// <summary>
        /// Gets or sets CurrencyName.
        /// </summary>
        /// <value> The currency name. </value>
        public string CurrencyName
        {
            get
            {
                return this.m_CurrencyName;
            }

            set
            {
                this.m_CurrencyName = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateViewObject>(x => x.CurrencyName));
            }
        }

        /// <summary>
        /// Gets or sets CurrencyId.
        /// </summary>
        /// <value> The currency id. </value>
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// Gets or sets IsValid.
        /// </summary>
        /// <value> The is valid. </value>
        public bool? IsValid { get; set; }

        /// <summary>
        /// Gets or sets IsValidated.
        /// </summary>
        /// <value> The is validated. </value>
        public bool IsValidated { get; set; }

        /// <summary>
        /// Gets or sets the validation errors list.
        /// </summary>
        /// <value> The validation errors. </value>
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Public Properties

        #region Views

        /// <summary>
        /// Gets or sets the exchangeRate BuyingSellingRates.
        /// </summary>
        /// <value>
        /// The exchangeRate BuyingSellingRates.
        /// </value>
        public BindingList<ExchangeRateBuyingSellingRateViewObject> ExchangeRateBuyingSellingRates;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the ExchangeRateViewObject class.
        /// </summary>
        /// <param name="domainEntitiesProvider"></param>
        public ExchangeRateViewObject(IDomainEntitiesProvider domainEntitiesProvider)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;

            this.ExchangeRateBuyingSellingRates = new BindingList<ExchangeRateBuyingSellingRateViewObject>();
        }

        #endregion Constructors and Destructors

        #region Public Methods and Operators

        /// <summary>
        /// Called when to Validate
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="uiContext">
        /// The ui Context.
        /// </param>
        /// <returns>
        /// A list of validation errors
        /// </returns>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!this.IsValidated)
            {
                this.ValidationErrors = this.WrappedEntity.Validate(context).ToList();
                this.IsValid = !this.ValidationErrors.Any();

                if (this.PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(
                            x =>
                            this.PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        this.PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return this.ValidationErrors;
        }

        /// <summary>
        /// Adds a new ExchangeRateBuyingSellingRate to the collection
        /// </summary>
        public void AddBuyingSellingExchangeRate()
        {
            var exchangeRateBuyingSellingRate = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IExchangeRateBuyingSellingRate>();
            exchangeRateBuyingSellingRate.Parent = this.WrappedEntity;
            exchangeRateBuyingSellingRate.ValidFrom = DateTime.Now;
            
            this.m_WrappedEntity.ExchangeRateBuyingSellingRates.Add(exchangeRateBuyingSellingRate);

            this.CreateBuyingSellingRateViewObject(exchangeRateBuyingSellingRate);
        }

        /// <summary>
        /// Wraps the entity in the ExchangeRate view objects
        /// </summary>
        /// <param name="exchangeRate">
        /// The exchangeRate.
        /// </param>
        public void WrapEntity(IExchangeRate exchangeRate)
        {
            this.m_WrappedEntity = exchangeRate;

            this.UpdateAllProperties();

            foreach (IExchangeRateBuyingSellingRate exchangeRateBuyingSellingRate in this.m_WrappedEntity.ExchangeRateBuyingSellingRates)
            {
                this.CreateBuyingSellingRateViewObject(exchangeRateBuyingSellingRate);
            }

            this.IsDirty = false;
        }

        #endregion Public Methods and Operators

        #region Methods

        private void CreateBuyingSellingRateViewObject(IExchangeRateBuyingSellingRate exchangeRateBuyingSellingRate)
        {
            var viewObject = new ExchangeRateBuyingSellingRateViewObject();
            viewObject.WrapEntity(exchangeRateBuyingSellingRate);
            exchangeRateBuyingSellingRate.Parent = this.WrappedEntity;

            this.ExchangeRateBuyingSellingRates.Add(viewObject);
            this.ExchangeRateBuyingSellingRates.ResetBindings();
        }

        private void UpdateAllProperties()
        {
            var properties = this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo property in properties)
            {
                this.OnPropertyChanged(property.Name);
            }
        }

        /// <summary>
        /// Called when property changed.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property.
        /// </param>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            this.IsDirty = true;
        }

        #endregion Methods
    }
}
