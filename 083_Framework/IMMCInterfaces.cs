/*
 * Declares the contracts for MMC nodes and their property pages: node setup, applying and handling
 * actions, and property controls that default, save and report errors.
 */
using System;

using Microsoft.ManagementConsole;
using System.Windows.Forms;
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.MmcFramework
{
    public interface INodeActions
    {
        void ApplyActions();
        /// <summary>
        /// Action is fully qualified because System.Action is also in scope.
        /// </summary>
        void HandleActions(Microsoft.ManagementConsole.Action action, AsyncStatus status);
    }

    public interface INodeBehaviour
    {
        void SetupNode();
    }

    public interface IPropertySheetExtension
    { 
        IPropertiesUserControl GetChildControl();
    }

    public interface IPropertiesUserControl
    {
        void DefaultControls(ScopeNode parentNode);
        Boolean SaveData();
        void UpdateParentNode();
        Collection<String> GetErrorList();
        void SetUpBlankRecord(ScopeNode parentNode);
    }
}
