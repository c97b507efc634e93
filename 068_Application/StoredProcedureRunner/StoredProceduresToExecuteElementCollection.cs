/*
 * Maps the list of storedProcedure entries, keyed by procedure name. The controller runs them one
 * after another in the order this collection gives them.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
	[ConfigurationCollection(typeof(StoredProcedureConfigurationElement),
		AddItemName = "storedProcedure")]
	public class StoredProceduresToExecuteElementCollection : ConfigurationElementCollection
	{
		public StoredProcedureConfigurationElement this[Int32 index]
		{
			get { return (StoredProcedureConfigurationElement)BaseGet(index); }
		}

		/// <summary>
		/// `new` hides the base class's string indexer, so lookup by name returns the typed
		/// element.
		/// </summary>
		public new StoredProcedureConfigurationElement this[String key]
		{
			get { return (StoredProcedureConfigurationElement)BaseGet(key); }
		}

		protected override ConfigurationElement CreateNewElement()
		{
			return new StoredProcedureConfigurationElement();
		}

		protected override Object GetElementKey(ConfigurationElement element)
		{
			return ((StoredProcedureConfigurationElement)element).ProcedureName;
		}

		public void Add(StoredProcedureConfigurationElement elementToAdd)
		{
			BaseAdd(elementToAdd);
		}

		/// <summary>
		/// Returning false keeps the collection editable at runtime, so Add and Remove can change
		/// it.
		/// </summary>
		public override Boolean IsReadOnly()
		{
			return false;
		}

		public void Remove(StoredProcedureConfigurationElement elementToRemove)
		{
			// Passing null does nothing. Otherwise the entry is removed by its procedure name key.
			if (elementToRemove != null)
			{
				BaseRemove(elementToRemove.ProcedureName);
			}
		}
	}
}
