namespace MileNo.Enums
{
    /// <summary>
    /// Kind of editor a report filter value is entered with.
    /// </summary>
    public enum OperatorControlType
    {
        TextBox,
        DatePicker,
        TimePicker
    }
}
