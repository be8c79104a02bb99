/*
 * Carries a calendar item's organizer, required and optional attendees, location, start and end
 * times and a deletion flag, alongside the item data shared through ExchangeItem.
 */
using System;
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
  public class ExchangeAppointment : ExchangeItem
  {
    public string OrganizerName { get; set; }
    public string OrganizerEmailAddress { get; set; }
    public IEnumerable<Attendee> RequiredAttendees { get; set; }
    public IEnumerable<Attendee> OptionalAttendees { get; set; }
    public string Location { get; set; }
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public bool MarkedForDeletion { get; set; }
  }
}
