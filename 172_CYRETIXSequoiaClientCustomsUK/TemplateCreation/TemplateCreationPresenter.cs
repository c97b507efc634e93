/*
 * Runs the modal dialog in which a user picks a template creator. ShowDialog fills the view with
 * every creator the container resolves and shows the dialog. The view's command passes back the
 * chosen creator, which is stored and accepted only if the authorisation service allows it. When
 * the dialog ends with OK, the returned value is handed to that creator's Create together with the
 * source objects. AcceptCommand must be assigned before the command fires, because the handler
 * executes it.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation
{
    public class TemplateCreationPresenter : ITemplateCreationPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Holds the creator chosen by the command handler and is exposed through GetDialogOutput.
        /// It stays null until an authorised choice is made.
        /// </summary>
        private object m_ReturnValue;

        protected IUnityContainer Container { get; private set; }

        protected ITemplateCreationView View { get; private set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        protected IAuthorisationService AuthorisationService { get; private set; }

        object IModalDialogPresenter.View
        {
            get { return View; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand CreateNewBlankTemplateCommand { get; private set; }

        /// <summary>
        /// CreateCommands runs before the view receives this presenter, so the command already
        /// exists once the view can reach it through Presenter.
        /// </summary>
        public TemplateCreationPresenter(IUnityContainer container, ITemplateCreationView view, IDelegateCommandFactory delegateCommandFactory, IAuthorisationService authorisationService)
        {
            Container = container;
            View = view;
            DelegateCommandFactory = delegateCommandFactory;
            AuthorisationService = authorisationService;
            CreateCommands();
            view.Presenter = this;
        }

        private void CreateCommands()
        {
            // The command parameter is typed as a creator, so the view passes in the
            // ITemplateCreationInfo the user picked.
            CreateNewBlankTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<ITemplateCreationInfo>(CreateNewBlankTemplateCommandHandler);
        }

        public MessageDialogResult ShowDialog(IEnumerable<object> objectToCreateFrom)
        {
            var modalDialogService = Container.Resolve<IModalDialogService>();
            // The list is rebuilt on every call rather than cached.
            View.SetAvailableTemplates(GetAvailableTemplates());

            object returnValue;
            MessageDialogResult result = modalDialogService.ShowDialog(this, out returnValue);
            // On any result other than OK, nothing is created, but the result is still returned to
            // the caller.
            if (result == MessageDialogResult.OK)
            {
                CreateNewTemplate(returnValue, objectToCreateFrom);
            }

            return result;
        }

        /// <summary>
        /// Does nothing when the value is not a creator, for example null.
        /// </summary>
        private static void CreateNewTemplate(object value, IEnumerable<object> objectToCreateFrom)
        {
            var templateCreateInfo = value as ITemplateCreationInfo;
            if (templateCreateInfo != null)
            {
                templateCreateInfo.Create(objectToCreateFrom);
            }
        }

        private IList<ITemplateCreationInfo> GetAvailableTemplates()
        {
            // Unity's ResolveAll yields only named registrations, so a creator registered without
            // a name is not offered.
            return Container.ResolveAll<ITemplateCreationInfo>().ToArray();
        }

        public object GetDialogOutput()
        {
            return m_ReturnValue;
        }

        private void CreateNewBlankTemplateCommandHandler(ITemplateCreationInfo templateCreationInfo)
        {
            // An unauthorised choice stores nothing and does not accept, so the dialog stays open.
            if (!IsAuthorised(templateCreationInfo))
            {
                return;
            }

            m_ReturnValue = templateCreationInfo;
            AcceptCommand.Execute(null);
        }

        private bool IsAuthorised(ITemplateCreationInfo templateCreationInfo)
        {
            // Every listed type checks the same action key. A type not listed throws
            // ArgumentException instead of returning false.
            switch (templateCreationInfo.TemplateType)
            {
                case "IFD":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "IFW":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "ISD":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "ISW":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "SFD":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "EFD":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "ELP":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "ESP":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "ESD":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "Import Item":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                case "Export Item":
                    return AuthorisationService.IsAuthorised("action://declaration/uk/createTemplate", templateCreationInfo);
                default:
                    throw new System.ArgumentException("templateCreationInfo");
            }
        }
    }
}
