/*
 * View model for the rating block of an air waybill: rate lines, free text, totals and the
 * commands the view binds to. Lines live in a mutable collection and reach the view through a
 * read-only wrapper over it. Every add or remove on that collection recomputes RatingLineHeight.
 * Each setter stores its value and raises PropertyChanged with no equality check, so assigning the
 * same value still notifies. The owning header model is fixed at construction and handed back by
 * GetAwbHeaderModel.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class RatingDetailModel : ModelObject
    {
        /// <summary>
        /// Read-only view over m_InternalRatingLines; additions and removals must go through
        /// InternalRatingLines.
        /// </summary>
        private ReadOnlyObservableCollection<RatingLineModel> m_RatingLines;
        private string m_RatingFreeText;
        private int m_RatingFreeTextMaxHeight;
        private ObservableCollection<RatingLineModel> m_InternalRatingLines;
        private MultiPurposeFwbDataModel m_FwbData;
        private FwbDataApplicable m_FwbDataApplicable;
        private int m_RatingLineHeight;
        private int? m_TotalPieces;
        private decimal? m_TotalGrossWeight;
        private decimal? m_TotalRateLineTotal;
        private ICommand m_LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand;
        /// <summary>
        /// Set once in the constructor; gives code that only holds this rating model a way back to
        /// its header.
        /// </summary>
        private readonly AwbHeaderModel m_HeaderModel;
        private ICommand m_LookupAirWayBillTextFromRatingDetailCommand;
        private ICommand m_AddDimensionsToNatureAndQuantityOfGoodsCommand;
        private ICommand m_AddDimensionsToMultiPurposeFwbDataCommand;

        
        /// <summary>
        /// The totals are stored as given; nothing in this class sums them from the lines.
        /// </summary>
        public decimal? TotalRateLineTotal
        {
            get { return m_TotalRateLineTotal; }
            set
            {
                m_TotalRateLineTotal = value;
                RaisePropertyChanged("TotalRateLineTotal");
            }
        }

        public decimal? TotalGrossWeight
        {
            get { return m_TotalGrossWeight; }
            set
            {
                m_TotalGrossWeight = value;
                RaisePropertyChanged("TotalGrossWeight");
            }
        }

        public int? TotalPieces
        {
            get { return m_TotalPieces; }
            set
            {
                m_TotalPieces = value;
                RaisePropertyChanged("TotalPieces");
            }
        }

        public int RatingLineHeight
        {
            get { return m_RatingLineHeight; }
            set
            {
                m_RatingLineHeight = value;
                RaisePropertyChanged("RatingLineHeight");
            }
        }

        public FwbDataApplicable FwbDataApplicable
        {
            get { return m_FwbDataApplicable; }
            set
            {
                m_FwbDataApplicable = value;
                RaisePropertyChanged("FwbDataApplicable");
            }
        }

        public MultiPurposeFwbDataModel FwbData
        {
            get { return m_FwbData; }
            set
            {
                m_FwbData = value;
                RaisePropertyChanged("FwbData");
            }
        }

        /// <summary>
        /// RatingLines and the height handler stay bound to the collection created in the
        /// constructor, so assigning a different collection here leaves both tied to the old one.
        /// </summary>
        public ObservableCollection<RatingLineModel> InternalRatingLines
        {
            get { return m_InternalRatingLines; }
            set
            {
                m_InternalRatingLines = value;
                RaisePropertyChanged("InternalRatingLines");
            }
        }

        public int RatingFreeTextMaxHeight
        {
            get { return m_RatingFreeTextMaxHeight; }
            set
            {
                m_RatingFreeTextMaxHeight = value;
                RaisePropertyChanged("RatingFreeTextMaxHeight");
            }
        }

        public string RatingFreeText
        {
            get { return m_RatingFreeText; }
            set
            {
                m_RatingFreeText = value;
                RaisePropertyChanged("RatingFreeText");
            }
        }

        public ReadOnlyObservableCollection<RatingLineModel> RatingLines
        {
            get { return m_RatingLines; }
            set
            {
                m_RatingLines = value;
                RaisePropertyChanged("RatingLines");
            }
        }

        public ICommand LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand
        {
            get { return m_LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand; }
            set
            {
                m_LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromNatureAndQuantityOfGoodsCommand");
            }
        }

        public ICommand LookupAirWayBillTextFromRatingDetailCommand
        {
            get { return m_LookupAirWayBillTextFromRatingDetailCommand; }
            set
            {
                m_LookupAirWayBillTextFromRatingDetailCommand = value;
                RaisePropertyChanged("LookupAirWayBillTextFromRatingDetailCommand");
            }
        }

        public ICommand AddDimensionsToNatureAndQuantityOfGoodsCommand
        {
            get { return m_AddDimensionsToNatureAndQuantityOfGoodsCommand; }
            set
            {
                m_AddDimensionsToNatureAndQuantityOfGoodsCommand = value;
                RaisePropertyChanged("AddDimensionsToNatureAndQuantityOfGoodsCommand");
            }
        }

        public ICommand AddDimensionsToMultiPurposeFwbDataCommand
        {
            get { return m_AddDimensionsToMultiPurposeFwbDataCommand; }
            set
            {
                m_AddDimensionsToMultiPurposeFwbDataCommand = value;
                RaisePropertyChanged("AddDimensionsToMultiPurposeFwbDataCommand");
            }
        }

        public RatingDetailModel(AwbHeaderModel header)
        {
            // The inner collection must exist before it can be wrapped and before the handler can
            // be attached, so these steps run in this order.
            InternalRatingLines = new ObservableCollection<RatingLineModel>();
            RatingLines = new ReadOnlyObservableCollection<RatingLineModel>(InternalRatingLines);
            FwbDataApplicable = new FwbDataApplicable();

            // RatingLineHeight stays at its default of 0 until the first add or remove, because
            // the handler only fires on a change.
            InternalRatingLines.CollectionChanged += OnRatingLinesCollectionChanged;
            m_HeaderModel = header;
        }

        public AwbHeaderModel GetAwbHeaderModel()
        {
            return m_HeaderModel;
        }

        private void OnRatingLinesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each line takes 25 units plus a fixed 3; for example 4 lines give 4 * 25 + 3 = 103,
            // and removing every line gives 3.
            RatingLineHeight = (RatingLines.Count * 25) + 3;
        }
    }
}
