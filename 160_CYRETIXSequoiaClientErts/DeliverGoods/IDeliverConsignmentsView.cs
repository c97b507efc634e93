using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a view that is used to deliver goods.
    /// </summary>
    public interface IDeliverConsignmentsView
    {
        /// <summary>
        /// Sets the release note search binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        void SetReleaseNoteSearchBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Sets the release note binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        void SetDeliveryBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Sets the list view.
        /// </summary>
        /// <param name="control">The control.</param>
        void SetListView(Control control);

        /// <summary>
        /// Gets or sets the presenter that is hosted by the view.
        /// </summary>
        /// <value></value>
        IDeliverConsignmentsPresenter Presenter { get; set; }

        /// <summary>
        /// Applies the proof of delivery identity list builder.
        /// </summary>
        /// <param name="listBuilder">The list builder.</param>
        void ApplyProofOfDeliveryIdentityListBuilder(IListBuilder listBuilder);

        /// <summary>
        /// Sets up the shed list.
        /// </summary>
        /// <param name="badgeList">The badge list.</param>
        void SetupShedList(IList<Badge> badgeList);
    }
    #endregion
}
