namespace CYRETIX.Sequoia.BusinessObjectModel {
}
