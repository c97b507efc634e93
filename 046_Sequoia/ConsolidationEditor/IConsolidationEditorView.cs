/*
 * View contract for the consolidation detail editor, driven by its presenter through binding,
 * list-builder, state and task calls, with TearDown to release it.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public interface IConsolidationEditorView : ISequoiaView
    {
        IConsolidationEditorPresenter Presenter { get; set; }
        void SetFormCaption(string formCaption);
        bool Validate();
        /// <summary>
        /// Unlike the presenter's SetBindingSource, this one also receives a Unity container.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController, IUnityContainer unityContainer);
        void ApplyListBuilder(IListBuilder listBuilder);
        void SetControlsFinalised(bool finalised);
        void SetHouseEnabled(bool enabled);
        void SetMucrReadOnly(bool readOnly);
        void SetPercentageOfMaxWeightUsed(double percentageUsed);
        /// <summary>
        /// ActivateTask selects a task by the same caption string given here, so captions act as
        /// keys.
        /// </summary>
        void AddTask(object controlToHost, string caption, System.Drawing.Image icon);
        void ActivateTask(string taskCaption);
        void UpdateView(string textToUpdate);
        void TearDown();
    }
}
