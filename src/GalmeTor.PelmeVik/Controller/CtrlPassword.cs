/*
 * Checks a proposed password against length, uppercase, digit, username and special-character
 * rules in that order. It returns the message for the first rule that fails, or an empty string
 * when every rule passes.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace GalmeTor.PelmeVik.Controller
{
    public class CtrlPassword
    {
        /// <summary>
        /// Metodo per la validazione della password in creazione
        /// </summary>
        public String ValidatePassword(string pwd, string user, int minLength = 10, int numUpper = 1, int numNumbers = 1, int numSpecial = 1)
        {
            var upper = new Regex("[A-Z]");
            var number = new Regex("[0-9]");
            
            var char1 = "+";
            var char2 = "-";
            var char3 = "/";
            var char4 = "!";
            var char5 = "?";
            var char6 = "*";


            if (pwd.Length < minLength)
                return "La password deve essere lunga almeno 10 caratteri";

            // Matches counts every ASCII capital A to Z, so accented capitals do not count towards
            // numUpper.
            if (upper.Matches(pwd).Count < numUpper)
                return "La password deve avere una lettera in maiuscolo";

            if (number.Matches(pwd).Count < numNumbers)
                return "La password deve contenere almeno un numero";

            // Compares upper-cased copies, so user bob rejects Xbobpass11! whatever the case; a
            // null user throws here.
            if (pwd.ToUpper().Contains(user.ToUpper()))
                return "La password non può contenere il nome utente";


            // Counts characters found in the joined string +-/!?*: Abcdefghi1! has one, which
            // meets the default numSpecial of 1, so an empty string is returned.
            if (pwd.Count(c => (char1 + char2 + char3 + char4 + char5 + char6).IndexOf(c) >= 0) >= numSpecial)
            {
                return string.Empty;
            }
            else
            {
                return "La password deve contenere un carattere tra +,-,/,!,?,*";
            }
        }
     }
}
