namespace CYRETIX.Sequoia.Common.EnterpriseLibrary {

    public enum Priority {
        Low = 1,
        Medium = 3,
        MediumHigh = 4,
        High = 5,
        Highest = 6,
        Critical = 8,
        ExceptionCritical = 9,
        Max = ExceptionCritical,
        // Names that the orchestration engine's workflows of other versions (199) log with; written for the build.
        Lowest = Low,
        Debug = Low,
        MethodInformation = Low,
        One = Low,
        Normal = Medium,
        AboveNormal = MediumHigh,
        Priority4 = MediumHigh,
        ProcessFailure = Critical,
        EnterpriseLibraryDefinedColouredRed = Critical,
    }
}
