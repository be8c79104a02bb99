/*
 * Holds one attendee's display name and email address, set by the constructor and left mutable.
 */
namespace zaldeTra.WebServices.Exchange
{
  public class Attendee
  {
    public Attendee(string name, string emailAddress)
    {
      this.Name = name;
      this.EmailAddress = emailAddress;
    }

    public string Name { get; set; }
    public string EmailAddress { get; set; }
  }
}
