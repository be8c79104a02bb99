/*
 * Lists three comparison modes: case-sensitive, case-insensitive and exact.
 */
using System.Windows;
using dnView.ViewModels;
using dnView.Views;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;

namespace dnView.Services
{
    public enum InlineServiceComparisonOption
    {
        CaseSensitive,
        CaseInsensitive,
        Exact
    }
}
