/*
 * Declares the receive-goods view, an ISequoiaView that holds its presenter and takes what the
 * presenter gives it. It receives a list control to host, two binding sources, a badge list for
 * the shed choice and the receipt location text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveGoods
{
    public interface IReceiveGoodsView : ISequoiaView
    {
        IReceiveGoodsPresenter Presenter { get; set; }
        /// <summary>
        /// Takes a ready-built Control to show as the list, not data.
        /// </summary>
        void SetListView(Control controlToShow);
        void SetBindingSource(BindingSource bindingSource);
        void SetReceiptDetailsBindingSource(BindingSource bindingSource);
        void SetBadgeListReadOnly(bool readOnly);
        ReceiptDetails ReceiptDetails { get; set; }
        /// <summary>
        /// Fills the shed choice from the given Badge list.
        /// </summary>
        void SetupShedList(IList<Badge> badgeList);
        void SetReceiptLocation(string location);
        void SetInitialFocus();
    }
}
