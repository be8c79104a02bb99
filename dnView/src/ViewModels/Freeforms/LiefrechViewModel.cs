/*
 * Adds private fields and a callback property to one part of a partial view model; the class's
 * other parts can reach them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using zaldeTra;
using pelveRel;
using System.Drawing.Printing;
using dnI18n;

namespace dnView.ViewModels.Freeforms
{
    #region ViewModel
    internal partial class LiefrechViewModel : BaseFreeFormViewModel
    {
        private DDretDataTable _rechlk;
        private List<string> weBeleg;
        private bool _anzeigen;

        /// <summary>
        /// Stays null until this class assigns it, since both accessors are private.
        /// </summary>
        private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }
    }
    #endregion ViewModel
}
