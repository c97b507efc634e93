/*
 * Holds the WPF commands that the air waybill editor binds to, and sends each one to a handler
 * that calls a lookup function supplied from outside through the public Func properties. The field
 * lookups read the current bound value of the calling control through reflection on its
 * BindingExpression. They pass that value, with the control's DataContext, to the supplied
 * function, and when the result has UpdateSource set they write the result back in upper case.
 * Other handlers append looked-up text or dimension text to the free-text fields of the section
 * models, wrapping or capping it on the way. The copy handlers take FWB message detail (addresses,
 * free text and accounting lines) and write it into the matching AWB fields, chosen by control
 * identifier and print location. Apart from the command and delegate properties the class keeps no
 * state, so each handler needs its matching delegate assigned before its command fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Input;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel.LookupClasses;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Controls.Wpf.Behaviours;
using CYRETIX.Sequoia.Controls.Wpf.Lookup;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel
{
    /// <summary>
    /// The view binds to the ICommand properties, and the owner supplies the data access through
    /// the Func properties. The constructor links the two by creating one CommandHandler per
    /// command.
    /// </summary>
    public class ViewModelCommands : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the command properties. The constructor fills them through the
        /// property setters, so each assignment also raises PropertyChanged.
        /// </summary>
        private ICommand m_LookupCountryCommand;
        private ICommand m_LookupShipperNameAndAddressCommand;
        private ICommand m_LookupConsigneeNameAndAddressCommand;
        private ICommand m_CopyDetailToAwbCommand;
        private ICommand m_LookupShipperFreeTextAddressCommand;
        private ICommand m_LookupConsigneeFreeTextAddressCommand;
        private ICommand m_LookupSpecialHandlingCodeCommand;
        private ICommand m_LookupCurrencyCommand;
        private ICommand m_LookupUnLocationCommand;
        private ICommand m_LookupNotifyNameAndAddressCommand;
        private ICommand m_LookupAirCarrierCommand;
        private ICommand m_LookupIataCodeCommand;
        private ICommand m_ClearChargeLineCommand;
        private ICommand m_ShowFwbDataCommand;
        private ICommand m_LookupOtherChargeByDescriptionCommand;
        private ICommand m_GetOtherChargeByDescriptionCommand;
        private ICommand m_LookupAirCarrierFwbRequirementCommand;
        private ICommand m_AirwayBillTextByNameCommand;
        private ICommand m_AirWayBillTextFromNatureAndQuantityOfGoodsCommand;
        private ICommand m_LookupAirWayBillTextFromAccountingInformationCommand;
        private ICommand m_LookupAirWayBillTextFromHandlingInformationCommand;
        private ICommand m_LookupAirWayBillTextFromRatingDetailCommand;
        private ICommand m_AddDimensionsToNatureAndQuantityOfGoodsCommand;
        private ICommand m_AddDimensionsToMultiPurposeFwbDataCommand;

        /// <summary>
        /// Every command property follows this pattern: the setter stores the command and raises
        /// PropertyChanged, so a view bound to the property picks up a replacement command assigned
        /// after binding.
        /// </summary>
        public ICommand ShowFwbDataCommand
        {
            get
            {
                return m_ShowFwbDataCommand;
            }
            set
            {
                m_ShowFwbDataCommand = value;
                RaisePropertyChanged("ShowFwbDataCommand");
            }
        }

        public ICommand ClearChargeLineCommand
        {
            get
            {
                return m_ClearChargeLineCommand;
            }
            set
            {
                m_ClearChargeLineCommand = value;
                RaisePropertyChanged("ClearChargeLineCommand");
            }
        }

        public ICommand LookupIataCodeCommand
        {
            get
            {
                return m_LookupIataCodeCommand;
            }
            set
            {
                m_LookupIataCodeCommand = value;
                RaisePropertyChanged("LookupIataCodeCommand");
            }
        }

        public ICommand LookupAirCarrierCommand
        {
            get
            {
                return m_LookupAirCarrierCommand;
            }
            set
            {
                m_LookupAirCarrierCommand = value;
                RaisePropertyChanged("LookupAirCarrierCommand");
            }
        }
        public ICommand LookupNotifyNameAndAddressCommand
        {
            get
            {
                return m_LookupNotifyNameAndAddressCommand;
            }
            set
            {
                m_LookupNotifyNameAndAddressCommand = value;
                RaisePropertyChanged("LookupNotifyNameAndAddressCommand");
            }
        }

        public ICommand LookupUnLocationCommand
        {
            get
            {
                return m_LookupUnLocationCommand;
            }
            set
            {
                m_LookupUnLocationCommand = value;
                RaisePropertyChanged("LookupUnLocationCommand");
            }
        }

        public ICommand LookupCurrencyCommand
        {
            get
            {
                return m_LookupCurrencyCommand;
            }
            set
            {
                m_LookupCurrencyCommand = value;
                RaisePropertyChanged("LookupCurrencyCommand");
            }
        }

        public ICommand LookupSpecialHandlingCodeCommand
        {
            get
            {
                return m_LookupSpecialHandlingCodeCommand;
            }
            set
            {
                m_LookupSpecialHandlingCodeCommand = value;
                RaisePropertyChanged("LookupSpecialHandlingCodeCommand");
            }
        }

        public ICommand LookupConsigneeFreeTextAddressCommand
        {
            get
            {
                return m_LookupConsigneeFreeTextAddressCommand;
            }
            set
            {
                m_LookupConsigneeFreeTextAddressCommand = value;
                RaisePropertyChanged("LookupConsigneeFreeTextAddressCommand");
            }
        }

        public ICommand LookupShipperFreeTextAddressCommand
        {
            get
            {
                return m_LookupShipperFreeTextAddressCommand;
            }
            set
            {
                m_LookupShipperFreeTextAddressCommand = value;
                RaisePropertyChanged("LookupShipperFreeTextAddressCommand");
            }
        }

        public ICommand CopyDetailToAwbCommand
        {
            get
            {
                return m_CopyDetailToAwbCommand;
            }
            set
            {
                m_CopyDetailToAwbCommand = value;
                RaisePropertyChanged("CopyDetailToAwbCommand");
            }
        }

        public ICommand LookupConsigneeNameAndAddressCommand
        {
            get
            {
                return m_LookupConsigneeNameAndAddressCommand;
            }
            set
            {
                m_LookupConsigneeNameAndAddressCommand = value;
                RaisePropertyChanged("LookupConsigneeNameAndAddressCommand");
            }
        }

        public ICommand LookupShipperNameAndAddressCommand
        {
            get
            {
                return m_LookupShipperNameAndAddressCommand;
            }
            set
            {
                m_LookupShipperNameAndAddressCommand = value;
                RaisePropertyChanged("LookupShipperNameAndAddressCommand");
            }
        }

        public ICommand LookupCountryCommand
        {
            get
            {
                return m_LookupCountryCommand;
            }
            set
            {
                m_LookupCountryCommand = value;
                RaisePropertyChanged("LookupCountryCommand");
            }
        }

        public ICommand LookupOtherChargeByDescriptionCommand
        {
            get
            {
                return m_LookupOtherChargeByDescriptionCommand;
            }
            set
            {
                m_LookupOtherChargeByDescriptionCommand = value;
                RaisePropertyChanged("LookupOtherChargeByDescriptionCommand");
            }
        }

        public ICommand GetOtherChargeByDescriptionCommand
        {
            get
            {
                return m_GetOtherChargeByDescriptionCommand;
            }
            set
            {
                m_GetOtherChargeByDescriptionCommand = value;
                RaisePropertyChanged("GetOtherChargeByDescriptionCommand");
            }
        }

        public ICommand LookupAirCarrierFwbRequirementCommand
        {
            get
            {
                return m_LookupAirCarrierFwbRequirementCommand;
            }
            set
            {
                m_LookupAirCarrierFwbRequirementCommand = value;
                RaisePropertyChanged("LookupAirCarrierFwbRequirementCommand");
            }
        }

        public ICommand LookupAirWayBillTextByNameCommand
        {
            get
            {
                return m_AirwayBillTextByNameCommand;
            }
            set
            {
                m_AirwayBillTextByNameCommand = value;
                RaisePropertyChanged("m_AirwayBillTextCommand");
            }
        }

        public ICommand LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand
        {
            get
            {
                return m_AirWayBillTextFromNatureAndQuantityOfGoodsCommand;
            }
            set
            {
                m_AirWayBillTextFromNatureAndQuantityOfGoodsCommand = value;
                RaisePropertyChanged("m_AirWayBillTextFromNatureAndQuantityOfGoodsCommand");
            }
        }

        public ICommand LookupAirWayBillTextFromAccountingInformationCommand
        {
            get
            {
                return m_LookupAirWayBillTextFromAccountingInformationCommand;
            }
            set
            {
                m_LookupAirWayBillTextFromAccountingInformationCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromAccountingInformationCommand");
            }
        }

        public ICommand LookupAirWayBillTextFromHandlingInformationCommand
        {
            get
            {
                return m_LookupAirWayBillTextFromHandlingInformationCommand;
            }
            set
            {
                m_LookupAirWayBillTextFromHandlingInformationCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromHandlingInformationCommand");
            }
        }

        public ICommand LookupAirWayBillTextFromRatingDetailCommand
        {
            get
            {
                return m_LookupAirWayBillTextFromRatingDetailCommand;
            }
            set
            {
                m_LookupAirWayBillTextFromRatingDetailCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromRatingDetailCommand");
            }
        }

        public ICommand AddDimensionsToNatureAndQuantityOfGoodsCommand
        {
            get
            {
                return m_AddDimensionsToNatureAndQuantityOfGoodsCommand;
            }
            set
            {
                m_AddDimensionsToNatureAndQuantityOfGoodsCommand = value;
                RaisePropertyChanged("AddDimensionsToNatureAndQuantityOfGoodsCommand");
            }
        }

        public ICommand AddDimensionsToMultiPurposeFwbDataCommand
        {
            get
            {
                return m_AddDimensionsToMultiPurposeFwbDataCommand;
            }
            set
            {
                m_AddDimensionsToMultiPurposeFwbDataCommand = value;
                RaisePropertyChanged("AddDimensionsToMultiPurposeFwbDataCommand");
            }
        }

        /// <summary>
        /// The lookup functions are supplied by the owner of this object. Most take a LookupInfo
        /// carrying the field's current value as OriginalValue and the control's DataContext as
        /// DataSource. The returned result's UpdateSource flag decides whether the handlers write
        /// anything back.
        /// </summary>
        public Func<ILookupInfo<string>, ILookupResult<string>> LookupCountryDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<string>> LookupIataCodeCommandDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<IAccountData>> LookupShipperFreeTextAddressDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<IAccountData>> LookupConsigneeFreeTextAddressDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<string>> LookupSpecialHandlingCodeCommandDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<string>> LookupCurrencyCommandDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<ICodeAndDescription>> LookupUnlocationCommandDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<IFwbAddress>> LookupShipperNameAndAddressDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<IFwbAddress>> LookupConsigneeNameAndAddressDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<IFwbAddress>> LookupNotifyNameAndAddressDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<ICodeAndDescription>> GetCarrierDescriptionFromCarrierCode { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<ICodeAndDescription>> GetIataPortDescriptionFromPortCode { get; set; }

        /// <summary>
        /// Takes the charge's current description and returns code, description and both due
        /// values. OnLookupOtherChargeByDescriptionCommandExecute picks DueMaster or DueHouse by
        /// the AWB type.
        /// </summary>
        public Func<ILookupInfo<string>, ILookupResult<IOtherChargeDescriptionLookup>> LookupOtherChargeByDescription { get; set; }

        /// <summary>
        /// Unlike the description lookup, this one takes the whole charge model rather than a
        /// LookupInfo.
        /// </summary>
        public Func<OtherChargeModel, ILookupResult<IOtherChargeDescriptionLookup>> GetOtherChargeByDescription { get; set; }

        /// <summary>
        /// Answers whether the first carrier requires an FWB. The bool result is copied into both
        /// CanSendFwb and SendFwbMessage on a master AWB.
        /// </summary>
        public Func<ILookupInfo<string>, ILookupResult<bool>> LookupAirCarrierFwbRequirementDelegate { get; set; }

        public Func<ILookupInfo<string>, ILookupResult<ICodeAndDescription>> LookupAirCarrierCommandDelegate { get; set; }

        /// <summary>
        /// The AWB text lookups take the section model directly and return an entry whose Text is
        /// appended to that section's free text.
        /// </summary>
        public Func<SignatureModel, ILookupResult<IAirWaybillTextLookup>> LookupLookupAirWayBillTextByNameDelegate { get; set; }

        public Func<AwbHeaderModel, ILookupResult<IAirWaybillTextLookup>> LookupLookupAirWayBillTextByNameFormNatureAndQuanityOfGoodsDelegate { get; set; }

        public Func<AccountingInformationModel, ILookupResult<IAirWaybillTextLookup>> LookupLookupAirWayBillTextByNameFormAcountingInformationDelegate { get; set; }

        public Func<HandlingInformationModel, ILookupResult<IAirWaybillTextLookup>> LookupLookupAirWayBillTextByNameFormHandlingInformationDelegate { get; set; }

        public Func<RatingDetailModel, ILookupResult<IAirWaybillTextLookup>> LookupLookupAirWayBillTextByNameFormRatingDetailDelegate { get; set; }

        /// <summary>
        /// Takes no input and returns dimension text. Both dimension commands use this same
        /// function and differ only in which field receives the text.
        /// </summary>
        public Func<ILookupResult<string>> LookupAddDimensionsToNatureAndQuantityOfGoodsCommandDelegate { get; set; }

        /// <summary>
        /// Each handler reads its delegate property each time it executes, not when it is wired
        /// here. That means the delegates can be assigned or replaced at any time after
        /// construction.
        /// </summary>
        public ViewModelCommands()
        {
            LookupCountryCommand = new CommandHandler(OnLookupCountryCommandExecute);
            LookupShipperNameAndAddressCommand = new CommandHandler(OnLookupShipperNameAndAddressCommandExecute);
            LookupShipperFreeTextAddressCommand = new CommandHandler(LookupShipperFreeTextAddressCommandExecute);
            LookupConsigneeNameAndAddressCommand = new CommandHandler(OnLookupConsigneeNameAndAddressCommandExecute);
            LookupConsigneeFreeTextAddressCommand = new CommandHandler(LookupConsigneeFreeTextAddressCommandExecute);
            LookupSpecialHandlingCodeCommand = new CommandHandler(OnLookupSpecialHandlingCodeCommandExecute);
            LookupCurrencyCommand = new CommandHandler(OnLookupCurrencyCommandExecute);
            LookupUnLocationCommand = new CommandHandler(OnLookupUnLocationCommandExecute);
            LookupNotifyNameAndAddressCommand = new CommandHandler(OnLookupNotifyNameAndAddressCommandExecute);
            LookupAirCarrierCommand = new CommandHandler(OnLookupAirCarrierCommandExecute);
            LookupIataCodeCommand = new CommandHandler(OnLookupIataCodeCommandExecute);
            ClearChargeLineCommand = new CommandHandler(OnClearChargeLineCommandExecute);
            CopyDetailToAwbCommand = new CommandHandler(OnCopyDetailToAwbCommandExecute);
            LookupOtherChargeByDescriptionCommand = new CommandHandler(OnLookupOtherChargeByDescriptionCommandExecute);
            GetOtherChargeByDescriptionCommand = new CommandHandler(OnGetOtherChargeByDescriptionCommandExecute);
            LookupAirCarrierFwbRequirementCommand = new CommandHandler(LookupAirCarrierFwbRequirementCommandExecute);
            // The text lookup by name is wired to the shipper signature handler, which works on a
            // SignatureModel.
            LookupAirWayBillTextByNameCommand = new CommandHandler(LookupAirWayBillTextForSignatureOfShipperCommand);
            LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand = new CommandHandler(LookupAirWayBillTextFormNatureAndQuanityOfGoodsCommandExecute);
            LookupAirWayBillTextFromAccountingInformationCommand = new CommandHandler(LookupAirWayBillTextFromAccountingInformationCommandExecute);
            LookupAirWayBillTextFromHandlingInformationCommand = new CommandHandler(LookupAirWayBillTextFromHandlingInformationCommandExecute);
            LookupAirWayBillTextFromRatingDetailCommand = new CommandHandler(LookupAirWayBillTextFromRatingDetailCommandExecute);
            AddDimensionsToNatureAndQuantityOfGoodsCommand = new CommandHandler(AddDimensionsToNatureAndQuantityOfGoodsCommandExecute);
            AddDimensionsToMultiPurposeFwbDataCommand = new CommandHandler(AddDimensionsToMultiPurposeFwbDataCommandExecute);
        }

        /// <summary>
        /// Appends the dimension text to the rating detail's RatingFreeText on a new line. Any
        /// sender that is not a RatingDetailModel is ignored.
        /// </summary>
        private void AddDimensionsToMultiPurposeFwbDataCommandExecute(object sender)
        {
            RatingDetailModel model = sender as RatingDetailModel;
            if(model == null)
            {
                return;
            }

            // The dimension function gets no context. An empty or null Result leaves the field
            // unchanged.
            ILookupResult<string> lookup = LookupAddDimensionsToNatureAndQuantityOfGoodsCommandDelegate();
            if(!String.IsNullOrEmpty(lookup.Result))
            {
                // Existing text is kept and separated by a newline only when it is non-empty. For
                // example, "ABC" plus result "DIM" gives "ABC", a newline, then "DIM", while an
                // empty field gives just "DIM".
                string setValue = (String.IsNullOrEmpty(model.RatingFreeText)?"" : model.RatingFreeText + Environment.NewLine) + lookup.Result;
                // Takes the first 350 characters, so any excess is cut from the end and the newly
                // appended text is the first to be lost.
                string setValueTrimmedTo350Chars = new String(setValue.Take(350).ToArray());

                model.RatingFreeText = setValueTrimmedTo350Chars;
            }
        }

        /// <summary>
        /// Same as the multipurpose variant, but the dimension text goes into the AWB header's
        /// NatureAndQuantityOfGoods, reached from the rating detail.
        /// </summary>
        private void AddDimensionsToNatureAndQuantityOfGoodsCommandExecute(object sender)
        {
            RatingDetailModel model = sender as RatingDetailModel;
            if (model == null)
            {
                return;
            }

            // Nature and quantity of goods lives on the AWB header, so the header is fetched
            // through the rating detail before the lookup.
            AwbHeaderModel pkgModel = model.GetAwbHeaderModel();
            ILookupResult<string> lookup = LookupAddDimensionsToNatureAndQuantityOfGoodsCommandDelegate();
            if (!String.IsNullOrEmpty(lookup.Result))
            {
                // Builds the value as in the other dimension command: the existing text, a newline
                // only if the text was non-empty, then the dimension text, cut to 350 characters.
                string setValue = (String.IsNullOrEmpty(pkgModel.NatureAndQuantityOfGoods) ? "" : pkgModel.NatureAndQuantityOfGoods + Environment.NewLine) + lookup.Result;
                string setValueTrimmedTo350Chars = new String(setValue.Take(350).ToArray());
                pkgModel.NatureAndQuantityOfGoods = setValueTrimmedTo350Chars;
            }
        }

        /// <summary>
        /// Appends a looked-up AWB text entry to the rating free text, using the rating-detail
        /// character and line constants passed to SetTextBoxData.
        /// </summary>
        private void LookupAirWayBillTextFromRatingDetailCommandExecute(object sender)
        {
            RatingDetailModel model = sender as RatingDetailModel;
            if (model == null)
            {
                return;
            }

            ILookupResult<IAirWaybillTextLookup> lookup = LookupLookupAirWayBillTextByNameFormRatingDetailDelegate(model);
            // A result with UpdateSource false means nothing should be written, so the handler
            // leaves the field as it was.
            if (lookup != null && !lookup.UpdateSource)
            {
                return;
            }

            if (lookup != null)
            {
                // SetTextBoxData appends Result.Text directly after the existing text, with no
                // separator, and wraps or passes it through according to the line limit given.
                model.RatingFreeText = SetTextBoxData(model.RatingFreeText, lookup.Result.Text, TextBoxConstants.MaximiumNumberOfCharactersAllowedInRatingFreeText, TextBoxConstants.NoLineRescrictionSetOnTextBox);
            }
        }

        /// <summary>
        /// Appends a looked-up AWB text entry to the handling information free text, wrapped to
        /// that field's character-per-line and line-count limits.
        /// </summary>
        private void LookupAirWayBillTextFromHandlingInformationCommandExecute(object sender)
        {
            HandlingInformationModel model = sender as HandlingInformationModel;
            if (model == null)
            {
                return;
            }

            ILookupResult<IAirWaybillTextLookup> lookup = LookupLookupAirWayBillTextByNameFormHandlingInformationDelegate(model);
            if (lookup != null && !lookup.UpdateSource)
            {
                return;
            }

            if (lookup != null)
            {
                model.HandlingInformationFreeText = SetTextBoxData(model.HandlingInformationFreeText, lookup.Result.Text, TextBoxConstants.MaximiumNumberOfCharactersAllowedInHandlingInformationFreeText, TextBoxConstants.MaximiumNumberOfLinesAllowedInHandlingInformationFreeText);
            }
        }

        /// <summary>
        /// Appends a looked-up AWB text entry to the accounting information free text, wrapped to
        /// that field's character-per-line and line-count limits.
        /// </summary>
        private void LookupAirWayBillTextFromAccountingInformationCommandExecute(object sender)
        {
            AccountingInformationModel model = sender as AccountingInformationModel;
            if (model == null)
            {
                return;
            }

            ILookupResult<IAirWaybillTextLookup> lookup = LookupLookupAirWayBillTextByNameFormAcountingInformationDelegate(model);
            if (lookup != null && !lookup.UpdateSource)
            {
                return;
            }

            if (lookup != null)
            {
                model.AccountingInformationFreeText = SetTextBoxData(model.AccountingInformationFreeText, lookup.Result.Text, TextBoxConstants.MaximiumNumberOfCharactersAllowedInAccountingInformationFreeText, TextBoxConstants.MaximiumNumberOfLinesAllowedInAccountingInformationFreeText);
            }
        }

        /// <summary>
        /// The sender is a RatingDetailModel, but the lookup and the update both act on the AWB
        /// header's NatureAndQuantityOfGoods.
        /// </summary>
        private void LookupAirWayBillTextFormNatureAndQuanityOfGoodsCommandExecute(object sender)
        {
            RatingDetailModel model = sender as RatingDetailModel;
            if (model == null)
            {
                return;
            }

            var pkgModel = model.GetAwbHeaderModel();

            ILookupResult<IAirWaybillTextLookup> lookup = LookupLookupAirWayBillTextByNameFormNatureAndQuanityOfGoodsDelegate(pkgModel);
            if (lookup != null && !lookup.UpdateSource)
            {
                return;
            }

            if (lookup != null)
            {
                // The text first goes through SetTextBoxData with the nature-and-quantity
                // character limit, then is cut to 350 characters as well.
                string setValue = SetTextBoxData(pkgModel.NatureAndQuantityOfGoods, lookup.Result.Text, TextBoxConstants.MaximiumNumberOfCharactersAllowedInNatureAndQuanityOfGoodsFreeText, TextBoxConstants.NoLineRescrictionSetOnTextBox);
                string setValueTrimmedTo350Chars = new String(setValue.Take(350).ToArray());
                pkgModel.NatureAndQuantityOfGoods = setValueTrimmedTo350Chars;
            }
        }

        /// <summary>
        /// Appends a looked-up AWB text entry to the shipper signature free text. It returns early
        /// when the sender is not a SignatureModel, when no delegate is set, when the result is
        /// null, or when UpdateSource is false.
        /// </summary>
        private void LookupAirWayBillTextForSignatureOfShipperCommand(object sender)
        {
            SignatureModel model = sender as SignatureModel;
            if (model == null || LookupLookupAirWayBillTextByNameDelegate == null)
            {
                return;
            }

            ILookupResult<IAirWaybillTextLookup> lookup = LookupLookupAirWayBillTextByNameDelegate(model);
            if (lookup != null && !lookup.UpdateSource)
            {
                return;
            }

            if (lookup == null)
            {
                return;
            }

            // The signature's own character-per-line and line-count constants decide how the
            // combined text is wrapped and truncated.
            model.FreeText = SetTextBoxData(model.FreeText, lookup.Result.Text, TextBoxConstants.MaximiumNumberOfCharactersAllowedInSignatureOfShipperFreeText, TextBoxConstants.MaximiumNumberOfLinesAllowedInSignatureOfShipperFreeText);
        }

        /// <summary>
        /// Combines existing free text with looked-up text. When numberOfLinesAllowed is -1 the two
        /// strings are simply concatenated; otherwise the text is wrapped and limited by
        /// FormatAirWaybillTextLines.
        /// </summary>
        private string SetTextBoxData(string airWaybillFreeText, string lookupResultText, int maxCharactersPerLine, int numberOfLinesAllowed)
        {
            if (numberOfLinesAllowed == -1)
            {
                return airWaybillFreeText + lookupResultText;
            }

            List<string> listToSetInFreeTextControl = FormatAirWaybillTextLines(airWaybillFreeText, lookupResultText, maxCharactersPerLine, numberOfLinesAllowed);

            // The kept lines are rejoined with single spaces, not newlines. The net effect is that
            // the text is truncated to the words that fit in the allowed number of wrapped lines.
            return String.Join(" ", listToSetInFreeTextControl);
        }

        private List<string> FormatAirWaybillTextLines(string airWaybillFreeText, string lookupResultText, int maximiumLineLength, int numberOfLinesAllowed)
        {
            var maxLineLength = maximiumLineLength;

            // The two texts are joined with no separator, so the last word of the existing text
            // and the first looked-up word merge unless one of them supplies a space. A null
            // existing text concatenates as empty.
            var stringTextToSet = airWaybillFreeText + lookupResultText;
            // Splitting is on spaces only, so newlines already in the text stay inside words and
            // count toward line length.
            var wordsToSet = stringTextToSet.Split(' ');
            var dictionaryValues = new Dictionary<int, string>();
            string lineToCheckAgainst = string.Empty;
            int dictionaryCounter = 0;
            foreach (var word in wordsToSet)
            {
                if (lineToCheckAgainst.Length + word.Length < maxLineLength)
                {
                    lineToCheckAgainst += String.IsNullOrEmpty(lineToCheckAgainst) ? word : " " + word;
                }
                else
                {
                    // Keys are consecutive line indexes from 0, so the later Key <
                    // numberOfLinesAllowed filter keeps the first N lines in order.
                    dictionaryValues.Add(dictionaryCounter, lineToCheckAgainst);
                    lineToCheckAgainst = word;
                    dictionaryCounter++;
                }
            }

            var listToSetInFreeTextControl = new List<string>();
            // The line still being built after the loop is stored as the final entry, so the last
            // words are never dropped before the line limit is applied.
            dictionaryValues.Add(dictionaryCounter, lineToCheckAgainst);
            var limitedKeys = dictionaryValues.Where(x => x.Key < numberOfLinesAllowed);
            foreach (var limitedKey in limitedKeys)
            {
                listToSetInFreeTextControl.Add(limitedKey.Value);
            }

            return listToSetInFreeTextControl;
        }

        /// <summary>
        /// Decides whether an FWB can be sent for a master AWB from its first carrier. Non-master
        /// AWBs, a missing delegate or a sender that is not an AwbHeaderModel leave the flags
        /// untouched.
        /// </summary>
        private void LookupAirCarrierFwbRequirementCommandExecute(object sender)
        {
            AwbHeaderModel model = sender as AwbHeaderModel;

            if(model == null || LookupAirCarrierFwbRequirementDelegate == null || model.AirWaybillType != AirWaybillType.Master)
            {
                return;
            }

            // A first carrier that is empty or shorter than two characters cannot be looked up, so
            // sending is disabled without calling the delegate.
            if (String.IsNullOrEmpty(model.RoutingInformation.FirstCarrier) || model.RoutingInformation.FirstCarrier.Length < 2)
            {
                model.CanSendFwb = false;
                // SendFwbMessage always mirrors CanSendFwb after each decision here, so a carrier
                // change resets any earlier user choice.
                model.SendFwbMessage = model.CanSendFwb;
            }
            else
            {
                ILookupResult<bool> lookup = LookupAirCarrierFwbRequirementDelegate(new LookupInfo<string> {OriginalValue = model.RoutingInformation.FirstCarrier});
                // UpdateSource false keeps both flags at their previous values.
                if (!lookup.UpdateSource)
                {
                    return;
                }

                model.CanSendFwb = lookup.Result;
                model.SendFwbMessage = model.CanSendFwb;
            }
        }

        /// <summary>
        /// Passes the charge line to its owning ChargesModel through ReplaceOtherCharge; a sender
        /// that is not an OtherChargeModel is ignored.
        /// </summary>
        private void OnClearChargeLineCommandExecute(object sender)
        {
            OtherChargeModel model = sender as OtherChargeModel;
            if (model == null)
            {
                return;
            }

            model.ChargesModel.ReplaceOtherCharge(model);
        }

        /// <summary>
        /// These handlers only choose a delegate and pass the command parameter on. The overload
        /// used is fixed by the delegate's result type: string, IAccountData, ICodeAndDescription
        /// or IFwbAddress.
        /// </summary>
        private void OnLookupIataCodeCommandExecute(object sender)
        {
            DoLookup(LookupIataCodeCommandDelegate, sender);
        }
        /// <summary>
        /// Both code-and-description commands call without code/description pairs, so only the
        /// bound code is written back.
        /// </summary>
        private void OnLookupAirCarrierCommandExecute(object sender)
        {
            DoLookupByCodeAndDescription(LookupAirCarrierCommandDelegate, sender);
        }

        private void OnLookupUnLocationCommandExecute(object sender)
        {
            DoLookupByCodeAndDescription(LookupUnlocationCommandDelegate, sender);
        }

        private void OnLookupCurrencyCommandExecute(object sender)
        {
            DoLookup(LookupCurrencyCommandDelegate, sender);
        }

        private void OnLookupSpecialHandlingCodeCommandExecute(object sender)
        {
            DoLookup(LookupSpecialHandlingCodeCommandDelegate, sender);
        }

        /// <summary>
        /// The free-text address delegates return IAccountData, which selects the DoLookup overload
        /// that also fills the FwbData address fields.
        /// </summary>
        private void LookupConsigneeFreeTextAddressCommandExecute(object sender)
        {
            DoLookup(LookupConsigneeFreeTextAddressDelegate, sender);
        }

        private void LookupShipperFreeTextAddressCommandExecute(object sender)
        {
            DoLookup(LookupShipperFreeTextAddressDelegate, sender);
        }

        /// <summary>
        /// Name-and-address lookups write every address part onto the control's DataContext, not
        /// just the bound field.
        /// </summary>
        private void OnLookupConsigneeNameAndAddressCommandExecute(object sender)
        {
            DoLookupAddress(LookupConsigneeNameAndAddressDelegate, sender);
        }

        private void OnLookupShipperNameAndAddressCommandExecute(object sender)
        {
            DoLookupAddress(LookupShipperNameAndAddressDelegate, sender);
        }

        private void OnLookupNotifyNameAndAddressCommandExecute(object sender)
        {
            DoLookupAddress(LookupNotifyNameAndAddressDelegate, sender);
        }

        private void OnLookupCountryCommandExecute(object sender)
        {
            DoLookup(LookupCountryDelegate, sender);
        }

        /// <summary>
        /// Looks up a code for the bound field and writes the returned Code back in upper case. If
        /// the control name matches a key in codeDescriptionPairs, the Description is also written
        /// to the property named by that pair's value.
        /// </summary>
        private void DoLookupByCodeAndDescription(Func<ILookupInfo<string>, ILookupResult<ICodeAndDescription>> lookupDelegate, object sender, params KeyValuePair<string, string>[] codeDescriptionPairs)
        {
            if (lookupDelegate == null)
            {
                return;
            }

            var lookupInfo = sender as LookupInformation;
            if (lookupInfo == null)
            {
                return;
            }

            // The binding path is used as one property name on the data item, so the binding must
            // name a public property of that item directly; a dotted path would not resolve.
            var propertyInfo = lookupInfo.BindingExpression.DataItem.GetType().GetProperty(lookupInfo.BindingExpression.ParentBinding.Path.Path);
            var newLookupInfo = new LookupInfo<string>();
            newLookupInfo.OriginalValue = propertyInfo.GetValue(lookupInfo.BindingExpression.DataItem, null) as string;
            // The control's DataContext travels as DataSource so the lookup function can inspect
            // the surrounding model.
            newLookupInfo.DataSource = lookupInfo.DataContext;
            ILookupResult<ICodeAndDescription> lookup = lookupDelegate(newLookupInfo);

            if (!lookup.UpdateSource)
            {
                return;
            }

            // When several pairs share a key, FirstOrDefault means only the first one is used for
            // the description.
            if (codeDescriptionPairs.Any(x => x.Key == lookupInfo.ControlName))
            {
                var value = codeDescriptionPairs.FirstOrDefault(x => x.Key == lookupInfo.ControlName);
                // The description goes to a property on the DataContext of the data item, which is
                // cast to FrameworkElement for this case.
                SetUpperCaseStringValue(((FrameworkElement)lookupInfo.BindingExpression.DataItem).DataContext, value.Value, lookup.Result.Description);
            }

            // The code is written after the description, so the bound field gets its final value
            // last.
            SetUpperCaseStringValue(lookupInfo.BindingExpression.DataItem, propertyInfo, lookup.Result.Code);
        }

        /// <summary>
        /// Plain string lookup: reads the bound value, asks the delegate, and replaces the value
        /// with the upper-cased result when UpdateSource is set.
        /// </summary>
        private void DoLookup(Func<ILookupInfo<string>, ILookupResult<string>> lookupDelegate, object sender)
        {
            if (lookupDelegate == null)
            {
                return;
            }

            var lookupInfo = sender as LookupInformation;
            if (lookupInfo == null)
            {
                return;
            }

            var propertyInfo = lookupInfo.BindingExpression.DataItem.GetType().GetProperty(lookupInfo.BindingExpression.ParentBinding.Path.Path);
            var newLookupInfo = new LookupInfo<string>();
            newLookupInfo.OriginalValue = propertyInfo.GetValue(lookupInfo.BindingExpression.DataItem, null) as string;
            newLookupInfo.DataSource = lookupInfo.DataContext;
            ILookupResult<string> lookup = lookupDelegate(newLookupInfo);

            // A null Result with UpdateSource set clears the bound property, because
            // SetUpperCaseStringValue passes null through.
            if (lookup.UpdateSource)
            {
                SetUpperCaseStringValue(lookupInfo.BindingExpression.DataItem, propertyInfo, lookup.Result);
            }
        }

        /// <summary>
        /// Account lookup for free-text address fields. It writes the formatted address into the
        /// bound field, then fills or clears the structured FwbData address on the DataSource.
        /// </summary>
        private void DoLookup(Func<ILookupInfo<string>, ILookupResult<IAccountData>> lookupDelegate, object sender)
        {
            if (lookupDelegate == null)
            {
                return;
            }

            var lookupInfo = sender as LookupInformation;
            if (lookupInfo == null)
            {
                return;
            }

            var propertyInfo = lookupInfo.BindingExpression.DataItem.GetType().GetProperty(lookupInfo.BindingExpression.ParentBinding.Path.Path);
            var newLookupInfo = new LookupInfo<string>();
            newLookupInfo.OriginalValue = propertyInfo.GetValue(lookupInfo.BindingExpression.DataItem, null) as string;
            newLookupInfo.DataSource = lookupInfo.DataContext;
            ILookupResult<IAccountData> lookup = lookupDelegate(newLookupInfo);

            if (!lookup.UpdateSource)
            {
                return;
            }

            // The bound field receives the account's formatted address upper-cased, while the
            // structured fields below are copied as returned.
            SetUpperCaseStringValue(lookupInfo.BindingExpression.DataItem, propertyInfo, lookup.Result.FormattedAddress);

            // FwbData is read by reflection from the DataSource. If it is not an
            // FwbMessageAddressData, only the free-text field is updated.
            var fwbData = newLookupInfo.DataSource.GetType().GetProperty("FwbData", BindingFlags.Public | BindingFlags.Instance).GetValue(newLookupInfo.DataSource, null) as FwbMessageAddressData;
            if (fwbData == null)
            {
                return;
            }

            // An account with an address copies each part across; the telephone goes into Number.
            if (lookup.Result.Address != null)
            {
                fwbData.Name = lookup.Result.Address.Name;
                fwbData.Street = lookup.Result.Address.Street;
                fwbData.Place = lookup.Result.Address.Place;
                fwbData.State = lookup.Result.Address.State;
                fwbData.PostCode = lookup.Result.Address.PostCode;
                fwbData.Country = lookup.Result.Address.Country;
                fwbData.Contact = lookup.Result.Address.Contact;
                fwbData.Number = lookup.Result.Address.Telephone;
            }
            else
            {
                // An account without structured address blanks every FwbData address field, so
                // none of the previous selection's fields are left behind.
                fwbData.Name = fwbData.Street = fwbData.Place = fwbData.State = fwbData.PostCode = fwbData.Country = fwbData.Contact = fwbData.Number = string.Empty;
            }
        }

        /// <summary>
        /// Structured address lookup: the bound value is the search text, and each returned address
        /// part is written upper-cased onto the DataContext.
        /// </summary>
        private void DoLookupAddress(Func<ILookupInfo<string>, ILookupResult<IFwbAddress>> lookupDelegate, object sender)
        {
            if (lookupDelegate == null)
            {
                return;
            }

            var lookupInfo = sender as LookupInformation;
            if(lookupInfo == null)
            {
                return;
            }

            var propertyInfo = lookupInfo.BindingExpression.DataItem.GetType().GetProperty(lookupInfo.BindingExpression.ParentBinding.Path.Path);           
            var lookupInfoFwb = new LookupInfo<string>();
            lookupInfoFwb.OriginalValue = propertyInfo.GetValue(lookupInfo.BindingExpression.DataItem, null) as string;
            lookupInfoFwb.DataSource = lookupInfo.DataContext;
            ILookupResult<IFwbAddress> lookup = lookupDelegate(lookupInfoFwb);
            // The property names come from FwbMessageAddressData, so the DataContext must have
            // public string properties with the same names. Telephone maps to Number.
            if (lookup.UpdateSource)
            {
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.Name), lookup.Result.Name);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.Street), lookup.Result.Street);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.Place), lookup.Result.Place);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.State), lookup.Result.State);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.PostCode), lookup.Result.PostCode);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.Country), lookup.Result.Country);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.Contact), lookup.Result.Contact);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.Number), lookup.Result.Telephone);
                SetUpperCaseStringValue(lookupInfo.DataContext, Utilities.GetMemberName<FwbMessageAddressData>(x => x.TraderIdentifier), lookup.Result.TraderIdentifier);
            }
        }

        /// <summary>
        /// Resolves the property by name on the object's runtime type and delegates to the
        /// PropertyInfo overload.
        /// </summary>
        private void SetUpperCaseStringValue(object dataContext, string propertyName, string valueToSet)
        {
            SetUpperCaseStringValue(dataContext, dataContext.GetType().GetProperty(propertyName), valueToSet);
        }

        private void SetUpperCaseStringValue(object dataContext, PropertyInfo propertyInfo, string valueToSet)
        {
            var upperCased = default(string);
            // Null is kept as null rather than becoming an empty string. ToUpper uses the current
            // culture.
            upperCased = valueToSet == null ? null : valueToSet.ToUpper();

            propertyInfo.SetValue(dataContext, upperCased, null);
        }

        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Routes a copy request by the control's ControlIdentifier, compared without regard to
        /// case. An identifier that matches none of the branches does nothing.
        /// </summary>
        private void OnCopyDetailToAwbCommandExecute(object obj)
        {
            var control = obj as FrameworkElement;
            var tag = ControlIdentifierAttachedProperty.GetControlIdentifier(control);
            if ("ShipperAddress".Equals(tag, StringComparison.InvariantCultureIgnoreCase))
            {
                CopyShipperAddressToAwb(control.DataContext);
            }
            else if ("ConsigneeAddress".Equals(tag, StringComparison.InvariantCultureIgnoreCase))
            {
                CopyConsigneeAddressToAwb(control.DataContext);
            }
            else if ("OtherServiceInformation".Equals(tag, StringComparison.InvariantCultureIgnoreCase))
            {
                // Other service information and special service requests share the same free-text
                // model, so both use CopyFreeTextToAwb.
                CopyFreeTextToAwb(control.DataContext);
            }
            else if ("SpecialServiceRequest".Equals(tag, StringComparison.InvariantCultureIgnoreCase))
            {
                CopyFreeTextToAwb(control.DataContext);
            }
            else if ("AccountingInformation".Equals(tag, StringComparison.InvariantCultureIgnoreCase))
            {
                CopyAccountingInformationToAwb(control.DataContext);
            }
            else if ("AlsoNotify".Equals(tag, StringComparison.InvariantCultureIgnoreCase))
            {
                CopyNotifyAddressToAwb(control.DataContext);
            }
        }

        /// <summary>
        /// Joins the non-empty FreeText1..3 with newlines, skipping blanks without leaving empty
        /// lines, and sends the result to the AWB field chosen by PrintLocation.
        /// </summary>
        private void CopyFreeTextToAwb(object dataContext)
        {
            var data = dataContext as FreeTextFwbDataModel;
            if (data == null)
            {
                return;
            }

            // A newline is added only between entries that are present. For example, only
            // FreeText1 and FreeText3 set gives two lines.
            StringBuilder builder = new StringBuilder();
            if (!String.IsNullOrEmpty(data.FreeText1))
            {
                builder.Append(data.FreeText1);
            }
            if (!String.IsNullOrEmpty(data.FreeText2))
            {
                if (builder.Length > 0)
                {
                    builder.AppendLine();    
                }
                
                builder.Append(data.FreeText2);
            }
            if (!String.IsNullOrEmpty(data.FreeText3))
            {
                if (builder.Length > 0)
                {
                    builder.AppendLine();
                }

                builder.Append(data.FreeText3);
            }

            UpdateAwbWithMultiPurposeFwbData(builder.ToString(), data.PrintLocation, (AwbHeaderModel) data.ParentAwbDataContext);
        }

        /// <summary>
        /// Builds one "code information" line per non-empty code, joins the lines with newlines,
        /// and sends them to the AWB field chosen by PrintLocation.
        /// </summary>
        private void CopyAccountingInformationToAwb(object dataContext)
        {
            var data = dataContext as FwbAccountingInformationData;
            if (data == null)
            {
                return;
            }

            StringBuilder builder = new StringBuilder();
            if (!String.IsNullOrEmpty(data.Code1))
            {
                // Each line is included based only on its code; an empty information value still
                // yields the code followed by a trailing space.
                builder.AppendFormat("{0} {1}", data.Code1, data.Information1);
            }

            if (!String.IsNullOrEmpty(data.Code2))
            {
                if (builder.Length > 0)
                {
                    builder.AppendLine();    
                }
                builder.AppendFormat("{0} {1}", data.Code2, data.Information2);
            }

            if (!String.IsNullOrEmpty(data.Code3))
            {
                if (builder.Length > 0)
                {
                    builder.AppendLine();    
                }
                builder.AppendFormat("{0} {1}", data.Code3, data.Information3);
            }

            UpdateAwbWithMultiPurposeFwbData(builder.ToString(), data.PrintLocation, (AwbHeaderModel) data.ParentAwbDataContext);
        }

        /// <summary>
        /// The also-notify address is formatted like the shipper and consignee addresses, but it is
        /// placed according to its print location.
        /// </summary>
        private void CopyNotifyAddressToAwb(object dataContext)
        {
            var model = dataContext as FwbHandlingInformationData;
            if (model == null)
            {
                return;
            }

            var dataToSet = GetAddressFromDataContext(model);
            UpdateAwbWithMultiPurposeFwbData(dataToSet, model.PrintLocation, (AwbHeaderModel) model.ParentAwbDataContext);
        }

        /// <summary>
        /// Writes copied FWB text into one AWB field picked by print location. An empty or null
        /// location copies nothing.
        /// </summary>
        private void UpdateAwbWithMultiPurposeFwbData(string dataToSet, string printLocation, AwbHeaderModel dataSource)
        {
            if(String.IsNullOrEmpty(printLocation))
            {
                return;
            }

            // The checks run in order, so a location containing both "21" and "10" goes to
            // handling information. Handling and accounting text is folded to three lines first,
            // while rating detail receives the text unchanged.
            if (printLocation.Contains("21"))
            {
                dataSource.HandlingInformation.HandlingInformationFreeText = FormatDataToThreeLinesPriorToCopyingToAwb(dataToSet);
            }
            else if (printLocation.Contains("10"))
            {
                dataSource.AccountingInformation.AccountingInformationFreeText = FormatDataToThreeLinesPriorToCopyingToAwb(dataToSet);
            }
            else if (printLocation.Contains("22"))
            {
                dataSource.RatingDetail.RatingFreeText = dataToSet;
            }
        }

        /// <summary>
        /// Folds four- or five-line text into three lines by joining lines three onward with ", ".
        /// For example, "N", "S", "P", "ST", "Z" becomes "N", "S", "P, ST, Z".
        /// </summary>
        private string FormatDataToThreeLinesPriorToCopyingToAwb(string dataToSet)
        {
            // Empty lines are removed before counting, so blank lines do not change which branch
            // is taken.
            string[] allLines = dataToSet.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if(allLines.Count() == 5)
            {
                StringBuilder updatedData = new StringBuilder();
                updatedData.AppendLine(allLines[0]);
                updatedData.AppendLine(allLines[1]);
                updatedData.Append(allLines[2]);
                // A line already ending in a comma gets no added separator, so "P," and "ST" join
                // as "P,ST" with no space.
                if(!allLines[2].EndsWith(","))
                {
                    updatedData.Append(", ");
                }
                updatedData.Append(allLines[3]);
                if (!allLines[3].EndsWith(","))
                {
                    updatedData.Append(", ");
                }
                updatedData.Append(allLines[4]);
                return updatedData.ToString();
            }
            else if (allLines.Count() == 4)
            {
                StringBuilder updatedData = new StringBuilder();
                updatedData.AppendLine(allLines[0]);
                updatedData.AppendLine(allLines[1]);
                updatedData.Append(allLines[2]);
                if (!allLines[2].EndsWith(","))
                {
                    updatedData.Append(", ");
                }
                updatedData.Append(allLines[3]);
                return updatedData.ToString();
            }

            // Any other line count returns the input unchanged, including any empty lines it
            // contained.
            return dataToSet;
        }

        /// <summary>
        /// Replaces the AWB consignee's name-and-address free text with the formatted FWB consignee
        /// address.
        /// </summary>
        private void CopyConsigneeAddressToAwb(object dataContext)
        {
            var data = dataContext as FwbMessageAddressData;
            if (data == null)
            {
                return;
            }

            var dataToSet = GetAddressFromDataContext(data);
            ((AwbHeaderModel) data.ParentAwbDataContext).Consignee.NameAndAddressFreeText = dataToSet;
        }

        /// <summary>
        /// Replaces the AWB shipper's name-and-address free text with the formatted FWB shipper
        /// address.
        /// </summary>
        private void CopyShipperAddressToAwb(object dataContext)
        {
            var data = dataContext as FwbMessageAddressData;
            if (data == null)
            {
                return; 
            }

            var dataToSet = GetAddressFromDataContext(data);
            ((AwbHeaderModel)data.ParentAwbDataContext).Shipper.NameAndAddressFreeText = dataToSet;
        }

        /// <summary>
        /// Formats an FWB address as a name line, then one upper-cased line of address, trader and
        /// phone parts. Example: name "N", street "S", country "C", trader "T", contact "TE",
        /// number "1" gives "N", newline, "S, C,T, TEL: 1".
        /// </summary>
        private string GetAddressFromDataContext(FwbMessageAddressData data)
        {
            StringBuilder builder = new StringBuilder();
            // The name line ends with a newline whenever the name is present, even when nothing
            // follows it.
            if (!String.IsNullOrEmpty(data.Name))
            {
                builder.AppendLine(data.Name);    
            }

            // Empty address parts are skipped, so the ", " separator appears only between parts
            // that have values.
            var addressFields = new[] { data.Street, data.Place, data.State, data.PostCode, data.Country};
            var addressText = String.Join(", ", addressFields.Where(x =>  !string.IsNullOrEmpty(x)));
            var traderFields = new[] { data.TraderIdentifier };
            var traderText = String.Join(", ", traderFields.Where(x => !string.IsNullOrEmpty(x)));
            // An unknown contact code becomes null and is dropped, leaving just the number. With
            // both present they are joined as "TEL: 1".
            var phoneFields = new [] {FormatDataContact(data.Contact), data.Number};
            var phoneText = String.Join(": ", phoneFields.Where(x => !string.IsNullOrEmpty(x)));
            // Trader text is only written after address text, so it is dropped when the address is
            // empty. Phone text is written either way.
            if (!string.IsNullOrEmpty(addressText))
            {
                builder.Append(addressText);
                if (!String.IsNullOrEmpty(traderText))
                {
                    builder.Append(",");
                    builder.Append(traderText);
                }

                if (!String.IsNullOrEmpty(phoneText))
                {
                    builder.Append(", ");
                }
            }
            if (!String.IsNullOrEmpty(phoneText))
            {
                builder.Append(phoneText);
            }

            // The whole result is upper-cased, including the name.
            return builder.ToString().ToUpper();
        }

        /// <summary>
        /// Maps the contact type code to its printed label. Any other code, including null, returns
        /// null so the caller leaves out the label.
        /// </summary>
        private string FormatDataContact(string dataContact)
        {
            switch (dataContact)
            {
                case "TE": return "TEL";
                case "FX":  return "FAX";
                case "TL": return "TL";
            }

            return null;
        }

        /// <summary>
        /// Looks up an other charge by its description and, when accepted, sets Description, Iata
        /// and Due on the charge model taken from the control's DataContext.
        /// </summary>
        private void OnLookupOtherChargeByDescriptionCommandExecute(object sender)
        {
            if (LookupOtherChargeByDescription == null)
            {
                return;
            }

            var lookup = sender as LookupInformation;
            if (lookup == null)
            {
                return;
            }

            var dataSource = lookup.DataContext as OtherChargeModel;
            if (dataSource == null)
            {
                return;
            }

            // The model itself is sent as DataSource, and its current description is the text that
            // is searched for.
            var result = LookupOtherChargeByDescription(new LookupInfo<string>
                                                  {
                                                      DataSource = dataSource,
                                                      OriginalValue = dataSource.Description,
                                                  });

            if (result == null || !result.UpdateSource)
            {
                return;
            }

            dataSource.Description = result.Result.Description;
            dataSource.Iata = result.Result.Code;
            // The due party depends on the AWB type: master AWBs take DueMaster, and every other
            // type takes DueHouse.
            dataSource.Due = ((AwbHeaderModel)dataSource.ParentAwbDataContext).AirWaybillType == AirWaybillType.Master ? result.Result.DueMaster : result.Result.DueHouse;
        }

        /// <summary>
        /// Refreshes Iata and Due for a charge from its description. Unlike the interactive lookup,
        /// it leaves the description as it is.
        /// </summary>
        private void OnGetOtherChargeByDescriptionCommandExecute(object obj)
        {
            var charge = obj as OtherChargeModel;
            if (GetOtherChargeByDescription == null ||
                charge == null)
            {
                return;
            }

            var result = GetOtherChargeByDescription(charge);

            if (result == null || !result.UpdateSource)
            {
                return;
            }

            // Due is chosen by AWB type in the same way as in
            // OnLookupOtherChargeByDescriptionCommandExecute.
            charge.Iata = result.Result.Code;
            charge.Due = ((AwbHeaderModel)charge.ParentAwbDataContext).AirWaybillType == AirWaybillType.Master ? result.Result.DueMaster : result.Result.DueHouse;
        }

        /// <summary>
        /// Raised by every command property setter through RaisePropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
