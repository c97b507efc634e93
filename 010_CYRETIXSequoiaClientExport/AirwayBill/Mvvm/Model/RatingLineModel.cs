/*
 * Bindable row of the rating grid: pieces, weights, commodity, rates, charge and total, plus a
 * read-only flag per editable column and a remove command. Each setter stores the value and raises
 * PropertyChanged under the property's own name, even when the value has not changed. Nothing here
 * calculates one field from another or validates input.
 */
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class RatingLineModel : ModelObject
    {
        /// <summary>
        /// Pieces is held as text; the weights and amounts are nullable decimals, so an unset value
        /// is null rather than 0.
        /// </summary>
        private string m_Pieces;
        private decimal? m_GrossWeight;
        private string m_UnitOfMeasure;
        private string m_WeightClassCode;
        private string m_Commodity;
        private decimal? m_ChargableWeight;
        private decimal? m_RatePerKilo;
        private decimal? m_Charge;
        private decimal? m_Total;
        /// <summary>
        /// Supplied from outside; the row holds no reference to the collection it sits in, so
        /// removal is done by whoever sets this command.
        /// </summary>
        private ICommand m_RemoveRatingLineCommand;
        private bool m_PiecesReadOnly;
        private bool m_GrossWeightReadOnly;
        private bool m_CommodityReadOnly;
        private bool m_RatePerKiloReadOnly;
        private bool m_ChargeReadOnly;
        private bool m_TotalReadOnly;

        #region Properties
        /// <summary>
        /// The ReadOnly flags are only stored and announced for the view; the value setters below
        /// accept writes whatever these flags hold.
        /// </summary>
        public bool TotalReadOnly
        {
            get { return m_TotalReadOnly; }
            set
            {
                m_TotalReadOnly = value;
                RaisePropertyChanged("TotalReadOnly");
            }
        }
        public bool ChargeReadOnly
        {
            get { return m_ChargeReadOnly; }
            set
            {
                m_ChargeReadOnly = value;
                RaisePropertyChanged("ChargeReadOnly");
            }
        }
        public bool RatePerKiloReadOnly
        {
            get { return m_RatePerKiloReadOnly; }
            set
            {
                m_RatePerKiloReadOnly = value;
                RaisePropertyChanged("RatePerKiloReadOnly");
            }
        }
        public bool CommodityReadOnly
        {
            get { return m_CommodityReadOnly; }
            set
            {
                m_CommodityReadOnly = value;
                RaisePropertyChanged("CommodityReadOnly");
            }
        }
        public bool GrossWeightReadOnly
        {
            get { return m_GrossWeightReadOnly; }
            set
            {
                m_GrossWeightReadOnly = value;
                RaisePropertyChanged("GrossWeightReadOnly");
            }
        }
        public bool PiecesReadOnly
        {
            get { return m_PiecesReadOnly; }
            set
            {
                m_PiecesReadOnly = value;
                RaisePropertyChanged("PiecesReadOnly");
            }
        }

        public ICommand RemoveRatingLineCommand
        {
            get { return m_RemoveRatingLineCommand; }
            set
            {
                m_RemoveRatingLineCommand = value;
                RaisePropertyChanged("RemoveRatingLineCommand");
            }
        }

        /// <summary>
        /// Total, Charge and the rates are independent values; setting RatePerKilo or
        /// ChargableWeight does not update Charge or Total here.
        /// </summary>
        public decimal? Total
        {
            get { return m_Total; }
            set
            {
                m_Total = value;
                RaisePropertyChanged("Total");
            }
        }

        public decimal? Charge
        {
            get { return m_Charge; }
            set
            {
                m_Charge = value;
                RaisePropertyChanged("Charge"); 
            }
        }

        public decimal? RatePerKilo
        {
            get { return m_RatePerKilo; }
            set
            {
                m_RatePerKilo = value;
                RaisePropertyChanged("RatePerKilo");
            }
        }

        public decimal? ChargableWeight
        {
            get { return m_ChargableWeight; }
            set
            {
                m_ChargableWeight = value;
                RaisePropertyChanged("ChargableWeight");
            }
        }

        public string Commodity
        {
            get { return m_Commodity; }
            set
            {
                m_Commodity = value;
                RaisePropertyChanged("Commodity");
            }
        }

        public string WeightClassCode
        {
            get { return m_WeightClassCode; }
            set
            {
                m_WeightClassCode = value;
                RaisePropertyChanged("WeightClassCode");
            }
        }

        public string UnitOfMeasure
        {
            get { return m_UnitOfMeasure; }
            set
            {
                m_UnitOfMeasure = value;
                RaisePropertyChanged("UnitOfMeasure");
            }
        }

        public decimal? GrossWeight
        {
            get { return m_GrossWeight; }
            set
            {
                m_GrossWeight = value;
                RaisePropertyChanged("GrossWeight");
            }
        }

        /// <summary>
        /// No parsing is done, so any text, numeric or not, is kept as it stands.
        /// </summary>
        public string Pieces
        {
            get { return m_Pieces; }
            set
            {
                m_Pieces = value;
                RaisePropertyChanged("Pieces");
            }
        }  
        #endregion

    }
}
