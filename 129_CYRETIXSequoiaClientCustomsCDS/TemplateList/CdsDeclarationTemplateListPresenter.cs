/*
 * Presents the list of CDS declaration templates. Template summaries are fetched from the CDS
 * service on a background worker, wrapped in DeclarationTemplateListViewObject and shown in a grid
 * bound to one BindingList. The constructor creates the new, open, delete and double-click
 * commands. Open and delete publish events through the event aggregator, and new resolves a
 * creation dialog from the Unity container. A saved-template event reloads everything, while a
 * deleted-template event removes the matching row locally. LoadStaticDataList builds the grid and
 * starts the first fetch, and HostClosed releases both event subscriptions.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateList
{
    public class CdsDeclarationTemplateListPresenter : IStaticDataListPresenter<ICdsDeclarationTemplate>
    {
        private readonly ISequoiaEntityGridPresenter<DeclarationTemplateListViewObject> m_ListPresenter;
private readonly IUnityContainer m_UnityContainer;
private readonly IMessageBoxService m_MessageBoxService;
/// <summary>
/// Set true by the constructor and cleared after the first successful load, so the grid jumps to
/// its first row once only.
/// </summary>
private bool m_FirstLoading;
/// <summary>
/// True while the error view stands in for the grid, so the next successful load puts the grid
/// back.
/// </summary>
private bool m_ErrorShown;
private readonly IErrorView m_ErrorView;
private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
private readonly IEventAggregator m_EventAggregator;
private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
private SubscriptionToken m_CdsTemplateSavedSubscriptionToken;
private SubscriptionToken m_CdsTemplateDeletedSubscriptionToken;

public IStaticDataListView<ICdsDeclarationTemplate> View { get; }

public ICommand NewItemCommand { get; private set; }

public ICommand DeleteItemCommand { get; private set; }

public ICommand OpenItemCommand { get; private set; }

private ICommand DoubleClickCommand { get; set; }

private ICommand RetryCommand { get; set; }

/// <summary>
/// The one list the grid is bound to. Reloads clear and refill it rather than replacing it, so the
/// grid's DataSource keeps pointing at live data.
/// </summary>
private readonly BindingList<DeclarationTemplateListViewObject> m_CdsDeclarationTemplates = new BindingList<DeclarationTemplateListViewObject>();

public CdsDeclarationTemplateListPresenter(ISequoiaEntityGridPresenter<DeclarationTemplateListViewObject> listPresenter, IErrorView errorView, IUnityContainer unityContainer,
    IServiceClientFactory serviceClientFactory, IDelegateCommandFactory commandFactory, IStaticDataListView<ICdsDeclarationTemplate> listView, IMessageBoxService messageBoxService,
    IEventAggregator eventAggregator, ISequoiaEntityLookupService sequoiaEntityLookupService)
{
    m_EventAggregator = eventAggregator;
    m_SequoiaEntityLookupService = sequoiaEntityLookupService;

    m_ListPresenter = listPresenter;
    m_ErrorView = errorView;
    m_UnityContainer = unityContainer;
    m_MessageBoxService = messageBoxService;
    // Fetched once here and reused by every background fetch.
    m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
    m_FirstLoading = true;

    // Must run before the toolbar setup below, because AddToolbarButton is handed
    // DeleteItemCommand, which stays null until CreateCommands assigns it.
    CreateCommands(commandFactory);

    BindEvents();

    View = listView;
    View.Presenter = this;

    // The buttons at index 0 and 1 get new images, and a Delete button is appended with the delete
    // command.
    View.ModifyToolbarButton(0, Resources.Add);
    View.ModifyToolbarButton(1, Resources.Edit_Pen);
    View.AddToolbarButton("Delete", Resources.clear, DeleteItemCommand);
}

/// <summary>
/// Builds and binds the grid, adds the context menu, shows the grid and starts a fetch. Rows appear
/// only once the worker completes.
/// </summary>
public void LoadStaticDataList()
{
    View.SetTitle(Resources.CdsTemplateListTitle, Resources.CdsTemplateListDescription);

    m_ListPresenter.BuildGrid("grid://declarationTemplateListGridBuilder");
    m_ListPresenter.DataSource = m_CdsDeclarationTemplates;
    m_ListPresenter.DoubleClickCommand = DoubleClickCommand;

    m_ListPresenter.AddContextMenuItem(Resources.NewButtonCaption, Resources.Add, 10f, NewItemCommand);
    View.SetListView((Control)m_ListPresenter.View);

    m_ListPresenter.AddContextMenuItem(Resources.OpenButtonCaption, Resources.Edit_Pen, 20f, OpenItemCommand);
    View.SetListView((Control)m_ListPresenter.View);

    m_ListPresenter.AddContextMenuItem(Resources.DeleteButtonCaption, Resources.clear, 30f, DeleteItemCommand);
    View.SetListView((Control)m_ListPresenter.View);

    RefreshData();
}

/// <summary>
/// The tokens are kept so that HostClosed can remove exactly these two subscriptions.
/// </summary>
private void BindEvents()
{
    m_CdsTemplateSavedSubscriptionToken = m_EventAggregator.GetEvent<CdsTemplateSavedEvent>().Subscribe(CdsTemplateSavedEventHandler);
    m_CdsTemplateDeletedSubscriptionToken = m_EventAggregator.GetEvent<CdsDeclarationTemplateDeletedEvent>().Subscribe(CdsDeclarationTemplateDeletedEventHandler);
}

/// <summary>
/// Matches on entity Id and removes only the first match. An Id that is not in the list is ignored.
/// </summary>
private void CdsDeclarationTemplateDeletedEventHandler(IEntityIdentifier templateToRemoveEntityIdentifier)
{
    DeclarationTemplateListViewObject templateToRemove = m_CdsDeclarationTemplates.FirstOrDefault(x => x.WrappedEntity.Id == templateToRemoveEntityIdentifier.Id);

    if (templateToRemove != null)
    {
        m_CdsDeclarationTemplates.Remove(templateToRemove);
    }
}

/// <summary>
/// Any save, whatever template it concerns, reloads the whole list from the service.
/// </summary>
private void CdsTemplateSavedEventHandler(CdsTemplateSavedEventArgs args)
{
    RefreshData();
}

/// <summary>
/// Every command except Retry is created with an action key string, and double-click gets the same
/// key as open.
/// </summary>
private void CreateCommands(IDelegateCommandFactory commandFactory)
{
    NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, "action://declaration/uk/createTemplate");
    DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, "action://declaration/uk/deleteTemplate");
    OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler, "action://declaration/uk/openTemplate");
    RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);

    DoubleClickCommand = commandFactory.CreateDelegateCommand<List<DeclarationTemplateListViewObject>>(DoubleClickCommandHandler, "action://declaration/uk/openTemplate");
}

/// <summary>
/// The clicked rows passed in go on to the open handler, which ignores them and reads the grid
/// selection itself.
/// </summary>
private void DoubleClickCommandHandler(List<DeclarationTemplateListViewObject> obj)
{
    OpenItemCommand.Execute(obj);
}

/// <summary>
/// Only the first selected row is used. The list is not changed here; rows leave it only through
/// the deleted-template handler.
/// </summary>
private void DeleteItemCommandHandler(object obj)
{
    DeclarationTemplateListViewObject selectedTemplate = m_ListPresenter.SelectedRows.FirstOrDefault();

    if (selectedTemplate == null)
    {
        return;
    }

    // A No answer cancels; any other result goes on to publish the delete request.
    if (m_MessageBoxService.PromptDelete($"template {selectedTemplate.TemplateName}") == PromptDeleteResult.No)
    {
        return;
    }

    m_EventAggregator.GetEvent<DeleteCdsDeclarationTemplateEvent>().Publish(selectedTemplate.TemplateIdentifier);
}

/// <summary>
/// Opens only the first selected row and does nothing when nothing is selected.
/// </summary>
private void OpenItemCommandHandler(object obj)
{
    DeclarationTemplateListViewObject selectedTemplate = m_ListPresenter.SelectedRows.FirstOrDefault();

    if (selectedTemplate == null)
    {
        return;
    }

    // The type lookup uses a filter string built from the template type, with each single quote
    // doubled so the type stays inside the literal. For example, O'X becomes Code = 'O''X'.
    OpenCdsDeclarationTemplateEventArgs openCdsDeclarationTemplateEventArgs = new OpenCdsDeclarationTemplateEventArgs
    {
        CdsDeclarationTemplateEntityIdentifier = selectedTemplate.TemplateIdentifier,
        CdsInternalDeclarationTypeLookup = m_SequoiaEntityLookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>($"Code = '{selectedTemplate.Type?.Replace("'", "''")}'")
    };

    m_EventAggregator.GetEvent<OpenCdsDeclarationTemplateEvent>().Publish(openCdsDeclarationTemplateEventArgs);
}

private void NewItemCommandHandler(object obj)
{
    // The creation dialog receives an empty parameter list.
    List<object> noNewParameters = new List<object>();

    m_UnityContainer.Resolve<ICdsTemplateCreationPresenter>().ShowDialog(noNewParameters);
}

private void RetryCommandHandler(object obj)
{
    RefreshData();
}

/// <summary>
/// Each call starts a new worker, so the service call runs off the UI thread and the list is
/// updated in worker_RunWorkerCompleted.
/// </summary>
private void RefreshData()
{
    IBackgroundWorker worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((o, args) =>
    {
        // The fetched list reaches worker_RunWorkerCompleted through args.Result.
        args.Result = m_CdsDeclarationServiceClient.GetCdsDeclarationTemplates(null);
    }, worker_RunWorkerCompleted);

    worker.RunWorkerAsync();
}

/// <summary>
/// Static, so every instance shares one logger named after this class.
/// </summary>
private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

/// <summary>
/// Replaces the grid with the error view, wires Retry to reload, and sets m_ErrorShown so that the
/// next successful load restores the grid.
/// </summary>
private void ShowErrorView(Exception ex)
{
    m_ErrorShown = true;

    m_ErrorView.ActivityName = "fetching data";
    m_ErrorView.ErrorCode = "810016";
    m_ErrorView.RetryCommand = RetryCommand;
    m_ErrorView.ErrorMessage = ex.Message;

    View.SetListView((Control)m_ErrorView);
}

/// <summary>
/// On success it refills the list. On a worker error, or on an exception while refilling, it shows
/// the error view instead.
/// </summary>
private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
    if (e.Error == null)
    {
        try
        {
            // Cleared first so a reload replaces rows rather than appending. A failure partway
            // leaves a partly filled list behind the error view.
            m_CdsDeclarationTemplates.Clear();

            // A result of any other type throws an InvalidCastException, and a null result throws
            // at the foreach; both land in the catch below.
            var result = (IList<CdsDeclarationTemplateInformation>)e.Result;

            foreach (var template in result)
            {
                m_CdsDeclarationTemplates.Add(new DeclarationTemplateListViewObject(template));
            }

            if (m_FirstLoading)
            {
                m_ListPresenter.MoveFirst();
                m_FirstLoading = false;
            }

            if (m_ErrorShown)
            {
                View.SetListView((Control)m_ListPresenter.View);
                m_ErrorShown = false;
            }
        }
        catch (Exception ex)
        {
            Logger.Error(m => m.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView").Exception(ex));

            ShowErrorView(ex);
        }
    }
    else
    {
        ShowErrorView(e.Error);
    }
}

/// <summary>
/// Closes the grid presenter and drops both subscriptions taken in BindEvents.
/// </summary>
public void HostClosed()
{
    m_ListPresenter?.HostClosed();

    if (m_CdsTemplateSavedSubscriptionToken != null)
    {
        m_EventAggregator.GetEvent<CdsTemplateSavedEvent>().Unsubscribe(m_CdsTemplateSavedSubscriptionToken);
    }

    if (m_CdsTemplateDeletedSubscriptionToken != null)
    {
        m_EventAggregator.GetEvent<CdsDeclarationTemplateDeletedEvent>().Unsubscribe(m_CdsTemplateDeletedSubscriptionToken);
    }
}
    }
}
