/*
 * User control that shows one goods-on-hand row through the cbmGoodsOnHand binding manager. The
 * designer binds most text boxes to single properties by name. When a presenter is assigned, the
 * master and shed boxes are added, each bound to the whole row through a converter. The presenter
 * drives the data source and height through the IGoodsOnHandSummaryView members.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Erts.DataConverters;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    public partial class GoodsOnHandSummaryView : UserControl, IGoodsOnHandSummaryView
    {

        #region Constructors

        public GoodsOnHandSummaryView()
        {
            InitializeComponent();
            // Keeps the container itself out of the tab order, so focus goes straight to its child
            // controls.
            TabStop = false;
        }

        #endregion

        #region IView Members

        private IGoodsOnHandSummaryPresenter m_Presenter;
        public IGoodsOnHandSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get { return cbmGoodsOnHand.BindingSource; }
            // The cast means any IBindingList that is not a BindingSource throws
            // InvalidCastException here.
            set { cbmGoodsOnHand.BindingSource = (BindingSource)value; }
        }

        /// <summary>
        /// Explicit interface member that forwards to Control.Height, so the presenter can restore
        /// and save the size.
        /// </summary>
        int IGoodsOnHandSummaryView.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        #endregion

        /// <summary>
        /// Runs on every assignment of Presenter. Binding to Self hands each converter the whole
        /// ErtsGoodsOnHandListViewObject, not one property.
        /// </summary>
        private void OnPresenterSet()
        {
            cbmGoodsOnHand.Descriptors.Add(
                new ControlBindingDescriptor(
                    txtMaster,
                    typeof(ErtsGoodsOnHandListViewObject),
                    CYRETIX.Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.Self),
                    new ErtsGoodsOnHandMasterAirwaybillDataConverter
                        {
                            Editability = Editability.Always
                        }));

            cbmGoodsOnHand.Descriptors.Add(
                new ControlBindingDescriptor(
                    txtShed,
                    typeof(ErtsGoodsOnHandListViewObject),
                    CYRETIX.Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.Self),
                    new ErtsGoodsOnHandShedDataConverter
                    {
                        Editability = Editability.Always
                    }));
        }
    }
}
