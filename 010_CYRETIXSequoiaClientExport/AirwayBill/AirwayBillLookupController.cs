/*
 * Connects an air waybill view model's lookup commands to dialogs and reference-data queries, and
 * turns the picked records into the small result objects the view model applies.
 * HookUpToAirWayBillViewModel must run first: it stores the view model and assigns a private
 * method to each command delegate. HookUpDimensionFormatter supplies the parent identifier that
 * AddDimensions needs. Most lookups open the shared entity lookup dialog with a filter query, grid
 * name and size. Address lookups open a multiple-address presenter, then rebuild a length-limited,
 * upper-cased FWB address from the account's stored addresses through the CRM client. Each
 * result's UpdateSource flag tells the caller whether to write the value back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel.LookupClasses;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Formatters;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill
{
    /// <summary>
    /// Lookup controller for the awb.
    /// </summary>
    public class AirwayBillLookupController : IAirwayBillLookupController
    {
        #region private fields
        /// <summary>
        /// Service handed to the generic entity lookup dialog as "ClientLookupService", and also
        /// used directly for single-record matches by code or description.
        /// </summary>
        readonly ISequoiaEntityLookupService m_LookupService;
        readonly ILookupDialogService m_LookupDialogService;
        readonly IPersistenceControllerService m_PersistenceControllerService;
        readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Set by HookUpToAirWayBillViewModel and not used again after that method assigns the
        /// delegates.
        /// </summary>
        AirWaybillViewModel m_ViewModel;
        /// <summary>
        /// Backing field for CrmServiceClient; stays null until an address lookup first needs it.
        /// </summary>
        ICrmServiceClient m_CrmServiceClient;
        IReferenceDataServiceClient m_ReferenceDataServiceClient;
        readonly IDimensionsFormatter m_DimensionsFormatter;
        /// <summary>
        /// Stays null until HookUpDimensionFormatter runs; while it is null, AddDimensions returns
        /// an empty string.
        /// </summary>
        IEntityIdentifier m_ParentIdentifier;
        #endregion

        #region private properties
        /// <summary>
        /// Creates the CRM client through the factory on first use and reuses it afterwards; if the
        /// factory returns null, the next read asks again.
        /// </summary>
        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                if (m_CrmServiceClient == null)
                    m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
                return m_CrmServiceClient;
            }
        }
        /// <summary>
        /// Created lazily like CrmServiceClient; only the FWB requirement lookup reads it.
        /// </summary>
        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get
            {
                if (m_ReferenceDataServiceClient == null)
                    m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>();
                return m_ReferenceDataServiceClient;
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// Basic constructor.
        /// </summary>
        /// <param name="lookupService">Client lookup service contract.</param>
        /// <param name="lookupDialogService">Lookup dialog service contract.</param>
        /// <param name="persistenceControllerService">The persistence controller service.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="dimensionsFormatter">Dimensions formatter.</param>
        public AirwayBillLookupController(ISequoiaEntityLookupService lookupService,
                ILookupDialogService lookupDialogService, IPersistenceControllerService persistenceControllerService,
                IServiceClientFactory serviceClientFactory, IDimensionsFormatter dimensionsFormatter)
        {
            // Only stores the dependencies; the service clients are created later, on first use,
            // so building the controller contacts no service.
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            m_PersistenceControllerService = persistenceControllerService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DimensionsFormatter = dimensionsFormatter;
        }

        #endregion

        #region region public methods
        /// <summary>
        /// Setups the view modelr
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public void HookUpToAirWayBillViewModel(AirWaybillViewModel viewModel)
        {
            // Kept so the view model is bound to this controller; the delegates below are what the
            // commands actually call.
            m_ViewModel = viewModel;

            // Shipper and consignee free-text fields share one handler that filters on air waybill
            // addresses. The name-and-address fields below share the FWB handler, so both roles
            // get the same address rules.
            m_ViewModel.Commands.LookupShipperFreeTextAddressDelegate = LookupAirwayBillAddress;
            m_ViewModel.Commands.LookupConsigneeFreeTextAddressDelegate = LookupAirwayBillAddress;
            m_ViewModel.Commands.LookupShipperNameAndAddressDelegate = LookupFwbAddress;
            m_ViewModel.Commands.LookupConsigneeNameAndAddressDelegate = LookupFwbAddress;
            m_ViewModel.Commands.LookupNotifyNameAndAddressDelegate = LookupFwbAddress;
            m_ViewModel.Commands.LookupCountryDelegate = LookupCountry;
            m_ViewModel.Commands.LookupCurrencyCommandDelegate = LookupCurrency;
            m_ViewModel.Commands.LookupIataCodeCommandDelegate = LookupIataCode;
            m_ViewModel.Commands.LookupSpecialHandlingCodeCommandDelegate = LookupSpecialHandlingCode;
            m_ViewModel.Commands.LookupUnlocationCommandDelegate = LookupUnlocation;
            // These two delegates resolve a typed code straight to a description without a dialog.
            // The Lookup delegates open a dialog instead.
            m_ViewModel.Commands.GetCarrierDescriptionFromCarrierCode = GetCarrierDescriptionFromCarrierCode;
            m_ViewModel.Commands.GetIataPortDescriptionFromPortCode = GetIataPortDescriptionFromPortCode;
            m_ViewModel.Commands.LookupOtherChargeByDescription = LookupIataOtherChargeCodeMaintenance;
            m_ViewModel.Commands.GetOtherChargeByDescription = GetIataOtherChargeCodeMaintenance;
            m_ViewModel.Commands.LookupAirCarrierFwbRequirementDelegate = LookupAirCarrierFwbRequirement;
            m_ViewModel.Commands.LookupAirCarrierCommandDelegate = LookupAirCarrier;
            // The five air waybill text delegates take different model types but all end in the
            // same parameterless text dialog.
            m_ViewModel.Commands.LookupLookupAirWayBillTextByNameDelegate = LookupLookupAirWayBillText;
            m_ViewModel.Commands.LookupLookupAirWayBillTextByNameFormNatureAndQuanityOfGoodsDelegate = LookupLookupAirWayBillTextFormNatureAndQuanityOfGoods;
            m_ViewModel.Commands.LookupLookupAirWayBillTextByNameFormAcountingInformationDelegate = LookupLookupAirWayBillTextFromAccountingInformation;
            m_ViewModel.Commands.LookupLookupAirWayBillTextByNameFormHandlingInformationDelegate = LookupLookupAirWayBillTextFromHandlingInformation;
            m_ViewModel.Commands.LookupLookupAirWayBillTextByNameFormRatingDetailDelegate = LookupLookupAirWayBillTextFromRatingDetail;
            m_ViewModel.Commands.LookupAddDimensionsToNatureAndQuantityOfGoodsCommandDelegate = AddDimensions;
        }

        /// <summary>
        /// Hookup the dimensions formatter
        /// </summary>
        /// <param name="parentIdentifier">The parent identifier</param>
        public void HookUpDimensionFormatter(IEntityIdentifier parentIdentifier)
        {
            // Needed before AddDimensions can return text; calling it again replaces the
            // identifier used by later calls.
            m_ParentIdentifier = parentIdentifier;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Returns the formatter's dimension text in upper case. For example, "120 x 80 x 60 cm"
        /// becomes "120 X 80 X 60 CM". Without a formatter or parent identifier the result is an
        /// empty string; if the formatter returns null, the result is null. UpdateSource stays
        /// false.
        /// </summary>
        private ILookupResult<string> AddDimensions()
        {
            string dimensions = "";
            if (m_DimensionsFormatter != null && m_ParentIdentifier != null)
            {
                dimensions = m_DimensionsFormatter.GetFormattedDimensionText(m_ParentIdentifier);
            }

            return new LookupResult<string>
                       {
                Result = dimensions != null ? dimensions.ToUpper() : null
            };
        }

        /// <summary>
        /// The model argument is ignored; the same text dialog opens whichever section asked for
        /// it.
        /// </summary>
        private ILookupResult<IAirWaybillTextLookup> LookupLookupAirWayBillTextFromRatingDetail(RatingDetailModel arg)
        {
            return SetLookupLookupAirWayBillText();
        }

        private ILookupResult<IAirWaybillTextLookup> LookupLookupAirWayBillTextFromHandlingInformation(HandlingInformationModel arg)
        {
            return SetLookupLookupAirWayBillText();
        }

        private ILookupResult<IAirWaybillTextLookup> LookupLookupAirWayBillTextFromAccountingInformation(AccountingInformationModel arg)
        {
            return SetLookupLookupAirWayBillText();
        }

        private ILookupResult<IAirWaybillTextLookup> LookupLookupAirWayBillTextFormNatureAndQuanityOfGoods(AwbHeaderModel arg)
        {
            return SetLookupLookupAirWayBillText();
        }

        private ILookupResult<IAirWaybillTextLookup> LookupLookupAirWayBillText(SignatureModel arg)
        {
            return SetLookupLookupAirWayBillText();
        }

        /// <summary>
        /// Opens the shared entity dialog over air waybill text records. It searches names
        /// containing the typed text and shows Name and Text columns. No "LookupText" is passed, so
        /// the dialog starts empty. Only Name and Text are copied into the new object; Id and
        /// Parent keep their defaults.
        /// </summary>
        private ILookupResult<IAirWaybillTextLookup> SetLookupLookupAirWayBillText()
        {
            const string description = "Lookups air waybill text by name";
            var filterColumns = new[]
                                    {
                                        Utilities.GetMemberName<IAirWaybillTextLookup>(x => x.Name),
                                        Utilities.GetMemberName<IAirWaybillTextLookup>(x => x.Text)
                                    };
            // The {0} placeholder is left for the dialog to fill with the user's search text.
            ISequoiaQuery sequoiaQuery = new SequoiaQuery("([Name] Like '%{0}%')");

            var parameters = new Dictionary<string, object>
            {
                {"Title", "Air Waybill Text"},
                {"Description", description},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", sequoiaQuery},
                {"SequoiaEntityType", typeof(IAirWaybillTextLookup)},
                {"FilterColumns", filterColumns},
                {"GridBuilderName", "grid://IAirWaybillTextLookupSequoiaEntityLookupGrid"},
                {"Width", 400},
                {"Height", 600}
            };

            // A cancelled dialog, or an object of another type, comes back null through the "as"
            // cast. Either way it gives an empty result with UpdateSource false.
            var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as
                         IAirWaybillTextLookup;
            if (result == null)
                return new LookupResult<IAirWaybillTextLookup>();
            return new LookupResult<IAirWaybillTextLookup>
            {
                Result = new AirWaybillTextLookup
                {
                    Text = result.Text,
                    Name = result.Name
                },
                UpdateSource = true
            };
        }

        /// <summary>
        /// Resolves an other-charge record by exact description without a dialog. The result always
        /// holds a non-null object. It stays empty, with UpdateSource false, when the description
        /// is blank or nothing matches.
        /// </summary>
        private ILookupResult<IOtherChargeDescriptionLookup> GetIataOtherChargeCodeMaintenance(OtherChargeModel arg)
        {
            var lookupResult = new LookupResult<IOtherChargeDescriptionLookup>
            {
                Result = new OtherChargeDescriptionLookup()
            };

            if (string.IsNullOrEmpty(arg.Description))
            {
                return lookupResult;
            }

            // Exact match only: "Description = '{0}'" is filled with the current description. A
            // partial description therefore finds nothing, and the empty result is returned.
            var result = m_LookupService.GetSingleLookup<IIataOtherChargeCodeMaintenanceLookup>("Description = '{0}'", arg.Description);

            if (result != null)
            {
                lookupResult.Result.Code = result.Code;
                lookupResult.Result.Description = result.Description;
                // The maintenance record's MasterDue and HouseDue are renamed DueMaster and
                // DueHouse in the view model's result shape.
                lookupResult.Result.DueMaster = result.MasterDue;
                lookupResult.Result.DueHouse = result.HouseDue;
                lookupResult.UpdateSource = true;
            }

            return lookupResult;
        }

        /// <summary>
        /// Dialog counterpart of GetIataOtherChargeCodeMaintenance. It starts from the typed value
        /// and matches it anywhere in Code or Description. The four fields are mapped the same way,
        /// so both paths give the view model the same shape.
        /// </summary>
        private ILookupResult<IOtherChargeDescriptionLookup> LookupIataOtherChargeCodeMaintenance(ILookupInfo<string> arg)
        {
            var filterColumns = new[]
                                    {
                                        Utilities.GetMemberName<IIataOtherChargeCodeMaintenanceLookup>(x => x.Code),
                                        Utilities.GetMemberName<IIataOtherChargeCodeMaintenanceLookup>(x => x.Description)
                                    };
            ISequoiaQuery sequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");

            var parameters = new Dictionary<string, object>
            {
                {"LookupText", arg.OriginalValue},
                {"Title", Resources.LookupOtherChargeCodeTitle},
                {"Description", Resources.LookupOtherChargeCodeByCodeOrDescription},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", sequoiaQuery},
                {"SequoiaEntityType", typeof(IIataOtherChargeCodeMaintenanceLookup)},
                {"FilterColumns", filterColumns},
                {"GridBuilderName", "grid://IIataOtherChargeCodeMaintenanceLookupSequoiaEntityLookupGrid"},
                {"Width", 400},
                {"Height", 600}
            };

            var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as
                         IIataOtherChargeCodeMaintenanceLookup;
            if (result == null)
                return new LookupResult<IOtherChargeDescriptionLookup>();

            return new LookupResult<IOtherChargeDescriptionLookup>
            {
                Result = new OtherChargeDescriptionLookup
                {
                    Code = result.Code,
                    Description = result.Description,
                    DueMaster = result.MasterDue,
                    DueHouse = result.HouseDue
                },
                UpdateSource = true
            };
        }

        /// <summary>
        /// Turns an IATA port code into the UN location name. It returns an empty
        /// CodeAndDescription when the code is blank or unknown. UpdateSource is never set here, so
        /// it stays false even when a match fills the fields.
        /// </summary>
        private ILookupResult<ICodeAndDescription> GetIataPortDescriptionFromPortCode(ILookupInfo<string> arg)
        {
            var lookupResult = new LookupResult<ICodeAndDescription>
            {
                Result = new CodeAndDescription()
            };

            if (string.IsNullOrEmpty(arg.OriginalValue))
            {
                return lookupResult;
            }

            var result = m_LookupService.GetSingleLookup<IUnLocationLookup>("IataPortCode = '{0}'", arg.OriginalValue);

            if (result != null)
            {
                lookupResult.Result.Code = result.IataPortCode;
                // The name is upper-cased here, and the CodeAndDescription getter upper-cases it
                // again when read.
                lookupResult.Result.Description = result.Name.ToUpper();
            }

            return lookupResult;
        }

        /// <summary>
        /// Same pattern as the port lookup, with an exact match on carrier code. The carrier's Name
        /// becomes the description, upper-cased by the CodeAndDescription getter.
        /// </summary>
        private ILookupResult<ICodeAndDescription> GetCarrierDescriptionFromCarrierCode(ILookupInfo<string> arg)
        {
            var lookupResult = new LookupResult<ICodeAndDescription>
            {
                Result = new CodeAndDescription()
            };

            if (string.IsNullOrEmpty(arg.OriginalValue))
            {
                return lookupResult;
            }

            var result = m_LookupService.GetSingleLookup<IAirCarrierLookup>("Code = '{0}'", arg.OriginalValue);

            if (result != null)
            {
                lookupResult.Result.Code = result.Code;
                lookupResult.Result.Description = result.Name;
            }

            return lookupResult;
        }

        /// <summary>
        /// Searches UN locations by port code or name and returns both, upper-cased through
        /// CodeAndDescription.
        /// </summary>
        private ILookupResult<ICodeAndDescription> LookupUnlocation(ILookupInfo<string> arg)
        {
            var filterColumns = new[]
                                    {
                                        Utilities.GetMemberName<IUnLocationLookup>(x => x.IataPortCode),
                                        Utilities.GetMemberName<IUnLocationLookup>(x => x.Name)
                                    };
            // The first clause drops locations with a null, empty or three-space IataPortCode, so
            // every row offered can be used as a port code. Only then are code or name matched
            // against the typed text.
            ISequoiaQuery sequoiaQuery = new SequoiaQuery("(([IataPortCode] IS NOT NULL and [IataPortCode] <> '' and [IataPortCode] <> '   ') and ([IataPortCode] Like '%{0}%' or [Name] Like '%{0}%'))");

            var parameters = new Dictionary<string, object>
            {
                {"LookupText", arg.OriginalValue},
                {"Title", Resources.LookupUnlocationTitle},
                {"Description", Resources.LookupUnlocationByCodeOrName},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", sequoiaQuery},
                {"SequoiaEntityType", typeof(IUnLocationLookup)},
                {"FilterColumns", filterColumns},
                {"GridBuilderName", "grid://IUnlocationIataLookupSequoiaEntityLookupGrid"},
                {"Width", 400},
                {"Height", 600}
            };

            var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as
                         IUnLocationLookup;
            if (result == null)
                return new LookupResult<ICodeAndDescription>();

            return new LookupResult<ICodeAndDescription>
            {
                Result = new CodeAndDescription { Code = result.IataPortCode, Description = result.Name },
                UpdateSource = true
            };
        }

        /// <summary>
        /// Returns just the chosen special handling code as a string. It uses the non-generic
        /// LookupResult, so the result is null when the dialog is cancelled.
        /// </summary>
        private ILookupResult<string> LookupSpecialHandlingCode(ILookupInfo<string> arg)
        {
            var filterColumns = new[]
                                    {
                                        Utilities.GetMemberName<IIataSpecialHandlingCodeLookup>(x => x.Code),
                                        Utilities.GetMemberName<IIataSpecialHandlingCodeLookup>(x => x.Description)
                                    };
            ISequoiaQuery sequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");

            var parameters = new Dictionary<string, object>
            {
                {"LookupText", arg.OriginalValue},
                {"Title", Resources.LookupIataSpecialHandlingCodeTitle},
                {"Description", Resources.LookupSpecialHandlingCodeByCodeOrDescription},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", sequoiaQuery},
                {"SequoiaEntityType", typeof(IIataSpecialHandlingCodeLookup)},
                {"FilterColumns", filterColumns},
                {"GridBuilderName", "grid://ISpecialHandlingCodeLookupSequoiaEntityLookupGrid"},
                {"Width", 400},
                {"Height", 600}
            };

            var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as
                         IIataSpecialHandlingCodeLookup;
            if (result == null)
                return new LookupResult();
            return new LookupResult { Result = result.Code, UpdateSource = true };
        }

        /// <summary>
        /// Searches the IATA other-charge code list, not the maintenance list used by
        /// LookupIataOtherChargeCodeMaintenance, and returns only the code.
        /// </summary>
        private ILookupResult<string> LookupIataCode(ILookupInfo<string> arg)
        {
            var filterColumns = new[]
                                    {
                                        Utilities.GetMemberName<IIataOtherChargeCodeLookup>(x => x.Code),
                                        Utilities.GetMemberName<IIataOtherChargeCodeLookup>(x => x.Description)
                                    };
            ISequoiaQuery sequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");

            var parameters = new Dictionary<string, object>
            {
                {"LookupText", arg.OriginalValue},
                {"Title", Resources.LookupIataChargeCodeTitle},
                {"Description", Resources.LookupIataChargeCodeByCodeOrDescription},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", sequoiaQuery},
                {"SequoiaEntityType", typeof(IIataOtherChargeCodeLookup)},
                {"FilterColumns", filterColumns},
                {"GridBuilderName", "grid://IOtherChargeCodeLookupSequoiaEntityLookupGrid"},
                {"Width", 400},
                {"Height", 600}
            };

            var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as
                         IIataOtherChargeCodeLookup;
            if (result == null)
                return new LookupResult();
            return new LookupResult() { Result = result.Code, UpdateSource = true };
        }

        /// <summary>
        /// The filter matches code or name, but only the currency code is returned to the view
        /// model.
        /// </summary>
        private ILookupResult<string> LookupCurrency(ILookupInfo<string> arg)
        {
            var filterColumns = new[]
                                    {
                                        Utilities.GetMemberName<ICurrencyLookup>(x => x.Name),
                                        Utilities.GetMemberName<ICurrencyLookup>(x => x.Code)
                                    };
            ISequoiaQuery sequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Name] Like '%{0}%')");

            var parameters = new Dictionary<string, object>
            {
                {"LookupText", arg.OriginalValue},
                {"Title", Resources.LookupCurrencyTitle},
                {"Description", Resources.LookupCurrencyByCodeOrName},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", sequoiaQuery},
                {"SequoiaEntityType", typeof(ICurrencyLookup)},
                {"FilterColumns", filterColumns},
                {"GridBuilderName", "grid://ICurrencyLookupSequoiaEntityLookupGrid"},
                {"Width", 400},
                {"Height", 600}
            };

            var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as
                         ICurrencyLookup;
            if (result == null)
                return new LookupResult();
            return new LookupResult { Result = result.Code, UpdateSource = true };
        }

        /// <summary>
        /// Asks reference data whether the carrier wants FWB messages. An unknown carrier gives
        /// false with UpdateSource true, so the view model is told to clear the flag instead of
        /// keeping its old value.
        /// </summary>
        private ILookupResult<bool> LookupAirCarrierFwbRequirement(ILookupInfo<string> arg)
        {
            IAirCarrier result = ReferenceDataServiceClient.GetAirCarrier(arg.OriginalValue);
            if (result == null)
            {
                return new LookupResult<bool> { Result = false, UpdateSource = true };
            }
            return new LookupResult<bool> { Result = result.SendFwb, UpdateSource = true };
        }

        /// <summary>
        /// Unlike the other dialogs, this one queries AirCarrier business objects through an RDB
        /// query and a persistence controller made just for this call.
        /// </summary>
        private ILookupResult<ICodeAndDescription> LookupAirCarrier(ILookupInfo<string> arg)
        {
            IPersistenceController pc = m_PersistenceControllerService.CreatePersistenceController();

            var result = m_LookupDialogService.Lookup<AirCarrier>(null, new Dictionary<string, object>
            {
                {"Title", Resources.LookupCarrierTitle},
                {"Description", Resources.SearchForCarrierByCodeOrName},
                {"PersistenceController", pc},
                {"RdbQuery", AirCarrierQueries.GetAirCarriersForErts()},
                {"LookupText", arg.OriginalValue},
                {"FilterColumns", new[]
                                    {
                                        EntityPropertyDescriptors.AirCarrier.Code.Name,
                                        EntityPropertyDescriptors.AirCarrier.Name_.Name
                                    }}
            });

            var lookupResult = new LookupResult<ICodeAndDescription>();
            // The result is tested with BusinessObjectFunctions.IsBusinessObjectNull rather than a
            // plain null check. When it reports null, the result stays empty with UpdateSource
            // false.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(result))
            {
                lookupResult.Result = new CodeAndDescription { Code = result.Code, Description = result.Name };
                lookupResult.UpdateSource = true;
            }

            // The controller is disposed only after Code and Name have been copied into the
            // result.
            pc.Dispose();
            
            return lookupResult;
        }

        /// <summary>
        /// Searches countries by ISO code or name and returns the ISO code.
        /// </summary>
        private ILookupResult<string> LookupCountry(ILookupInfo<string> arg)
        {
            var filterColumns = new[]
                                    {
                                        Utilities.GetMemberName<ICountryLookup>(x => x.IsoCode),
                                        Utilities.GetMemberName<ICountryLookup>(x => x.CountryName)
                                    };
            ISequoiaQuery sequoiaQuery = new SequoiaQuery("([IsoCode] Like '%{0}%' or [CountryName] Like '%{0}%')");

            var parameters = new Dictionary<string, object>
            {
                {"LookupText", arg.OriginalValue},
                {"Title", Resources.LookupCountryTitle},
                {"Description", Resources.LookupCountryByIsoCodeOrName},
                {"ClientLookupService", m_LookupService},
                {"SequoiaQuery", sequoiaQuery},
                {"SequoiaEntityType", typeof (ICountryLookup)},
                {"FilterColumns", filterColumns},
                {"GridBuilderName", "grid://ICountryLookupSequoiaEntityLookupGrid"},
                {"Width", 400},
                {"Height", 600}
            };

            var result = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as
                         ICountryLookup;
            if (result == null)
                return new LookupResult();
            return new LookupResult { Result = result.IsoCode, UpdateSource = true };
        }

        /// <summary>
        /// Builds the FWB name-and-address result from the picked account address. Country, place,
        /// post code, state and trader id come unchanged from the address the user picked. Contact
        /// comes from GetFwbAddress, which picks its own address from the account's stored
        /// addresses. So the contact type can come from a different address than the fields shown.
        /// </summary>
        private ILookupResult<IFwbAddress> LookupFwbAddress(ILookupInfo<string> arg)
        {
            // The presenter is given the FWB filter: addresses flagged for airline messaging or
            // primary. A cancelled dialog returns null and gives an empty result.
            IAccountCustomObject accountCustomObject = GetAccountCustomObject(AccountAddressType.IsFwb);
            if (accountCustomObject == null)
                return new LookupResult<IFwbAddress>();

            IFwbAddress knownAddress = GetFwbAddress(accountCustomObject.Account.Id, accountCustomObject.Account.Name,
                accountCustomObject.Account);

            // Street joins Street1 to Street3 with ", " even when parts are empty. For example, "1
            // High St", "" and "Unit 4" become "1 High St, , Unit 4".
            return new LookupResult<IFwbAddress>
            {
                Result = new FwbAddress
                {
                    Contact = knownAddress.Contact,
                    Country = accountCustomObject.AccountAddressViewObject.AccountAddress.CountryCode,
                    Name = accountCustomObject.Account.Name,
                    Place = accountCustomObject.AccountAddressViewObject.AccountAddress.City,
                    PostCode = accountCustomObject.AccountAddressViewObject.AccountAddress.PostCode,
                    State = accountCustomObject.AccountAddressViewObject.AccountAddress.State,
                    Street = string.Format("{0}, {1}, {2}",
                        accountCustomObject.AccountAddressViewObject.AccountAddress.Street1,
                        accountCustomObject.AccountAddressViewObject.AccountAddress.Street2,
                        accountCustomObject.AccountAddressViewObject.AccountAddress.Street3),
                    Telephone = SetContactNumberLookupResult(accountCustomObject.AccountAddressViewObject.AccountAddress),
                    TraderIdentifier = accountCustomObject.AccountAddressViewObject.AccountAddress.TraderIdentifier
                },
                UpdateSource = true
            };
        }

        /// <summary>
        /// Returns the telephone, or the fax when the telephone is null or empty. No length limit
        /// or upper-casing is applied here.
        /// </summary>
        private string SetContactNumberLookupResult(IAccountAddress accountAddress)
        {
            if (string.IsNullOrEmpty(accountAddress.Telephone))
            {
                return accountAddress.Fax;
            }
            return accountAddress.Telephone;
        }

        private ILookupResult<IAccountData> LookupAirwayBillAddress(ILookupInfo<string> arg)
        {
            return GetMultipleAddressLookupResult(AccountAddressType.IsAirWaybill);
        }

        /// <summary>
        /// Result for the free-text address boxes. The text is the account name, a CRLF, then the
        /// presenter's formatted address; for example "ACME\r\n1 High St…". The structured FWB
        /// address is attached alongside it.
        /// </summary>
        private ILookupResult<IAccountData> GetMultipleAddressLookupResult(AccountAddressType addressType)
        {
            IAccountCustomObject accountCustomObject = GetAccountCustomObject(addressType);
            if (accountCustomObject == null)
                return new LookupResult<IAccountData>();

            string accountName = accountCustomObject.Account.Name;

            IFwbAddress knownAddress = GetFwbAddress(accountCustomObject.Account.Id, accountName,
                accountCustomObject.Account);

            return new LookupResult<IAccountData>
            {
                Result = new AccountData
                {
                    FormattedAddress =
                        string.Format("{0}\r\n{1}", accountName,
                        accountCustomObject.AccountAddressViewObject.FormattedAddress),

                    Address = knownAddress
                },
                UpdateSource = true
            };
        }

        /// <summary>
        /// Builds the structured FWB address from the account's preferred stored address, not the
        /// one picked in the dialog. It returns null when the account id is Guid.Empty.
        /// </summary>
        private IFwbAddress GetFwbAddress(Guid accountId, string name, IAccount accountToSet)
        {
            if (accountId == Guid.Empty)
                return null;

            IAccountAddress accountAddressToSet = GetAddressToUseForFwb(accountId);

            var knownAddress = new FwbAddress();
            // Each field is cleaned and cut to its own limit: 35 for name, street and trader id,
            // 17 for place, 9 for state and post code, and 2 for country. Only Street1 goes into
            // Street.
            knownAddress.Name = SanitiseString(name, 35);
            knownAddress.Street = SanitiseString(accountAddressToSet.Street1, 35);
            knownAddress.Place = SanitiseString(accountAddressToSet.City, 17);
            knownAddress.State = SanitiseString(accountAddressToSet.State, 9);
            knownAddress.PostCode = SanitiseString(accountAddressToSet.PostCode, 9);
            knownAddress.Country = SanitiseString(accountAddressToSet.CountryCode, 2);
            knownAddress.TraderIdentifier = SanitiseString(accountAddressToSet.TraderIdentifier, 35);
            // Contact and Telephone are set last, by checking the address and then the account in
            // priority order.
            SetContactData(knownAddress, accountAddressToSet, accountToSet);
            return knownAddress;
        }

        /// <summary>
        /// Checks in this order: address telephone ("TE"), address fax ("FX"), address email,
        /// account main phone ("TE"), then account fax ("FX"). The first non-empty one wins. When
        /// it is the email, Contact and Telephone are cleared, so the account-level numbers are not
        /// used. For example, an address with only an email and an account with a main phone ends
        /// with no contact. If none are set, both fields keep their existing values.
        /// </summary>
        private void SetContactData(IFwbAddress fwbAddress, IAccountAddress accountAddressToSet, IAccount accountToSet)
        {
            if (!String.IsNullOrEmpty(accountAddressToSet.Telephone))
            {
                fwbAddress.Contact = "TE";
                // Phone and fax numbers are cleaned and cut to 25 characters, the same as other
                // fields.
                fwbAddress.Telephone = SanitiseString(accountAddressToSet.Telephone, 25);
            }

            else if (!String.IsNullOrEmpty(accountAddressToSet.Fax))
            {
                fwbAddress.Contact = "FX";
                fwbAddress.Telephone = SanitiseString(accountAddressToSet.Fax, 25);
            }

            else if (!String.IsNullOrEmpty(accountAddressToSet.Email))
            {
                fwbAddress.Contact = null;
                fwbAddress.Telephone = null;
            }

            else if (!String.IsNullOrEmpty(accountToSet.MainPhone))
            {
                fwbAddress.Contact = "TE";
                fwbAddress.Telephone = SanitiseString(accountToSet.MainPhone, 25);
            }

            else if (!String.IsNullOrEmpty(accountToSet.Fax))
            {
                fwbAddress.Contact = "FX";
                fwbAddress.Telephone = SanitiseString(accountToSet.Fax, 25);
            }
        }

        /// <summary>
        /// Trims and upper-cases the text, then cuts it to maxLength. Null or empty input becomes
        /// an empty string, never null. For example, "International Freight Forwarders Limited"
        /// with limit 35 becomes "INTERNATIONAL FREIGHT FORWARDERS LI".
        /// </summary>
        private string SanitiseString(string stringToSanitise, int maxLength)
        {
            if (string.IsNullOrEmpty(stringToSanitise))
                return string.Empty;

            // Upper-casing comes first so that lower-case letters are covered by the A-Z range in
            // regExValid.
            string sanitisedString = stringToSanitise.Trim().ToUpper();
            const string regExValid = @"^[A-Z0-9 \-\.]*$";
            const string regExInvalid = @"[^\wA-Z0-9 \-\.]";

            // Text already made only of A-Z, digits, space, hyphen and period skips the cleaning
            // step and is only truncated.
            if (RegexLibrary.TestValid(regExValid, sanitisedString))
            {
                if (sanitisedString.Length > maxLength)
                {
                    return sanitisedString.Substring(0, maxLength);
                }
                return sanitisedString;
            }
            else
            {
                // Other text goes through SanitiseWithRegularExpression with the pattern for
                // characters outside word characters, space, hyphen and period. It is trimmed
                // again before the length cut, so the cut applies to the cleaned text.
                var regEx = sanitisedString.SanitiseWithRegularExpression(regExInvalid, true).Trim();
                if (regEx.Length > maxLength)
                {
                    return regEx.Substring(0, maxLength);
                }
                return regEx;
            }
        }

        /// <summary>
        /// Fetches all addresses of the account and picks one by preference. The first
        /// airline-messaging address is used, then the first air waybill address, then the first
        /// primary address. The result is null if none of these flags is set.
        /// </summary>
        private IAccountAddress GetAddressToUseForFwb(Guid accountId)
        {
            IList<IAccountAddress> addresses = CrmServiceClient.GetAccountAddresses(
                new SequoiaQuery(String.Format("AccountID = '{0}'", accountId)));

            IAccountAddress result = (from x in addresses where x.IsAirlineMessaging select x).FirstOrDefault();
            if (result == null)
                result = (from x in addresses where x.IsAirWaybill select x).FirstOrDefault();
            if (result != null)
                return result;

            return (from x in addresses where x.IsPrimaryAddress select x).FirstOrDefault();
        }

        /// <summary>
        /// Opens the multiple-address presenter over active accounts that are not single-use,
        /// searched by short code, name or EORI. The address type only changes the secondary filter
        /// on addresses.
        /// </summary>
        private IAccountCustomObject GetAccountCustomObject(AccountAddressType addressType)
        {
            string fwbQuery = "(IsAirlineMessaging = 1 OR IsPrimaryAddress = 1)";
            // For air waybill lookups the secondary filter swaps the airline-messaging flag for
            // the air waybill flag. The primary-address fallback stays in both.
            if (addressType == AccountAddressType.IsAirWaybill)
                fwbQuery = "(IsAirWayBill = 1 OR IsPrimaryAddress = 1)";

            var properties = new Dictionary<string, object>
                                 {
                                     {"LookupText", string.Empty},
                                     {
                                         "SequoiaQuery",
                                         "(IsActive = 1 AND IsSingleUse = 0) AND (ShortCode Like '%{0}%' OR Name Like '%{0}%' OR Eori Like '%{0}%')"
                                     },
                                     {"SecondarySequoiaQuery", fwbQuery}
                                 };
            // Anything the presenter returns that is not an IAccountCustomObject, including a
            // cancel, becomes null. Both callers test for that.
            return
                m_LookupDialogService.Lookup("presenter://multipleAddressesLookupPresenter", properties) as
                IAccountCustomObject;
        }

        /// <summary>
        /// Carries the display text and the structured FWB address together. Address may be null
        /// when the account id is empty.
        /// </summary>
        private class AccountData : IAccountData
        {
            public string FormattedAddress { get; set; }
            public IFwbAddress Address { get; set; }
        }

        /// <summary>
        /// The getters return upper-case values, so every code and description this controller
        /// hands out reads in capitals, whatever the stored case. Null and empty values are
        /// returned unchanged.
        /// </summary>
        private class CodeAndDescription : ICodeAndDescription
        {
            private string m_Code;

            public string Code
            {
                get
                {
                    if (string.IsNullOrEmpty(m_Code))
                        return m_Code;
                    return m_Code.ToUpper();
                }
                set { m_Code = value; }
            }

            private string m_Description;

            public string Description
            {
                get
                {
                    if (string.IsNullOrEmpty(m_Description))
                        return m_Description;
                    return m_Description.ToUpper();
                }

                set { m_Description = value; }
            }
        }

        /// <summary>
        /// Plain holder; unlike CodeAndDescription, it changes no case, so values come back as
        /// stored.
        /// </summary>
        private class OtherChargeDescriptionLookup : IOtherChargeDescriptionLookup
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public string DueMaster { get; set; }
            public string DueHouse { get; set; }

        }

        /// <summary>
        /// Used only as the text lookup's result; Id and Parent are never set by this controller.
        /// </summary>
        private class AirWaybillTextLookup : IAirWaybillTextLookup
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string Name { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// Only the name-and-address lookup and GetFwbAddress fill this holder.
        /// </summary>
        private class FwbAddress : IFwbAddress
        {
            #region IFwbAddress Members

            public string Name { get; set; }
            public string Street { get; set; }
            public string Place { get; set; }
            public string State { get; set; }
            public string PostCode { get; set; }
            public string Country { get; set; }
            public string Contact { get; set; }
            public string Telephone { get; set; }
            public string TraderIdentifier { get; set; }

            #endregion
        }

        /// <summary>
        /// Non-generic form for lookups that return a bare string. A new instance has a null Result
        /// and UpdateSource false.
        /// </summary>
        private class LookupResult : ILookupResult<string>
        {
            public string Result { get; set; }
            public bool UpdateSource { get; set; }
        }

        /// <summary>
        /// A new instance has Result at default(T) and UpdateSource false, which callers read as
        /// "nothing to apply".
        /// </summary>
        public class LookupResult<T> : ILookupResult<T>
        {
            public T Result { get; set; }

            public bool UpdateSource { get; set; }
        }

        /// <summary>
        /// Picks which secondary address filter GetAccountCustomObject uses. Any value other than
        /// IsAirWaybill gets the airline-messaging filter.
        /// </summary>
        private enum AccountAddressType
        {
            IsAirWaybill,
            IsFwb
        }
        #endregion
    }
}
