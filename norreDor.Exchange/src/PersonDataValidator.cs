/*
 * Rejects person search input that has no usable value, or that has only an e-mail address lacking
 * an '@'.
 */
using System;

namespace norreDor.Exchange
{
    /// <summary>
    /// Validates person data.
    /// </summary>
    public class PersonDataValidator
    {
        /// <summary>
        /// Validates the person data.
        /// </summary>
        public void Validate(string namePerson, string emailPerson)
        {
            ValidateAnyPersonDataTransmitted(namePerson, emailPerson);
            ValidateEmailAddressFormat(namePerson, emailPerson);
        }

        private void ValidateAnyPersonDataTransmitted(string namePerson, string emailPerson)
        {
            if (string.IsNullOrWhiteSpace(namePerson) && string.IsNullOrWhiteSpace(emailPerson))
                throw new ArgumentException("At least one of the parameters has to contain a value.");
        }

        private void ValidateEmailAddressFormat(string namePerson, string emailPerson)
        {
            // This runs only after the first check, so a blank name here means the e-mail is
            // non-blank. The e-mail is checked only when no name is given: ("", "abc") throws
            // FormatException, but ("A", "abc") passes.
            if (string.IsNullOrWhiteSpace(namePerson) && !emailPerson.Contains("@"))
                throw new FormatException("The format of the e-mail address is invalid. It doesn't contain an '@'-character.");
        }
    }
}
