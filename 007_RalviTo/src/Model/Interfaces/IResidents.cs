/*
 * Shape of a resident: first and last name plus an extension string.
 */
namespace RalviTo.Model.Interfaces
{
    public interface IResidents
    {
        string FirstName { get; set; }
        string LastName { get; set; }
        string Extention { get; set; }
    }
}
