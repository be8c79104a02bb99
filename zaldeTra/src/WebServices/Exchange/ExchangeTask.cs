namespace zaldeTra.WebServices.Exchange
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Exchange.WebServices.Data;

    /// <summary>
    /// Model klasse für Tasks.
    /// </summary>
    public class ExchangeTask : ExchangeItem
    {
        /// <summary>
        /// Gets or sets owner of the task.
        /// </summary>
        public string Owner { get; set; }

        /// <summary>
        /// Gets or sets the list of names from contacts that are associated with the item.
        /// </summary>
        public IEnumerable<string> Contacts { get; set; }

        /// <summary>
        /// Gets or sets the date the task was started.
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets the assigned time.
        /// </summary>
        public DateTime? AssignedTime { get; set; }

        /// <summary>
        /// Gets or sets the task's due date.
        /// </summary>
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Gets or sets the work completed.
        /// </summary>
        public int? ActualWork { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the task is complete.
        /// </summary>
        public bool IsComplete { get; set; }

        /// <summary>
        /// Gets or sets the date the task was completed.
        /// </summary>
        public DateTime? CompleteDate { get; set; }

        /// <summary>
        /// Gets or sets the total work.
        /// </summary>
        public int? TotalWork { get; set; }

        /// <summary>
        /// Gets or sets the status of this Task.
        /// </summary>
        public ExchangeTaskStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the explanation for the status of this Task.
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        /// Gets or sets the percentage that this Task is complete.
        /// </summary>
        public double PercentComplete { get; set; }
    }
}
