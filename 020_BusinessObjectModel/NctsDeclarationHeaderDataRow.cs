using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Provides business logic for the '<see cref="NctsDeclarationHeader"/>' Entity which represents the 'NCTS2011.dbo.NctsDeclarationHeader' table.
    /// Custom code may be added in this class, but note that it may be regenerated.
    /// </summary>
    [Serializable]
    public abstract class NctsDeclarationHeaderDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Do not use this constructor directly, use the shared Create method.
        /// </summary>
        protected NctsDeclarationHeaderDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #region Type Related
        /// <summary>
        /// Gets the <see cref="NctsDeclarationHeaderDataTable"/> strongly-typed DataTable for the <see cref="NctsDeclarationHeader"/> Entity.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new NctsDeclarationHeaderDataTable TypedTable
        {
            get { return (NctsDeclarationHeaderDataTable)this.Table; }
        }

        /// <summary>
        /// Gets the <see cref="System.Type"/> of the <see cref="NctsDeclarationHeaderDataTable"/> which is used to store data for the <see cref="NctsDeclarationHeader"/> Entity. This method overrides the one in <see cref="AbstractDataRow"/>.
        /// </summary>
        /// <returns>The <see cref="System.Type"/> of the <see cref="NctsDeclarationHeaderDataTable"/>.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType()
        {
            return typeof(NctsDeclarationHeaderDataTable);
        }
        #endregion
        #region SQL Routine Mapped FetchOptions
        
        /// <summary>
        /// Gets the the where clause for the entity.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }




        #endregion

        #region Relational Properties

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="DeclarationHeaderEuCustomsOffice"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_DeclarationHeaderEuCustomsOffice", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<DeclarationHeaderEuCustomsOffice> DeclarationHeaderEuCustomsOffices
        {
            get { ReadOnlyEntityList<DeclarationHeaderEuCustomsOffice> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<DeclarationHeaderEuCustomsOffice>>("DeclarationHeaderEuCustomsOffices", GetDeclarationHeaderEuCustomsOfficesImpl, out result) ) {
return result; } return GetDeclarationHeaderEuCustomsOfficesImpl(); }
        }			

        private ReadOnlyEntityList<DeclarationHeaderEuCustomsOffice> GetDeclarationHeaderEuCustomsOfficesImpl()
        {
            return this.GetManagedChildren<DeclarationHeaderEuCustomsOffice>(EntityRelations.NctsDeclarationHeader_DeclarationHeaderEuCustomsOffice);
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="Guarantee"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_Guarantee", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Guarantee> Guarantees
        {
            get { ReadOnlyEntityList<Guarantee> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<Guarantee>>("Guarantees", GetGuaranteesImpl, out result) ) {
return result; } return GetGuaranteesImpl(); }
        }			

        private ReadOnlyEntityList<Guarantee> GetGuaranteesImpl()
        {
            return this.GetManagedChildren<Guarantee>(EntityRelations.NctsDeclarationHeader_Guarantee);
        }

        /// <summary>
        /// Gets or sets the <see cref="NctsDeclaration"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclaration_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual NctsDeclaration NctsDeclaration
        {
            get { NctsDeclaration result; 
if ( this.GetInterceptor<NctsDeclaration>("NctsDeclaration", GetNctsDeclarationImpl, out result) ) {
return result; } return GetNctsDeclarationImpl(); }
            set {  if ( !this.SetInterceptor<NctsDeclaration>("NctsDeclaration", value, (x) => SetNctsDeclarationImpl(x)) ) { SetNctsDeclarationImpl(value); } }
        }

        private NctsDeclaration GetNctsDeclarationImpl()
        {
            return this.GetParent<NctsDeclaration>(EntityRelations.NctsDeclaration_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetNctsDeclarationImpl(NctsDeclaration value)
        {
            if (value == null)
            {
                this.SetNull(NctsDeclarationIDColumn);
            }
            else
            {
                this.SetColumnValue(NctsDeclarationIDColumn,value,value.NctsDeclarationIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclaration"));
        }

        /// <summary>
        /// Gets or sets the <see cref="Country"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("BorderTransportCountry_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual Country BorderTransportCountry
        {
            get { Country result; 
if ( this.GetInterceptor<Country>("BorderTransportCountry", GetBorderTransportCountryImpl, out result) ) {
return result; } return GetBorderTransportCountryImpl(); }
            set {  if ( !this.SetInterceptor<Country>("BorderTransportCountry", value, (x) => SetBorderTransportCountryImpl(x)) ) { SetBorderTransportCountryImpl(value); } }
        }

        private Country GetBorderTransportCountryImpl()
        {
            return this.GetParent<Country>(EntityRelations.BorderTransportCountry_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetBorderTransportCountryImpl(Country value)
        {
            if (value == null)
            {
                this.SetNull(BorderTransportCountryIDColumn);
            }
            else
            {
                this.SetColumnValue(BorderTransportCountryIDColumn,value,value.CountryIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("BorderTransportCountry"));
        }

        /// <summary>
        /// Gets or sets the <see cref="TransportMode"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("BorderTransportMode_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual TransportMode BorderTransportMode
        {
            get { TransportMode result; 
if ( this.GetInterceptor<TransportMode>("BorderTransportMode", GetBorderTransportModeImpl, out result) ) {
return result; } return GetBorderTransportModeImpl(); }
            set {  if ( !this.SetInterceptor<TransportMode>("BorderTransportMode", value, (x) => SetBorderTransportModeImpl(x)) ) { SetBorderTransportModeImpl(value); } }
        }

        private TransportMode GetBorderTransportModeImpl()
        {
            return this.GetParent<TransportMode>(EntityRelations.BorderTransportMode_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetBorderTransportModeImpl(TransportMode value)
        {
            if (value == null)
            {
                this.SetNull(BorderTransportModeIDColumn);
            }
            else
            {
                this.SetColumnValue(BorderTransportModeIDColumn,value,value.TransportModeIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("BorderTransportMode"));
        }

        /// <summary>
        /// Gets or sets the <see cref="TransportMode"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("CrossingBorderTransportMode_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual TransportMode CrossingBorderTransportMode
        {
            get { TransportMode result; 
if ( this.GetInterceptor<TransportMode>("CrossingBorderTransportMode", GetCrossingBorderTransportModeImpl, out result) ) {
return result; } return GetCrossingBorderTransportModeImpl(); }
            set {  if ( !this.SetInterceptor<TransportMode>("CrossingBorderTransportMode", value, (x) => SetCrossingBorderTransportModeImpl(x)) ) { SetCrossingBorderTransportModeImpl(value); } }
        }

        private TransportMode GetCrossingBorderTransportModeImpl()
        {
            return this.GetParent<TransportMode>(EntityRelations.CrossingBorderTransportMode_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetCrossingBorderTransportModeImpl(TransportMode value)
        {
            if (value == null)
            {
                this.SetNull(CrossingBorderTransportModeIDColumn);
            }
            else
            {
                this.SetColumnValue(CrossingBorderTransportModeIDColumn,value,value.TransportModeIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("CrossingBorderTransportMode"));
        }

        /// <summary>
        /// Gets or sets the <see cref="EuCustomsOffice"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("DepartureEuCustomsOffice_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual EuCustomsOffice DepartureEuCustomsOffice
        {
            get { EuCustomsOffice result; 
if ( this.GetInterceptor<EuCustomsOffice>("DepartureEuCustomsOffice", GetDepartureEuCustomsOfficeImpl, out result) ) {
return result; } return GetDepartureEuCustomsOfficeImpl(); }
            set {  if ( !this.SetInterceptor<EuCustomsOffice>("DepartureEuCustomsOffice", value, (x) => SetDepartureEuCustomsOfficeImpl(x)) ) { SetDepartureEuCustomsOfficeImpl(value); } }
        }

        private EuCustomsOffice GetDepartureEuCustomsOfficeImpl()
        {
            return this.GetParent<EuCustomsOffice>(EntityRelations.DepartureEuCustomsOffice_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetDepartureEuCustomsOfficeImpl(EuCustomsOffice value)
        {
            if (value == null)
            {
                this.SetNull(DepartureCustomsOfficeIDColumn);
            }
            else
            {
                this.SetColumnValue(DepartureCustomsOfficeIDColumn,value,value.EuCustomsOfficeIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("DepartureEuCustomsOffice"));
        }

        /// <summary>
        /// Gets or sets the <see cref="Country"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("DepartureCountry_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual Country DepartureTransportCountry
        {
            get { Country result; 
if ( this.GetInterceptor<Country>("DepartureTransportCountry", GetDepartureTransportCountryImpl, out result) ) {
return result; } return GetDepartureTransportCountryImpl(); }
            set {  if ( !this.SetInterceptor<Country>("DepartureTransportCountry", value, (x) => SetDepartureTransportCountryImpl(x)) ) { SetDepartureTransportCountryImpl(value); } }
        }

        private Country GetDepartureTransportCountryImpl()
        {
            return this.GetParent<Country>(EntityRelations.DepartureCountry_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetDepartureTransportCountryImpl(Country value)
        {
            if (value == null)
            {
                this.SetNull(DepartureTransportCountryIDColumn);
            }
            else
            {
                this.SetColumnValue(DepartureTransportCountryIDColumn,value,value.CountryIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("DepartureTransportCountry"));
        }

        /// <summary>
        /// Gets or sets the <see cref="Country"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("DestinationCountry_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual Country DestinationCountry
        {
            get { Country result; 
if ( this.GetInterceptor<Country>("DestinationCountry", GetDestinationCountryImpl, out result) ) {
return result; } return GetDestinationCountryImpl(); }
            set {  if ( !this.SetInterceptor<Country>("DestinationCountry", value, (x) => SetDestinationCountryImpl(x)) ) { SetDestinationCountryImpl(value); } }
        }

        private Country GetDestinationCountryImpl()
        {
            return this.GetParent<Country>(EntityRelations.DestinationCountry_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetDestinationCountryImpl(Country value)
        {
            if (value == null)
            {
                this.SetNull(DestinationCountryIDColumn);
            }
            else
            {
                this.SetColumnValue(DestinationCountryIDColumn,value,value.CountryIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("DestinationCountry"));
        }

        /// <summary>
        /// Gets or sets the <see cref="EuCustomsOffice"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("DestinationEuCustomsOffice_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual EuCustomsOffice DestinationEuCustomsOffice
        {
            get { EuCustomsOffice result; 
if ( this.GetInterceptor<EuCustomsOffice>("DestinationEuCustomsOffice", GetDestinationEuCustomsOfficeImpl, out result) ) {
return result; } return GetDestinationEuCustomsOfficeImpl(); }
            set {  if ( !this.SetInterceptor<EuCustomsOffice>("DestinationEuCustomsOffice", value, (x) => SetDestinationEuCustomsOfficeImpl(x)) ) { SetDestinationEuCustomsOfficeImpl(value); } }
        }

        private EuCustomsOffice GetDestinationEuCustomsOfficeImpl()
        {
            return this.GetParent<EuCustomsOffice>(EntityRelations.DestinationEuCustomsOffice_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetDestinationEuCustomsOfficeImpl(EuCustomsOffice value)
        {
            if (value == null)
            {
                this.SetNull(DestinationCustomsOfficeIDColumn);
            }
            else
            {
                this.SetColumnValue(DestinationCustomsOfficeIDColumn,value,value.EuCustomsOfficeIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("DestinationEuCustomsOffice"));
        }

        /// <summary>
        /// Gets or sets the <see cref="Country"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("DispatchCountry_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual Country DispatchCountry
        {
            get { Country result; 
if ( this.GetInterceptor<Country>("DispatchCountry", GetDispatchCountryImpl, out result) ) {
return result; } return GetDispatchCountryImpl(); }
            set {  if ( !this.SetInterceptor<Country>("DispatchCountry", value, (x) => SetDispatchCountryImpl(x)) ) { SetDispatchCountryImpl(value); } }
        }

        private Country GetDispatchCountryImpl()
        {
            return this.GetParent<Country>(EntityRelations.DispatchCountry_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetDispatchCountryImpl(Country value)
        {
            if (value == null)
            {
                this.SetNull(DispatchCountryIDColumn);
            }
            else
            {
                this.SetColumnValue(DispatchCountryIDColumn,value,value.CountryIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("DispatchCountry"));
        }

        /// <summary>
        /// Gets or sets the <see cref="TransportMode"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("InlandTransportMode_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual TransportMode InlandTransportMode
        {
            get { TransportMode result; 
if ( this.GetInterceptor<TransportMode>("InlandTransportMode", GetInlandTransportModeImpl, out result) ) {
return result; } return GetInlandTransportModeImpl(); }
            set {  if ( !this.SetInterceptor<TransportMode>("InlandTransportMode", value, (x) => SetInlandTransportModeImpl(x)) ) { SetInlandTransportModeImpl(value); } }
        }

        private TransportMode GetInlandTransportModeImpl()
        {
            return this.GetParent<TransportMode>(EntityRelations.InlandTransportMode_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetInlandTransportModeImpl(TransportMode value)
        {
            if (value == null)
            {
                this.SetNull(InlandTransportModeIDColumn);
            }
            else
            {
                this.SetColumnValue(InlandTransportModeIDColumn,value,value.TransportModeIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("InlandTransportMode"));
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsDeclarationHeaderParty"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationHeaderParty", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationHeaderParty> NctsDeclarationHeaderParties
        {
            get { ReadOnlyEntityList<NctsDeclarationHeaderParty> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationHeaderParty>>("NctsDeclarationHeaderParties", GetNctsDeclarationHeaderPartiesImpl, out result) ) {
return result; } return GetNctsDeclarationHeaderPartiesImpl(); }
        }			

        private ReadOnlyEntityList<NctsDeclarationHeaderParty> GetNctsDeclarationHeaderPartiesImpl()
        {
            return this.GetManagedChildren<NctsDeclarationHeaderParty>(EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderParty);
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsDeclarationItem"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationItem", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationItem> NctsDeclarationItems
        {
            get { ReadOnlyEntityList<NctsDeclarationItem> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationItem>>("NctsDeclarationItems", GetNctsDeclarationItemsImpl, out result) ) {
return result; } return GetNctsDeclarationItemsImpl(); }
        }			

        private ReadOnlyEntityList<NctsDeclarationItem> GetNctsDeclarationItemsImpl()
        {
            return this.GetManagedChildren<NctsDeclarationItem>(EntityRelations.NctsDeclarationHeader_NctsDeclarationItem);
        }

        /// <summary>
        /// Gets or sets the <see cref="ProcedureType"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("ProcedureType_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual ProcedureType ProcedureType
        {
            get { ProcedureType result; 
if ( this.GetInterceptor<ProcedureType>("ProcedureType", GetProcedureTypeImpl, out result) ) {
return result; } return GetProcedureTypeImpl(); }
            set {  if ( !this.SetInterceptor<ProcedureType>("ProcedureType", value, (x) => SetProcedureTypeImpl(x)) ) { SetProcedureTypeImpl(value); } }
        }

        private ProcedureType GetProcedureTypeImpl()
        {
            return this.GetParent<ProcedureType>(EntityRelations.ProcedureType_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetProcedureTypeImpl(ProcedureType value)
        {
            if (value == null)
            {
                this.SetNull(ProcedureTypeIDColumn);
            }
            else
            {
                this.SetColumnValue(ProcedureTypeIDColumn,value,value.ProcedureTypeIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("ProcedureType"));
        }

        /// <summary>
        /// Gets or sets the <see cref="Gateway"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("Gateway_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual Gateway Gateway
        {
            get { Gateway result; 
if ( this.GetInterceptor<Gateway>("Gateway", GetGatewayImpl, out result) ) {
return result; } return GetGatewayImpl(); }
            set {  if ( !this.SetInterceptor<Gateway>("Gateway", value, (x) => SetGatewayImpl(x)) ) { SetGatewayImpl(value); } }
        }

        private Gateway GetGatewayImpl()
        {
            return this.GetParent<Gateway>(EntityRelations.Gateway_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetGatewayImpl(Gateway value)
        {
            if (value == null)
            {
                this.SetNull(GatewayIDColumn);
            }
            else
            {
                this.SetColumnValue(GatewayIDColumn,value,value.GatewayIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("Gateway"));
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsDeclarationHeaderTransitCustomsOffice"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationHeaderTransitCustomsOffice", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice> NctsDeclarationHeaderTransitCustomsOffices
        {
            get { ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice>>("NctsDeclarationHeaderTransitCustomsOffices", GetNctsDeclarationHeaderTransitCustomsOfficesImpl, out result) ) {
return result; } return GetNctsDeclarationHeaderTransitCustomsOfficesImpl(); }
        }			

        private ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice> GetNctsDeclarationHeaderTransitCustomsOfficesImpl()
        {
            return this.GetManagedChildren<NctsDeclarationHeaderTransitCustomsOffice>(EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderTransitCustomsOffice);
        }

        /// <summary>
        /// Gets or sets the <see cref="ControlResultCode"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("ControlResultCode_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual ControlResultCode ControlResultCode
        {
            get { ControlResultCode result; 
if ( this.GetInterceptor<ControlResultCode>("ControlResultCode", GetControlResultCodeImpl, out result) ) {
return result; } return GetControlResultCodeImpl(); }
            set {  if ( !this.SetInterceptor<ControlResultCode>("ControlResultCode", value, (x) => SetControlResultCodeImpl(x)) ) { SetControlResultCodeImpl(value); } }
        }

        private ControlResultCode GetControlResultCodeImpl()
        {
            return this.GetParent<ControlResultCode>(EntityRelations.ControlResultCode_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetControlResultCodeImpl(ControlResultCode value)
        {
            if (value == null)
            {
                this.SetNull(ControlResultCodeIDColumn);
            }
            else
            {
                this.SetColumnValue(ControlResultCodeIDColumn,value,value.ControlResultCodeIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("ControlResultCode"));
        }

        /// <summary>
        /// Gets or sets the <see cref="SpecificCircumstanceIndicator"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("SpecificCircumstanceIndicator_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual SpecificCircumstanceIndicator SpecificCircumstanceIndicator
        {
            get { SpecificCircumstanceIndicator result; 
if ( this.GetInterceptor<SpecificCircumstanceIndicator>("SpecificCircumstanceIndicator", GetSpecificCircumstanceIndicatorImpl, out result) ) {
return result; } return GetSpecificCircumstanceIndicatorImpl(); }
            set {  if ( !this.SetInterceptor<SpecificCircumstanceIndicator>("SpecificCircumstanceIndicator", value, (x) => SetSpecificCircumstanceIndicatorImpl(x)) ) { SetSpecificCircumstanceIndicatorImpl(value); } }
        }

        private SpecificCircumstanceIndicator GetSpecificCircumstanceIndicatorImpl()
        {
            return this.GetParent<SpecificCircumstanceIndicator>(EntityRelations.SpecificCircumstanceIndicator_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetSpecificCircumstanceIndicatorImpl(SpecificCircumstanceIndicator value)
        {
            if (value == null)
            {
                this.SetNull(SpecificCircumstanceIndicatorIDColumn);
            }
            else
            {
                this.SetColumnValue(SpecificCircumstanceIndicatorIDColumn,value,value.SpecificCircumstanceIndicatorIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("SpecificCircumstanceIndicator"));
        }

        /// <summary>
        /// Gets or sets the <see cref="MethodOfPayment"/> that is related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("MethodOfPayment_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual MethodOfPayment MethodOfPayment
        {
            get { MethodOfPayment result; 
if ( this.GetInterceptor<MethodOfPayment>("MethodOfPayment", GetMethodOfPaymentImpl, out result) ) {
return result; } return GetMethodOfPaymentImpl(); }
            set {  if ( !this.SetInterceptor<MethodOfPayment>("MethodOfPayment", value, (x) => SetMethodOfPaymentImpl(x)) ) { SetMethodOfPaymentImpl(value); } }
        }

        private MethodOfPayment GetMethodOfPaymentImpl()
        {
            return this.GetParent<MethodOfPayment>(EntityRelations.MethodOfPayment_NctsDeclarationHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetMethodOfPaymentImpl(MethodOfPayment value)
        {
            if (value == null)
            {
                this.SetNull(MethodOfPaymentIDColumn);
            }
            else
            {
                this.SetColumnValue(MethodOfPaymentIDColumn,value,value.MethodOfPaymentIDColumn);
            }
        		OnPropertyChanged(new PropertyChangedEventArgs("MethodOfPayment"));
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsDeclarationHeaderResultsOfControl"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationHeaderResultsOfControl", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationHeaderResultsOfControl> NctsDeclarationHeaderResultsOfControls
        {
            get { ReadOnlyEntityList<NctsDeclarationHeaderResultsOfControl> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationHeaderResultsOfControl>>("NctsDeclarationHeaderResultsOfControls", GetNctsDeclarationHeaderResultsOfControlsImpl, out result) ) {
return result; } return GetNctsDeclarationHeaderResultsOfControlsImpl(); }
        }			

        private ReadOnlyEntityList<NctsDeclarationHeaderResultsOfControl> GetNctsDeclarationHeaderResultsOfControlsImpl()
        {
            return this.GetManagedChildren<NctsDeclarationHeaderResultsOfControl>(EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderResultsOfControl);
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsItinerary"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsItinerary", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsItinerary> NctsItineraries
        {
            get { ReadOnlyEntityList<NctsItinerary> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsItinerary>>("NctsItineraries", GetNctsItinerariesImpl, out result) ) {
return result; } return GetNctsItinerariesImpl(); }
        }			

        private ReadOnlyEntityList<NctsItinerary> GetNctsItinerariesImpl()
        {
            return this.GetManagedChildren<NctsItinerary>(EntityRelations.NctsDeclarationHeader_NctsItinerary);
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsDeclarationSeal"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationSeal", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationSeal> NctsDeclarationSeals
        {
            get { ReadOnlyEntityList<NctsDeclarationSeal> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationSeal>>("NctsDeclarationSeals", GetNctsDeclarationSealsImpl, out result) ) {
return result; } return GetNctsDeclarationSealsImpl(); }
        }			

        private ReadOnlyEntityList<NctsDeclarationSeal> GetNctsDeclarationSealsImpl()
        {
            return this.GetManagedChildren<NctsDeclarationSeal>(EntityRelations.NctsDeclarationHeader_NctsDeclarationSeal);
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsUnloadingRemarksHeader"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsUnloadingRemarksHeader", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsUnloadingRemarksHeader> NctsUnloadingRemarksHeaders
        {
            get { ReadOnlyEntityList<NctsUnloadingRemarksHeader> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsUnloadingRemarksHeader>>("NctsUnloadingRemarksHeaders", GetNctsUnloadingRemarksHeadersImpl, out result) ) {
return result; } return GetNctsUnloadingRemarksHeadersImpl(); }
        }			

        private ReadOnlyEntityList<NctsUnloadingRemarksHeader> GetNctsUnloadingRemarksHeadersImpl()
        {
            return this.GetManagedChildren<NctsUnloadingRemarksHeader>(EntityRelations.NctsDeclarationHeader_NctsUnloadingRemarksHeader);
        }

        /// <summary>
        /// Gets a <see cref="ReadOnlyEntityList{T}"> list of <see cref="NctsDeclarationExternalReference"/></see> that are related to the current 'NctsDeclarationHeader' Entity through a <see cref="EntityRelation"/>.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationExternalReference", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationExternalReference> NctsDeclarationExternalReferences
        {
            get { ReadOnlyEntityList<NctsDeclarationExternalReference> result; 
if ( this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationExternalReference>>("NctsDeclarationExternalReferences", GetNctsDeclarationExternalReferencesImpl, out result) ) {
return result; } return GetNctsDeclarationExternalReferencesImpl(); }
        }			

        private ReadOnlyEntityList<NctsDeclarationExternalReference> GetNctsDeclarationExternalReferencesImpl()
        {
            return this.GetManagedChildren<NctsDeclarationExternalReference>(EntityRelations.NctsDeclarationHeader_NctsDeclarationExternalReference);
        }
        #endregion
    
        #region Column Accessors

        /// <summary>
        /// Gets the column which contains the Entity's NctsDeclarationHeaderID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationHeaderIDColumn
        {
            get { return TypedTable.NctsDeclarationHeaderIDColumn; }
        }


        /// <summary>
        /// Gets the Entity's NctsDeclarationHeaderID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid NctsDeclarationHeaderID
        {
            get { Guid result; 
if ( this.GetInterceptor<Guid>("NctsDeclarationHeaderID", GetNctsDeclarationHeaderIDImpl, out result) ) {
return result; } return GetNctsDeclarationHeaderIDImpl(); }
        }

        private Guid GetNctsDeclarationHeaderIDImpl()
        {
            return (Guid)this.GetColumnValue(NctsDeclarationHeaderIDColumn, typeof(Guid), false);
        }


        /// <summary>
        /// Gets the column which contains the Entity's BorderTransportCountryID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn BorderTransportCountryIDColumn
        {
            get { return TypedTable.BorderTransportCountryIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's BorderTransportCountryID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? BorderTransportCountryID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("BorderTransportCountryID", GetBorderTransportCountryIDImpl, out result) ) {
return result; } return GetBorderTransportCountryIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("BorderTransportCountryID", value, (x) => SetBorderTransportCountryIDImpl(x)) ) { SetBorderTransportCountryIDImpl(value); } }
}

        private Guid? GetBorderTransportCountryIDImpl()
        {
            return (Guid?)this.GetColumnValue(BorderTransportCountryIDColumn, typeof(Guid), true);
        }

        private void SetBorderTransportCountryIDImpl(Guid? value) 
        {
            this.SetColumnValue(BorderTransportCountryIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's BorderTransportModeID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn BorderTransportModeIDColumn
        {
            get { return TypedTable.BorderTransportModeIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's BorderTransportModeID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? BorderTransportModeID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("BorderTransportModeID", GetBorderTransportModeIDImpl, out result) ) {
return result; } return GetBorderTransportModeIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("BorderTransportModeID", value, (x) => SetBorderTransportModeIDImpl(x)) ) { SetBorderTransportModeIDImpl(value); } }
}

        private Guid? GetBorderTransportModeIDImpl()
        {
            return (Guid?)this.GetColumnValue(BorderTransportModeIDColumn, typeof(Guid), true);
        }

        private void SetBorderTransportModeIDImpl(Guid? value) 
        {
            this.SetColumnValue(BorderTransportModeIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's ControlResultCodeID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ControlResultCodeIDColumn
        {
            get { return TypedTable.ControlResultCodeIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's ControlResultCodeID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? ControlResultCodeID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("ControlResultCodeID", GetControlResultCodeIDImpl, out result) ) {
return result; } return GetControlResultCodeIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("ControlResultCodeID", value, (x) => SetControlResultCodeIDImpl(x)) ) { SetControlResultCodeIDImpl(value); } }
}

        private Guid? GetControlResultCodeIDImpl()
        {
            return (Guid?)this.GetColumnValue(ControlResultCodeIDColumn, typeof(Guid), true);
        }

        private void SetControlResultCodeIDImpl(Guid? value) 
        {
            this.SetColumnValue(ControlResultCodeIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's CrossingBorderTransportModeID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CrossingBorderTransportModeIDColumn
        {
            get { return TypedTable.CrossingBorderTransportModeIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's CrossingBorderTransportModeID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? CrossingBorderTransportModeID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("CrossingBorderTransportModeID", GetCrossingBorderTransportModeIDImpl, out result) ) {
return result; } return GetCrossingBorderTransportModeIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("CrossingBorderTransportModeID", value, (x) => SetCrossingBorderTransportModeIDImpl(x)) ) { SetCrossingBorderTransportModeIDImpl(value); } }
}

        private Guid? GetCrossingBorderTransportModeIDImpl()
        {
            return (Guid?)this.GetColumnValue(CrossingBorderTransportModeIDColumn, typeof(Guid), true);
        }

        private void SetCrossingBorderTransportModeIDImpl(Guid? value) 
        {
            this.SetColumnValue(CrossingBorderTransportModeIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DepartureCustomsOfficeID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DepartureCustomsOfficeIDColumn
        {
            get { return TypedTable.DepartureCustomsOfficeIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DepartureCustomsOfficeID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DepartureCustomsOfficeID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("DepartureCustomsOfficeID", GetDepartureCustomsOfficeIDImpl, out result) ) {
return result; } return GetDepartureCustomsOfficeIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("DepartureCustomsOfficeID", value, (x) => SetDepartureCustomsOfficeIDImpl(x)) ) { SetDepartureCustomsOfficeIDImpl(value); } }
}

        private Guid? GetDepartureCustomsOfficeIDImpl()
        {
            return (Guid?)this.GetColumnValue(DepartureCustomsOfficeIDColumn, typeof(Guid), true);
        }

        private void SetDepartureCustomsOfficeIDImpl(Guid? value) 
        {
            this.SetColumnValue(DepartureCustomsOfficeIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DepartureTransportCountryID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DepartureTransportCountryIDColumn
        {
            get { return TypedTable.DepartureTransportCountryIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DepartureTransportCountryID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DepartureTransportCountryID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("DepartureTransportCountryID", GetDepartureTransportCountryIDImpl, out result) ) {
return result; } return GetDepartureTransportCountryIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("DepartureTransportCountryID", value, (x) => SetDepartureTransportCountryIDImpl(x)) ) { SetDepartureTransportCountryIDImpl(value); } }
}

        private Guid? GetDepartureTransportCountryIDImpl()
        {
            return (Guid?)this.GetColumnValue(DepartureTransportCountryIDColumn, typeof(Guid), true);
        }

        private void SetDepartureTransportCountryIDImpl(Guid? value) 
        {
            this.SetColumnValue(DepartureTransportCountryIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DestinationCountryID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DestinationCountryIDColumn
        {
            get { return TypedTable.DestinationCountryIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DestinationCountryID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DestinationCountryID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("DestinationCountryID", GetDestinationCountryIDImpl, out result) ) {
return result; } return GetDestinationCountryIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("DestinationCountryID", value, (x) => SetDestinationCountryIDImpl(x)) ) { SetDestinationCountryIDImpl(value); } }
}

        private Guid? GetDestinationCountryIDImpl()
        {
            return (Guid?)this.GetColumnValue(DestinationCountryIDColumn, typeof(Guid), true);
        }

        private void SetDestinationCountryIDImpl(Guid? value) 
        {
            this.SetColumnValue(DestinationCountryIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DestinationCustomsOfficeID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DestinationCustomsOfficeIDColumn
        {
            get { return TypedTable.DestinationCustomsOfficeIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DestinationCustomsOfficeID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DestinationCustomsOfficeID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("DestinationCustomsOfficeID", GetDestinationCustomsOfficeIDImpl, out result) ) {
return result; } return GetDestinationCustomsOfficeIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("DestinationCustomsOfficeID", value, (x) => SetDestinationCustomsOfficeIDImpl(x)) ) { SetDestinationCustomsOfficeIDImpl(value); } }
}

        private Guid? GetDestinationCustomsOfficeIDImpl()
        {
            return (Guid?)this.GetColumnValue(DestinationCustomsOfficeIDColumn, typeof(Guid), true);
        }

        private void SetDestinationCustomsOfficeIDImpl(Guid? value) 
        {
            this.SetColumnValue(DestinationCustomsOfficeIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DispatchCountryID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DispatchCountryIDColumn
        {
            get { return TypedTable.DispatchCountryIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DispatchCountryID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DispatchCountryID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("DispatchCountryID", GetDispatchCountryIDImpl, out result) ) {
return result; } return GetDispatchCountryIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("DispatchCountryID", value, (x) => SetDispatchCountryIDImpl(x)) ) { SetDispatchCountryIDImpl(value); } }
}

        private Guid? GetDispatchCountryIDImpl()
        {
            return (Guid?)this.GetColumnValue(DispatchCountryIDColumn, typeof(Guid), true);
        }

        private void SetDispatchCountryIDImpl(Guid? value) 
        {
            this.SetColumnValue(DispatchCountryIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's GatewayID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GatewayIDColumn
        {
            get { return TypedTable.GatewayIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's GatewayID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? GatewayID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("GatewayID", GetGatewayIDImpl, out result) ) {
return result; } return GetGatewayIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("GatewayID", value, (x) => SetGatewayIDImpl(x)) ) { SetGatewayIDImpl(value); } }
}

        private Guid? GetGatewayIDImpl()
        {
            return (Guid?)this.GetColumnValue(GatewayIDColumn, typeof(Guid), true);
        }

        private void SetGatewayIDImpl(Guid? value) 
        {
            this.SetColumnValue(GatewayIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's InlandTransportModeID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InlandTransportModeIDColumn
        {
            get { return TypedTable.InlandTransportModeIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's InlandTransportModeID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? InlandTransportModeID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("InlandTransportModeID", GetInlandTransportModeIDImpl, out result) ) {
return result; } return GetInlandTransportModeIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("InlandTransportModeID", value, (x) => SetInlandTransportModeIDImpl(x)) ) { SetInlandTransportModeIDImpl(value); } }
}

        private Guid? GetInlandTransportModeIDImpl()
        {
            return (Guid?)this.GetColumnValue(InlandTransportModeIDColumn, typeof(Guid), true);
        }

        private void SetInlandTransportModeIDImpl(Guid? value) 
        {
            this.SetColumnValue(InlandTransportModeIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's MethodOfPaymentID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn MethodOfPaymentIDColumn
        {
            get { return TypedTable.MethodOfPaymentIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's MethodOfPaymentID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? MethodOfPaymentID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("MethodOfPaymentID", GetMethodOfPaymentIDImpl, out result) ) {
return result; } return GetMethodOfPaymentIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("MethodOfPaymentID", value, (x) => SetMethodOfPaymentIDImpl(x)) ) { SetMethodOfPaymentIDImpl(value); } }
}

        private Guid? GetMethodOfPaymentIDImpl()
        {
            return (Guid?)this.GetColumnValue(MethodOfPaymentIDColumn, typeof(Guid), true);
        }

        private void SetMethodOfPaymentIDImpl(Guid? value) 
        {
            this.SetColumnValue(MethodOfPaymentIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's NctsDeclarationID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationIDColumn
        {
            get { return TypedTable.NctsDeclarationIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's NctsDeclarationID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid NctsDeclarationID
        {
            get { Guid result; 
if ( this.GetInterceptor<Guid>("NctsDeclarationID", GetNctsDeclarationIDImpl, out result) ) {
return result; } return GetNctsDeclarationIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid>("NctsDeclarationID", value, (x) => SetNctsDeclarationIDImpl(x)) ) { SetNctsDeclarationIDImpl(value); } }
}

        private Guid GetNctsDeclarationIDImpl()
        {
            return (Guid)this.GetColumnValue(NctsDeclarationIDColumn, typeof(Guid), false);
        }

        private void SetNctsDeclarationIDImpl(Guid value) 
        {
            this.SetColumnValue(NctsDeclarationIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's ProcedureTypeID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ProcedureTypeIDColumn
        {
            get { return TypedTable.ProcedureTypeIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's ProcedureTypeID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? ProcedureTypeID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("ProcedureTypeID", GetProcedureTypeIDImpl, out result) ) {
return result; } return GetProcedureTypeIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("ProcedureTypeID", value, (x) => SetProcedureTypeIDImpl(x)) ) { SetProcedureTypeIDImpl(value); } }
}

        private Guid? GetProcedureTypeIDImpl()
        {
            return (Guid?)this.GetColumnValue(ProcedureTypeIDColumn, typeof(Guid), true);
        }

        private void SetProcedureTypeIDImpl(Guid? value) 
        {
            this.SetColumnValue(ProcedureTypeIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's SpecificCircumstanceIndicatorID value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SpecificCircumstanceIndicatorIDColumn
        {
            get { return TypedTable.SpecificCircumstanceIndicatorIDColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's SpecificCircumstanceIndicatorID value.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? SpecificCircumstanceIndicatorID
        {
            get { Guid? result; 
if ( this.GetInterceptor<Guid?>("SpecificCircumstanceIndicatorID", GetSpecificCircumstanceIndicatorIDImpl, out result) ) {
return result; } return GetSpecificCircumstanceIndicatorIDImpl(); }
  	        set {  if ( !this.SetInterceptor<Guid?>("SpecificCircumstanceIndicatorID", value, (x) => SetSpecificCircumstanceIndicatorIDImpl(x)) ) { SetSpecificCircumstanceIndicatorIDImpl(value); } }
}

        private Guid? GetSpecificCircumstanceIndicatorIDImpl()
        {
            return (Guid?)this.GetColumnValue(SpecificCircumstanceIndicatorIDColumn, typeof(Guid), true);
        }

        private void SetSpecificCircumstanceIndicatorIDImpl(Guid? value) 
        {
            this.SetColumnValue(SpecificCircumstanceIndicatorIDColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AcceptanceDate value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AcceptanceDateColumn
        {
            get { return TypedTable.AcceptanceDateColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AcceptanceDate value.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? AcceptanceDate
        {
            get { DateTime? result; 
if ( this.GetInterceptor<DateTime?>("AcceptanceDate", GetAcceptanceDateImpl, out result) ) {
return result; } return GetAcceptanceDateImpl(); }
  	        set {  if ( !this.SetInterceptor<DateTime?>("AcceptanceDate", value, (x) => SetAcceptanceDateImpl(x)) ) { SetAcceptanceDateImpl(value); } }
}

        private DateTime? GetAcceptanceDateImpl()
        {
            return (DateTime?)this.GetColumnValue(AcceptanceDateColumn, typeof(DateTime), true);
        }

        private void SetAcceptanceDateImpl(DateTime? value) 
        {
            this.SetColumnValue(AcceptanceDateColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AccompanyingDocumentLanguage value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AccompanyingDocumentLanguageColumn
        {
            get { return TypedTable.AccompanyingDocumentLanguageColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AccompanyingDocumentLanguage value.
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        public virtual string AccompanyingDocumentLanguage
        {
            get { string result; 
if ( this.GetInterceptor<string>("AccompanyingDocumentLanguage", GetAccompanyingDocumentLanguageImpl, out result) ) {
return result; } return GetAccompanyingDocumentLanguageImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("AccompanyingDocumentLanguage", value, (x) => SetAccompanyingDocumentLanguageImpl(x)) ) { SetAccompanyingDocumentLanguageImpl(value); } }
}

        private string GetAccompanyingDocumentLanguageImpl()
        {
            return (string)this.GetColumnValue(AccompanyingDocumentLanguageColumn, typeof(string), true);
        }

        private void SetAccompanyingDocumentLanguageImpl(string value) 
        {
            this.SetColumnValue(AccompanyingDocumentLanguageColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AgreedLocationOfGoodsCode value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AgreedLocationOfGoodsCodeColumn
        {
            get { return TypedTable.AgreedLocationOfGoodsCodeColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AgreedLocationOfGoodsCode value.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string AgreedLocationOfGoodsCode
        {
            get { string result; 
if ( this.GetInterceptor<string>("AgreedLocationOfGoodsCode", GetAgreedLocationOfGoodsCodeImpl, out result) ) {
return result; } return GetAgreedLocationOfGoodsCodeImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("AgreedLocationOfGoodsCode", value, (x) => SetAgreedLocationOfGoodsCodeImpl(x)) ) { SetAgreedLocationOfGoodsCodeImpl(value); } }
}

        private string GetAgreedLocationOfGoodsCodeImpl()
        {
            return (string)this.GetColumnValue(AgreedLocationOfGoodsCodeColumn, typeof(string), true);
        }

        private void SetAgreedLocationOfGoodsCodeImpl(string value) 
        {
            this.SetColumnValue(AgreedLocationOfGoodsCodeColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AgreedLocationOfGoods value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AgreedLocationOfGoodsColumn
        {
            get { return TypedTable.AgreedLocationOfGoodsColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AgreedLocationOfGoods value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string AgreedLocationOfGoods
        {
            get { string result; 
if ( this.GetInterceptor<string>("AgreedLocationOfGoods", GetAgreedLocationOfGoodsImpl, out result) ) {
return result; } return GetAgreedLocationOfGoodsImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("AgreedLocationOfGoods", value, (x) => SetAgreedLocationOfGoodsImpl(x)) ) { SetAgreedLocationOfGoodsImpl(value); } }
}

        private string GetAgreedLocationOfGoodsImpl()
        {
            return (string)this.GetColumnValue(AgreedLocationOfGoodsColumn, typeof(string), true);
        }

        private void SetAgreedLocationOfGoodsImpl(string value) 
        {
            this.SetColumnValue(AgreedLocationOfGoodsColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AuthorisationIdentity value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AuthorisationIdentityColumn
        {
            get { return TypedTable.AuthorisationIdentityColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AuthorisationIdentity value.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string AuthorisationIdentity
        {
            get { string result; 
if ( this.GetInterceptor<string>("AuthorisationIdentity", GetAuthorisationIdentityImpl, out result) ) {
return result; } return GetAuthorisationIdentityImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("AuthorisationIdentity", value, (x) => SetAuthorisationIdentityImpl(x)) ) { SetAuthorisationIdentityImpl(value); } }
}

        private string GetAuthorisationIdentityImpl()
        {
            return (string)this.GetColumnValue(AuthorisationIdentityColumn, typeof(string), true);
        }

        private void SetAuthorisationIdentityImpl(string value) 
        {
            this.SetColumnValue(AuthorisationIdentityColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AuthorisedConsigneeEori value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AuthorisedConsigneeEoriColumn
        {
            get { return TypedTable.AuthorisedConsigneeEoriColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AuthorisedConsigneeEori value.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string AuthorisedConsigneeEori
        {
            get { string result; 
if ( this.GetInterceptor<string>("AuthorisedConsigneeEori", GetAuthorisedConsigneeEoriImpl, out result) ) {
return result; } return GetAuthorisedConsigneeEoriImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("AuthorisedConsigneeEori", value, (x) => SetAuthorisedConsigneeEoriImpl(x)) ) { SetAuthorisedConsigneeEoriImpl(value); } }
}

        private string GetAuthorisedConsigneeEoriImpl()
        {
            return (string)this.GetColumnValue(AuthorisedConsigneeEoriColumn, typeof(string), true);
        }

        private void SetAuthorisedConsigneeEoriImpl(string value) 
        {
            this.SetColumnValue(AuthorisedConsigneeEoriColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AuthorisedLocationOfGoodsCode value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AuthorisedLocationOfGoodsCodeColumn
        {
            get { return TypedTable.AuthorisedLocationOfGoodsCodeColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AuthorisedLocationOfGoodsCode value.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string AuthorisedLocationOfGoodsCode
        {
            get { string result; 
if ( this.GetInterceptor<string>("AuthorisedLocationOfGoodsCode", GetAuthorisedLocationOfGoodsCodeImpl, out result) ) {
return result; } return GetAuthorisedLocationOfGoodsCodeImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("AuthorisedLocationOfGoodsCode", value, (x) => SetAuthorisedLocationOfGoodsCodeImpl(x)) ) { SetAuthorisedLocationOfGoodsCodeImpl(value); } }
}

        private string GetAuthorisedLocationOfGoodsCodeImpl()
        {
            return (string)this.GetColumnValue(AuthorisedLocationOfGoodsCodeColumn, typeof(string), true);
        }

        private void SetAuthorisedLocationOfGoodsCodeImpl(string value) 
        {
            this.SetColumnValue(AuthorisedLocationOfGoodsCodeColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's BorderTransportIdentity value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn BorderTransportIdentityColumn
        {
            get { return TypedTable.BorderTransportIdentityColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's BorderTransportIdentity value.
        /// </summary>
        [MaxTextLength(27)]
        [DBDataType(typeof(string))]
        public virtual string BorderTransportIdentity
        {
            get { string result; 
if ( this.GetInterceptor<string>("BorderTransportIdentity", GetBorderTransportIdentityImpl, out result) ) {
return result; } return GetBorderTransportIdentityImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("BorderTransportIdentity", value, (x) => SetBorderTransportIdentityImpl(x)) ) { SetBorderTransportIdentityImpl(value); } }
}

        private string GetBorderTransportIdentityImpl()
        {
            return (string)this.GetColumnValue(BorderTransportIdentityColumn, typeof(string), true);
        }

        private void SetBorderTransportIdentityImpl(string value) 
        {
            this.SetColumnValue(BorderTransportIdentityColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's CommercialReferenceNumber value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CommercialReferenceNumberColumn
        {
            get { return TypedTable.CommercialReferenceNumberColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's CommercialReferenceNumber value.
        /// </summary>
        [MaxTextLength(70)]
        [DBDataType(typeof(string))]
        public virtual string CommercialReferenceNumber
        {
            get { string result; 
if ( this.GetInterceptor<string>("CommercialReferenceNumber", GetCommercialReferenceNumberImpl, out result) ) {
return result; } return GetCommercialReferenceNumberImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("CommercialReferenceNumber", value, (x) => SetCommercialReferenceNumberImpl(x)) ) { SetCommercialReferenceNumberImpl(value); } }
}

        private string GetCommercialReferenceNumberImpl()
        {
            return (string)this.GetColumnValue(CommercialReferenceNumberColumn, typeof(string), true);
        }

        private void SetCommercialReferenceNumberImpl(string value) 
        {
            this.SetColumnValue(CommercialReferenceNumberColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's ControlDate value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ControlDateColumn
        {
            get { return TypedTable.ControlDateColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's ControlDate value.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? ControlDate
        {
            get { DateTime? result; 
if ( this.GetInterceptor<DateTime?>("ControlDate", GetControlDateImpl, out result) ) {
return result; } return GetControlDateImpl(); }
  	        set {  if ( !this.SetInterceptor<DateTime?>("ControlDate", value, (x) => SetControlDateImpl(x)) ) { SetControlDateImpl(value); } }
}

        private DateTime? GetControlDateImpl()
        {
            return (DateTime?)this.GetColumnValue(ControlDateColumn, typeof(DateTime), true);
        }

        private void SetControlDateImpl(DateTime? value) 
        {
            this.SetColumnValue(ControlDateColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's ControlDateLimit value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ControlDateLimitColumn
        {
            get { return TypedTable.ControlDateLimitColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's ControlDateLimit value.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? ControlDateLimit
        {
            get { DateTime? result; 
if ( this.GetInterceptor<DateTime?>("ControlDateLimit", GetControlDateLimitImpl, out result) ) {
return result; } return GetControlDateLimitImpl(); }
  	        set {  if ( !this.SetInterceptor<DateTime?>("ControlDateLimit", value, (x) => SetControlDateLimitImpl(x)) ) { SetControlDateLimitImpl(value); } }
}

        private DateTime? GetControlDateLimitImpl()
        {
            return (DateTime?)this.GetColumnValue(ControlDateLimitColumn, typeof(DateTime), true);
        }

        private void SetControlDateLimitImpl(DateTime? value) 
        {
            this.SetColumnValue(ControlDateLimitColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's ControlledBy value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ControlledByColumn
        {
            get { return TypedTable.ControlledByColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's ControlledBy value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string ControlledBy
        {
            get { string result; 
if ( this.GetInterceptor<string>("ControlledBy", GetControlledByImpl, out result) ) {
return result; } return GetControlledByImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("ControlledBy", value, (x) => SetControlledByImpl(x)) ) { SetControlledByImpl(value); } }
}

        private string GetControlledByImpl()
        {
            return (string)this.GetColumnValue(ControlledByColumn, typeof(string), true);
        }

        private void SetControlledByImpl(string value) 
        {
            this.SetColumnValue(ControlledByColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's ConveyanceReference value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConveyanceReferenceColumn
        {
            get { return TypedTable.ConveyanceReferenceColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's ConveyanceReference value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string ConveyanceReference
        {
            get { string result; 
if ( this.GetInterceptor<string>("ConveyanceReference", GetConveyanceReferenceImpl, out result) ) {
return result; } return GetConveyanceReferenceImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("ConveyanceReference", value, (x) => SetConveyanceReferenceImpl(x)) ) { SetConveyanceReferenceImpl(value); } }
}

        private string GetConveyanceReferenceImpl()
        {
            return (string)this.GetColumnValue(ConveyanceReferenceColumn, typeof(string), true);
        }

        private void SetConveyanceReferenceImpl(string value) 
        {
            this.SetColumnValue(ConveyanceReferenceColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's CustomsSubPlace value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CustomsSubPlaceColumn
        {
            get { return TypedTable.CustomsSubPlaceColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's CustomsSubPlace value.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string CustomsSubPlace
        {
            get { string result; 
if ( this.GetInterceptor<string>("CustomsSubPlace", GetCustomsSubPlaceImpl, out result) ) {
return result; } return GetCustomsSubPlaceImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("CustomsSubPlace", value, (x) => SetCustomsSubPlaceImpl(x)) ) { SetCustomsSubPlaceImpl(value); } }
}

        private string GetCustomsSubPlaceImpl()
        {
            return (string)this.GetColumnValue(CustomsSubPlaceColumn, typeof(string), true);
        }

        private void SetCustomsSubPlaceImpl(string value) 
        {
            this.SetColumnValue(CustomsSubPlaceColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DeclarationDate value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationDateColumn
        {
            get { return TypedTable.DeclarationDateColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DeclarationDate value.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? DeclarationDate
        {
            get { DateTime? result; 
if ( this.GetInterceptor<DateTime?>("DeclarationDate", GetDeclarationDateImpl, out result) ) {
return result; } return GetDeclarationDateImpl(); }
  	        set {  if ( !this.SetInterceptor<DateTime?>("DeclarationDate", value, (x) => SetDeclarationDateImpl(x)) ) { SetDeclarationDateImpl(value); } }
}

        private DateTime? GetDeclarationDateImpl()
        {
            return (DateTime?)this.GetColumnValue(DeclarationDateColumn, typeof(DateTime), true);
        }

        private void SetDeclarationDateImpl(DateTime? value) 
        {
            this.SetColumnValue(DeclarationDateColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DeclarationPlace value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationPlaceColumn
        {
            get { return TypedTable.DeclarationPlaceColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DeclarationPlace value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string DeclarationPlace
        {
            get { string result; 
if ( this.GetInterceptor<string>("DeclarationPlace", GetDeclarationPlaceImpl, out result) ) {
return result; } return GetDeclarationPlaceImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("DeclarationPlace", value, (x) => SetDeclarationPlaceImpl(x)) ) { SetDeclarationPlaceImpl(value); } }
}

        private string GetDeclarationPlaceImpl()
        {
            return (string)this.GetColumnValue(DeclarationPlaceColumn, typeof(string), true);
        }

        private void SetDeclarationPlaceImpl(string value) 
        {
            this.SetColumnValue(DeclarationPlaceColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DepartureDialogLanguage value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DepartureDialogLanguageColumn
        {
            get { return TypedTable.DepartureDialogLanguageColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DepartureDialogLanguage value.
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        public virtual string DepartureDialogLanguage
        {
            get { string result; 
if ( this.GetInterceptor<string>("DepartureDialogLanguage", GetDepartureDialogLanguageImpl, out result) ) {
return result; } return GetDepartureDialogLanguageImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("DepartureDialogLanguage", value, (x) => SetDepartureDialogLanguageImpl(x)) ) { SetDepartureDialogLanguageImpl(value); } }
}

        private string GetDepartureDialogLanguageImpl()
        {
            return (string)this.GetColumnValue(DepartureDialogLanguageColumn, typeof(string), true);
        }

        private void SetDepartureDialogLanguageImpl(string value) 
        {
            this.SetColumnValue(DepartureDialogLanguageColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's DepartureTransportIdentity value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DepartureTransportIdentityColumn
        {
            get { return TypedTable.DepartureTransportIdentityColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's DepartureTransportIdentity value.
        /// </summary>
        [MaxTextLength(27)]
        [DBDataType(typeof(string))]
        public virtual string DepartureTransportIdentity
        {
            get { string result; 
if ( this.GetInterceptor<string>("DepartureTransportIdentity", GetDepartureTransportIdentityImpl, out result) ) {
return result; } return GetDepartureTransportIdentityImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("DepartureTransportIdentity", value, (x) => SetDepartureTransportIdentityImpl(x)) ) { SetDepartureTransportIdentityImpl(value); } }
}

        private string GetDepartureTransportIdentityImpl()
        {
            return (string)this.GetColumnValue(DepartureTransportIdentityColumn, typeof(string), true);
        }

        private void SetDepartureTransportIdentityImpl(string value) 
        {
            this.SetColumnValue(DepartureTransportIdentityColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's HolderIdentity value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn HolderIdentityColumn
        {
            get { return TypedTable.HolderIdentityColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's HolderIdentity value.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string HolderIdentity
        {
            get { string result; 
if ( this.GetInterceptor<string>("HolderIdentity", GetHolderIdentityImpl, out result) ) {
return result; } return GetHolderIdentityImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("HolderIdentity", value, (x) => SetHolderIdentityImpl(x)) ) { SetHolderIdentityImpl(value); } }
}

        private string GetHolderIdentityImpl()
        {
            return (string)this.GetColumnValue(HolderIdentityColumn, typeof(string), true);
        }

        private void SetHolderIdentityImpl(string value) 
        {
            this.SetColumnValue(HolderIdentityColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's IsBindingItinerary value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsBindingItineraryColumn
        {
            get { return TypedTable.IsBindingItineraryColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's IsBindingItinerary value.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool? IsBindingItinerary
        {
            get { bool? result; 
if ( this.GetInterceptor<bool?>("IsBindingItinerary", GetIsBindingItineraryImpl, out result) ) {
return result; } return GetIsBindingItineraryImpl(); }
  	        set {  if ( !this.SetInterceptor<bool?>("IsBindingItinerary", value, (x) => SetIsBindingItineraryImpl(x)) ) { SetIsBindingItineraryImpl(value); } }
}

        private bool? GetIsBindingItineraryImpl()
        {
            return (bool?)this.GetColumnValue(IsBindingItineraryColumn, typeof(bool), true);
        }

        private void SetIsBindingItineraryImpl(bool? value) 
        {
            this.SetColumnValue(IsBindingItineraryColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's IsContainerised value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsContainerisedColumn
        {
            get { return TypedTable.IsContainerisedColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's IsContainerised value.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool? IsContainerised
        {
            get { bool? result; 
if ( this.GetInterceptor<bool?>("IsContainerised", GetIsContainerisedImpl, out result) ) {
return result; } return GetIsContainerisedImpl(); }
  	        set {  if ( !this.SetInterceptor<bool?>("IsContainerised", value, (x) => SetIsContainerisedImpl(x)) ) { SetIsContainerisedImpl(value); } }
}

        private bool? GetIsContainerisedImpl()
        {
            return (bool?)this.GetColumnValue(IsContainerisedColumn, typeof(bool), true);
        }

        private void SetIsContainerisedImpl(bool? value) 
        {
            this.SetColumnValue(IsContainerisedColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's IssuingDate value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IssuingDateColumn
        {
            get { return TypedTable.IssuingDateColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's IssuingDate value.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? IssuingDate
        {
            get { DateTime? result; 
if ( this.GetInterceptor<DateTime?>("IssuingDate", GetIssuingDateImpl, out result) ) {
return result; } return GetIssuingDateImpl(); }
  	        set {  if ( !this.SetInterceptor<DateTime?>("IssuingDate", value, (x) => SetIssuingDateImpl(x)) ) { SetIssuingDateImpl(value); } }
}

        private DateTime? GetIssuingDateImpl()
        {
            return (DateTime?)this.GetColumnValue(IssuingDateColumn, typeof(DateTime), true);
        }

        private void SetIssuingDateImpl(DateTime? value) 
        {
            this.SetColumnValue(IssuingDateColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's NumberOfItems value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NumberOfItemsColumn
        {
            get { return TypedTable.NumberOfItemsColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's NumberOfItems value.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int NumberOfItems
        {
            get { int result; 
if ( this.GetInterceptor<int>("NumberOfItems", GetNumberOfItemsImpl, out result) ) {
return result; } return GetNumberOfItemsImpl(); }
  	        set {  if ( !this.SetInterceptor<int>("NumberOfItems", value, (x) => SetNumberOfItemsImpl(x)) ) { SetNumberOfItemsImpl(value); } }
}

        private int GetNumberOfItemsImpl()
        {
            return (int)this.GetColumnValue(NumberOfItemsColumn, typeof(int), false);
        }

        private void SetNumberOfItemsImpl(int value) 
        {
            this.SetColumnValue(NumberOfItemsColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's TotalNumberOfPackages value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalNumberOfPackagesColumn
        {
            get { return TypedTable.TotalNumberOfPackagesColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's TotalNumberOfPackages value.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int? TotalNumberOfPackages
        {
            get { int? result; 
if ( this.GetInterceptor<int?>("TotalNumberOfPackages", GetTotalNumberOfPackagesImpl, out result) ) {
return result; } return GetTotalNumberOfPackagesImpl(); }
  	        set {  if ( !this.SetInterceptor<int?>("TotalNumberOfPackages", value, (x) => SetTotalNumberOfPackagesImpl(x)) ) { SetTotalNumberOfPackagesImpl(value); } }
}

        private int? GetTotalNumberOfPackagesImpl()
        {
            return (int?)this.GetColumnValue(TotalNumberOfPackagesColumn, typeof(int), true);
        }

        private void SetTotalNumberOfPackagesImpl(int? value) 
        {
            this.SetColumnValue(TotalNumberOfPackagesColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's PlaceOfLoadingCode value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PlaceOfLoadingCodeColumn
        {
            get { return TypedTable.PlaceOfLoadingCodeColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's PlaceOfLoadingCode value.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string PlaceOfLoadingCode
        {
            get { string result; 
if ( this.GetInterceptor<string>("PlaceOfLoadingCode", GetPlaceOfLoadingCodeImpl, out result) ) {
return result; } return GetPlaceOfLoadingCodeImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("PlaceOfLoadingCode", value, (x) => SetPlaceOfLoadingCodeImpl(x)) ) { SetPlaceOfLoadingCodeImpl(value); } }
}

        private string GetPlaceOfLoadingCodeImpl()
        {
            return (string)this.GetColumnValue(PlaceOfLoadingCodeColumn, typeof(string), true);
        }

        private void SetPlaceOfLoadingCodeImpl(string value) 
        {
            this.SetColumnValue(PlaceOfLoadingCodeColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's PlaceOfUnloadingCode value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PlaceOfUnloadingCodeColumn
        {
            get { return TypedTable.PlaceOfUnloadingCodeColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's PlaceOfUnloadingCode value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string PlaceOfUnloadingCode
        {
            get { string result; 
if ( this.GetInterceptor<string>("PlaceOfUnloadingCode", GetPlaceOfUnloadingCodeImpl, out result) ) {
return result; } return GetPlaceOfUnloadingCodeImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("PlaceOfUnloadingCode", value, (x) => SetPlaceOfUnloadingCodeImpl(x)) ) { SetPlaceOfUnloadingCodeImpl(value); } }
}

        private string GetPlaceOfUnloadingCodeImpl()
        {
            return (string)this.GetColumnValue(PlaceOfUnloadingCodeColumn, typeof(string), true);
        }

        private void SetPlaceOfUnloadingCodeImpl(string value) 
        {
            this.SetColumnValue(PlaceOfUnloadingCodeColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's RepresentativeCapacity value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RepresentativeCapacityColumn
        {
            get { return TypedTable.RepresentativeCapacityColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's RepresentativeCapacity value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string RepresentativeCapacity
        {
            get { string result; 
if ( this.GetInterceptor<string>("RepresentativeCapacity", GetRepresentativeCapacityImpl, out result) ) {
return result; } return GetRepresentativeCapacityImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("RepresentativeCapacity", value, (x) => SetRepresentativeCapacityImpl(x)) ) { SetRepresentativeCapacityImpl(value); } }
}

        private string GetRepresentativeCapacityImpl()
        {
            return (string)this.GetColumnValue(RepresentativeCapacityColumn, typeof(string), true);
        }

        private void SetRepresentativeCapacityImpl(string value) 
        {
            this.SetColumnValue(RepresentativeCapacityColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's RepresentativeName value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RepresentativeNameColumn
        {
            get { return TypedTable.RepresentativeNameColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's RepresentativeName value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string RepresentativeName
        {
            get { string result; 
if ( this.GetInterceptor<string>("RepresentativeName", GetRepresentativeNameImpl, out result) ) {
return result; } return GetRepresentativeNameImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("RepresentativeName", value, (x) => SetRepresentativeNameImpl(x)) ) { SetRepresentativeNameImpl(value); } }
}

        private string GetRepresentativeNameImpl()
        {
            return (string)this.GetColumnValue(RepresentativeNameColumn, typeof(string), true);
        }

        private void SetRepresentativeNameImpl(string value) 
        {
            this.SetColumnValue(RepresentativeNameColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's SecurityIndicator value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SecurityIndicatorColumn
        {
            get { return TypedTable.SecurityIndicatorColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's SecurityIndicator value.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool? SecurityIndicator
        {
            get { bool? result; 
if ( this.GetInterceptor<bool?>("SecurityIndicator", GetSecurityIndicatorImpl, out result) ) {
return result; } return GetSecurityIndicatorImpl(); }
  	        set {  if ( !this.SetInterceptor<bool?>("SecurityIndicator", value, (x) => SetSecurityIndicatorImpl(x)) ) { SetSecurityIndicatorImpl(value); } }
}

        private bool? GetSecurityIndicatorImpl()
        {
            return (bool?)this.GetColumnValue(SecurityIndicatorColumn, typeof(bool), true);
        }

        private void SetSecurityIndicatorImpl(bool? value) 
        {
            this.SetColumnValue(SecurityIndicatorColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's TotalGrossMass value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalGrossMassColumn
        {
            get { return TypedTable.TotalGrossMassColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's TotalGrossMass value.
        /// </summary>
        [DBDataType(typeof(double))]
        public virtual double? TotalGrossMass
        {
            get { double? result; 
if ( this.GetInterceptor<double?>("TotalGrossMass", GetTotalGrossMassImpl, out result) ) {
return result; } return GetTotalGrossMassImpl(); }
  	        set {  if ( !this.SetInterceptor<double?>("TotalGrossMass", value, (x) => SetTotalGrossMassImpl(x)) ) { SetTotalGrossMassImpl(value); } }
}

        private double? GetTotalGrossMassImpl()
        {
            return (double?)this.GetColumnValue(TotalGrossMassColumn, typeof(double), true);
        }

        private void SetTotalGrossMassImpl(double? value) 
        {
            this.SetColumnValue(TotalGrossMassColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's CancellationReason value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CancellationReasonColumn
        {
            get { return TypedTable.CancellationReasonColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's CancellationReason value.
        /// </summary>
        [MaxTextLength(350)]
        [DBDataType(typeof(string))]
        public virtual string CancellationReason
        {
            get { string result; 
if ( this.GetInterceptor<string>("CancellationReason", GetCancellationReasonImpl, out result) ) {
return result; } return GetCancellationReasonImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("CancellationReason", value, (x) => SetCancellationReasonImpl(x)) ) { SetCancellationReasonImpl(value); } }
}

        private string GetCancellationReasonImpl()
        {
            return (string)this.GetColumnValue(CancellationReasonColumn, typeof(string), true);
        }

        private void SetCancellationReasonImpl(string value) 
        {
            this.SetColumnValue(CancellationReasonColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's RowVersion value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn
        {
            get { return TypedTable.RowVersionColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's RowVersion value.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get { int result; 
if ( this.GetInterceptor<int>("RowVersion", GetRowVersionImpl, out result) ) {
return result; } return GetRowVersionImpl(); }
  	        set {  if ( !this.SetInterceptor<int>("RowVersion", value, (x) => SetRowVersionImpl(x)) ) { SetRowVersionImpl(value); } }
}

        private int GetRowVersionImpl()
        {
            return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl(int value) 
        {
            this.SetColumnValue(RowVersionColumn, value );
        }


        /// <summary>
        /// Gets the column which contains the Entity's AssociatedProfileDescription value.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AssociatedProfileDescriptionColumn
        {
            get { return TypedTable.AssociatedProfileDescriptionColumn; }
        }


        /// <summary>
        /// Gets or sets the Entity's AssociatedProfileDescription value.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string AssociatedProfileDescription
        {
            get { string result; 
if ( this.GetInterceptor<string>("AssociatedProfileDescription", GetAssociatedProfileDescriptionImpl, out result) ) {
return result; } return GetAssociatedProfileDescriptionImpl(); }
  	        set {  if ( !this.SetInterceptor<string>("AssociatedProfileDescription", value, (x) => SetAssociatedProfileDescriptionImpl(x)) ) { SetAssociatedProfileDescriptionImpl(value); } }
}

        private string GetAssociatedProfileDescriptionImpl()
        {
            return (string)this.GetColumnValue(AssociatedProfileDescriptionColumn, typeof(string), true);
        }

        private void SetAssociatedProfileDescriptionImpl(string value) 
        {
            this.SetColumnValue(AssociatedProfileDescriptionColumn, value );
        }


        #endregion

        #region EntityColumn Static Accessors

        /// <summary>
        /// Provides metadata for the Entity's NctsDeclarationHeaderID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn NctsDeclarationHeaderIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"NctsDeclarationHeaderID",typeof(Guid),false, true, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's BorderTransportCountryID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn BorderTransportCountryIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"BorderTransportCountryID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's BorderTransportModeID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn BorderTransportModeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"BorderTransportModeID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's ControlResultCodeID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn ControlResultCodeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"ControlResultCodeID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's CrossingBorderTransportModeID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn CrossingBorderTransportModeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"CrossingBorderTransportModeID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DepartureCustomsOfficeID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DepartureCustomsOfficeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DepartureCustomsOfficeID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DepartureTransportCountryID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DepartureTransportCountryIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DepartureTransportCountryID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DestinationCountryID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DestinationCountryIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DestinationCountryID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DestinationCustomsOfficeID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DestinationCustomsOfficeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DestinationCustomsOfficeID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DispatchCountryID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DispatchCountryIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DispatchCountryID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's GatewayID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn GatewayIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"GatewayID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's InlandTransportModeID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn InlandTransportModeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"InlandTransportModeID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the Entity's MethodOfPaymentID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn MethodOfPaymentIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"MethodOfPaymentID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the Entity's NctsDeclarationID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn NctsDeclarationIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"NctsDeclarationID",typeof(Guid),false, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's ProcedureTypeID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn ProcedureTypeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"ProcedureTypeID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's SpecificCircumstanceIndicatorID property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn SpecificCircumstanceIndicatorIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"SpecificCircumstanceIndicatorID",typeof(Guid),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AcceptanceDate property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AcceptanceDateEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AcceptanceDate",typeof(DateTime),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AccompanyingDocumentLanguage property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AccompanyingDocumentLanguageEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AccompanyingDocumentLanguage",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AgreedLocationOfGoodsCode property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AgreedLocationOfGoodsCodeEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AgreedLocationOfGoodsCode",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AgreedLocationOfGoods property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AgreedLocationOfGoodsEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AgreedLocationOfGoods",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AuthorisationIdentity property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AuthorisationIdentityEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AuthorisationIdentity",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AuthorisedConsigneeEori property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AuthorisedConsigneeEoriEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AuthorisedConsigneeEori",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AuthorisedLocationOfGoodsCode property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AuthorisedLocationOfGoodsCodeEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AuthorisedLocationOfGoodsCode",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's BorderTransportIdentity property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn BorderTransportIdentityEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"BorderTransportIdentity",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's CommercialReferenceNumber property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn CommercialReferenceNumberEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"CommercialReferenceNumber",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's ControlDate property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn ControlDateEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"ControlDate",typeof(DateTime),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's ControlDateLimit property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn ControlDateLimitEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"ControlDateLimit",typeof(DateTime),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's ControlledBy property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn ControlledByEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"ControlledBy",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's ConveyanceReference property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn ConveyanceReferenceEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"ConveyanceReference",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's CustomsSubPlace property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn CustomsSubPlaceEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"CustomsSubPlace",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DeclarationDate property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DeclarationDateEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DeclarationDate",typeof(DateTime),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DeclarationPlace property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DeclarationPlaceEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DeclarationPlace",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DepartureDialogLanguage property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DepartureDialogLanguageEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DepartureDialogLanguage",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's DepartureTransportIdentity property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn DepartureTransportIdentityEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"DepartureTransportIdentity",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's HolderIdentity property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn HolderIdentityEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"HolderIdentity",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's IsBindingItinerary property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn IsBindingItineraryEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"IsBindingItinerary",typeof(bool),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's IsContainerised property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn IsContainerisedEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"IsContainerised",typeof(bool),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's IssuingDate property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn IssuingDateEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"IssuingDate",typeof(DateTime),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's NumberOfItems property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn NumberOfItemsEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"NumberOfItems",typeof(int),false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the Entity's TotalNumberOfPackages property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn TotalNumberOfPackagesEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"TotalNumberOfPackages",typeof(int),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's PlaceOfLoadingCode property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn PlaceOfLoadingCodeEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"PlaceOfLoadingCode",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's PlaceOfUnloadingCode property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn PlaceOfUnloadingCodeEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"PlaceOfUnloadingCode",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's RepresentativeCapacity property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn RepresentativeCapacityEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"RepresentativeCapacity",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's RepresentativeName property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn RepresentativeNameEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"RepresentativeName",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's SecurityIndicator property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn SecurityIndicatorEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"SecurityIndicator",typeof(bool),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's TotalGrossMass property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn TotalGrossMassEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"TotalGrossMass",typeof(double),true, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's CancellationReason property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn CancellationReasonEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"CancellationReason",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the Entity's RowVersion property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"RowVersion",typeof(int),false, false, false, DataSourceAccessType.ReadWrite);
		
        /// <summary>
        /// Provides metadata for the Entity's AssociatedProfileDescription property, including configured attributes such as DataType, MaxTextLength and DBNullValue.
        /// </summary>
        public static readonly EntityColumn AssociatedProfileDescriptionEntityColumn = new EntityColumn(typeof(NctsDeclarationHeader),"AssociatedProfileDescription",typeof(string),true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
    }
}
