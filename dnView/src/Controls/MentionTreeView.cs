/*
 * Shows the rows of a DataView as a category tree: rows whose parent-key column, named by
 * TreeModel.ChildrenNodeName, is blank become roots, and each row's children are the rows whose
 * parent key equals its own key column, named by TreeModel.RootNodeName. The tree is rebuilt from
 * scratch when TreeViewControl changes or Update goes true, not when DataView changes. Each
 * TreeViewItem keeps its DataRowView in Tag, which lets selection flow both ways: picking a node
 * sets SelectedRowView, and setting SelectedRowView searches the tree and selects the node holding
 * that same row. ExpandAllCommand and CollapseAllCommand walk every node.
 */
using solvaFen;
using solvaFen.Models;
using ExeStart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Controls
{
    public class MentionTreeView : TreeView
    {
        public static readonly DependencyProperty IdProperty;
        public static readonly DependencyProperty SelectedRowViewProperty;
        public static readonly DependencyProperty DataViewProperty;
        public static readonly DependencyProperty UpdateProperty;
        public static readonly DependencyProperty TreeViewControlProperty;
        public static readonly DependencyProperty ExpandAllIconStyleProperty;
        public static readonly DependencyProperty CollapseAllIconStyleProperty;
        public static readonly DependencyProperty ExpandAllCommandProperty;
        public static readonly DependencyProperty CollapseAllCommandProperty;
        public static readonly DependencyProperty FilterCommandProperty;
        public static readonly DependencyProperty UserSettingsProperty;

        public string Id
        {
            get => GetValue(IdProperty) as string;
            set => SetValue(IdProperty, value);
        }

        public DataRowView SelectedRowView
        {
            get => GetValue(SelectedRowViewProperty) as DataRowView;
            set => SetValue(SelectedRowViewProperty, value);
        }

        public DataView DataView
        {
            get => GetValue(DataViewProperty) as DataView;
            set => SetValue(DataViewProperty, value);
        }

        /// <summary>
        /// Bindings and styles bypass this setter and reach only UpdatePropertyChanged, which fires
        /// when the stored value changes, so a bound source must fall back to false before a later
        /// true rebuilds the tree again.
        /// </summary>
        public bool Update
        {
            private get => (bool)GetValue(UpdateProperty);
            set
            {
                SetValue(UpdateProperty, value);
                if (value)
                {
                    UpdateViewItems();
                }
            }
        }

        public TreeModel TreeViewControl
        {
            get => GetValue(TreeViewControlProperty) as TreeModel;
            set => SetValue(TreeViewControlProperty, value);
        }

        public Style ExpandAllIconStyle
        {
            get => GetValue(ExpandAllIconStyleProperty) as Style;
            set => SetValue(ExpandAllIconStyleProperty, value);
        }

        public Style CollapseAllIconStyle
        {
            get => GetValue(CollapseAllIconStyleProperty) as Style;
            set => SetValue(CollapseAllIconStyleProperty, value);
        }

        public DelegateCommand ExpandAllCommand
        {
            get => GetValue(ExpandAllCommandProperty) as DelegateCommand;
            private set => SetValue(ExpandAllCommandProperty, value);
        }

        public DelegateCommand CollapseAllCommand
        {
            get => GetValue(CollapseAllCommandProperty) as DelegateCommand;
            private set => SetValue(CollapseAllCommandProperty, value);
        }

        public DelegateCommand FilterCommand
        {
            get => GetValue(FilterCommandProperty) as DelegateCommand;
            set => SetValue(FilterCommandProperty, value);
        }

        public UserSettingsModel UserSettings
        {
            get => GetValue(UserSettingsProperty) as UserSettingsModel;
            set => SetValue(UserSettingsProperty, value);
        }

        static MentionTreeView()
        {
            IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(MentionTreeView));
            SelectedRowViewProperty = DependencyProperty.Register("SelectedRowView", typeof(DataRowView), typeof(MentionTreeView), new UIPropertyMetadata(null, OnSelectedRowViewChanged));
            DataViewProperty = DependencyProperty.Register("DataView", typeof(DataView), typeof(MentionTreeView));
            UpdateProperty = DependencyProperty.Register("Update", typeof(bool), typeof(MentionTreeView), new UIPropertyMetadata(false, UpdatePropertyChanged));
            TreeViewControlProperty = DependencyProperty.Register("TreeViewControl", typeof(TreeModel), typeof(MentionTreeView), new UIPropertyMetadata(null, OnTreeViewModelControlsPropertyChanged));
            ExpandAllIconStyleProperty = DependencyProperty.Register("ExpandAllIconStyle", typeof(Style), typeof(MentionTreeView));
            CollapseAllIconStyleProperty = DependencyProperty.Register("CollapseAllIconStyle", typeof(Style), typeof(MentionTreeView));
            ExpandAllCommandProperty = DependencyProperty.Register("ExpandAllCommand", typeof(DelegateCommand), typeof(MentionTreeView));
            CollapseAllCommandProperty = DependencyProperty.Register("CollapseAllCommand", typeof(DelegateCommand), typeof(MentionTreeView));
            FilterCommandProperty = DependencyProperty.Register("FilterCommand", typeof(DelegateCommand), typeof(MentionTreeView));
            UserSettingsProperty = DependencyProperty.Register("UserSettings", typeof(UserSettingsModel), typeof(MentionTreeView));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(MentionTreeView), new FrameworkPropertyMetadata(typeof(MentionTreeView)));
        }

        public MentionTreeView()
        {
            // The two commands are created per instance and exposed read-only through private
            // setters, so a view can bind buttons to them without supplying its own.
            SelectedItemChanged += MentionTreeView_SelectedItemChanged;

            ExpandAllCommand = new DelegateCommand(ExpandAllCommand_Execute);
            CollapseAllCommand = new DelegateCommand(CollapseAllCommand_Execute);
        }

        private void ExpandAllCommand_Execute(object parameter) => ChangeTreeSection(true);

        private void CollapseAllCommand_Execute(object parameter) => ChangeTreeSection(false);

        private static void UpdatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool && (bool)e.NewValue)
                (sender as MentionTreeView).UpdateViewItems();
        }

        private void ChangeTreeSection(bool expand)
        {
            // Walks depth first, so each subtree is expanded or collapsed before its parent node.
            foreach (TreeViewItem item in Items)
            {
                ChangeTreeSection(expand, item);
                item.IsExpanded = expand;
            }
        }

        private void ChangeTreeSection(bool expand, TreeViewItem itemNode)
        {
            foreach (TreeViewItem item in itemNode.Items)
                ChangeTreeSection(expand, item);

            itemNode.IsExpanded = expand;
        }

        private void MentionTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Items without a DataRowView Tag, and a null new value such as when Items.Clear
            // empties the tree, leave SelectedRowView unchanged, so after a rebuild it can still
            // hold a row while no node is selected.
            if (e.NewValue is TreeViewItem item && item.Tag is DataRowView rowView)
                SetValue(SelectedRowViewProperty, rowView);
        }

        /// <summary>
        /// The search runs through every root in Items and stops at the first node that matches.
        /// </summary>
        private static void OnSelectedRowViewChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            MentionTreeView view = (MentionTreeView)sender;

            // Matching in SetSelectedItemFromDataRow is by reference, so the value must be the
            // very DataRowView object some node's Tag holds; an equal but distinct instance, or
            // null, selects nothing and leaves the current selection as it is.
            if (e.NewValue is DataRowView newselectedRowView && view.Items != null)
                foreach (TreeViewItem currentItem in view.Items.OfType<TreeViewItem>())
                    if (view.SetSelectedItemFromDataRow(currentItem, newselectedRowView))
                        break;
        }

        private static void OnTreeViewModelControlsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) => (sender as MentionTreeView).UpdateViewItems();

        private void UpdateViewItems()
        {
            // The rebuild is bracketed by ExeStart.AppZeitmessung.Start and Stop, keyed by this
            // tree's Id and a fixed label.
            ExeStart.AppZeitmessung.Start((string)GetValue(IdProperty), "Window.TreeView.UpdateViewItems");

            DataView dv = (DataView)GetValue(DataViewProperty);
            TreeModel tm = (TreeModel)GetValue(TreeViewControlProperty);

            // Items are cleared even when the model or view is null, so a missing input leaves the
            // tree empty; clearing also drops the current selection and every expand state.
            Items.Clear();
            if (tm != null && dv != null)
                SetKategItems(tm, dv);

            ExeStart.AppZeitmessung.Stop((string)GetValue(IdProperty), "Window.TreeView.UpdateViewItems");
        }

        private void SetKategItems(TreeModel kategTree, DataView dataView)
        {
            // Liste aller Elemente aus der Datentabelle
            IEnumerable<DataRowView> rows = dataView.Cast<DataRowView>().Select(rowView => rowView);

            // A blank or whitespace parent key marks a root; a DBNull field turns into an empty
            // string and counts as blank. Rows whose parent key matches no row's key never appear.
            IEnumerable<DataRowView> mentionOberkatRows = rows.Where(x => string.IsNullOrWhiteSpace(x[kategTree.ChildrenNodeName].ToString()));

            foreach (DataRowView oberkatRowView in mentionOberkatRows)
            {
                TreeViewItem rootNode = BuildTreeViewItem(kategTree, oberkatRowView);

                // Keys are compared after trimming both ends and case-sensitively, so a parent key
                // "A1 " under a row keyed "A1" matches but "a1" does not. A key shared by several
                // rows places the same child row under each of them.
                IEnumerable<DataRowView> querySubLetterKatKatRows = rows.Where(x => x[kategTree.ChildrenNodeName].ToString().Trim() == oberkatRowView[kategTree.RootNodeName].ToString().Trim());

                // pack alle Unterkategorien unter ihre Kategorie
                SetKategUnderKatItems(kategTree, rows, querySubLetterKatKatRows, rootNode);

                Items.Add(rootNode);
            }
        }

        /// <summary>
        /// Recurses once per level, and each node rescans every row of the view to find its
        /// children, so n rows cost about n times n comparisons. The data must form a tree: a row
        /// whose parent chain leads back to itself, such as a row naming its own key as parent,
        /// recurses without end.
        /// </summary>
        private void SetKategUnderKatItems(TreeModel kategTree, IEnumerable<DataRowView> rows, IEnumerable<DataRowView> kategUnderKatRows, TreeViewItem rootNode)
        {
            foreach (DataRowView kategUnderKatRow in kategUnderKatRows)
            {
                TreeViewItem oberkatNode = BuildTreeViewItem(kategTree, kategUnderKatRow);

                IEnumerable<DataRowView> query = rows.Where(x => x[kategTree.ChildrenNodeName].ToString().Trim() == kategUnderKatRow[kategTree.RootNodeName].ToString().Trim());

                // The child's own children are attached before the child joins rootNode, so each
                // subtree is complete when it is added.
                SetKategUnderKatItems(kategTree, rows, query, oberkatNode);

                rootNode.Items.Add(oberkatNode);
            }
        }

        private TreeViewItem BuildTreeViewItem(TreeModel treeModel, DataRowView row)
        {
            TreeViewItem newItem = new TreeViewItem
            {
                Tag = row
            };

            // Konfiguration Text für Eintrag
            string text = "[" + row[treeModel.RootNodeName.ToLower()].ToString().TrimEnd() + "]";

            // The header is the key column's value in brackets with trailing spaces cut, followed
            // by " - " and the AdditionalLettering column's value when that name is not blank;
            // e.g. key "K10  " and text "Pumps" give "[K10] - Pumps".
            if (!string.IsNullOrWhiteSpace(treeModel.AdditionalLettering))
                text += " - " + row[treeModel.AdditionalLettering].ToString().TrimEnd();

            newItem.SetValue(HeaderedItemsControl.HeaderProperty, text);

            return newItem;
        }

        private bool SetSelectedItemFromDataRow(TreeViewItem treeItemNode, DataRowView row)
        {
            bool selected = false;

            // A node without a DataRowView Tag is a dead end: neither it nor its children are
            // searched.
            if (treeItemNode.Tag is DataRowView currentRow)
            {
                if (ReferenceEquals(currentRow, row))
                {
                    // Selecting a nested node does not expand its ancestors, so the selected node
                    // may stay hidden inside a collapsed branch.
                    treeItemNode.IsSelected = true;
                    selected = true;
                }
                else if (treeItemNode.Items != null)
                {
                    // Depth-first search that stops at the first match, so when two nodes hold the
                    // same row object only the first one in tree order is selected.
                    foreach (TreeViewItem oberkatItem in treeItemNode.Items)
                        if (SetSelectedItemFromDataRow(oberkatItem, row))
                        {
                            selected = true;
                            break;
                        }
                }
            }

            return selected;
        }    
    }
}
