/*
 * Backs an air waybill editing screen. It copies an IAirWaybillHeader into a tree of
 * change-notifying models, reacts to edits by recomputing derived values, and hands the models
 * back to MapToDomainObject on save. Model changes flow through PropertyChanged and
 * CollectionChanged handlers attached in the constructor. These handlers adjust rating lines,
 * other-charge amounts, charge totals, read-only flags and popup visibility. Several handlers
 * detach themselves around their own writes so that a write does not re-enter them. IsDirty is set
 * by any tracked change and decided afresh at the end of Load, and m_RatingLinesCollectionChanged
 * blocks line appends while a collection change is being handled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using CYRETIX.Common;
using CYRETIX.Deprecated;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel.LookupClasses;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using IAirWaybillHeader = CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IAirWaybillHeader;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel
{
    /// <summary>
    /// Exposes AwbHeader, Commands and Popups for binding and raises PropertyChanged when one of
    /// them is replaced. The handlers below are attached only to the objects created in the
    /// constructor, so an AwbHeader or Popups object assigned later through its setter does not get
    /// them.
    /// </summary>
    public class AirWaybillViewModel : INotifyPropertyChanged
    {
#region Fields

        private AwbHeaderModel m_AwbHeader;
        private ViewModelCommands m_ViewModelCommands;
        /// <summary>
        /// One command object, given to every rating line as RemoveRatingLineCommand. Its execute
        /// handler receives the line to remove as the command parameter.
        /// </summary>
        private ICommand m_RemoveRatingLineCommand;
        private PopupsModel m_Popups;
        /// <summary>
        /// Holds the popup that was visible before the latest popup change. OnPopupPropertyChanged
        /// uses it to tell which of two visible popups was just opened. It is None when no popup is
        /// visible.
        /// </summary>
        private SelectedPopup m_LastSelectedPopup;
        /// <summary>
        /// True only while OnRatingLinesCollectionChanged is running. While it is set,
        /// AddNewRatingLine returns without adding, so notifications raised during collection
        /// handling cannot append more lines.
        /// </summary>
        private bool m_RatingLinesCollectionChanged;

#endregion

#region Properties

        /// <summary>
        /// SetDirty, other-charge collection changes and Load set this. The only place that can set
        /// it back to false is the final assignment in Load.
        /// </summary>
        public bool IsDirty { get; private set; }

        public PopupsModel Popups
        {
            get
            {
                return m_Popups;
            }
            set
            {
                m_Popups = value;
                RaisePropertyChanged("Popups");
            }
        }

        public AwbHeaderModel AwbHeader
        {
            get
            {
                return m_AwbHeader;
            }
            set
            {
                m_AwbHeader = value;
                RaisePropertyChanged("AwbHeader");
            }
        }

        public ViewModelCommands Commands
        {
            get
            {
                return m_ViewModelCommands;
            }
            set
            {
                m_ViewModelCommands = value;
                RaisePropertyChanged("ViewModelCommands");
            }
        }

#endregion
#region Ctor

        /// <summary>
        /// The order of these calls matters. SetupRatingLines attaches the collection handler
        /// before adding the first line, so that line gets its content handler and dirty tracking.
        /// SetupCommands and SetupLists only configure the child models. BindProperties runs last,
        /// so the header, routing, charges and rating-detail handlers are attached after all setup
        /// writes.
        /// </summary>
        public AirWaybillViewModel()
        {
            AwbHeader = new AwbHeaderModel();
            Commands = new ViewModelCommands();
            Popups = new PopupsModel();

            SetupRatingLines();
            SetupPopups();
            SetupCommands();
            SetupLists();

            BindProperties();
        }

#endregion

#region Process Bindings

        /// <summary>
        /// Attaches the section handlers to the header and to its routing, charges and
        /// rating-detail models. Then it attaches the per-charge handler to each current other
        /// charge and a handler to the other-charge collection. Finally it walks the whole model
        /// tree with BindIsDirty so that a nested change sets IsDirty.
        /// </summary>
        private void BindProperties()
        {
            AwbHeader.PropertyChanged += AwbHeaderOnPropertyChanged;
            AwbHeader.RoutingInformation.PropertyChanged += OnRoutingPropertyChanged;
            AwbHeader.Charges.PropertyChanged += OnChargesPropertyChanged;
            AwbHeader.RatingDetail.PropertyChanged += OnRatingDetailPropertyChanged;
            foreach (var otherCharge in AwbHeader.Charges.OtherCharges)
            {
                otherCharge.PropertyChanged += OnOtherChargePropertyChanged;
            }

            ((INotifyCollectionChanged)AwbHeader.Charges.OtherCharges).CollectionChanged += OnOtherChargesCollectionChanged;

            BindIsDirty(AwbHeader, SetDirty);
        }

        /// <summary>
        /// Keeps OnOtherChargePropertyChanged attached to exactly the charges in the collection.
        /// Removed items lose the handler. Added items get it after a removal, so an item added
        /// twice is not subscribed twice. Any add, remove or replace marks the view model dirty.
        /// </summary>
        private void OnOtherChargesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            IsDirty = true;
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    ((OtherChargeModel)item).PropertyChanged -= OnOtherChargePropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (OtherChargeModel item in e.NewItems)
                {
                    item.PropertyChanged -= OnOtherChargePropertyChanged;
                    item.PropertyChanged += OnOtherChargePropertyChanged;
                }
            }
        }

        /// <summary>
        /// Recursively subscribes action to obj and to every ModelObject reachable through public
        /// instance properties. Properties whose type derives from ModelObject are followed
        /// directly. Properties whose type implements INotifyCollectionChanged are read as an
        /// IList, and each element is followed. Null objects and non-ModelObject items are skipped.
        /// Only items present at the time of the call are bound, which is why
        /// OnRatingLinesCollectionChanged calls this again.
        /// </summary>
        private static void BindIsDirty(ModelObject obj, PropertyChangedEventHandler action)
        {
            if (obj == null)
            {
                return;
            }
            // Removing before adding means a repeated pass over the same object leaves a single
            // subscription, because removing a delegate that is not attached does nothing.
            obj.PropertyChanged -= action;
            obj.PropertyChanged += action;

            foreach (var propertyInfo in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (propertyInfo.PropertyType.IsSubclassOf(typeof(ModelObject)))
                {
                    BindIsDirty(propertyInfo.GetValue(obj, null) as ModelObject, action);
                }

                if (propertyInfo.PropertyType.GetInterfaces().Any(x => x == typeof(INotifyCollectionChanged)))
                {
                    // A collection property that does not implement IList yields null here, and
                    // its items are not bound.
                    var collection = propertyInfo.GetValue(obj, null) as System.Collections.IList;
                    if (collection != null)
                    {
                        foreach (var item in collection)
                        {
                            BindIsDirty(item as ModelObject, action);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for every tracked model. It ignores which property changed, so writes
        /// made by the recalculation code in this class also mark the view model dirty.
        /// </summary>
        private void SetDirty(object obj, PropertyChangedEventArgs e)
        {
            IsDirty = true;
        }

#endregion

#region Setup Routines

        /// <summary>
        /// Fills the option lists the view binds to. Each of the four FWB text sections gets the
        /// same print-location choices, starting with an empty entry. The due list offers an empty
        /// entry plus AGENT and CARRIER, the two values SumOtherChargeAmounts matches, ignoring
        /// case, when totalling other charges.
        /// </summary>
        private void SetupLists()
        {
            AwbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.PrintLocations.Add(string.Empty);
            AwbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.PrintLocations.Add("Accounting Information [10]");
            AwbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.PrintLocations.Add("Handling Information [21]");
            AwbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.PrintLocations.Add("Rating Line Information [22]");

            AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.PrintLocations.Add(string.Empty);
            AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.PrintLocations.Add("Accounting Information [10]");
            AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.PrintLocations.Add("Handling Information [21]");
            AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.PrintLocations.Add("Rating Line Information [22]");

            AwbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.PrintLocations.Add(string.Empty);
            AwbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.PrintLocations.Add("Accounting Information [10]");
            AwbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.PrintLocations.Add("Handling Information [21]");
            AwbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.PrintLocations.Add("Rating Line Information [22]");

            AwbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.PrintLocations.Add(string.Empty);
            AwbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.PrintLocations.Add("Accounting Information [10]");
            AwbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.PrintLocations.Add("Handling Information [21]");
            AwbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.PrintLocations.Add("Rating Line Information [22]");

            AwbHeader.Charges.DueList.Add(string.Empty);
            AwbHeader.Charges.DueList.Add("AGENT");
            AwbHeader.Charges.DueList.Add("CARRIER");

            // Shipper, consignee and also-notify address data start with the same three contact
            // codes. The Load methods append loaded contacts after these rather than replacing
            // them.
            SetupDefaultAddressContactList(AwbHeader.Shipper.FwbData);
            SetupDefaultAddressContactList(AwbHeader.Consignee.FwbData);
            SetupDefaultAddressContactList(AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData);
        }

        private void SetupDefaultAddressContactList(FwbMessageAddressData fwbData)
        {
            fwbData.Contacts.Add("FX");
            fwbData.Contacts.Add("TE");
            fwbData.Contacts.Add("TL");
        }

        /// <summary>
        /// Hands command objects owned by Commands to the child models so their controls can invoke
        /// them. Several models share one instance: LookupCountryCommand serves three address
        /// blocks and CopyDetailToAwbCommand serves six FWB sections. ShowFwbDataCommand is the one
        /// command created here, bound to OnShowFwbDataCommandExecute.
        /// </summary>
        private void SetupCommands()
        {
            AwbHeader.Shipper.FwbData.LookupCountryCommand = Commands.LookupCountryCommand;
            AwbHeader.Shipper.LookupFreeTextAddressCommand = Commands.LookupShipperFreeTextAddressCommand;
            AwbHeader.Shipper.FwbData.LookupAccountCommand = Commands.LookupShipperNameAndAddressCommand;
            AwbHeader.Shipper.FwbData.CopyFwbDataToAwbCommand = Commands.CopyDetailToAwbCommand;
            
            AwbHeader.Consignee.FwbData.LookupCountryCommand = Commands.LookupCountryCommand;
            AwbHeader.Consignee.LookupFreeTextAddressCommand = Commands.LookupConsigneeFreeTextAddressCommand;
            AwbHeader.Consignee.FwbData.LookupAccountCommand = Commands.LookupConsigneeNameAndAddressCommand;
            AwbHeader.Consignee.FwbData.CopyFwbDataToAwbCommand = Commands.CopyDetailToAwbCommand;

            AwbHeader.SpecialHandlingCodes.LookupSpecialHandlingCodeCommand = Commands.LookupSpecialHandlingCodeCommand;

            AwbHeader.RoutingInformation.LookupCurrencyCommand = Commands.LookupCurrencyCommand;
            AwbHeader.RoutingInformation.LookupUnLocationCommand = Commands.LookupUnLocationCommand;
            AwbHeader.RoutingInformation.LookupAirCarrierCommand = Commands.LookupAirCarrierCommand;

            AwbHeader.Charges.LookupIataCodeCommand = Commands.LookupIataCodeCommand;
            AwbHeader.Charges.ClearChargeLineCommand = Commands.ClearChargeLineCommand;
            AwbHeader.Charges.LookupOtherChargeByDescriptionCommand = Commands.LookupOtherChargeByDescriptionCommand;

            AwbHeader.SignatureDetails.LookupAirWaybillTextCommand = Commands.LookupAirWayBillTextByNameCommand;

            AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.LookupCountryCommand = Commands.LookupCountryCommand;
            AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.LookupAccountCommand = Commands.LookupNotifyNameAndAddressCommand;
            AwbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.CopyFwbDataToAwbCommand = Commands.CopyDetailToAwbCommand;

            AwbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.CopyFwbDataToAwbCommand = Commands.CopyDetailToAwbCommand;
            AwbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.CopyFwbDataToAwbCommand = Commands.CopyDetailToAwbCommand;
            AwbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.CopyFwbDataToAwbCommand = Commands.CopyDetailToAwbCommand;

            AwbHeader.AccountingInformation.LookupAirWayBillTextFromAccountingInformationCommand = Commands.LookupAirWayBillTextFromAccountingInformationCommand;

            AwbHeader.RatingDetail.LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand = Commands.LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand;
            AwbHeader.HandlingInformation.LookupAirWayBillTextFromHandlingInformationCommand = Commands.LookupAirWayBillTextFromHandlingInformationCommand;
            AwbHeader.RatingDetail.LookupAirWayBillTextFromRatingDetailCommand = Commands.LookupAirWayBillTextFromRatingDetailCommand;

            AwbHeader.RatingDetail.AddDimensionsToNatureAndQuantityOfGoodsCommand = Commands.AddDimensionsToNatureAndQuantityOfGoodsCommand;
            AwbHeader.RatingDetail.AddDimensionsToMultiPurposeFwbDataCommand = Commands.AddDimensionsToMultiPurposeFwbDataCommand;
            
            Commands.ShowFwbDataCommand = new CommandHandler(OnShowFwbDataCommandExecute);
        }

#endregion

        /// <summary>
        /// Raises PropertyChanged for this view model's own properties, and only when at least one
        /// handler is attached.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

#region Event Handlers

        /// <summary>
        /// Opens the popup for the FWB data named by the command parameter, which must be a boxed
        /// ShowFwbType; the cast throws for null or any other type. The resolved location is stored
        /// in AwbHeader.ShowFwb before the popup flag is set. If setting the flag raises a change,
        /// OnPopupPropertyChanged then closes any other open popup. Unknown leaves everything
        /// unchanged.
        /// </summary>
        private void OnShowFwbDataCommandExecute(object obj)
        {
            var dataToShow = (ShowFwbType)obj;
            var fwbDataLocation = FindFwbDataLocation(dataToShow);
            switch(fwbDataLocation)
            {
                case FwbDataPlaceHolder.Shipper:
                    AwbHeader.ShowFwb = fwbDataLocation;
                    Popups.ShipperPopupVisible = true;
                    break;
                case FwbDataPlaceHolder.Consignee:
                    AwbHeader.ShowFwb = fwbDataLocation;
                    Popups.ConsigneePopupVisible = true;
                    break;
                case FwbDataPlaceHolder.AccountingInformation:
                    AwbHeader.ShowFwb = fwbDataLocation;
                    Popups.AccountingPopupVisible = true;
                    break;
                case FwbDataPlaceHolder.HandlingInformation:
                    AwbHeader.ShowFwb = fwbDataLocation;
                    Popups.HandlingPopupVisible = true;
                    break;
                case FwbDataPlaceHolder.RatingDetail:
                    AwbHeader.ShowFwb = fwbDataLocation;
                    Popups.RatingLinePopupVisible = true;
                    break;
                case FwbDataPlaceHolder.IssuingCarrierAgentDetail:
                    AwbHeader.ShowFwb = fwbDataLocation;
                    Popups.IssuingCarrierAgentDetailPopupVisible = true;
                    break;
                case FwbDataPlaceHolder.Unknown:
                    break;
                default:
                    // Reached only by a FwbDataPlaceHolder value not listed above.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Shipper, consignee and issuing-carrier requests map straight to their own sections. The
        /// four shared blocks (also notify, accounting, special service request, other service)
        /// belong to whichever section has flagged them as applicable. Sections are checked in the
        /// order accounting, handling, rating detail, and the first match wins. Example: AlsoNotify
        /// flagged in both handling and rating detail resolves to HandlingInformation. If no
        /// section has the flag, the result is Unknown.
        /// </summary>
        private FwbDataPlaceHolder FindFwbDataLocation(ShowFwbType dataToShow)
        {
            if(dataToShow == ShowFwbType.Shipper)
            {
                return FwbDataPlaceHolder.Shipper;
            }
            if(dataToShow == ShowFwbType.Consignee)
            {
                return FwbDataPlaceHolder.Consignee;
            }

            if (dataToShow == ShowFwbType.IssuingCarrierAgentDetail)
            {
                return FwbDataPlaceHolder.IssuingCarrierAgentDetail;
            }

            if(FindApplicableData(AwbHeader.AccountingInformation.FwbDataApplicable, dataToShow))
            {
                return FwbDataPlaceHolder.AccountingInformation;
            }
            if(FindApplicableData(AwbHeader.HandlingInformation.FwbDataApplicable, dataToShow))
            {
                return FwbDataPlaceHolder.HandlingInformation;
            }
            if(FindApplicableData(AwbHeader.RatingDetail.FwbDataApplicable, dataToShow))
            {
                return FwbDataPlaceHolder.RatingDetail;
            }

            return FwbDataPlaceHolder.Unknown;
        }

        /// <summary>
        /// Reports whether the flag matching dataToShow is set on one section's FwbDataApplicable.
        /// Only the four shared block types are accepted, and any other ShowFwbType throws.
        /// FindFwbDataLocation returns early for Shipper, Consignee and IssuingCarrierAgentDetail,
        /// so those never reach here.
        /// </summary>
        private bool FindApplicableData(FwbDataApplicable fwbData, ShowFwbType dataToShow)
        {
            switch (dataToShow)
            {
                case ShowFwbType.AlsoNotify:
                    if (fwbData.AlsoNotifyDataApplicable)
                    {
                        return true;
                    }
                    break;
                case ShowFwbType.AccountingInformation:
                    if (fwbData.AccountingInformationApplicable)
                    {
                        return true;
                    }
                    break;
                case ShowFwbType.SpecialServiceRequest:
                    if (fwbData.SpecialServiceRequestApplicable)
                    {
                        return true;
                    }
                    break;
                case ShowFwbType.OtherServiceInformation:
                    if (fwbData.OtherServiceInformationApplicable)
                    {
                        return true;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("dataToShow");
            }
            return false;
        }

        /// <summary>
        /// Per-charge handler. A PerKilogram change recomputes that charge's Amount. Due and Amount
        /// changes recalculate the header charges, because SumOtherChargeAmounts splits amounts by
        /// Due. A Description change runs the description lookup command for that charge. If
        /// writing the recomputed Amount raises a change, it comes back here through the Amount
        /// branch and the charges are recalculated.
        /// </summary>
        private void OnOtherChargePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<OtherChargeModel>(x => x.PerKilogram))
            {
                RecalculateOtherChargeAmount(sender as OtherChargeModel);
            }
            else if (e.PropertyName == Utilities.GetMemberName<OtherChargeModel>(x => x.Due))
            {
                RecalculateCharges();
            }
            else if (e.PropertyName == Utilities.GetMemberName<OtherChargeModel>(x => x.Amount))
            {
                RecalculateCharges();
            }
            else if (e.PropertyName == Utilities.GetMemberName<OtherChargeModel>(x => x.Description))
            {
                LookupChargeFromDescription(sender as OtherChargeModel);
            }
        }

        private void LookupChargeFromDescription(OtherChargeModel otherChargeModel)
        {
            Commands.GetOtherChargeByDescriptionCommand.Execute(otherChargeModel);
        }

        /// <summary>
        /// Called whenever rating-line weights change, because every per-kilogram charge depends on
        /// the total chargeable weight of all lines.
        /// </summary>
        private void RecalculateAllOtherChargeAmounts()
        {
            foreach(var otherCharge in AwbHeader.Charges.OtherCharges)
            {
                RecalculateOtherChargeAmount(otherCharge);
            }   
        }

        /// <summary>
        /// A charge with a PerKilogram rate gets a read-only Amount computed from the rating lines.
        /// Without a rate, Amount becomes editable and keeps its value; a null charge is ignored.
        /// Only lines with a chargeable weight and UnitOfMeasure exactly K, case-sensitive, count.
        /// Example: lines of 100 and 50 in K plus 30 in another unit, at a rate of 0.4, give 150 ×
        /// 0.4 = 60. The product passes through NullIfZero before it is stored.
        /// </summary>
        private void RecalculateOtherChargeAmount(OtherChargeModel chargeModel)
        {
            if(chargeModel == null)
            {
                return;
            }
            if(chargeModel.PerKilogram.HasValue)
            {
                chargeModel.AmountReadOnly = true;
                var totalChargableWeight = AwbHeader.RatingDetail.RatingLines.Where(x => x.ChargableWeight.HasValue && "K".Equals(x.UnitOfMeasure, StringComparison.InvariantCulture)).Sum(x => x.ChargableWeight.Value);
                chargeModel.Amount = (totalChargableWeight * chargeModel.PerKilogram.Value).NullIfZero();
            }
            else
            {
                chargeModel.AmountReadOnly = false;
            }
        }

        /// <summary>
        /// Routing handler. Setting a no-value flag clears the matching amount (carriage, customs
        /// or insurance); clearing the flag restores nothing. The two indicators decide prepaid
        /// versus collect, so they trigger a full charge recalculation. Port and carrier fields
        /// re-raise notifications for the whole routing group and flight fields for their pair.
        /// First carrier and destination port also refresh their descriptions.
        /// </summary>
        private void OnRoutingPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.NoValueDeclared))
            {
                if(AwbHeader.RoutingInformation.NoValueDeclared)
                {
                    AwbHeader.RoutingInformation.ValueForCarriage = null;
                }
            }
            else if(e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.NoCustomsValue))
            {
                if(AwbHeader.RoutingInformation.NoCustomsValue)
                {
                    AwbHeader.RoutingInformation.ValueForCustoms = null;
                }
            }
            else if(e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.NoInsuranceValue))
            {
                if(AwbHeader.RoutingInformation.NoInsuranceValue)
                {
                    AwbHeader.RoutingInformation.AmountOfInsurance = null;
                }
            }
            else if(e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.WeightValuationIndicator))
            {
                RecalculateCharges();
            }
            else if(e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.OtherChargesIndicator))
            {
                RecalculateCharges();
            }
            else if(e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.ValueForCarriage))
            {
                // Only notifications for the two valuation-charge properties are raised here; no
                // valuation charge is computed from ValueForCarriage.
                AwbHeader.Charges.ManualRaisePropertyChanged(Utilities.GetMemberName<ChargesModel>(x => x.PrepaidValuationCharge), Utilities.GetMemberName<ChargesModel>(x => x.CollectValuationCharge));
            }
            else if(e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstDestinationPort)
                || e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationPort)
                || e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationCarrier)
                || e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationPort)
                || e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationCarrier))
            {
                RaiseRoutingDestinationCarrierValidationEvents();
            }
            else if (e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.RequestedFlight) || e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.FlightDate))
            {
                RaiseRoutingFlightDateValidationEvents();
            }
            else if (e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstCarrier))
            {
                UpdateFirstCarrierDescription();
                RaiseRoutingDestinationCarrierValidationEvents();
                // The whole header is passed to the command, not just the carrier code.
                Commands.LookupAirCarrierFwbRequirementCommand.Execute(AwbHeader);
            }
            else if (e.PropertyName == Utilities.GetMemberName<RoutingInformationModel>(x => x.DestinationPort))
            {
                UpdateDestinationPortDescription();
                RaiseRoutingDestinationCarrierValidationEvents();
            }
        }

        /// <summary>
        /// Fills DestinationPortName from the port-description delegate on Commands, passing the
        /// routing model as DataSource along with the code to look up. With no delegate set, the
        /// name is left untouched. A null result blanks the name; otherwise the looked-up
        /// description is used.
        /// </summary>
        private void UpdateDestinationPortDescription()
        {
            if(Commands.GetIataPortDescriptionFromPortCode == null)
            {
                return;
            }
            var result = Commands.GetIataPortDescriptionFromPortCode(new LookupInfo<string>{ DataSource = AwbHeader.RoutingInformation, OriginalValue = AwbHeader.RoutingInformation.DestinationPort});
            if(result == null)
            {
                AwbHeader.RoutingInformation.DestinationPortName = string.Empty;
            }
            else
            {
                AwbHeader.RoutingInformation.DestinationPortName = result.Result.Description;
            }
        }

        /// <summary>
        /// Same pattern as UpdateDestinationPortDescription, applied to the first carrier's
        /// description.
        /// </summary>
        private void UpdateFirstCarrierDescription()
        {
            if (Commands.GetCarrierDescriptionFromCarrierCode == null)
            {
                return;
            }
            var result = Commands.GetCarrierDescriptionFromCarrierCode(new LookupInfo<string>{ DataSource = AwbHeader.RoutingInformation, OriginalValue = AwbHeader.RoutingInformation.FirstCarrier});
            if (result == null)
            {
                AwbHeader.RoutingInformation.FirstCarrierDescription = string.Empty;
            }
            else
            {
                AwbHeader.RoutingInformation.FirstCarrierDescription = result.Result.Description;
            }
        }

        /// <summary>
        /// The routing handler is detached while the pair is re-raised. Otherwise the raised
        /// RequestedFlight and FlightDate notifications would reach OnRoutingPropertyChanged and
        /// call this method again without end.
        /// </summary>
        private void RaiseRoutingFlightDateValidationEvents()
        {
            AwbHeader.RoutingInformation.PropertyChanged -= OnRoutingPropertyChanged;
            AwbHeader.RoutingInformation.ManualRaisePropertyChanged(
                Utilities.GetMemberName<RoutingInformationModel>(x => x.RequestedFlight),
                Utilities.GetMemberName<RoutingInformationModel>(x => x.FlightDate));
            AwbHeader.RoutingInformation.PropertyChanged += OnRoutingPropertyChanged;
        }

        /// <summary>
        /// Re-raises all port and carrier names together. Detaching OnRoutingPropertyChanged first
        /// is required because the list includes FirstCarrier and the onward fields, whose branches
        /// call this method. An attached handler would recurse and would also rerun the carrier
        /// lookup command.
        /// </summary>
        private void RaiseRoutingDestinationCarrierValidationEvents()
        {
            AwbHeader.RoutingInformation.PropertyChanged -= OnRoutingPropertyChanged;
            AwbHeader.RoutingInformation.ManualRaisePropertyChanged(
                Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstDestinationPort),
                Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstCarrier),
                Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstCarrierDescription),
                Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationPort),
                Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationCarrier),
                Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationPort),
                Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationCarrier));
            AwbHeader.RoutingInformation.PropertyChanged += OnRoutingPropertyChanged;
        }

        /// <summary>
        /// Header handler. Changing the waybill type updates master-only visibility and the FWB
        /// view. Toggling SendFwbMessage updates the FWB view and re-raises Amount on every other
        /// charge.
        /// </summary>
        private void AwbHeaderOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == Utilities.GetMemberName<AwbHeaderModel>(x => x.AirWaybillType))
            {
                UpdateMasterView();
            }
            else if(e.PropertyName == Utilities.GetMemberName<AwbHeaderModel>(x => x.SendFwbMessage))
            {
                UpdateFwbView();
                ReValidateOtherCharges();
            }
        }

        /// <summary>
        /// Re-raises Amount on each charge. OnOtherChargePropertyChanged is attached to every
        /// charge, so each notification raised here also runs RecalculateCharges once for that
        /// charge.
        /// </summary>
        private void ReValidateOtherCharges()
        {
            foreach(var charge in AwbHeader.Charges.OtherCharges)
            {
                charge.ManualRaisePropertyChanged(Utilities.GetMemberName<OtherChargeModel>(x => x.Amount));
            }
        }

        /// <summary>
        /// FWB entry is enabled only for a master air waybill with SendFwbMessage set. The same
        /// flag goes to all six FWB-capable sections, so a house waybill or a cleared send flag
        /// disables all of them.
        /// </summary>
        private void UpdateFwbView()
        {
            var enabled = (AwbHeader.AirWaybillType == AirWaybillType.MasterAirwayBill && AwbHeader.SendFwbMessage);
            AwbHeader.Shipper.FwbEnabled = enabled;
            AwbHeader.Consignee.FwbEnabled = enabled;
            AwbHeader.AccountingInformation.FwbDataApplicable.FwbEnabled = enabled;
            AwbHeader.HandlingInformation.FwbDataApplicable.FwbEnabled = enabled;
            AwbHeader.RatingDetail.FwbDataApplicable.FwbEnabled = enabled;
            AwbHeader.FwbIssuingCarrierAgentDetail.FwbEnabled = enabled;
        }

        /// <summary>
        /// The issuing-carrier and special-handling lines are shown only for a master air waybill.
        /// FWB enablement also depends on the type, so it is refreshed here as well.
        /// </summary>
        private void UpdateMasterView()
        {
            AwbHeader.IssingCarrierVisible = AwbHeader.AirWaybillType == AirWaybillType.MasterAirwayBill;
            AwbHeader.SpecialHandlingCodes.SpecialHandlingLineVisible = AwbHeader.AirWaybillType == AirWaybillType.MasterAirwayBill;
            UpdateFwbView();
        }
#endregion

        /// <summary>
        /// Copies a domain header into the existing models section by section. Each assignment can
        /// fire the handlers attached in the constructor, so the unlock flags are set before any
        /// charge value and the rating lines are loaded before the charges. After all values are
        /// in, rating totals, per-kilogram amounts and header charges are recomputed, which can
        /// replace loaded values in locked charge fields. IsDirty is set last so that writes made
        /// while loading do not decide it.
        /// </summary>
        public void Load(IAirWaybillHeader data)
        {
            var awbHeader = AwbHeader;
            // Type and send flag come first, so FWB enablement and master-only visibility are in
            // place before the sections are filled.
            awbHeader.AirWaybillType = data.AirWaybillType;
            awbHeader.SendFwbMessage = data.SendFwbMessage;
            awbHeader.Mawp = data.AirWaybillPrefix;
            // Master details are shown whenever an air waybill prefix is present.
            awbHeader.ShowMasterDetails = string.IsNullOrEmpty(awbHeader.Mawp) == false;
            awbHeader.Mawn = data.AirWaybillMaster;
            awbHeader.Airport = data.Airport;
            awbHeader.AwbStatus = data.AwbStatus;
            // For a master waybill this shows the FWB status description, or an empty string when
            // there is no status. For any other type, the same field shows the house waybill
            // number.
            awbHeader.FwbStatus = data.AirWaybillType == AirWaybillType.MasterAirwayBill ? data.FwbStatus == null ? string.Empty : data.FwbStatus.Description : data.AirWaybillHouse;
            // The unlock flags are copied before any charge amount, so the charge handlers that
            // read them already see the loaded lock state.
            awbHeader.Charges.TotalOtherChargesDueAgentUnlocked = data.Charges.TotalOtherChargesDueAgentUnlocked;
            awbHeader.Charges.TotalOtherChargesDueCarrierUnlocked = data.Charges.TotalOtherChargesDueCarrierUnlocked;
            awbHeader.Charges.TotalUnlocked = data.Charges.TotalUnlocked;
            awbHeader.Charges.ValuationChargeUnlocked = data.Charges.ValuationChargeUnlocked;
            awbHeader.Charges.WeightChargeUnlocked = data.Charges.WeightChargeUnlocked;
            awbHeader.Charges.TaxUnlocked = data.Charges.TaxUnlocked;
                
            LoadShipper(data, awbHeader);
            LoadConsignee(data, awbHeader);

            awbHeader.IssuingCarrier = data.IssuingCarrier;
            awbHeader.FwbIssuingCarrierAgentDetail.IssuingCarrierAgentDetail = data.IssuingCarrierAgentDetail;
            awbHeader.FwbIssuingCarrierAgentDetail.IssuingCarrierAgentPlaceFwbName = data.IssuingCarrierAgentPlaceFwbName;
            awbHeader.FwbIssuingCarrierAgentDetail.IssuingCarrierAgentFwbName = data.IssuingCarrierAgentFwbName;

            awbHeader.AgentIataCode = data.AgentIataCode;
            awbHeader.AccountNumber = data.AccountNumber;
            
            LoadAccountingInformation(data, awbHeader);

            awbHeader.AirportOfDepartureAndRouting = data.Routing.AirportOfDepartureAndRouting;
            awbHeader.ReferenceNumber = data.Routing.ReferenceNumber;
            awbHeader.OptionalShippingInformation1 = data.Routing.OptionalShippingInformation1;
            awbHeader.OptionalShippingInformation2 = data.Routing.OptionalShippingInformation2;

            LoadRoutingInformation(data, awbHeader);
            
            LoadHandlingInformation(data, awbHeader);
            LoadSpecialHandlingInformation(data, awbHeader);

            awbHeader.SupplementaryCustomsInformation = data.SupplementaryCustomsInformation;

            awbHeader.NatureAndQuantityOfGoods = data.NatureAndQuantityOfGoods;

            LoadRatingDetails(data, awbHeader);
            LoadCharges(data, awbHeader);
            LoadSignatureDetails(data, awbHeader);
            LoadFwbData(data, awbHeader);

            // The order matters: line totals feed TotalRateLineTotal, per-kilogram amounts need
            // the loaded weights, and RecalculateCharges then uses both.
            RecalculateRatingLineTotals();
            RecalculateAllOtherChargeAmounts();
            RecalculateCharges();
            // Overrides every IsDirty change SetDirty made during loading. Only a new record
            // (empty Id) or one flagged DataChanged starts dirty.
            IsDirty = (data.Id == Guid.Empty) || (data.DataChanged);
        }

        /// <summary>
        /// Copies the four shared FWB blocks, each only when the source has it; a null block leaves
        /// the model's current values. Loaded also-notify contacts are appended after the three
        /// default codes from SetupLists.
        /// </summary>
        private static void LoadFwbData(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.FwbData != null)
            {
                if(data.FwbData.AlsoNotifyFwbData != null)
                {
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.Name = data.FwbData.AlsoNotifyFwbData.Name;
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.Street = data.FwbData.AlsoNotifyFwbData.Street;
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.Place = data.FwbData.AlsoNotifyFwbData.Place;
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.State = data.FwbData.AlsoNotifyFwbData.State;
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.PostCode = data.FwbData.AlsoNotifyFwbData.PostCode;
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.Country = data.FwbData.AlsoNotifyFwbData.Country;
                    if(data.FwbData.AlsoNotifyFwbData.Contacts != null)
                    {
                        foreach(var contact in data.FwbData.AlsoNotifyFwbData.Contacts)
                        {
                            awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.Contacts.Add(contact);
                        }
                    }
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.Contact = data.FwbData.AlsoNotifyFwbData.Contact;
                    awbHeader.AccountingInformation.FwbData.AlsoNotifyFwbData.Number = data.FwbData.AlsoNotifyFwbData.Number;
                }
                if(data.FwbData.AccountingInformationFwbData != null)
                {
                    awbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.Code1 = data.FwbData.AccountingInformationFwbData.Code1;
                    awbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.Information1 = data.FwbData.AccountingInformationFwbData.Information1;
                    awbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.Code2 = data.FwbData.AccountingInformationFwbData.Code2;
                    awbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.Information2 = data.FwbData.AccountingInformationFwbData.Information2;
                    awbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.Code3 = data.FwbData.AccountingInformationFwbData.Code3;
                    awbHeader.AccountingInformation.FwbData.AccountingInformationFwbData.Information3 = data.FwbData.AccountingInformationFwbData.Information3;
                }
                if(data.FwbData.SpecialServiceRequestFwbData != null)
                {
                    awbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.FreeText1 = data.FwbData.SpecialServiceRequestFwbData.FreeText1;
                    awbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.FreeText2 = data.FwbData.SpecialServiceRequestFwbData.FreeText2;
                    awbHeader.AccountingInformation.FwbData.SpecialServiceRequestFwbData.FreeText3 = data.FwbData.SpecialServiceRequestFwbData.FreeText3;
                }
                if(data.FwbData.OtherServiceInformationFwbData != null)
                {
                    awbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.FreeText1 = data.FwbData.OtherServiceInformationFwbData.FreeText1;
                    awbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.FreeText2 = data.FwbData.OtherServiceInformationFwbData.FreeText2;
                    awbHeader.AccountingInformation.FwbData.OtherServiceInformationFwbData.FreeText3 = data.FwbData.OtherServiceInformationFwbData.FreeText3;
                }
            }     
        }

        /// <summary>
        /// Free text is copied and shown only for master and house waybills; for other types it
        /// stays hidden. If no date results, either because the source has none or has no signature
        /// details, the date defaults to today. It is formatted as two-digit day, abbreviated month
        /// name and four-digit year in upper case, with month names from the current culture.
        /// </summary>
        private static void LoadSignatureDetails(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.SignatureDetails != null)
            {
                if(data.AirWaybillType == AirWaybillType.MasterAirwayBill || data.AirWaybillType == AirWaybillType.HouseAirwayBill)
                {
                    awbHeader.SignatureDetails.FreeTextVisible = true;
                    awbHeader.SignatureDetails.FreeText = data.SignatureDetails.FreeText;
                }
                awbHeader.SignatureDetails.CompanyName = data.SignatureDetails.CompanyName;
                awbHeader.SignatureDetails.Date = data.SignatureDetails.Date;
                awbHeader.SignatureDetails.Place = data.SignatureDetails.Place;
                awbHeader.SignatureDetails.SignedBy = data.SignatureDetails.SignedBy;
            }
            if(string.IsNullOrEmpty(awbHeader.SignatureDetails.Date))
            {
                awbHeader.SignatureDetails.Date = DateTime.Now.ToString("dd MMM yyyy").ToUpper();
            }
        }

        /// <summary>
        /// Copies the fixed charge fields, then the eight numbered other charges into positions 0
        /// to 7 of OtherCharges, so that collection must already hold at least eight entries. Each
        /// other-charge write can fire OnOtherChargePropertyChanged; for example, writing
        /// Description runs the description lookup.
        /// </summary>
        private static void LoadCharges(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.Charges != null)
            {
                awbHeader.Charges.PrepaidWeightCharge = data.Charges.PrepaidWeightCharge;
                awbHeader.Charges.CollectWeightCharge = data.Charges.CollectWeightCharge;
                awbHeader.Charges.PrepaidValuationCharge = data.Charges.PrepaidValuationCharge;
                awbHeader.Charges.CollectValuationCharge = data.Charges.CollectValuationCharge;
                awbHeader.Charges.PrepaidTax = data.Charges.PrepaidTax;
                awbHeader.Charges.CollectTax = data.Charges.CollectTax;
                awbHeader.Charges.PrepaidTotalOtherChargesDueAgent = data.Charges.PrepaidTotalOtherChargesDueAgent;
                awbHeader.Charges.CollectTotalOtherChargesDueAgent = data.Charges.CollectTotalOtherChargesDueAgent;
                awbHeader.Charges.PrepaidTotalOtherChargesDueCarrier = data.Charges.PrepaidTotalOtherChargesDueCarrier;
                awbHeader.Charges.CollectTotalOtherChargesDueCarrier = data.Charges.CollectTotalOtherChargesDueCarrier;
                awbHeader.Charges.TotalPrepaid = data.Charges.TotalPrepaid;
                awbHeader.Charges.TotalCollect = data.Charges.TotalCollect;
                awbHeader.Charges.PrintAsAgreed = data.Charges.PrintAsAgreed;
                    
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[0], data.Charges.OtherCharge1);
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[1], data.Charges.OtherCharge2);
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[2], data.Charges.OtherCharge3);
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[3], data.Charges.OtherCharge4);
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[4], data.Charges.OtherCharge5);
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[5], data.Charges.OtherCharge6);
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[6], data.Charges.OtherCharge7);
                PopulateOtherCharges(awbHeader.Charges.OtherCharges[7], data.Charges.OtherCharge8);
            }
        }

        private void LoadRatingDetails(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.RatingDetail != null)
            {
                awbHeader.RatingDetail.RatingFreeText = data.RatingDetail.FreeText;
                awbHeader.RatingDetail.TotalPieces = data.RatingDetail.TotalPieces;
                awbHeader.RatingDetail.TotalGrossWeight = data.RatingDetail.TotalGrossWeight;
                awbHeader.RatingDetail.TotalRateLineTotal = data.RatingDetail.TotalRateLineTotal;

                var activeRatingDetails = DetermineWhichRatingDetailsArePopulated(data.RatingDetail);
                if(activeRatingDetails.Any(x => x != null))
                {
                    var lastRatingDetailIndex = -1;
                    // Scans down from index 10 to find the last populated source line. The Any
                    // check above guarantees one exists.
                    for(var i = 10; i > -1; i--)
                    {
                        if(activeRatingDetails[i] != null)
                        {
                            lastRatingDetailIndex = i;
                            break;
                        }
                    }
                    awbHeader.RatingDetail.InternalRatingLines.CollectionChanged -= OnRatingLinesCollectionChanged;
                    foreach(var ratingLine in awbHeader.RatingDetail.InternalRatingLines.ToArray())
                    {
                        awbHeader.RatingDetail.InternalRatingLines.Remove(ratingLine);
                    }
                    // AddNewRatingLine appends a fresh line with its content handler attached.
                    // LoadRatingLine then fills the last line, which is the one just added.
                    for(var i = 0; i < lastRatingDetailIndex + 1; i++)
                    {
                        AddNewRatingLine();
                        if(activeRatingDetails[i] != null)
                        {
                            LoadRatingLine(awbHeader.RatingDetail.InternalRatingLines, activeRatingDetails[i]);
                        }
                    }
                    awbHeader.RatingDetail.InternalRatingLines.CollectionChanged -= OnRatingLinesCollectionChanged;
                    awbHeader.RatingDetail.InternalRatingLines.CollectionChanged += OnRatingLinesCollectionChanged;
                }

                // Applicability flags are copied only when the source has them; otherwise the
                // model keeps its current flags.
                if(data.RatingDetail.FwbDataApplicable != null)
                {
                    awbHeader.RatingDetail.FwbDataApplicable.AccountingInformationApplicable = data.RatingDetail.FwbDataApplicable.AccountingInformationApplicable;
                    awbHeader.RatingDetail.FwbDataApplicable.AlsoNotifyDataApplicable = data.RatingDetail.FwbDataApplicable.AlsoNotifyDataApplicable;
                    awbHeader.RatingDetail.FwbDataApplicable.SpecialServiceRequestApplicable = data.RatingDetail.FwbDataApplicable.SpecialServiceRequestApplicable;
                    awbHeader.RatingDetail.FwbDataApplicable.OtherServiceInformationApplicable = data.RatingDetail.FwbDataApplicable.OtherServiceInformationApplicable;
                }
            }
        }

        /// <summary>
        /// Copies the nine special-handling codes one to one when the source has a special-handling
        /// block.
        /// </summary>
        private static void LoadSpecialHandlingInformation(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.SpecialHandling != null)
            {
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode1 = data.SpecialHandling.SpecialHandlingCode1;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode2 = data.SpecialHandling.SpecialHandlingCode2;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode3 = data.SpecialHandling.SpecialHandlingCode3;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode4 = data.SpecialHandling.SpecialHandlingCode4;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode5 = data.SpecialHandling.SpecialHandlingCode5;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode6 = data.SpecialHandling.SpecialHandlingCode6;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode7 = data.SpecialHandling.SpecialHandlingCode7;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode8 = data.SpecialHandling.SpecialHandlingCode8;
                awbHeader.SpecialHandlingCodes.SpecialHandlingCode9 = data.SpecialHandling.SpecialHandlingCode9;
            }
        }

        /// <summary>
        /// Copies the handling free text and, when present, the four applicability flags that
        /// FindFwbDataLocation reads for the handling section.
        /// </summary>
        private static void LoadHandlingInformation(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.HandlingInformation != null)
            {
                awbHeader.HandlingInformation.HandlingInformationFreeText = data.HandlingInformation.FreeText;
                if(data.HandlingInformation.FwbDataApplicable != null)
                {
                    awbHeader.HandlingInformation.FwbDataApplicable.AccountingInformationApplicable = data.HandlingInformation.FwbDataApplicable.AccountingInformationApplicable;
                    awbHeader.HandlingInformation.FwbDataApplicable.AlsoNotifyDataApplicable = data.HandlingInformation.FwbDataApplicable.AlsoNotifyDataApplicable;
                    awbHeader.HandlingInformation.FwbDataApplicable.SpecialServiceRequestApplicable = data.HandlingInformation.FwbDataApplicable.SpecialServiceRequestApplicable;
                    awbHeader.HandlingInformation.FwbDataApplicable.OtherServiceInformationApplicable = data.HandlingInformation.FwbDataApplicable.OtherServiceInformationApplicable;
                }
            }
        }

        /// <summary>
        /// The assignment order interacts with OnRoutingPropertyChanged. Each amount is written
        /// before its no-value flag, so a set flag then clears the amount. DestinationPortName is
        /// written after DestinationPort, so the stored name replaces the one just looked up. The
        /// source's RequestedFlight1 and RequestedFlight2 go to RequestedFlight and FlightDate.
        /// </summary>
        private static void LoadRoutingInformation(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.Routing != null)
            {
                awbHeader.RoutingInformation.FirstDestinationPort = data.Routing.FirstDestinationPort;
                awbHeader.RoutingInformation.DestinationPort = data.Routing.DestinationPort;
                awbHeader.RoutingInformation.FirstCarrier = data.Routing.FirstCarrier;
                awbHeader.RoutingInformation.FirstOnwardDestinationPort = data.Routing.FirstOnwardDestinationPort;
                awbHeader.RoutingInformation.FirstOnwardDestinationCarrier = data.Routing.FirstOnwardDestinationCarrier;
                awbHeader.RoutingInformation.SecondOnwardDestinationPort = data.Routing.SecondOnwardDestinationPort;
                awbHeader.RoutingInformation.SecondOnwardDestinationCarrier = data.Routing.SecondOnwardDestinationCarrier;
                awbHeader.RoutingInformation.Currency = data.Routing.Currency;
                awbHeader.RoutingInformation.WeightValuationIndicator = data.Routing.WeightValuationIndicator;
                awbHeader.RoutingInformation.OtherChargesIndicator = data.Routing.OtherChargesIndicator;
                awbHeader.RoutingInformation.ValueForCarriage = data.Routing.ValueForCarriage;
                awbHeader.RoutingInformation.NoValueDeclared = data.Routing.NoValueDeclared;
                awbHeader.RoutingInformation.ValueForCustoms = data.Routing.ValueForCustoms;
                awbHeader.RoutingInformation.NoCustomsValue = data.Routing.NoCustomsValue;
                awbHeader.RoutingInformation.DestinationPortName = data.Routing.DestinationPortName;
                awbHeader.RoutingInformation.RequestedFlight = data.Routing.RequestedFlight1;
                awbHeader.RoutingInformation.FlightDate = data.Routing.RequestedFlight2;
                awbHeader.RoutingInformation.AmountOfInsurance = data.Routing.AmountOfInsurance;
                awbHeader.RoutingInformation.NoInsuranceValue = data.Routing.NoInsuranceValue;
            }
        }

        /// <summary>
        /// Copies the accounting free text and, when present, the four applicability flags that
        /// FindFwbDataLocation checks first.
        /// </summary>
        private static void LoadAccountingInformation(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.AccountingInformation != null)
            {
                awbHeader.AccountingInformation.AccountingInformationFreeText = data.AccountingInformation.FreeText;
                if(data.AccountingInformation.FwbDataApplicable != null)
                {
                    awbHeader.AccountingInformation.FwbDataApplicable.AccountingInformationApplicable = data.AccountingInformation.FwbDataApplicable.AccountingInformationApplicable;
                    awbHeader.AccountingInformation.FwbDataApplicable.AlsoNotifyDataApplicable = data.AccountingInformation.FwbDataApplicable.AlsoNotifyDataApplicable;
                    awbHeader.AccountingInformation.FwbDataApplicable.SpecialServiceRequestApplicable = data.AccountingInformation.FwbDataApplicable.SpecialServiceRequestApplicable;
                    awbHeader.AccountingInformation.FwbDataApplicable.OtherServiceInformationApplicable = data.AccountingInformation.FwbDataApplicable.OtherServiceInformationApplicable;
                }
            }
        }

        /// <summary>
        /// Copies the consignee free text and the structured FWB address. Loaded contacts are
        /// appended to the default contact codes rather than replacing them.
        /// </summary>
        private static void LoadConsignee(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if(data.Consignee != null)
            {
                awbHeader.Consignee.NameAndAddressFreeText = data.Consignee.FreeText;
                if(data.Consignee.FwbData != null)
                {
                    awbHeader.Consignee.FwbData.Name = data.Consignee.FwbData.Name;
                    awbHeader.Consignee.FwbData.Street = data.Consignee.FwbData.Street;
                    awbHeader.Consignee.FwbData.Place = data.Consignee.FwbData.Place;
                    awbHeader.Consignee.FwbData.State = data.Consignee.FwbData.State;
                    awbHeader.Consignee.FwbData.PostCode = data.Consignee.FwbData.PostCode;
                    awbHeader.Consignee.FwbData.Country = data.Consignee.FwbData.Country;
                    awbHeader.Consignee.FwbData.Number = data.Consignee.FwbData.Number;
                    if(data.Consignee.FwbData.Contacts != null)
                    {
                        foreach(var contact in data.Consignee.FwbData.Contacts)
                        {
                            awbHeader.Consignee.FwbData.Contacts.Add(contact);
                        }
                    }
                    awbHeader.Consignee.FwbData.Contact = data.Consignee.FwbData.Contact;
                    awbHeader.Consignee.FwbData.TraderIdentifier = data.Consignee.FwbData.TraderIdentifier;
                }
            }
        }

        /// <summary>
        /// Same mapping as LoadConsignee, applied to the shipper.
        /// </summary>
        private static void LoadShipper(IAirWaybillHeader data, AwbHeaderModel awbHeader)
        {
            if (data.Shipper != null)
            {
                awbHeader.Shipper.NameAndAddressFreeText = data.Shipper.FreeText;
                if (data.Shipper.FwbData != null)
                {
                    awbHeader.Shipper.FwbData.Name = data.Shipper.FwbData.Name;
                    awbHeader.Shipper.FwbData.Street = data.Shipper.FwbData.Street;
                    awbHeader.Shipper.FwbData.Place = data.Shipper.FwbData.Place;
                    awbHeader.Shipper.FwbData.State = data.Shipper.FwbData.State;
                    awbHeader.Shipper.FwbData.PostCode = data.Shipper.FwbData.PostCode;
                    awbHeader.Shipper.FwbData.Country = data.Shipper.FwbData.Country;
                    awbHeader.Shipper.FwbData.Number = data.Shipper.FwbData.Number;
                    if(data.Shipper.FwbData.Contacts != null)
                    {
                        foreach(var contact in data.Shipper.FwbData.Contacts)
                        {
                            awbHeader.Shipper.FwbData.Contacts.Add(contact);
                        }
                    }
                    awbHeader.Shipper.FwbData.Contact = data.Shipper.FwbData.Contact;
                    awbHeader.Shipper.FwbData.TraderIdentifier = data.Shipper.FwbData.TraderIdentifier;
                }
            }
        }

        /// <summary>
        /// Copies one domain other charge into one row. Amount is written after PerKilogram, so the
        /// loaded Amount overwrites whatever the PerKilogram handler had just computed. Load
        /// recomputes per-kilogram amounts afterwards.
        /// </summary>
        private static void PopulateOtherCharges(OtherChargeModel otherChargeModel, IOtherCharge otherChargeDomain)
        {
            otherChargeModel.Description = otherChargeDomain.Description;
            otherChargeModel.Iata = otherChargeDomain.Iata;
            otherChargeModel.Due = otherChargeDomain.Due;
            otherChargeModel.PerKilogram = otherChargeDomain.PerKilogram;
            otherChargeModel.Amount = otherChargeDomain.Amount;
        }

        /// <summary>
        /// Fills the last line of the collection from a domain line. OnRatingLineContentChanged is
        /// detached during the writes, so loading does not recompute totals, change read-only
        /// flags, force unit K or append lines. Load recomputes the totals once at the end.
        /// </summary>
        private void LoadRatingLine(ObservableCollection<RatingLineModel> internalRatingLines, IRatingDetailLine ratingDetailLineDomain)
        {
            var ratingLine = internalRatingLines.Last();
            ratingLine.PropertyChanged -= OnRatingLineContentChanged;
            ratingLine.ChargableWeight = ratingDetailLineDomain.ChargableWeight;
            ratingLine.Charge = ratingDetailLineDomain.Charge;
            ratingLine.Commodity = ratingDetailLineDomain.Commodity;
            ratingLine.GrossWeight = ratingDetailLineDomain.GrossWeight;
            ratingLine.Pieces = ratingDetailLineDomain.Pieces;
            ratingLine.RatePerKilo = ratingDetailLineDomain.RatePerKilo;
            ratingLine.Total = ratingDetailLineDomain.Total;
            ratingLine.UnitOfMeasure = ratingDetailLineDomain.UnitOfMeasure;
            ratingLine.WeightClassCode = ratingDetailLineDomain.WeightClassCode;
            ratingLine.PropertyChanged += OnRatingLineContentChanged;
        }

        /// <summary>
        /// Returns an eleven-element array matching RatingDetail1 to RatingDetail11 by position.
        /// Each slot holds null where the source line is missing or has every field null.
        /// </summary>
        private static IRatingDetailLine[] DetermineWhichRatingDetailsArePopulated(IRatingDetail ratingDetail)
        {
            return new IRatingDetailLine[]
                       {
                           IsRatingDetailEmpty(ratingDetail.RatingDetail1) ? null : ratingDetail.RatingDetail1,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail2) ? null : ratingDetail.RatingDetail2,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail3) ? null : ratingDetail.RatingDetail3,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail4) ? null : ratingDetail.RatingDetail4,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail5) ? null : ratingDetail.RatingDetail5,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail6) ? null : ratingDetail.RatingDetail6,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail7) ? null : ratingDetail.RatingDetail7,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail8) ? null : ratingDetail.RatingDetail8,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail9) ? null : ratingDetail.RatingDetail9,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail10) ? null : ratingDetail.RatingDetail10,
                           IsRatingDetailEmpty(ratingDetail.RatingDetail11) ? null : ratingDetail.RatingDetail11
                       };
        }

        /// <summary>
        /// A line counts as empty only when it is null or all nine of its fields are null; the
        /// nested tests form one combined all-null check, and any non-null field returns false.
        /// Unlike IsRatingLineEmpty, an empty string here counts as content, and UnitOfMeasure is
        /// checked.
        /// </summary>
        private static bool IsRatingDetailEmpty(IRatingDetailLine ratingDetail)
        {
            if (ratingDetail == null)
            {
                return true;
            }
            if (ratingDetail.ChargableWeight == null)
            {
                if (ratingDetail.Charge == null && ratingDetail.Commodity == null)
                {
                    if (ratingDetail.GrossWeight == null && ratingDetail.Pieces == null)
                    {
                        if (ratingDetail.RatePerKilo == null)
                        {
                            if (ratingDetail.Total == null)
                            {
                                if (ratingDetail.UnitOfMeasure == null)
                                {
                                    return ratingDetail.WeightClassCode == null;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the current models back into the supplied domain header through
        /// MapToDomainObject. The entity provider and lookup service are passed straight through.
        /// </summary>
        public void Save(IAirWaybillHeader airWaybillHeader, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            AwbHeader.MapToDomainObject(airWaybillHeader, domainEntitiesProvider, lookupService);
        }

        /// <summary>
        /// A new rate-line total changes the weight charge, so the header charges are recalculated.
        /// </summary>
        private void OnRatingDetailPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == Utilities.GetMemberName<RatingDetailModel>(x => x.TotalRateLineTotal))
            {
                RecalculateCharges();
            }
        }

#region Rating Line Section

        /// <summary>
        /// Creates the shared remove command and attaches the collection handler before adding the
        /// first line. That first addition therefore runs OnRatingLinesCollectionChanged and gets
        /// dirty tracking. A newly constructed view model starts with one blank line.
        /// </summary>
        private void SetupRatingLines()
        {
            m_RemoveRatingLineCommand = new CommandHandler(OnRemoveRatingLineCommandExecute);
            ((INotifyCollectionChanged)AwbHeader.RatingDetail.RatingLines).CollectionChanged += OnRatingLinesCollectionChanged;
            AddNewRatingLine();
        }

        /// <summary>
        /// Runs on any change to the rating-line collection. The flag blocks AddNewRatingLine while
        /// the notifications raised here are handled. The free-text area height is 325 minus 25 per
        /// line, so three lines leave 250 and eleven leave 50. Lines are then revalidated, totals
        /// and per-kilogram charges recomputed, SetDirty detached from removed lines, and dirty
        /// tracking rebound over the rating detail to cover added lines.
        /// </summary>
        private void OnRatingLinesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            m_RatingLinesCollectionChanged = true;
            AwbHeader.RatingDetail.RatingFreeTextMaxHeight = 325 - (AwbHeader.RatingDetail.RatingLines.Count * 25);
            RevalidateAllRatingLineDetails();
            RecalculateRatingLineTotals();
            RecalculateAllOtherChargeAmounts();
            if(e.OldItems != null)
            {
                foreach(var item in e.OldItems)
                {
                    ((RatingLineModel)item).PropertyChanged -= SetDirty;
                }
            }
            BindIsDirty(AwbHeader.RatingDetail, SetDirty);
            m_RatingLinesCollectionChanged = false;
        }

        /// <summary>
        /// Re-raises Pieces on every line. With OnRatingLineContentChanged attached, each
        /// notification re-sums the pieces and reruns the read-only rules for that line. The guard
        /// flag set by the collection handler keeps these notifications from appending lines.
        /// </summary>
        private void RevalidateAllRatingLineDetails()
        {
            foreach(var ratingLine in AwbHeader.RatingDetail.RatingLines)
            {
                ratingLine.ManualRaisePropertyChanged(ratingLine.GetMemberName(x => x.Pieces));
            }
        }

        /// <summary>
        /// Per-line handler. The first block updates values that depend on the changed property:
        /// sums, the first line's chargeable weight, the line total, per-kilogram charges and
        /// paired notifications. Then, for any property except UnitOfMeasure, the line's read-only
        /// flags are recomputed and the first line's unit is forced to K. A blank line is appended
        /// when this is the last line, it has content and it is not at index 10, which caps
        /// automatic growth at eleven lines.
        /// </summary>
        private void OnRatingLineContentChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == Utilities.GetMemberName<RatingLineModel>(x => x.Pieces))
            {
                SumRatingLinePieces();
            }
            else if(e.PropertyName == Utilities.GetMemberName<RatingLineModel>(x => x.GrossWeight))
            {
                DefaultValuesWhenGrossWeightChanged(sender as RatingLineModel);
                SumRatingLineGrossWeight();
                RaiseRatingLineCrossFieldValidationForChargableAndGrossWeight(sender as RatingLineModel);
            }
            else if(e.PropertyName == Utilities.GetMemberName<RatingLineModel>(x => x.Total))
            {
                SumRatingLineTotal();
            }
            else if(e.PropertyName == Utilities.GetMemberName<RatingLineModel>(x => x.ChargableWeight))
            {
                RecalculateRatingLineTotal(sender as RatingLineModel);
                RecalculateAllOtherChargeAmounts();
                RaiseRatingLineCrossFieldValidationForChargableAndGrossWeight(sender as RatingLineModel);
            }
            else if(e.PropertyName == Utilities.GetMemberName<RatingLineModel>(x => x.RatePerKilo))
            {
                RecalculateRatingLineTotal(sender as RatingLineModel);
                RaiseRatingLineCrossFieldValidationForClassAndRatePerKilo(sender as RatingLineModel);
            }
            else if(e.PropertyName == Utilities.GetMemberName<RatingLineModel>(x => x.Charge))
            {
                RecalculateRatingLineTotal(sender as RatingLineModel);
            }
            else if (e.PropertyName == Utilities.GetMemberName<RatingLineModel>(x => x.WeightClassCode))
            {
                RaiseRatingLineCrossFieldValidationForClassAndRatePerKilo(sender as RatingLineModel);
            }
            // A UnitOfMeasure change skips everything below, so the read-only rules and line
            // appending are driven only by the other fields.
            if (e.PropertyName != Utilities.GetMemberName<RatingLineModel>(x => x.UnitOfMeasure))
            {
                var ratingLine = sender as RatingLineModel;
                if (ratingLine == null)
                {
                    return;
                }
                // The three rule methods record their decisions on a fresh RatingLineModel used
                // only as scratch. The real line's read-only flags are then replaced as a set
                // rather than built up from earlier edits.
                var tempRatingLine = new RatingLineModel();
                UpdateRatingLineBasedOnClass(ratingLine, tempRatingLine);
                UpdateRatingLineBasedOnClassAndCharge(ratingLine, tempRatingLine);
                UpdateRatingLineBasedOnCommodity(ratingLine, tempRatingLine);
                // Detached because UpdateRatingLineReadOnly clears fields that become read-only
                // and the unit is set below. Those writes must not re-enter this handler.
                ratingLine.PropertyChanged -= OnRatingLineContentChanged;
                UpdateRatingLineReadOnly(ratingLine, tempRatingLine);
                var index = AwbHeader.RatingDetail.RatingLines.IndexOf(ratingLine);
                if(index == 0)
                {
                    ratingLine.UnitOfMeasure = "K";
                }
                ratingLine.PropertyChanged += OnRatingLineContentChanged;

                if(index != 10)
                {
                    // Count - 1 <= index holds only for the last line, so editing an earlier line
                    // never appends.
                    if(AwbHeader.RatingDetail.RatingLines.Count - 1 <= index)
                    {
                        // IsRatingLineEmpty ignores UnitOfMeasure, so the K written on the first
                        // line does not by itself count as content or add a line.
                        if(!IsRatingLineEmpty(ratingLine))
                        {
                            AddNewRatingLine();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-raises chargeable and gross weight together with this handler detached. Both fields
        /// are notified without re-entering the ChargableWeight or GrossWeight branches.
        /// </summary>
        private void RaiseRatingLineCrossFieldValidationForChargableAndGrossWeight(RatingLineModel ratingLineModel)
        {
            ratingLineModel.PropertyChanged -= OnRatingLineContentChanged;
            ratingLineModel.ManualRaisePropertyChanged(
                Utilities.GetMemberName<RatingLineModel>(x => x.ChargableWeight),
                Utilities.GetMemberName<RatingLineModel>(x => x.GrossWeight));
            ratingLineModel.PropertyChanged += OnRatingLineContentChanged;
        }

        /// <summary>
        /// Same pattern as above, applied to weight class and rate per kilo.
        /// </summary>
        private void RaiseRatingLineCrossFieldValidationForClassAndRatePerKilo(RatingLineModel ratingLineModel)
        {
            ratingLineModel.PropertyChanged -= OnRatingLineContentChanged;
            ratingLineModel.ManualRaisePropertyChanged(
                Utilities.GetMemberName<RatingLineModel>(x => x.WeightClassCode),
                Utilities.GetMemberName<RatingLineModel>(x => x.RatePerKilo));
            ratingLineModel.PropertyChanged += OnRatingLineContentChanged;
        }

        /// <summary>
        /// Only the first line copies its gross weight into the chargeable weight, even if a
        /// chargeable weight was already entered. Other lines and a null sender are ignored. The
        /// write goes through the setter, so it can trigger the handler's ChargableWeight branch.
        /// </summary>
        private void DefaultValuesWhenGrossWeightChanged(RatingLineModel ratingLine)
        {
            if (ratingLine == null)
            {
                return;
            }
            if (AwbHeader.RatingDetail.InternalRatingLines.IndexOf(ratingLine) != 0)
            {
                return;
            }
            ratingLine.ChargableWeight = ratingLine.GrossWeight;
        }

        /// <summary>
        /// A total is derived only when a chargeable weight is present and exactly one pricing
        /// input is set. Example: weight 100 and rate 2.5 with no charge give 250. Weight 100 and
        /// charge 80 with no rate give 80. Both rate and charge set, or no weight, give null. The
        /// total is written through the setter, so the handler's Total branch can then re-sum the
        /// totals.
        /// </summary>
        private void RecalculateRatingLineTotal(RatingLineModel ratingLine)
        {
            if (ratingLine == null)
            {
                return;
            }
            if (ratingLine.ChargableWeight != null 
                && ratingLine.RatePerKilo != null 
                && ratingLine.Charge == null)
            {
                ratingLine.Total = ratingLine.ChargableWeight * ratingLine.RatePerKilo;
            }
            else if (ratingLine.ChargableWeight != null
                     && ratingLine.Charge != null
                     && ratingLine.RatePerKilo == null)
            {
                ratingLine.Total = ratingLine.Charge;
            }
            else
            {
                ratingLine.Total = null;
            }
        }

        /// <summary>
        /// Refreshes all three rating totals together. Used after load, after line removal and on
        /// collection changes.
        /// </summary>
        private void RecalculateRatingLineTotals()
        {
            SumRatingLinePieces();
            SumRatingLineGrossWeight();
            SumRatingLineTotal();
        }

        /// <summary>
        /// Adds the non-null line totals and passes the sum through NullIfZero before storing it.
        /// The store can reach OnRatingDetailPropertyChanged, which recalculates the header
        /// charges.
        /// </summary>
        private void SumRatingLineTotal()
        {
            var sum = AwbHeader.RatingDetail.RatingLines.Where(x=> x.Total != null).Sum(x => x.Total).NullIfZero();
            AwbHeader.RatingDetail.TotalRateLineTotal = sum;
        }

        /// <summary>
        /// Same pattern as SumRatingLineTotal, applied to gross weight.
        /// </summary>
        private void SumRatingLineGrossWeight()
        {
            var sum = AwbHeader.RatingDetail.RatingLines.Where(x => x.GrossWeight != null).Sum(x => x.GrossWeight).NullIfZero();
            AwbHeader.RatingDetail.TotalGrossWeight = sum;
        }

        /// <summary>
        /// Pieces is text, so only entries starting with a numeric character are counted, and each
        /// is parsed separately. Example: 12, 3A and A3 give 12 + 0 = 12. 3A starts with a digit
        /// but fails to parse, and A3 is filtered out. The sum is stored directly, without
        /// NullIfZero.
        /// </summary>
        private void SumRatingLinePieces()
        {
            AwbHeader.RatingDetail.TotalPieces =
                AwbHeader.RatingDetail.RatingLines.Where(x => !string.IsNullOrEmpty(x.Pieces) && char.IsNumber(x.Pieces[0])).Sum(x => ParsePieces(x.Pieces));
        }

        /// <summary>
        /// Returns 0 for text that int.TryParse rejects, including values too large for an int.
        /// </summary>
        private static int ParsePieces(string pieces)
        {
            int value;
            return int.TryParse(pieces, out value) ? value : 0;
        }

        /// <summary>
        /// Removes the given line, except that a sole remaining first line is cleared instead, so
        /// the table never becomes empty. The collection handler is detached during removal, so
        /// none of its work runs. Instead, the new first line is set back to unit K and totals,
        /// per-kilogram charges and header charges are recomputed here. A parameter that is not a
        /// rating line is ignored.
        /// </summary>
        private void OnRemoveRatingLineCommandExecute(object obj)
        {
            var ratingLine = obj as RatingLineModel;
            if(ratingLine == null)
            {
                return;
            }
            if(AwbHeader.RatingDetail.RatingLines.IndexOf(ratingLine) == 0)
            {
                if(AwbHeader.RatingDetail.RatingLines.Count == 1)
                {
                    ClearRatingLine(ratingLine);
                    return;
                }
            }
            ((INotifyCollectionChanged)AwbHeader.RatingDetail.RatingLines).CollectionChanged -= OnRatingLinesCollectionChanged;
            ratingLine.PropertyChanged -= OnRatingLineContentChanged;
            AwbHeader.RatingDetail.InternalRatingLines.Remove(ratingLine);
            ((INotifyCollectionChanged)AwbHeader.RatingDetail.RatingLines).CollectionChanged += OnRatingLinesCollectionChanged;
                
            if(AwbHeader.RatingDetail.RatingLines.Any())
            {
                AwbHeader.RatingDetail.RatingLines[0].UnitOfMeasure = "K";
            }

            RecalculateRatingLineTotals();
            RecalculateAllOtherChargeAmounts();
            RecalculateCharges();
        }

        /// <summary>
        /// Clears every field through its setter. OnRatingLineContentChanged is still attached, so
        /// each write can run that handler and re-sum the totals as the values are cleared.
        /// </summary>
        private void ClearRatingLine(RatingLineModel ratingLine)
        {
            ratingLine.Pieces = null;
            ratingLine.GrossWeight = null;
            ratingLine.UnitOfMeasure = null;
            ratingLine.WeightClassCode = null;
            ratingLine.Commodity = null;
            ratingLine.ChargableWeight = null;
            ratingLine.RatePerKilo = null;
            ratingLine.Charge = null;
            ratingLine.Total = null;
        }

        /// <summary>
        /// Appends a blank line wired to the content handler and the shared remove command. Does
        /// nothing while OnRatingLinesCollectionChanged is running, which stops notifications
        /// raised there from adding lines.
        /// </summary>
        private void AddNewRatingLine()
        {
            if(m_RatingLinesCollectionChanged)
            {
                return;
            }
            var newRatingLine = new RatingLineModel();
            newRatingLine.PropertyChanged += OnRatingLineContentChanged;
            newRatingLine.RemoveRatingLineCommand = m_RemoveRatingLineCommand;
            AwbHeader.RatingDetail.InternalRatingLines.Add(newRatingLine);
        }

        /// <summary>
        /// Treats a null or empty class and commodity as blank and ignores UnitOfMeasure; every
        /// other field must be null.
        /// </summary>
        private bool IsRatingLineEmpty(RatingLineModel ratingLine)
        {
            return (ratingLine.Pieces == null
                && ratingLine.GrossWeight == null
                && string.IsNullOrEmpty(ratingLine.WeightClassCode)
                && string.IsNullOrEmpty(ratingLine.Commodity)
                && ratingLine.ChargableWeight == null
                && ratingLine.RatePerKilo == null
                && ratingLine.Charge == null
                && ratingLine.Total == null);
        }

        /// <summary>
        /// Copies the scratch flags onto the real line and clears any field that becomes read-only,
        /// so no value stays in a locked field. Fields not locked become editable again. Example:
        /// after class E, pieces, gross weight and charge are emptied and locked.
        /// </summary>
        private void UpdateRatingLineReadOnly(RatingLineModel ratingLine, RatingLineModel tempRatingLine)
        {
            if(tempRatingLine.PiecesReadOnly)
            {
                ratingLine.PiecesReadOnly = true;
                ratingLine.Pieces = null;
            }
            else
            {
                ratingLine.PiecesReadOnly = false;
            }
            if(tempRatingLine.GrossWeightReadOnly)
            {
                ratingLine.GrossWeightReadOnly = true;
                ratingLine.GrossWeight = null;
            }
            else
            {
                ratingLine.GrossWeightReadOnly = false;
            }
            if(tempRatingLine.CommodityReadOnly)
            {
                ratingLine.CommodityReadOnly = true;
                ratingLine.Commodity = null;
            }
            else
            {
                ratingLine.CommodityReadOnly = false;
            }
            if(tempRatingLine.RatePerKiloReadOnly)
            {
                ratingLine.RatePerKiloReadOnly = true;
                ratingLine.RatePerKilo = null;
            }
            else
            {
                ratingLine.RatePerKiloReadOnly = false;
            }
            if(tempRatingLine.ChargeReadOnly)
            {
                ratingLine.ChargeReadOnly = true;
                ratingLine.Charge = null;
            }
            else
            {
                ratingLine.ChargeReadOnly = false;
            }
        }

        /// <summary>
        /// Applies only to class U. With both charge and rate present, nothing is locked. With only
        /// a charge, the rate is locked; with only a rate, the charge is locked. With neither, both
        /// stay open.
        /// </summary>
        private void UpdateRatingLineBasedOnClassAndCharge(RatingLineModel realRatingLine, RatingLineModel tempRatingLine)
        {
            if(string.IsNullOrEmpty(realRatingLine.WeightClassCode))
            {
                return;
            }
            if(realRatingLine.WeightClassCode == "U")
            {
                if(realRatingLine.Charge != null && realRatingLine.RatePerKilo != null)
                {
                    return;
                }
                if(realRatingLine.Charge != null)
                {
                    tempRatingLine.RatePerKiloReadOnly = true;
                }
                else if(realRatingLine.RatePerKilo != null)
                {
                    tempRatingLine.ChargeReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Commodity codes starting with Q lock the charge; those starting with M lock the rate per
        /// kilo. Skipped when the class has already locked the commodity (class M), because
        /// UpdateRatingLineReadOnly then clears the commodity.
        /// </summary>
        private void UpdateRatingLineBasedOnCommodity(RatingLineModel realRatingLine, RatingLineModel tempRatingLine)
        {
            if(string.IsNullOrEmpty(realRatingLine.Commodity))
            {
                return;
            }
            if(tempRatingLine.CommodityReadOnly)
            {
                return;
            }
            if(realRatingLine.Commodity.StartsWith("Q"))
            {
                tempRatingLine.ChargeReadOnly = true;
            }
            else if(realRatingLine.Commodity.StartsWith("M"))
            {
                tempRatingLine.RatePerKiloReadOnly = true;
            }
        }

        /// <summary>
        /// Maps a weight class code to the fields it locks. B locks the rate per kilo. E locks
        /// pieces, gross weight and charge. M locks commodity and rate. S, C, K, N and Q each lock
        /// the charge. B is tested in its own if, outside the else chain. Any other code locks
        /// nothing.
        /// </summary>
        private void UpdateRatingLineBasedOnClass(RatingLineModel realRatingLine, RatingLineModel tempRatingLine)
        {
            if(string.IsNullOrEmpty(realRatingLine.WeightClassCode))
            {
                return;
            }
            if(realRatingLine.WeightClassCode == "B")
            {
                tempRatingLine.RatePerKiloReadOnly = true;
            }
            if(realRatingLine.WeightClassCode == "E")
            {
                tempRatingLine.PiecesReadOnly = true;
                tempRatingLine.GrossWeightReadOnly = true;
                tempRatingLine.ChargeReadOnly = true;
            }
            else if(realRatingLine.WeightClassCode == "M")
            {
                tempRatingLine.CommodityReadOnly = true;
                tempRatingLine.RatePerKiloReadOnly = true;
            }
            else if(realRatingLine.WeightClassCode == "S")
            {
                tempRatingLine.ChargeReadOnly = true;
            }
            else if(new[] { "C", "K", "N", "Q" }.Contains(realRatingLine.WeightClassCode))
            {
                tempRatingLine.ChargeReadOnly = true;
            }
        }
#endregion

#region Popup Logic

        /// <summary>
        /// Only one handler is attached here; OnPopupPropertyChanged handles keeping popups
        /// exclusive.
        /// </summary>
        private void SetupPopups()
        {
            Popups.PropertyChanged += OnPopupPropertyChanged;
        }

        /// <summary>
        /// Keeps at most one popup open. With none open, the remembered popup resets to None; with
        /// one open, it is remembered. With several, the one that differs from the remembered popup
        /// is treated as just opened and kept. All others are closed with this handler detached so
        /// the closing writes do not re-enter it. Example: Shipper is open and Consignee is opened,
        /// so Consignee is kept and Shipper closed.
        /// </summary>
        private void OnPopupPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var selectedPopups = GetSelectedPopups();
            if(selectedPopups.Any() == false)
            {
                m_LastSelectedPopup = SelectedPopup.None;
                return;
            }
            if(selectedPopups.Count == 1)
            {
                m_LastSelectedPopup = selectedPopups[0];
                return;
            }

            Popups.PropertyChanged -= OnPopupPropertyChanged;
            m_LastSelectedPopup = selectedPopups.Except(new[] { m_LastSelectedPopup }).First();     
            foreach(var selectedPopup in selectedPopups)
            {
                if(m_LastSelectedPopup == selectedPopup)
                {
                    continue;
                }
                switch(selectedPopup)
                {
                    case SelectedPopup.Shipper:
                        Popups.ShipperPopupVisible = false;
                        break;
                    case SelectedPopup.Consignee:
                        Popups.ConsigneePopupVisible = false;
                        break;
                    case SelectedPopup.Accounting:
                        Popups.AccountingPopupVisible = false;
                        break;
                    case SelectedPopup.Handling:
                        Popups.HandlingPopupVisible = false;
                        break;
                    case SelectedPopup.RatingLine:
                        Popups.RatingLinePopupVisible = false;
                        break;
                    case SelectedPopup.IssuingCarrierAgentDetail:
                        Popups.IssuingCarrierAgentDetailPopupVisible = false;
                        break;
                }
            }
            Popups.PropertyChanged += OnPopupPropertyChanged;
        }

        /// <summary>
        /// Lists the visible popups in a fixed order: shipper, consignee, accounting, handling,
        /// rating line, issuing carrier agent detail. When None is remembered and several are
        /// visible, this order decides which popup is kept.
        /// </summary>
        private IList<SelectedPopup> GetSelectedPopups()
        {
            IList<SelectedPopup> selectedPopups = new List<SelectedPopup>();
            if(Popups.ShipperPopupVisible)
            {
                selectedPopups.Add(SelectedPopup.Shipper);
            }
            if(Popups.ConsigneePopupVisible)
            {
                selectedPopups.Add(SelectedPopup.Consignee);
            }
            if(Popups.AccountingPopupVisible)
            {
                selectedPopups.Add(SelectedPopup.Accounting);
            }
            if(Popups.HandlingPopupVisible)
            {
                selectedPopups.Add(SelectedPopup.Handling);
            }
            if(Popups.RatingLinePopupVisible)
            {
                selectedPopups.Add(SelectedPopup.RatingLine);
            }
            if (Popups.IssuingCarrierAgentDetailPopupVisible)
            {
                selectedPopups.Add(SelectedPopup.IssuingCarrierAgentDetail);
            }
            return selectedPopups;
        }

#endregion

#region Charge Calculations

        /// <summary>
        /// Any unlock toggle recalculates the charges, since it changes which fields are editable
        /// and computed. After that, every change except one to TotalCollect or TotalPrepaid
        /// refreshes the totals. Excluding those two stops the totals' own writes from looping back
        /// here.
        /// </summary>
        private void OnChargesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == Utilities.GetMemberName<ChargesModel>(x => x.WeightChargeUnlocked))
            {
                RecalculateCharges();
            }
            else if(e.PropertyName == Utilities.GetMemberName<ChargesModel>(x => x.ValuationChargeUnlocked))
            {
                RecalculateCharges();
            }
            else if(e.PropertyName == Utilities.GetMemberName<ChargesModel>(x => x.TaxUnlocked))
            {
                RecalculateCharges();
            }
            else if(e.PropertyName == Utilities.GetMemberName<ChargesModel>(x => x.TotalOtherChargesDueAgentUnlocked))
            {
                RecalculateCharges();
            }
            else if(e.PropertyName == Utilities.GetMemberName<ChargesModel>(x => x.TotalOtherChargesDueCarrierUnlocked))
            {
                RecalculateCharges();
            }
            else if(e.PropertyName == Utilities.GetMemberName<ChargesModel>(x => x.TotalUnlocked))
            {
                RecalculateCharges();
            }
            if(e.PropertyName != Utilities.GetMemberName<ChargesModel>(x => x.TotalCollect))
            {
                if(e.PropertyName != Utilities.GetMemberName<ChargesModel>(x => x.TotalPrepaid))
                {
                    RecalculateChargeTotals();
                }
            }
        }

        /// <summary>
        /// The order matters: editability first, then the side not selected by each indicator is
        /// cleared, then the locked values on the selected side are computed.
        /// </summary>
        private void RecalculateCharges()
        {
            RecalculateChargesEditability();
            ClearOutReadOnlyChargeValuesWhichAreNotApplicable();
            CalculateCharges();
        }

        /// <summary>
        /// Sums each side's five charges, counting nulls as 0, and stores each sum through
        /// NullIfZero. Example: a prepaid weight charge of 250, tax of 10 and agent charges of 60
        /// give a prepaid total of 320. When the total is unlocked, it is left to the user and not
        /// overwritten.
        /// </summary>
        private void RecalculateChargeTotals()
        {
            if(AwbHeader.Charges.TotalUnlocked)
            {
                return;
            }

            var prepaidTotal = ((AwbHeader.Charges.PrepaidWeightCharge ?? 0) +
                                (AwbHeader.Charges.PrepaidValuationCharge ?? 0) +
                                (AwbHeader.Charges.PrepaidTax ?? 0) +
                                (AwbHeader.Charges.PrepaidTotalOtherChargesDueAgent ?? 0) +
                                (AwbHeader.Charges.PrepaidTotalOtherChargesDueCarrier ?? 0)).NullIfZero();
            var collectTotal = ((AwbHeader.Charges.CollectWeightCharge ?? 0) +
                                (AwbHeader.Charges.CollectValuationCharge ?? 0) +
                                (AwbHeader.Charges.CollectTax ?? 0) +
                                (AwbHeader.Charges.CollectTotalOtherChargesDueAgent ?? 0) +
                                (AwbHeader.Charges.CollectTotalOtherChargesDueCarrier ?? 0)).NullIfZero();
            AwbHeader.Charges.TotalPrepaid = prepaidTotal;
            AwbHeader.Charges.TotalCollect = collectTotal;
        }

        /// <summary>
        /// Fills computed charges on the side each indicator selects. The weight indicator sends
        /// the rate-line total to the prepaid or collect weight charge. The other-charges indicator
        /// sends the AGENT and CARRIER sums to the prepaid or collect totals. Unlocked fields are
        /// skipped, and valuation and tax are not computed here.
        /// </summary>
        private void CalculateCharges()
        {
            var wt = AwbHeader.RoutingInformation.WeightValuationIndicator;
            var oth = AwbHeader.RoutingInformation.OtherChargesIndicator;
            
            if(AwbHeader.Charges.WeightChargeUnlocked == false)
            {
                if(wt)
                {
                    AwbHeader.Charges.PrepaidWeightCharge = AwbHeader.RatingDetail.TotalRateLineTotal;
                }
                else
                {
                    AwbHeader.Charges.CollectWeightCharge = AwbHeader.RatingDetail.TotalRateLineTotal;
                }
            }
            if(oth)
            {
                if(AwbHeader.Charges.TotalOtherChargesDueAgentUnlocked == false)
                {
                    AwbHeader.Charges.PrepaidTotalOtherChargesDueAgent = SumOtherChargeAmounts("AGENT");
                }
                if(AwbHeader.Charges.TotalOtherChargesDueCarrierUnlocked == false)
                {
                    AwbHeader.Charges.PrepaidTotalOtherChargesDueCarrier = SumOtherChargeAmounts("CARRIER");
                }
            }
            else
            {
                if(AwbHeader.Charges.TotalOtherChargesDueAgentUnlocked == false)
                {
                    AwbHeader.Charges.CollectTotalOtherChargesDueAgent = SumOtherChargeAmounts("AGENT");
                }
                if(AwbHeader.Charges.TotalOtherChargesDueCarrierUnlocked == false)
                {
                    AwbHeader.Charges.CollectTotalOtherChargesDueCarrier = SumOtherChargeAmounts("CARRIER");
                }
            }
        }

        /// <summary>
        /// Sums Amount over the other charges whose Due equals the given value, ignoring case, and
        /// passes the sum through NullIfZero. Charges with no amount or a different Due are
        /// skipped.
        /// </summary>
        private decimal? SumOtherChargeAmounts(string due)
        {
            return AwbHeader.Charges.OtherCharges.Where(x => x.Amount != null 
                && due.Equals(x.Due, StringComparison.InvariantCultureIgnoreCase)).Sum(x => x.Amount).NullIfZero();
        }

        /// <summary>
        /// Clears the side each indicator does not select. With the weight indicator set, collect
        /// weight, valuation and tax are cleared; otherwise the prepaid ones are. The other-charges
        /// indicator does the same for the agent and carrier totals. Unlock flags are not
        /// consulted, so entered values on the unselected side are cleared too.
        /// </summary>
        private void ClearOutReadOnlyChargeValuesWhichAreNotApplicable()
        {
            var wtValuationIndictor = AwbHeader.RoutingInformation.WeightValuationIndicator;
            var otherChargeIndicator = AwbHeader.RoutingInformation.OtherChargesIndicator;
            
            if(wtValuationIndictor)
            {
                AwbHeader.Charges.CollectWeightCharge = null;
                AwbHeader.Charges.CollectValuationCharge = null;
                AwbHeader.Charges.CollectTax = null;
            }
            else
            {
                AwbHeader.Charges.PrepaidWeightCharge = null;
                AwbHeader.Charges.PrepaidValuationCharge = null;
                AwbHeader.Charges.PrepaidTax = null;
            }

            if(otherChargeIndicator)
            {
                AwbHeader.Charges.CollectTotalOtherChargesDueAgent = null;
                AwbHeader.Charges.CollectTotalOtherChargesDueCarrier = null;
            }
            else
            {
                AwbHeader.Charges.PrepaidTotalOtherChargesDueAgent = null;
                AwbHeader.Charges.PrepaidTotalOtherChargesDueCarrier = null;
            }
        }

        /// <summary>
        /// Each prepaid field is editable only when its indicator is set and the field is unlocked.
        /// Each collect field is editable only when the indicator is clear and the field is
        /// unlocked. The totals combine both indicators: the prepaid total is editable unless both
        /// are clear, and the collect total unless both are set. Example: weight set and other
        /// charges clear, with totals unlocked, makes both totals editable.
        /// </summary>
        private void RecalculateChargesEditability()
        {
            bool weight = AwbHeader.RoutingInformation.WeightValuationIndicator;
            bool agent = AwbHeader.RoutingInformation.OtherChargesIndicator;
            var bothEnabled = weight && agent;
            var bothDisabled = !weight && !agent;
            AwbHeader.Charges.PrepaidWeightChargeEnabled = (weight && AwbHeader.Charges.WeightChargeUnlocked);
            AwbHeader.Charges.CollectWeightChargeEnabled = (!weight && AwbHeader.Charges.WeightChargeUnlocked);
            AwbHeader.Charges.PrepaidValuationChargeEnabled = (weight && AwbHeader.Charges.ValuationChargeUnlocked);
            AwbHeader.Charges.CollectValuationChargeEnabled = (!weight && AwbHeader.Charges.ValuationChargeUnlocked);
            AwbHeader.Charges.PrepaidTaxEnabled = (weight && AwbHeader.Charges.TaxUnlocked);
            AwbHeader.Charges.CollectTaxEnabled = (!weight && AwbHeader.Charges.TaxUnlocked);
            AwbHeader.Charges.PrepaidTotalOtherChargesDueAgentEnabled = (agent && AwbHeader.Charges.TotalOtherChargesDueAgentUnlocked);
            AwbHeader.Charges.CollectTotalOtherChargesDueAgentEnabled = (!agent && AwbHeader.Charges.TotalOtherChargesDueAgentUnlocked);
            AwbHeader.Charges.PrepaidTotalOtherChargesDueCarrierEnabled = (agent && AwbHeader.Charges.TotalOtherChargesDueCarrierUnlocked);
            AwbHeader.Charges.CollectTotalOtherChargesDueCarrierEnabled = (!agent && AwbHeader.Charges.TotalOtherChargesDueCarrierUnlocked);
            AwbHeader.Charges.PrepaidTotalEnabled = (!bothDisabled && AwbHeader.Charges.TotalUnlocked);
            AwbHeader.Charges.CollectTotalEnabled = (!bothEnabled && AwbHeader.Charges.TotalUnlocked);
        }
#endregion

#region INotifyPropertyChanged and Types

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Identifies the popups tracked by OnPopupPropertyChanged; None means no popup is
        /// remembered as open.
        /// </summary>
        private enum SelectedPopup
        {
            None,
            Shipper,
            Consignee,
            Accounting,
            Handling,
            RatingLine,
            IssuingCarrierAgentDetail
        }
#endregion
    }
}
