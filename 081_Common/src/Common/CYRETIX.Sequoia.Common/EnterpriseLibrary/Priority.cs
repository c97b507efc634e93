namespace CYRETIX.Sequoia.Common.EnterpriseLibrary {

    public enum Priority {
        Low = 1,
        Medium = 3,
        MediumHigh = 4,
        High = 5,
        Highest = 6,
        Critical = 8,
        ExceptionCritical = 9,
        Max = ExceptionCritical
    }
}
