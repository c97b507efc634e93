namespace CYRETIX.Sequoia.DataProvider.Contracts.Enums {
	public enum WorksheetType {
		Import,
		Export
		//... update WorksheetType in the view if any other types get added
	}
}
