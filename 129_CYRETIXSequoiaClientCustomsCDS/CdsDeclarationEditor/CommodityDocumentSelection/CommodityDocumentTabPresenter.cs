/*
 * A presenter for the commodity document tab that owns the status lookup command. The constructor
 * creates the command and then registers itself with the control, which binds the command to the
 * status editor. Setup stores the view object and binds the control to it. When the command runs,
 * it asks the lookup handler for document statuses, filtered by the view object's Code.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CommodityDocumentSelection
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using System;
    using System.Text;

    public class CommodityDocumentTabPresenter : ICommodityDocumentTabPresenter
    {
        private readonly IMessageBoxService m_MessageBoxService;
        private CommodityMeasureDocumentViewObject m_ViewObject;
        private readonly ILookupHandler m_LookupHandler;

        public ICommodityDocumentTabControl Control { get; }

        public ICommand LookupStatusCommand { get; private set; }

        public CommodityDocumentTabPresenter(ICommodityDocumentTabControl control, IDelegateCommandFactory commandFactory,
            ILookupHandler lookupHandler, IMessageBoxService messageBoxService)
        {
            m_MessageBoxService = messageBoxService;
            Control = control;
            m_LookupHandler = lookupHandler;

            // The command must exist before the next line, because the control binds
            // LookupStatusCommand as soon as it is handed this presenter.
            this.CreateCommands(commandFactory);

            Control.SetPresenter(this);
        }

        /// <summary>
        /// Must run before the lookup command fires, because the handler and BuildQueryForStatus
        /// read m_ViewObject without checking for null.
        /// </summary>
        public void Setup(CommodityMeasureDocumentViewObject documentViewObject)
        {
            m_ViewObject = documentViewObject;
            Control.SetBindingSource(m_ViewObject);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            this.LookupStatusCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.LookupStatusCommandHandler);
        }

        private void LookupStatusCommandHandler(object obj)
        {
            // If no lookup handler was supplied, the command does nothing. The current
            // DocumentStatus is passed along with the view object, the property name and the
            // column name Code.
            this.m_LookupHandler?.HandleLookupWithCustomQuery<ICdsDocumentStatusLookup>(
                                                                                                         m_ViewObject.DocumentStatus,
                                                                                                         m_ViewObject,
                                                                                                         "DocumentStatus",
                                                                                                         "Code",
                                                                                                         new SequoiaQuery(BuildQueryForStatus()));
        }

        /// <summary>
        /// Builds a filter string on DocumentType from the view object's Code. Doubling single
        /// quotes keeps the value inside the quoted literal: a Code of O'X gives ([DocumentType] =
        /// 'O''X'). A null or empty Code gives an empty string.
        /// </summary>
        private string BuildQueryForStatus()
        {
            var sbQueryString = new StringBuilder();

            if (!string.IsNullOrEmpty(m_ViewObject.Code))
            {
                sbQueryString.Append($"([DocumentType] = '{m_ViewObject.Code.Replace("'", "''")}')");
            }

            return sbQueryString.ToString();
        }
    }
}
