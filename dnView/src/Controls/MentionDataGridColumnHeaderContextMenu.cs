/*
 * Builds the context menu for one data grid column header from the TableColumnModel stored as its
 * DataContext. Each action item carries its action code in Tag, and the sort entries carry a
 * TableSortCode. A click is turned into the bubbling ItemClicked routed event with
 * MentionDataGridEventArgs, so a listener sees which action and which column were chosen. AddItems
 * creates a name scope and registers the filter, frozen and sorting items under fixed names.
 * Refresh later finds those items by name and re-syncs their check marks and headers with the
 * model and the current sort state.
 */
using dnI18n.Properties;
using dnView.EventArguments;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Controls
{
    internal class MentionDataGridColumnHeaderContextMenu : ContextMenu
    {
        /// <summary>
        /// Keys under which AddItems registers menu items so Refresh can find them again with
        /// FindName.
        /// </summary>
        private const string _filterMenuItemName = "FilterMenuItem";
        private const string _frozenMenuItemName = "FrozenMenuItem";
        private const string _sortingMenuItemName = "SortingMenuItem";

        internal MentionDataGridColumnHeaderContextMenu() : base()
        {
        }

        /// <summary>
        /// The column model goes into DataContext before AddItems runs, because the click handlers
        /// and Refresh read the column back from there.
        /// </summary>
        internal MentionDataGridColumnHeaderContextMenu(TableColumnModel tableColumn) : base()
        {
            SetValue(DataContextProperty, tableColumn);
            AddItems(tableColumn);
        }

        /// <summary>
        /// CLR wrapper so handlers can subscribe to the routed ItemClickedEvent with ordinary event
        /// syntax.
        /// </summary>
        public event RoutedEventHandler ItemClicked
        {
            add { AddHandler(ItemClickedEvent, value); }
            remove { RemoveHandler(ItemClickedEvent, value); }
        }

        /// <summary>
        /// Bubbling routed event. Handlers receive MentionDataGridEventArgs carrying the action
        /// code, the column and, for sorting, the chosen TableSortCode.
        /// </summary>
        public static readonly RoutedEvent ItemClickedEvent = EventManager.RegisterRoutedEvent(
            "ItemClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MentionDataGridColumnHeaderContextMenu));

        private void AddItems(TableColumnModel tableColumn)
        {
            var menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._twtgridsuchen, Tag = TableEventCode.ActionFilterColumnContent };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridmenuweitersuchen, Tag = TableEventCode.ActionFilterColumnContentAdd };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            Items.Add(new Separator());

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridmenuexport, Tag = TableEventCode.ColumnCSVExport };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridspaltemarkieren, Tag = TableEventCode.ActionColumnSelected };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            // The label depends on the current freeze state. For example, FrozenCount 2 gives the
            // unfreeze text and FrozenCount 0 gives the freeze text. Refresh repeats this choice
            // later.
            menuItem = new MenuItem()
            {
                Header = tableColumn.FrozenCount > 0 ? dnI18n.Properties.Resources._tmngrideinfrierenaufheben : dnI18n.Properties.Resources._tmngridspalteeinfrieren,
                Tag = TableEventCode.ActionFixed
            };
            // RegisterName needs a name scope to register into. Setting one on the menu itself
            // lets the later FindName calls in Refresh resolve these items. It must come before
            // the first RegisterName call.
            NameScope.SetNameScope(this, new NameScope());
            RegisterName(_frozenMenuItemName, menuItem);
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            Items.Add(new Separator());

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridbreite, Tag = TableEventCode.ActionWidthDialog };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridbreiteall, Tag = TableEventCode.ActionWidthAllColumns };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridsumme, Tag = TableEventCode.ActionTotal };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            Items.Add(new Separator());

            // This submenu holds the three sort modes. Its children are the only items whose Tag
            // is a TableSortCode, and Refresh casts every child's Tag to that type.
            var menu = new MenuItem() { Name = _sortingMenuItemName, Header = dnI18n.Properties.Resources._tmngridsortp };
            RegisterName(menu.Name, menu);

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridsortstd, IsCheckable = true, Tag = TableSortCode.None };
            menuItem.Click += MenuItemSorting_Click;
            menu.Items.Add(menuItem);

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridsortfix, IsCheckable = true, Tag = TableSortCode.Fixed };
            menuItem.Click += MenuItemSorting_Click;
            menu.Items.Add(menuItem);

            menuItem = new MenuItem() { Header = dnI18n.Properties.Resources._tmngridsortlast, IsCheckable = true, Tag = TableSortCode.Last };
            menuItem.Click += MenuItemSorting_Click;
            menu.Items.Add(menuItem);

            Items.Add(menu);

            Items.Add(new Separator());

            // The filter item is enabled only when the column's filter is both enabled and
            // allowed. Its check mark mirrors whether the filter is currently active.
            menuItem = new MenuItem()
            {
                Name = _filterMenuItemName,
                Header = "Filter",
                Tag = TableEventCode.ActionFilter,
                IsEnabled = tableColumn.Filter.IsEnabled && tableColumn.Filter.IsAllowed,
                IsCheckable = true,
                IsChecked = tableColumn.Filter.IsActive
            };
            RegisterName(_filterMenuItemName, menuItem);
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);

            Items.Add(new Separator());

            menuItem = new MenuItem() { Header = "Ausblenden", Tag = TableEventCode.ColumnHide };
            menuItem.Click += MenuItem_Click;
            Items.Add(menuItem);
        }

        /// <summary>
        /// Attached only to items whose Tag is a TableEventCode, so the cast in
        /// RaiseItemClickedEvent holds.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            RaiseItemClickedEvent(sender as MenuItem);
        }

        /// <summary>
        /// Every sort choice is reported with the single event code ActionSort. The selected
        /// TableSortCode travels in Data, and the column comes from the menu's own DataContext.
        /// </summary>
        private void MenuItemSorting_Click(object sender, RoutedEventArgs e)
        {
            MentionDataGridEventArgs eventArgument = new MentionDataGridEventArgs(ItemClickedEvent)
            {
                Source = this,
                Event = TableEventCode.ActionSort,
                Data = (sender as MenuItem).GetValue(TagProperty),
                TableColumn = GetValue(DataContextProperty) as TableColumnModel
            };
            RaiseEvent(eventArgument);
        }

        /// <summary>
        /// The action code comes from the clicked item's Tag. Unlike the sorting handler, this one
        /// reads the column from the item's DataContext rather than from the menu's.
        /// </summary>
        private void RaiseItemClickedEvent(MenuItem item)
        {
            MentionDataGridEventArgs eventArgument = new MentionDataGridEventArgs(ItemClickedEvent)
            {
                Source = this,
                Event = (TableEventCode)item.GetValue(TagProperty),
                TableColumn = item.GetValue(DataContextProperty) as TableColumnModel
            };
            RaiseEvent(eventArgument);
        }

        /// <summary>
        /// Re-syncs the menu with the grid's state. It relies on the named items created by
        /// AddItems, so it expects the constructor that takes a column model.
        /// </summary>
        internal void Refresh(TableSortCode tableSorting, string sortedColumnCaption, string fixedColumnCaption)
        {
            if (GetValue(DataContextProperty) is TableColumnModel tableColumn)
            {
                if (FindName(_filterMenuItemName) is MenuItem filterMenu)
                    filterMenu.IsChecked = tableColumn.Filter.IsActive;

                if (FindName(_frozenMenuItemName) is MenuItem frozenMenu)
                    frozenMenu.Header = tableColumn.FrozenCount > 0 ? dnI18n.Properties.Resources._tmngrideinfrierenaufheben : dnI18n.Properties.Resources._tmngridspalteeinfrieren;
            }

            // Sets each sort item's check mark from tableSorting and then rebuilds its header. The
            // plain resource text is restored first, so repeated calls never stack captions. For
            // example, tableSorting Last with sortedColumnCaption "Name" checks Last and labels it
            // "<text> (Name)". Fixed is unchecked and reset to plain text.
            foreach (MenuItem item in (FindName(_sortingMenuItemName) as MenuItem).Items)
            {
                var enumCode = (TableSortCode)item.Tag;
                item.IsChecked = enumCode.Equals(tableSorting);

                switch (enumCode)
                {
                    case TableSortCode.Fixed:
                        item.Header = dnI18n.Properties.Resources._tmngridsortfix;
                        var isChecked = item.GetValue(MenuItem.IsCheckedProperty);
                        // IsChecked was just set from tableSorting above, so a caption is appended
                        // only to the active mode and only when that caption is not blank.
                        if (isChecked is bool && (bool)isChecked && !string.IsNullOrWhiteSpace(fixedColumnCaption))
                        {
                            item.Header = item.Header?.ToString() + " (" + fixedColumnCaption + ")";
                        }

                        break;
                    // The Last entry shows sortedColumnCaption, while the Fixed entry above shows
                    // fixedColumnCaption. The None entry's header is never changed.
                    case TableSortCode.Last:
                        item.Header = dnI18n.Properties.Resources._tmngridsortlast;
                        isChecked = item.GetValue(MenuItem.IsCheckedProperty);
                        if (isChecked is bool && (bool)isChecked && !string.IsNullOrWhiteSpace(sortedColumnCaption))
                        {
                            item.Header = item.Header?.ToString() + " (" + sortedColumnCaption + ")";
                        }

                        break;
                }
            }
        }
    }
}
