/*
 * Six status tables, StatusTableOne as 0 through StatusTableSix as 5.
 */
namespace garraTro.Enums;

public enum HelpDeskStatusTable
{
    StatusTableOne,
    StatusTableTwo,
    StatusTableThree,
    StatusTableFour,
    StatusTableFive,
    StatusTableSix
};
