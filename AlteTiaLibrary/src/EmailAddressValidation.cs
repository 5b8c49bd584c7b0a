/*
 * Cleans up a raw e-mail string and returns it only if the result passes a pattern and length
 * check, otherwise the empty string. German umlauts and ß are transliterated first.
 * eliminateInvalidChars then splits the string at the last '@' and cleans the local and domain
 * parts separately before the final check. Any exception, including the one thrown for input with
 * no '@', is swallowed and yields the empty string.
 */
using System;

using System.Text.RegularExpressions;

namespace AlteTiaLibrary
{
    public static class EmailAddressValidation
    {
        /// <summary>
        /// Public and volatile, so other code can replace the pattern at runtime and each call
        /// reads the current value. Each dot-separated local segment and domain label must start
        /// and end with a letter or digit, and the final label must be 2 to 9 letters.
        /// </summary>
        public static volatile String filterRegExEMailAddress = @"^([0-9a-zA-Z](?:[-\w]*[0-9a-zA-Z])?(?:\.[0-9a-zA-Z](?:[-\w]*[0-9a-zA-Z])?)*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";

        public static string checkEMailAddress(String email)
        {
            string emailOutput = String.Empty;
            try
            {
                if (!String.IsNullOrEmpty(email))
                {
                    // Preparation of the data
                    email = email.Replace("ä", "ae");
                    email = email.Replace("ö", "oe");
                    email = email.Replace("ü", "ue");
                    email = email.Replace("Ä", "Ae");
                    email = email.Replace("Ö", "Oe");
                    email = email.Replace("Ü", "Ue");
                    email = email.Replace("ß", "ss");
                    // Transliteration has to run first: this call deletes every character that is
                    // not an ASCII letter, digit, '-', '.' or '_', so "Müller" would become
                    // "Mller" instead of "Mueller".
                    email = eliminateInvalidChars(email);

                    // E-Mail Address not longer the 254 chars
                    if ((Regex.IsMatch(email, filterRegExEMailAddress)) && (email.Length <= 254) && (getLocalString(email).Length <= 64))
                    {
                        emailOutput = email;
                    }
                }
            }
            catch (Exception)
            {
            }
            return emailOutput;
        }

        private static string getLocalString(string emailAddress)
        {
            String local = String.Empty;
            {
                // LastIndexOf returns -1 when there is no '@', and Substring then throws;
                // checkEMailAddress catches that and returns the empty string.
                local = emailAddress.Substring(0, emailAddress.LastIndexOf('@'));
            }
            return local;
        }

        private static string getDomainString(string emailAddress)
        {
            String domain = String.Empty;
            {
                domain = emailAddress.Substring(emailAddress.LastIndexOf('@') + 1);
            }
            return domain;
        }

        private static string eliminateInvalidChars(string emailAddress)
        {
            string validEMail = emailAddress;
            String local = getLocalString(validEMail);
            String domain = getDomainString(validEMail);

            String filterDotDots = @"(\.)+\.";
            String filterUnderUnder = @"(_)+_";
            String filterDashDash = @"(-)+-";
            String filterSignChars = @"([^-0-9a-zA-Z\._])";
            String filterDotStart = @"^(\.)";
            String filterDotEnd = @"(\.)$";

            #region Local eliminate
            local = Regex.Replace(local, filterDotDots, ".");
            local = Regex.Replace(local, filterUnderUnder, "_");
            local = Regex.Replace(local, filterDashDash, "-");
            local = Regex.Replace(local, filterSignChars, String.Empty);

            // After collapsing, at most one dot can sit at each end, so a single replacement at
            // each end is enough.
            local = Regex.Replace(local, filterDotStart, String.Empty);
            local = Regex.Replace(local, filterDotEnd, String.Empty);
            #endregion

            #region Domain eliminate
            domain = Regex.Replace(domain, filterDotDots, ".");
            domain = Regex.Replace(domain, filterUnderUnder, "_");
            domain = Regex.Replace(domain, filterDashDash, "-");
            domain = Regex.Replace(domain, filterSignChars, String.Empty);

            domain = Regex.Replace(domain, filterDotStart, String.Empty);
            domain = Regex.Replace(domain, filterDotEnd, String.Empty);
            #endregion

            validEMail = local + "@" + domain;

            return validEMail;
        }
    }
}
