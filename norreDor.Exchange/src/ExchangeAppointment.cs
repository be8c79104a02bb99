using System;
using System.Collections.Generic;

namespace norreDor.Exchange
{
    /// <summary>
    /// Abstracts exchange calendar items; the attendee collections may be null when not filled, so
    /// callers should check before enumerating them.
    /// </summary>
    public class ExchangeAppointment : ExchangeItem
    {
        /// <summary>
        /// Name of the organizer of the appointment.
        /// </summary>
        public string OrganizerName { get; set; }
        /// <summary>
        /// Smtp email address of the organizer of the appointment.
        /// </summary>
        public string OrganizerEmailAddress { get; set; }
        /// <summary>
        /// Collection of person which needed to be in the appointment event.
        /// </summary>
        public IEnumerable<Attendee> RequiredAttendees { get; set; }
        /// <summary>
        /// Collection of person which optionaly to be in the appointment event.
        /// </summary>
        public IEnumerable<Attendee> OptionalAttendees { get; set; }
        /// <summary>
        /// The location of the appointment.
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// The start time of the appointment.
        /// </summary>
        public DateTime Start { get; set; }
        /// <summary>
        /// The end time of the appointment.
        /// </summary>
        public DateTime End { get; set; }
        /// <summary>
        /// Denotes whether the ExchangeAppointment is to be stored in a archive and deleted.
        /// </summary>
        public bool MarkedForDeletion { get; set; }
    }
}
