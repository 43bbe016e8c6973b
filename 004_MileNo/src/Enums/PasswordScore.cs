namespace MileNo.Enums
{
    /// <summary>
    /// Password strength as scored by PasswordStrengthHelper; Strong means every rule is met.
    /// </summary>
    public enum PasswordScore
    {
        Blank = 0,
        VeryWeak = 1,
        Weak = 2,
        Medium = 3,
        Strong = 4
    }
}
