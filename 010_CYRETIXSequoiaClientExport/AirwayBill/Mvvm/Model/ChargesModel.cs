/*
 * Holds the charges block of an air waybill: nullable prepaid and collect amounts for weight,
 * valuation, tax, other charges due agent and due carrier, and the totals. It also holds per-row
 * Enabled and Unlocked flags, a fixed set of other-charge rows, and the list sources and commands
 * those rows use. No amounts are computed here; every total is a stored value set from outside.
 * Rows live in InternalOtherCharges and are shown read-only through OtherCharges, which wraps that
 * same collection. Command setters and the DueList handler copy their values into every current
 * row. ReplaceOtherCharge swaps a row for a fresh one at the same position.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class ChargesModel : ModelObject
    {
        /// <summary>
        /// Nullable amounts. Null means nothing entered, which is distinct from zero.
        /// </summary>
        private decimal? m_PrepaidWeightCharge;
        private decimal? m_CollectWeightCharge;
        private decimal? m_PrepaidValuationCharge;
        private decimal? m_CollectValuationCharge;

        private decimal? m_PrepaidTotalOtherChargesDueAgent;
        private decimal? m_CollectTotalOtherChargesDueAgent;
        private decimal? m_PrepaidTotalOtherChargesDueCarrier;
        private decimal? m_CollectTotalOtherChargesDueCarrier;
        private decimal? m_TotalPrepaid;
        private decimal? m_TotalCollect;
        /// <summary>
        /// Three states: true, false, or not chosen (null).
        /// </summary>
        private bool? m_PrintAsAgreed;
        private decimal? m_PrepaidTax;
        private decimal? m_CollectTax;
        /// <summary>
        /// The only collection rows are ever added to or removed from. Changes to it show through
        /// m_OtherCharges.
        /// </summary>
        private ObservableCollection<OtherChargeModel> m_InternalOtherCharges;
        /// <summary>
        /// Read-only wrapper over m_InternalOtherCharges, so bindings cannot add or remove rows.
        /// </summary>
        private ReadOnlyObservableCollection<OtherChargeModel> m_OtherCharges;
        private ObservableCollection<string> m_OtherChargesDescriptionListSource;
        private ObservableCollection<string> m_OtherChargesIataCodeListSource;
        private ObservableCollection<string> m_OtherChargesDueListSource;
        private ICommand m_LookupIataCodeCommand;
        private ICommand m_ClearChargeLineCommand;
        private ICommand m_LookupOtherChargeByDescriptionCommand;
        private ICommand m_GetOtherChargeByDescriptionCommand;
        /// <summary>
        /// Master due list. Each addition is copied into every row's own DueList by
        /// OnDueListCollectionChanged.
        /// </summary>
        private ObservableCollection<string> m_DueList;
        /// <summary>
        /// The Unlocked and Enabled flags below are only stored and notified. Nothing in this class
        /// derives them from the amounts or from each other.
        /// </summary>
        private bool m_WeightChargeUnlocked;
        private bool m_ValuationChargeUnlocked;
        private bool m_TaxUnlocked;
        private bool m_TotalOtherChargesDueAgentUnlocked;
        private bool m_TotalOtherChargesDueCarrierUnlocked;
        private bool m_TotalUnlocked;

        private bool m_PrepaidWeightChargeEnabled;
        private bool m_CollectWeightChargeEnabled;
        private bool m_PrepaidValuationChargeEnabled;
        private bool m_CollectValuationChargeEnabled;
        private bool m_PrepaidTaxEnabled;
        private bool m_CollectTaxEnabled;
        private bool m_PrepaidTotalOtherChargesDueAgentEnabled;
        private bool m_CollectTotalOtherChargesDueAgentEnabled;
        private bool m_PrepaidTotalOtherChargesDueCarrierEnabled;
        private bool m_CollectTotalOtherChargesDueCarrierEnabled;
        private bool m_PrepaidTotalEnabled;
        private bool m_CollectTotalEnabled;






        /// <summary>
        /// Besides storing the command, hands the same instance to each current row, so every row
        /// invokes the same command. It reads InternalOtherCharges, which the constructor always
        /// fills before any caller can set this.
        /// </summary>
        public ICommand GetOtherChargeByDescriptionCommand
        {
            get { return m_GetOtherChargeByDescriptionCommand; }
            set
            {
                m_GetOtherChargeByDescriptionCommand = value;
                foreach (var otherCharge in InternalOtherCharges)
                {
                    otherCharge.GetOtherChargeByDescriptionCommand = value;
                }
                RaisePropertyChanged("GetOtherChargeByDescriptionCommand");
            }
        }

        /// <summary>
        /// Fans the command out to every current row, like GetOtherChargeByDescriptionCommand.
        /// </summary>
        public ICommand LookupOtherChargeByDescriptionCommand
        {
            get { return m_LookupOtherChargeByDescriptionCommand; }
            set
            {
                m_LookupOtherChargeByDescriptionCommand = value;
                foreach (var otherCharge in InternalOtherCharges)
                {
                    otherCharge.LookupOtherChargeByDescriptionCommand = value;
                }
                RaisePropertyChanged("LookupOtherChargeByDescriptionCommand");
            }
        }


        public bool CollectTotalEnabled
        {
            get { return m_CollectTotalEnabled; }
            set { m_CollectTotalEnabled = value; RaisePropertyChanged("CollectTotalEnabled"); }
        }

        public bool PrepaidTotalEnabled
        {
            get { return m_PrepaidTotalEnabled; }
            set { m_PrepaidTotalEnabled = value; RaisePropertyChanged("PrepaidTotalEnabled"); }
        }

        public bool CollectTotalOtherChargesDueCarrierEnabled
        {
            get { return m_CollectTotalOtherChargesDueCarrierEnabled; }
            set { m_CollectTotalOtherChargesDueCarrierEnabled = value; RaisePropertyChanged("CollectTotalOtherChargesDueCarrierEnabled"); }
        }

        public bool PrepaidTotalOtherChargesDueCarrierEnabled
        {
            get { return m_PrepaidTotalOtherChargesDueCarrierEnabled; }
            set { m_PrepaidTotalOtherChargesDueCarrierEnabled = value; RaisePropertyChanged("PrepaidTotalOtherChargesDueCarrierEnabled"); }
        }

        public bool CollectTotalOtherChargesDueAgentEnabled
        {
            get { return m_CollectTotalOtherChargesDueAgentEnabled; }
            set { m_CollectTotalOtherChargesDueAgentEnabled = value; RaisePropertyChanged("CollectTotalOtherChargesDueAgentEnabled"); }
        }

        public bool PrepaidTotalOtherChargesDueAgentEnabled
        {
            get { return m_PrepaidTotalOtherChargesDueAgentEnabled; }
            set { m_PrepaidTotalOtherChargesDueAgentEnabled = value; RaisePropertyChanged("PrepaidTotalOtherChargesDueAgentEnabled"); }
        }

        public bool CollectTaxEnabled
        {
            get { return m_CollectTaxEnabled; }
            set { m_CollectTaxEnabled = value; RaisePropertyChanged("CollectTaxEnabled"); }
        }

        public bool PrepaidTaxEnabled
        {
            get { return m_PrepaidTaxEnabled; }
            set { m_PrepaidTaxEnabled = value; RaisePropertyChanged("PrepaidTaxEnabled"); }
        }

        public bool CollectValuationChargeEnabled
        {
            get { return m_CollectValuationChargeEnabled; }
            set { m_CollectValuationChargeEnabled = value; RaisePropertyChanged("CollectValuationChargeEnabled"); }
        }

        public bool PrepaidValuationChargeEnabled
        {
            get { return m_PrepaidValuationChargeEnabled; }
            set { m_PrepaidValuationChargeEnabled = value; RaisePropertyChanged("PrepaidValuationChargeEnabled"); }
        }

        public bool CollectWeightChargeEnabled
        {
            get { return m_CollectWeightChargeEnabled; }
            set { m_CollectWeightChargeEnabled = value; RaisePropertyChanged("CollectWeightChargeEnabled"); }
        }

        public bool PrepaidWeightChargeEnabled
        {
            get { return m_PrepaidWeightChargeEnabled; }
            set { m_PrepaidWeightChargeEnabled = value; RaisePropertyChanged("PrepaidWeightChargeEnabled"); }
        }





        public bool TotalUnlocked
        {
            get { return m_TotalUnlocked; }
            set
            {
                m_TotalUnlocked = value; RaisePropertyChanged("TotalUnlocked");
            }
        }

        public bool TotalOtherChargesDueCarrierUnlocked
        {
            get { return m_TotalOtherChargesDueCarrierUnlocked; }
            set
            {
                m_TotalOtherChargesDueCarrierUnlocked = value; RaisePropertyChanged("TotalOtherChargesDueCarrierUnlocked");
            }
        }

        public bool TotalOtherChargesDueAgentUnlocked
        {
            get { return m_TotalOtherChargesDueAgentUnlocked; }
            set
            {
                m_TotalOtherChargesDueAgentUnlocked = value; RaisePropertyChanged("TotalOtherChargesDueAgentUnlocked");
            }
        }

        public bool TaxUnlocked
        {
            get { return m_TaxUnlocked; }
            set
            {
                m_TaxUnlocked = value; RaisePropertyChanged("TaxUnlocked");
            }
        }

        public bool ValuationChargeUnlocked
        {
            get { return m_ValuationChargeUnlocked; }
            set { m_ValuationChargeUnlocked = value; RaisePropertyChanged("ValuationChargeUnlocked"); }
        }

        public bool WeightChargeUnlocked
        {
            get { return m_WeightChargeUnlocked; }
            set { m_WeightChargeUnlocked = value; RaisePropertyChanged("WeightChargeUnlocked"); }
        }

        public ObservableCollection<string> DueList
        {
            get { return m_DueList; }
            set
            {
                m_DueList = value;
                RaisePropertyChanged("DueList");
            }
        }

        /// <summary>
        /// Fans out to every row. ReplaceOtherCharge also copies this command from the old row into
        /// its replacement.
        /// </summary>
        public ICommand ClearChargeLineCommand
        {
            get { return m_ClearChargeLineCommand; }
            set
            {
                m_ClearChargeLineCommand = value;
                foreach (var otherCharge in InternalOtherCharges)
                {
                    otherCharge.ClearChargeLineCommand = value;
                }
                RaisePropertyChanged("ClearChargeLineCommand");
            }
        }

        /// <summary>
        /// Fans out to every current row, overwriting whatever command each row held.
        /// </summary>
        public ICommand LookupIataCodeCommand
        {
            get { return m_LookupIataCodeCommand; }
            set
            {
                m_LookupIataCodeCommand = value;
                foreach (var otherCharge in InternalOtherCharges)
                {
                    otherCharge.LookupIataCodeCommand = value;
                }
                RaisePropertyChanged("LookupIataCodeCommand");
            }
        }

        public ObservableCollection<string> OtherChargesDueListSource
        {
            get { return m_OtherChargesDueListSource; }
            set
            {
                m_OtherChargesDueListSource = value;
                RaisePropertyChanged("OtherChargesDueListSource");
            }
        }

        public ObservableCollection<string> OtherChargesIataCodeListSource
        {
            get { return m_OtherChargesIataCodeListSource; }
            set
            {
                m_OtherChargesIataCodeListSource = value;
                RaisePropertyChanged("OtherChargesIataCodeListSource");
            }
        }

        public ObservableCollection<string> OtherChargesDescriptionListSource
        {
            get { return m_OtherChargesDescriptionListSource; }
            set
            {
                m_OtherChargesDescriptionListSource = value;
                RaisePropertyChanged("OtherChargesDescriptionListSource");
            }
        }

        /// <summary>
        /// Assigned once in the constructor. The private setter keeps callers from swapping the
        /// wrapper.
        /// </summary>
        public ReadOnlyObservableCollection<OtherChargeModel> OtherCharges
        {
            get { return m_OtherCharges; }
            private set
            {
                m_OtherCharges = value;
                RaisePropertyChanged("OtherCharges");

            }
        }

        /// <summary>
        /// OtherCharges wraps the collection assigned in the constructor. A collection assigned
        /// here later would not be reflected through OtherCharges.
        /// </summary>
        internal ObservableCollection<OtherChargeModel> InternalOtherCharges
        {
            get { return m_InternalOtherCharges; }
            set
            {
                m_InternalOtherCharges = value;
                RaisePropertyChanged("InternalOtherCharges");
            }
        }

        public decimal? CollectTax
        {
            get { return m_CollectTax; }
            set
            {
                m_CollectTax = value;

                RaisePropertyChanged("CollectTax");
            }
        }

        public decimal? PrepaidTax
        {
            get { return m_PrepaidTax; }
            set
            {
                m_PrepaidTax = value;


                RaisePropertyChanged("PrepaidTax");
            }
        }

        public bool? PrintAsAgreed
        {
            get { return m_PrintAsAgreed; }
            set
            {
                m_PrintAsAgreed = value;
                RaisePropertyChanged("PrintAsAgreed");
            }
        }

        /// <summary>
        /// Stored as given. This class never sums the individual charges into it.
        /// </summary>
        public decimal? TotalCollect
        {
            get { return m_TotalCollect; }
            set
            {

                m_TotalCollect = value;
                RaisePropertyChanged("TotalCollect");


            }
        }

        public decimal? TotalPrepaid
        {
            get { return m_TotalPrepaid; }
            set
            {
                m_TotalPrepaid = value;
                RaisePropertyChanged("TotalPrepaid");


            }
        }

        public decimal? CollectTotalOtherChargesDueCarrier
        {
            get { return m_CollectTotalOtherChargesDueCarrier; }
            set
            {
                m_CollectTotalOtherChargesDueCarrier = value;
                RaisePropertyChanged("CollectTotalOtherChargesDueCarrier");

            }
        }

        public decimal? PrepaidTotalOtherChargesDueCarrier
        {
            get { return m_PrepaidTotalOtherChargesDueCarrier; }
            set
            {
                m_PrepaidTotalOtherChargesDueCarrier = value;
                RaisePropertyChanged("PrepaidTotalOtherChargesDueCarrier");

            }
        }

        public decimal? CollectTotalOtherChargesDueAgent
        {
            get { return m_CollectTotalOtherChargesDueAgent; }
            set
            {
                m_CollectTotalOtherChargesDueAgent = value;
                RaisePropertyChanged("CollectTotalOtherChargesDueAgent");

            }
        }

        public decimal? PrepaidTotalOtherChargesDueAgent
        {
            get { return m_PrepaidTotalOtherChargesDueAgent; }
            set
            {
                m_PrepaidTotalOtherChargesDueAgent = value;

                RaisePropertyChanged("PrepaidTotalOtherChargesDueAgent");
            }
        }

        public decimal? CollectValuationCharge
        {
            get { return m_CollectValuationCharge; }
            set
            {
                m_CollectValuationCharge = value;
                RaisePropertyChanged("CollectValuationCharge");
            }
        }

        public decimal? PrepaidValuationCharge
        {
            get { return m_PrepaidValuationCharge; }
            set
            {
                m_PrepaidValuationCharge = value;
                RaisePropertyChanged("PrepaidValuationCharge");


            }
        }

        public decimal? CollectWeightCharge
        {
            get { return m_CollectWeightCharge; }
            set
            {
                m_CollectWeightCharge = value;
                RaisePropertyChanged("CollectWeightCharge");

            }
        }

        public decimal? PrepaidWeightCharge
        {
            get { return m_PrepaidWeightCharge; }
            set
            {

                m_PrepaidWeightCharge = value;
                RaisePropertyChanged("PrepaidWeightCharge");

            }
        }

        /// <summary>
        /// Creates the collection and wraps it, then adds eight rows, each holding this model as
        /// its owner. The handler is subscribed last, once DueList and the rows exist.
        /// </summary>
        public ChargesModel()
        {
            InternalOtherCharges = new ObservableCollection<OtherChargeModel>();
            OtherCharges = new ReadOnlyObservableCollection<OtherChargeModel>(InternalOtherCharges);
            DueList = new ObservableCollection<string>();
            
            // The row count is fixed at eight. ReplaceOtherCharge keeps that count by removing and
            // inserting one row at a time.
            InternalOtherCharges.Add(new OtherChargeModel(this));
            InternalOtherCharges.Add(new OtherChargeModel(this));
            InternalOtherCharges.Add(new OtherChargeModel(this));
            InternalOtherCharges.Add(new OtherChargeModel(this));
            InternalOtherCharges.Add(new OtherChargeModel(this));
            InternalOtherCharges.Add(new OtherChargeModel(this));
            InternalOtherCharges.Add(new OtherChargeModel(this));
            InternalOtherCharges.Add(new OtherChargeModel(this));
            

            // From here on, adding an entry to DueList reaches all eight rows.
            DueList.CollectionChanged += OnDueListCollectionChanged;
        }

        /// <summary>
        /// Handles additions only. Each new item is added to every row's DueList: adding "A" with
        /// eight rows performs eight adds, one per row.
        /// </summary>
        private void OnDueListCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (var newItem in e.NewItems)
            {
                foreach (var otherCharge in InternalOtherCharges)
                {
                    otherCharge.DueList.Add((string)newItem);  
                }
                
            }

            // clear is not implemented. So we dont have to write the code.
        }

        /// <summary>
        /// Looks up the row's index, removes it, and builds a fresh row owned by this model. It
        /// copies the old row's validation rules, ClearChargeLineCommand and due entries, then
        /// inserts the new row at the same index. If model is not in the collection, IndexOf
        /// returns -1 and Insert throws ArgumentOutOfRangeException.
        /// </summary>
        public void ReplaceOtherCharge(OtherChargeModel model)
        {
            var indexOf = InternalOtherCharges.IndexOf(model);
            InternalOtherCharges.Remove(model);
            var newModel = new OtherChargeModel(this);

            foreach (var validationRule in model.GetValidationRules())
            {
                newModel.AddValidationRule(validationRule);
            }
            newModel.ClearChargeLineCommand = model.ClearChargeLineCommand;
            foreach (var dueListItem in model.DueList)
            {
                newModel.DueList.Add(dueListItem);
            }

            // Example: replacing the row at index 3 moves rows 4 to 7 down to 3 to 6 on Remove.
            // Inserting at 3 then restores every row's position, and the change shows through
            // OtherCharges.
            InternalOtherCharges.Insert(indexOf, newModel);
        }
    }
}
