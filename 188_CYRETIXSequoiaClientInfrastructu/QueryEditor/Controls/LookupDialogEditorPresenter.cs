/*
 * Runs the lookup behind the dialog editor. One command takes the search text and opens the
 * configured lookup dialog service with parameters built from the configuration. If an entity
 * comes back, the command adds it to the editor's binding source and passes its value-member
 * property to the edit-value callback. Without a configuration the command does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls
{
	public class LookupDialogEditorPresenter : ILookupDialogEditorPresenter
	{
		#region Fields

		/// <summary>
		/// Supplied by the editor; it sets the editor's EditValue.
		/// </summary>
		private readonly Action<object> m_SetEditValueCallback;
		private readonly IRepositoryItemLookupDialogConfiguration m_Configuration;
		private readonly BindingSource m_DataSource;
	    #endregion

		#region Properties

		public ICommand LookupEntityCommand { get; private set; }

		#endregion

		#region Public Constructors

		public LookupDialogEditorPresenter( Action<object> setEditValueCallback, IRepositoryItemLookupDialogConfiguration configuration, BindingSource dataSource )
		{
			m_SetEditValueCallback = setEditValueCallback;
			m_Configuration = configuration;
			m_DataSource = dataSource;

			CreateCommands();
		}

		#endregion

		#region Private Methods

		private void CreateCommands()
		{
            LookupEntityCommand = new DelegateCommand<string>( LookupEntityCommandCommandHandler );
		}

	    /// <summary>
	    /// Returns early when there is no configuration, which is the case for an item made with
	    /// the parameterless constructor.
	    /// </summary>
	    private void LookupEntityCommandCommandHandler( string searchText )
	    {
	        if ( m_Configuration == null )
	        {
	            return;
	        }

	        ICommonEntity selectedEntity = ShowLookupEntity( searchText );

	        if ( BusinessObjectFunctions.IsBusinessObjectNull( selectedEntity ) )
	        {
	            return;
	        }

            // Adding the entity first puts a row with the matching value member into the editor's
            // list, so the new EditValue can be shown by its display member.
            m_DataSource.Add( selectedEntity );
	        SetEditValue( selectedEntity, m_Configuration.ValueMember );
	    }

	    private void SetEditValue( ICommonEntity selectedEntity, string valueMemberName )
		{
			PropertyInfo valuePropertyInfo = selectedEntity.GetType().GetProperty( valueMemberName );
			// A missing value-member property leaves EditValue unchanged, although the entity has
			// already been added to the list.
			if ( valuePropertyInfo == null )
			{
				return;
			}

			var valueMemberValue = valuePropertyInfo.GetValue( selectedEntity, null );

			m_SetEditValueCallback.Invoke( valueMemberValue );
		}

	    private ICommonEntity ShowLookupEntity( string searchText )
	    {
            // AutoFetchRecords is true only for non-empty text: "ab" has length 2 and fetches at
            // once, while "" opens the dialog without fetching.
            var parameters = new Dictionary<string, object> { 
                { "LookupText", searchText }, 
                { "Title", m_Configuration.Title }, 
                { "Description", m_Configuration.Description }, 
                { "PersistenceController", m_Configuration.PersistenceController }, 
                { "RdbQuery", m_Configuration.RdbQuery }, 
                { "AutoFetchRecords", searchText.Length > 0 }, 
                { "FilterColumns", m_Configuration.FilterColumns.ToArray() } 
            };

	        // GridBuilderName is sent only when it is set; among the factories here, only the UN
	        // location lookup sets it.
	        if ( !string.IsNullOrEmpty( m_Configuration.GridBuilderName ) )
	        {
	            parameters.Add( "GridBuilderName", m_Configuration.GridBuilderName );
	        }
	        
	        object selectedEntity = m_Configuration.LookupDialogService.Lookup( string.Empty, parameters );
	        // Any result that is not an ICommonEntity becomes null, which the handler then checks
	        // with IsBusinessObjectNull.
	        return ( selectedEntity != null && selectedEntity is ICommonEntity ) ? (ICommonEntity) selectedEntity : null;
	    }

	    #endregion
	}
}
