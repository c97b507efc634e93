/*
 * A container row attached to a declaration item. It counts as empty when it has no number. In
 * validation messages it names itself by its item's entity path followed by a formatted
 * container-number label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class Container : ContainerDataRow, IValidationEntityPath, IEmpty
	{
		[EntityListGridColumn(true, 10, 200)]
		public override string Number
		{
			get
			{
				return base.Number;
			}
			set
			{
				base.Number = value;
			}
		}

		private Container()
			: this(null)
		{
		}

		#region Base Class Constructor
		public Container(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#endregion

		/// <summary>
		/// Created with the item's persistence manager and linked to that item straight away, which
		/// GetEntityPath relies on.
		/// </summary>
		internal static Container Create(DeclarationItem itemToRelateTo)
		{
			var container = Create<Container>(itemToRelateTo.PersistenceManager);
			container.DeclarationItem = itemToRelateTo;

			return container;
		}

		#region IEmpty Members
		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Number);
		}
		#endregion

		#region IValidationEntityPath Members

		public string GetEntityPath()
		{
			// This needs DeclarationItem to be set. The result is the item's path, a space, and
			// then the ContainerNumberValidationLabel resource filled in with Number.
			return DeclarationItem.GetEntityPath() + " " + string.Format(ClientResources.ContainerNumberValidationLabel, Number);
		}

		#endregion
	}
}
