/*
 * Keeps a process-wide list of window views. Add skips a view whose Id is already present, views
 * can be removed by Id or by instance, and a query reports whether any of a fixed set of windows
 * is active.
 */
using pelveRel;
using dnView.Views;
using solvaFen.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dnView {
    public static class ViewStack {

        /// <summary>
        /// The list is exposed directly, so callers can also change it without going through the
        /// duplicate check in Add.
        /// </summary>
        public static List<WindowView> List { get; } = new List<WindowView>();

        public static void Add(WindowView view) {
            // The first view added with a given Id wins, and any later view with the same Id is
            // ignored.
            if (List.FirstOrDefault(v => v.Id == view.Id) == null) {
                List.Add(view);
            }
        }

        public static void Remove(string id) {
            var item = List.FirstOrDefault(v => v.Id == id);
            if (item != null) {
                List.Remove(item);
            }
        }

        public static void Remove(WindowView view) {
            if (List.Contains(view)) {
                List.Remove(view);
            }
        }


        /// <summary>
        /// Returns true when a non-null, active view whose DataContext implements IViewModel has a
        /// non-blank Id that, once upper-cased, is passed to In together with the listed ids. For
        /// example, "debug" becomes "DEBUG" before the check.
        /// </summary>
        public static bool IsImportantViewOpen() {
            return List.Any(x => x != null && x.IsActive && x.DataContext is IViewModel && !string.IsNullOrWhiteSpace(x.Id) && x.Id.ToUpper().In(new string[] { "WVORTIM0", "AMBAUM", "LOGO_LIZ", "DEBUG", "HTMLSCREEN", "TIP", "FPROP", "VESUCHVE" }));
        }
    }
}
