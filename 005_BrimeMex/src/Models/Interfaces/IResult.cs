/*
 * Contract for result types that fill themselves from a raw string.
 */
namespace BrimeMex.Models.Interfaces
{
    internal interface IResult
    {
        void Populate(string result);
    }
}
