/*
 * Pairs a display caption with a filter column for the query editor's filter list. One pair of
 * constructors wraps an existing FilterColumn and sets its caption to the display text. The others
 * build an UnboundFilterColumn from an entity column, a data type, an edit control and a clause
 * class, and keep the entity column as well. Captions come from client resources where present and
 * fall back to the plain name.
 */
using System;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
	public class FilterFieldDefinition : IFilterFieldDefinition
	{
		#region Properties

		#region IFilterFieldDefinition Members

		public string DisplayText { get; set; }

		public FilterColumn FilterColumn { get; private set; }

		public EntityColumn EntityColumn { get; private set; }

		#endregion

		#endregion

		#region Public Constructors

		public FilterFieldDefinition( FilterColumn filterColumn )
			: this( filterColumn.ColumnCaption, filterColumn )
		{
		}

		public FilterFieldDefinition( string displayText, FilterColumn filterColumn )
		{
			DisplayText = displayText;
			FilterColumn = filterColumn;

			// Keeps the column's own caption equal to DisplayText; EntityColumn stays null on this
			// path.
			FilterColumn.SetColumnCaption( displayText );
		}

		public FilterFieldDefinition( EntityColumn entityColumn, RepositoryItem columnEdit, FilterColumnClauseClass clauseClass )
			: this( GetDisplayText( entityColumn ), entityColumn, columnEdit, clauseClass )
		{
		}

		public FilterFieldDefinition( string displayText, EntityColumn entityColumn, RepositoryItem columnEdit, FilterColumnClauseClass clauseClass )
			: this( displayText, entityColumn, entityColumn.DataType, columnEdit, clauseClass )
		{
		}

		public FilterFieldDefinition( string displayText, EntityColumn entityColumn, Type dataType, RepositoryItem columnEdit, FilterColumnClauseClass clauseClass )
		{
			DisplayText = displayText;
			FilterColumn = new UnboundFilterColumn( displayText, entityColumn.ColumnName, dataType, columnEdit, clauseClass );
			EntityColumn = entityColumn;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The resource key joins the entity type name and the column name, so type Shed with
		/// column Code looks up ShedCode; a missing or empty resource yields Code.
		/// </summary>
		public static string GetDisplayText( EntityColumn entityColumn )
		{
			string resourceString = ClientResources.GetString( entityColumn.EntityType.Name + entityColumn.ColumnName );
			if ( string.IsNullOrEmpty( resourceString ) )
			{
				return entityColumn.ColumnName;
			}

			return resourceString;
		}
		
		public static string GetDisplayText( string resourceName )
		{
			// A null or empty name gives an empty string without a resource lookup; otherwise a
			// name with no resource is returned as it is.
			if ( string.IsNullOrEmpty( resourceName ) )
			{
				return string.Empty;
			}

			string resourceString = ClientResources.GetString( resourceName );
			return string.IsNullOrEmpty( resourceString ) ? resourceName : resourceString;
		}

		#endregion
	}
}
