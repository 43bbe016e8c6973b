namespace MileNo.Enums
{
    /// <summary>
    /// Answer handed back to the unit library through GetUserResponse's response argument; it
    /// starts at 0, no answer. OK is the message-box OK of the library's VB runtime.
    /// </summary>
    public enum eResponse : short
    {
        OK = 1
    }
}
