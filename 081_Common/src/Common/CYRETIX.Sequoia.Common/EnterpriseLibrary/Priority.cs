namespace CYRETIX.Sequoia.Common.EnterpriseLibrary {

    public enum Priority {
        Low = 1,
        Medium = 3,
        High = 5
    }
}
