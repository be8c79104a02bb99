/*
 * Times one help desk session. The static Start checks the user name and stamps the local start
 * time. End is then called on that object to stamp the end time and store the whole seconds
 * between the two. Id, HelpDeskNumber, TerminationTag and InForegroundDurationInSeconds are not
 * set here.
 */
using garraTro.Enums;
using System;

namespace garraTro.Models
{
    public class HelpDeskTime
    {
        public int Id { get; set; }

        public int HelpDeskNumber { get; set; }

        public int EditorNumber { get; set; }

        public int ClientNumber { get; set; }

        public DateTime? StartDateTime { get; set; }

        public DateTime? EndDateTime { get; set; }

        public int OpeningDurationInSeconds { get; set; }

        public string UserName { get; set; }

        public HelpDeskTimeTerminationTag TerminationTag { get; set; }

        public int InForegroundDurationInSeconds { get; set; }

        /// <summary>
        /// Leaves EndDateTime null and OpeningDurationInSeconds at zero until End runs, and throws
        /// before building anything if the user name is rejected.
        /// </summary>
        public static HelpDeskTime Start(int clientNumber, int editorNumber, string userName)
        {
            ValidateUserName(userName);

            HelpDeskTime openClose = new HelpDeskTime();
            openClose.ClientNumber = clientNumber;
            openClose.EditorNumber = editorNumber;
            openClose.UserName = userName;
            openClose.StartDateTime = DateTime.Now;
            return openClose;
        }

        /// <summary>
        /// Null is checked first so it gets ArgumentNullException, and names that are empty or all
        /// white space then get ArgumentException.
        /// </summary>
        private static void ValidateUserName(string userName)
        {
            if (userName == null)
            {
                throw new ArgumentNullException("The user name cannot be null.");
            }

            if (string.IsNullOrWhiteSpace(userName))
            {
                throw new ArgumentException("The user name cannot be empty or consists only of white-space characters.");
            }
        }

        /// <summary>
        /// Throws ArgumentException if StartDateTime is unset, and each further call overwrites the
        /// end time and the duration with fresh values.
        /// </summary>
        public void End()
        {
            ValidateHelpDeskTimeStarted();
            EndDateTime = DateTime.Now;
            OpeningDurationInSeconds = CalculateOpeningDurationInSeconds();
        }

        private void ValidateHelpDeskTimeStarted()
        {
            if (!StartDateTime.HasValue)
            {
                throw new ArgumentException("The help desk time was not started yet. HelpDeskTime.StartDateTime has to be set before calling HelpDeskTime.End().");
            }
        }

        /// <summary>
        /// Truncates toward zero: a start at 10:00:00.0 and an end at 10:01:30.9 give 90.9 seconds,
        /// stored as 90. A start later than the end gives a negative value.
        /// </summary>
        private int CalculateOpeningDurationInSeconds()
        {
            long durationInTicks = CalculateOpeningDurationInTicks();
            TimeSpan duration = new TimeSpan(durationInTicks);
            return (int)duration.TotalSeconds;
        }

        private long CalculateOpeningDurationInTicks()
        {
            return EndDateTime.Value.Ticks - StartDateTime.Value.Ticks;
        }
    }
}
