/*
 * Shape of a gate: location text, relay text and an integer state.
 */
namespace RalviTo.Model.Interfaces
{
    public interface IGate
    {
        string Location { get; set; }
        string Relay { get; set; }
        int State { get; set; }
    }
}
