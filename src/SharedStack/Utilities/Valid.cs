using System.Text.RegularExpressions;

namespace SharedStack.Utilities
{
    public static class Valid
    {
        private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s.]+$");

        /// <summary>True for one address of the form name@domain.tld, with no spaces.</summary>
        public static bool email(string address)
        {
            return !string.IsNullOrEmpty(address) && EmailPattern.IsMatch(address);
        }
    }
}
