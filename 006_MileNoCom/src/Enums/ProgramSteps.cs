namespace MileNoCom.Enums
{
    /// <summary>
    /// Allows us to replace the magic strings used when sending a specific type of program step.
    /// </summary>
    public enum ProgramSteps
    {
        /// <summary>
        /// The numeric values are passed to the component as short step types, so they must not be
        /// renumbered.
        /// </summary>
        EditWelcomeMessage = 161,
        EditInstructionMessage = 162
    }
}
