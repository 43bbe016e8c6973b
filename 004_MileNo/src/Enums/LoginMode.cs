namespace MileNo.Enums
{
    /// <summary>
    /// Layout of the login and stand-alone windows; SetView treats every value other than Login
    /// as the register / set-password layout.
    /// </summary>
    public enum LoginMode
    {
        Login,
        Register,
        SetOfflinePassword
    }
}
