/*
 * View half of the navigation panel, made active-aware through IActiveAware. Its presenter
 * property can only be set. It takes a whole node list or single nodes to refresh or add, removes
 * a node by its Guid alone, and exposes the selected node.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite;

namespace CYRETIX.Sequoia.Client.Interface.Navigation
{
    public interface ITreeNavigationPanelView: IActiveAware
    {
        ITreeNavigationPanelPresenter Presenter { set; }
        
        void UpdateNodeList(IEnumerable<INavigationFolderNode> navigationNodes);

        void ShowError(Exception error);

        INavigationFolderNode SelectedNode { get; }

        void SetCaption(string caption);

        void RefreshNode(INavigationFolderNode navigationFolderNode);

        void AddNode(INavigationFolderNode navigationFolderNode);

        void DeleteNode(Guid nodeId);
    }
}
