namespace zaldeTra.WebServices.Exchange
{
    using System;

    /// <summary>
    /// Klasse für den Validator der Personendaten.
    /// </summary>
    public class PersonDataValidator
    {
        /// <summary>
        /// Validiert die Personendaten auf korrektes eingeben.
        /// </summary>
        /// <param name="namePerson">Name der zu suchenden Person.</param>
        /// <param name="emailPerson">EmailAdresse der zu suchenden Person.</param>
        public void Validate(string namePerson, string emailPerson)
        {
            // Presence is checked first, so the format check below only runs when at least one
            // value is given.
            this.ValidateAnyPersonDataTransmitted(namePerson, emailPerson);
            this.ValidateEmailAddressFormat(namePerson, emailPerson);
        }

        /// <summary>
        /// Validiert das min einer der Werte vorhanden ist.
        /// </summary>
        /// <param name="namePerson">Name der zu suchenden Person.</param>
        /// <param name="emailPerson">EmailAdresse der zu suchenden Person.</param>
        private void ValidateAnyPersonDataTransmitted(string namePerson, string emailPerson)
        {
            if (string.IsNullOrWhiteSpace(namePerson) && string.IsNullOrWhiteSpace(emailPerson))
            {
                // Either a name or an address is enough; both may also be given.
                throw new ArgumentException("At least one of the parameters has to contain a value.");
            }
        }

        /// <summary>
        /// Validiert ob die Emailadresse ein @ enthält.
        /// </summary>
        /// <param name="namePerson">Name der zu suchenden Person.</param>
        /// <param name="emailPerson">EmailAdresse der zu suchenden Person.</param>
        private void ValidateEmailAddressFormat(string namePerson, string emailPerson)
        {
            // The address is only checked when no name is given; with a name present, any address
            // text is accepted. The presence check above guarantees emailPerson is not blank here.
            if (string.IsNullOrWhiteSpace(namePerson) && !emailPerson.Contains("@"))
            {
                throw new FormatException("The format of the e-mail address is invalid. It doesn't contain an '@'-character.");
            }
        }
    }
}
