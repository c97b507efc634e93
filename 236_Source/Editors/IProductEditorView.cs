/*
 * Declares the product editor view. It binds to a Product, is filled with valuation method,
 * valuation adjustment and VAT rate lists as general entities, switches between Creating and
 * Editing modes, and reports validation through Validate.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Crm.DataModel;
    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface IProductEditorView
    {
        IProductEditorPresenter Presenter { get; set; }

        void SetDataSource(Product product);

        void SetControlsReadOnly();

        void SetValuationMethods(IList<ISequoiaEntity> valuation);

        void SetValuationAdjustments(IList<ISequoiaEntity> valuationAdjustment);

        void SetVatRates(IList<ISequoiaEntity> vatRate);

        void SetViewMode(ProductEditorViewMode viewState);

        bool Validate();
    }
}
