using System;
using System.Collections.Generic;

namespace norreDor.Exchange
{
    /// <summary>
    /// Flat copy of a task's fields; every public property here ends up as one line of the archive
    /// text.
    /// </summary>
    public class ExchangeTask : ExchangeItem
    {
        /// <summary>
        /// Gets oder sets the Owner of the task
        /// </summary>
        public string Owner { get; set; }

        /// <summary>
        /// Gets or sets the contacts associated with the task.
        /// </summary>
        public IEnumerable<string> Contacts { get; set; }

        /// <summary>
        /// Gets or sets the start date of the task.
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets the assigned time of the task.
        /// </summary>
        public DateTime? AssignedTime { get; set; }

        /// <summary>
        /// Gets or sets the due date of the task.
        /// </summary>
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Gets or sets the actual work of the task.
        /// </summary>
        public int? ActualWork { get; set; }

        /// <summary>
        /// Gets a value indicating whether the task is complete.
        /// </summary>
        public bool IsComplete { get; set; }

        /// <summary>
        /// Gets a value indicating the date the task was completed.
        /// </summary>
        public DateTime? CompleteDate { get; set; }

        /// <summary>
        /// Gets or sets the total work of the task.
        /// </summary>
        public int? TotalWork { get; set; }

        /// <summary>
        /// Gets a value indicating the status of the task.
        /// </summary>
        public ExchangeTaskStatus Status { get; set; }

        /// <summary>
        /// Gets the string description of the Status property.
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        /// Gets a value indicating the percent complete of the task.
        /// </summary>
        public double PercentComplete { get; set; }
    }
}
