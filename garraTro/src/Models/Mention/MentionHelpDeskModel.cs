/*
 * Carries one help-desk entry as a flat set of settable properties, with no logic or validation of
 * its own. Statuses are held as raw ints, while the unit of time uses its enum type. Unset members
 * take language defaults: 0 for numbers, false for flags, null for strings and nullable dates, and
 * DateTime.MinValue for the two non-nullable dates.
 */
namespace garraTro.Models.Mention;

using System;
using garraTro.Enums;

public class MentionHelpDeskModel
{
    public int Action { get; set; }

    public int AssignedEditorNumber { get; set; }

    public DateTime? DateOfDelivery { get; set; }

    public DateTime? DateOfInvoice { get; set; }

    public DateTime? DateOfDevelopmentEnd { get; set; }

    public int ClientNumber { get; set; }

    public bool Closed { get; set; }

    public DateTime? CompanyInternalDeadline { get; set; }

    public decimal CompletionPercentage { get; set; }

    public int CreatorEditorNumber { get; set; }

    public int CustomerNumber { get; set; }

    /// <summary>
    /// Non-nullable, unlike most dates here, so an unset value reads as DateTime.MinValue rather
    /// than null.
    /// </summary>
    public DateTime DateTimeOfLastChange { get; set; }

    public DateTime? Deadline { get; set; }

    public int DeveloperEditorNumber { get; set; }

    public int EditorNumber { get; set; }

    /// <summary>
    /// Stored as the enum, whose members carry character codes; a new instance holds 0, which
    /// matches no named member, since NotDefined is 32.
    /// </summary>
    public HelpDeskUnitOfTime UnitOfTime { get; set; }

    public int Id { get; set; }

    public string InfoTextOne { get; set; }

    public string InfoTextTwo { get; set; }

    public string InfoTextThree { get; set; }

    public decimal IncurredEffortOne { get; set; }

    public decimal IncurredEffortTwo { get; set; }

    public bool IsOnline { get; set; }

    public string Notes { get; set; }

    public DateTime CreationDateTime { get; set; }

    public int ParentHelpDeskNumber { get; set; }

    public decimal PlannedEffortOne { get; set; }

    public decimal PlannedEffortTwo { get; set; }

    public int Priority { get; set; }

    public int ProjectManagerEditorNumber { get; set; }

    public DateTime? ReadDateTime { get; set; }

    public int RunningNumberContactPerson { get; set; }

    public int RunningNumberHistory { get; set; }

    /// <summary>
    /// A string, so no enum conversion happens here.
    /// </summary>
    public string Schema { get; set; }

    /// <summary>
    /// Held as a plain int, so any value fits; nothing here ties it to a status enum.
    /// </summary>
    public int SchemaStatusOne { get; set; }

    public int SchemaStatusTwo { get; set; }

    public bool SendEmailToCustomer { get; set; }

    public string SolutionDescription { get; set; }

    public int UserDefinedStatusOne { get; set; }

    public int UserDefinedStatusTwo { get; set; }

    public int UserDefinedStatusThree { get; set; }

    public int UserDefinedStatusFour { get; set; }

    public int UserDefinedStatusFive { get; set; }

    public int UserDefinedStatusSix { get; set; }

    public string TaskDescription { get; set; }

    public int TreeStructureAssociationNumber { get; set; }

    public string Title { get; set; }

    public string UserName { get; set; }
}
