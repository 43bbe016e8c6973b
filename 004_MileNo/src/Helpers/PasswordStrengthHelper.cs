/*
 * Scores a password by its length, its digits and its mixed letter case, and returns the score as
 * a PasswordScore value.
 */
using System.Text.RegularExpressions;
using MileNo.Enums;

namespace MileNo.Helpers
{
    public static class PasswordStrengthHelper
    {
        public static PasswordScore CheckStrength(string password)
        {
            var score = 1;

            if (password.Length < 1) return PasswordScore.Blank;
            if (password.Length < 4) return PasswordScore.VeryWeak;

            if (password.Length >= 6) score++;
            if (Regex.IsMatch(password, "\\d+", RegexOptions.ECMAScript))
            {
                score++;
            }

            if (Regex.IsMatch(password, "[a-z]", RegexOptions.ECMAScript) &&
                Regex.IsMatch(password, "[A-Z]", RegexOptions.ECMAScript))
            {
                score++;
            }

            // Score ranges 1 to 4. For example, "Abc123" gains a point each for length, digit and
            // mixed case, reaching 4.
            return (PasswordScore)score;
        }
    }
}
