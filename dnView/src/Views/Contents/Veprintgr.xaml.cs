/*
 * Shows a user list built from the rows of the Veprint table and a list of group names, and lets
 * the user create, rename and delete groups and assign them to users. OnApplyTemplate splits the
 * bound Controls and Buttons lists at their separator item into a user side and a group side,
 * loads Groups from the table's extended properties and fills UserList. LeftSide_Single_Click only
 * switches a side between view and edit state, and _isNew records whether the group input adds a
 * group or replaces the selected one. The public methods such as AddGroup, AddUser, UpdateUserList
 * and DeleteItem change the data. ContentTemplateSelector decides how each control item is
 * rendered.
 */
#region Using Directives


using pelveRel;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ListBox = System.Windows.Controls.ListBox;
using UserControl = System.Windows.Controls.UserControl;

#endregion

namespace dnView.Views.Contents
{
    public partial class Veprintgr : BaseCaptionContentView
    {
        #region ================================================================= STATIC VARIABLES

        /// <summary>
        /// Registered without metadata, so Groups is null until a binding, SetGroups or AddGroup
        /// sets it; being a plain List, edits made to it in place raise no change notification.
        /// </summary>
        public static readonly DependencyProperty GroupsProperty
          = DependencyProperty.Register("Groups", typeof(List<string>), typeof(Veprintgr));

        public static readonly DependencyProperty ListBoxItemTextStyleProperty
          = DependencyProperty.Register("ListBoxItemTextStyle", typeof(Style), typeof(Veprintgr));
        public static readonly DependencyProperty PositiveBorderBrushProperty
         = DependencyProperty.Register("PositiveBorderBrush", typeof(Brush), typeof(Veprintgr));


        /// <summary>
        /// Buttons and Controls must be set before the template is applied, and each must hold a
        /// separator item, because SetButtons and SetInputControls split them there.
        /// </summary>
        public static readonly DependencyProperty ButtonsProperty
          = DependencyProperty.Register("Buttons", typeof(List<ControlModel>), typeof(Veprintgr));

        public static readonly DependencyProperty ButtonCommandProperty
          = DependencyProperty.Register("ButtonCommand", typeof(DelegateCommand), typeof(Veprintgr));

        public static readonly DependencyProperty ControlsProperty
          = DependencyProperty.Register("Controls", typeof(List<VEControlModel>), typeof(Veprintgr));

        /// <summary>
        /// Each row becomes one UserModel in InitUserList, and the table's extended property "GRP"
        /// supplies the initial group list.
        /// </summary>
        public static readonly DependencyProperty VeprintProperty
          = DependencyProperty.Register("Veprint", typeof(DataTable), typeof(Veprintgr));

        #endregion ================================================================= STATIC VARIABLES
        #region ================================================================= FIELDS

        /// <summary>
        /// True while the group input is used for a new group and false while it renames the
        /// selected one; the "neu" and "aendern" clicks set it, and AddGroup and IsNewGroup read
        /// it. Starts false.
        /// </summary>
        private bool _isNew;

        #endregion ================================================================= FIELDS

        #region ================================================================= PROPERTIES

        public List<string> Groups
        {
            get { return (List<string>)GetValue(GroupsProperty); }
            set { SetValue(GroupsProperty, value); }
        }

        public Style ListBoxItemTextStyle
        {
            get { return (Style)GetValue(ListBoxItemTextStyleProperty); }
            set { SetValue(ListBoxItemTextStyleProperty, value); }
        }

        public Brush PositiveBorderBrush
        {
            get { return GetValue(PositiveBorderBrushProperty) as Brush; }
            set { SetValue(PositiveBorderBrushProperty, value); }
        }
        public List<ControlModel> Buttons
        {
            get { return GetValue(ButtonsProperty) as List<ControlModel>; }
            set { SetValue(ButtonsProperty, value); }
        }

        public DelegateCommand ButtonCommand
        {
            get { return GetValue(ButtonCommandProperty) as DelegateCommand; }
            set { SetValue(ButtonCommandProperty, value); }
        }

        public List<VEControlModel> Controls
        {
            get { return GetValue(ControlsProperty) as List<VEControlModel>; }
            set { SetValue(ControlsProperty, value); }
        }

        public DataTable Veprint
        {
            get { return GetValue(VeprintProperty) as DataTable; }
            set { SetValue(VeprintProperty, value); }
        }

        /// <summary>
        /// Adding or removing users updates LeftListBox through the collection's notifications, but
        /// changing a user's Group does not, because UserModel raises no change notification.
        /// </summary>
        public ObservableCollection<UserModel> UserList { get; set; } = new ObservableCollection<UserModel>();

        #endregion ================================================================= PROPERTIES

        #region ================================================================= CONSTRUCTORS

        public Veprintgr()
        {
            InitializeComponent();
        }

        #endregion ================================================================= CONSTRUCTORS

        #region ================================================================= OVERRIDES

        #region Methodes

        /// <summary>
        /// SetInputControls and SetButtons assign the ItemsSource of the four item controls that
        /// the reset, value and disabling methods later read, so none of those methods work before
        /// this has run.
        /// </summary>
        public override void OnApplyTemplate()
        {
            SetInputControls();
            SetGroups();
            InitUserList();
            SetButtons();
            base.OnApplyTemplate();
        }

        #endregion Methodes

        #endregion ================================================================= OVERRIDES

        #region METHODS

        /// <summary>
        /// Splits Controls at the first separator and drops that marker. With five items and the
        /// separator at index 2, FirstInputs gets items 0–1 and SecondInputs gets the former items
        /// 3–4. A list without a separator throws. The marker is removed from the bound list
        /// itself, so a second call on a list holding only one separator throws too.
        /// </summary>
        private void SetInputControls()
        {
            int h = Controls.FindIndex(x => x.ControlType == ControlTypeCode.separator);
            Controls.RemoveAt(h);
            FirstInputs.ItemsSource = Controls.GetRange(0, h);
            SecondInputs.ItemsSource = Controls.GetRange(h, Controls.Count - h);
        }

        private void SetGroups()
        {
            // Groups is replaced only when the table has at least one row and "GRP" holds a
            // List<string>; otherwise the current value, bound or null, stays.
            if (Veprint != null && Veprint.Rows.Count > 0)
            {
                List<string> groups = Veprint.ExtendedProperties["GRP"] as List<string>;
                if (groups != null)
                {
                    Groups = groups;
                }
            }
        }

        /// <summary>
        /// Same split for Buttons: items before the separator go under the user list, the rest under
        /// the group list.
        /// </summary>
        private void SetButtons()
        {
            int h = Buttons.FindIndex(x => x.ControlType == ControlTypeCode.separator);
            Buttons.RemoveAt(h);
            FirstButtons.ItemsSource = Buttons.GetRange(0, h);
            SecondButtons.ItemsSource = Buttons.GetRange(h, Buttons.Count - h);
        }

        /// <summary>
        /// Overwrites any group the selected user already had; with no selected user or a blank
        /// name nothing changes. The Refresh is needed because UserModel does not notify.
        /// </summary>
        public void AssignGroupToUser(string addedgroup)
        {
            UserModel selectedUser = LeftListBox.SelectedItem as UserModel;
            if (selectedUser != null && !string.IsNullOrWhiteSpace(addedgroup))
            {
                ((UserModel)LeftListBox.SelectedItem).Group = addedgroup;
                LeftListBox.Items.Refresh();
            }
        }
        /// <summary>
        /// Clears the group to the empty string, not null, and refreshes by hand for the same
        /// reason as above.
        /// </summary>
        public void DeleteGroupFromUser()
        {
            UserModel user = LeftListBox.SelectedItem as UserModel;
            int i = UserList.IndexOf(user);
            UserList[i].Group = string.Empty;
            LeftListBox.Items.Refresh();
        }

        /// <summary>
        /// Only the stored value is trimmed, not the argument: a stored "A " matches "A", but a
        /// stored "A" does not match " A". Users whose Group is null never match.
        /// </summary>
        public bool UserIsAssigned(string selectedGroup)
        {
            bool b = UserList.Any(x => x.Group != null && x.Group.Trim() == selectedGroup);
            return b;
        }

        /// <summary>
        /// Every user whose Group exactly equals the currently selected group gets assignedGroup:
        /// with "A" selected and users in "A", "A", "B", passing "C" gives "C", "C", "B". The
        /// selection is read at call time, so the old name must still be selected. With nothing
        /// selected the name is "" and blank groups are skipped, so no user changes.
        /// </summary>
        public void UpdateUserList(string assignedGroup)
        {
            string selectedItem = SelectedGroup();
            foreach (UserModel user in LeftListBox.Items)
            {
                if (!string.IsNullOrWhiteSpace(user.Group) && user.Group == selectedItem)
                {
                    user.Group = assignedGroup;
                }
            }
            LeftListBox.Items.Refresh();
        }

        /// <summary>
        /// Needs SetInputControls to have run and at least one input before the separator;
        /// otherwise First throws.
        /// </summary>
        public object AssignedUser()
        {
            return ((List<VEControlModel>)FirstInputs.ItemsSource).First().Value;
        }

        /// <summary>
        /// Needs at least one input after the separator; otherwise First throws.
        /// </summary>
        public object AssignedGroup()
        {
            return ((List<VEControlModel>)SecondInputs.ItemsSource).First().Value;
        }

        /// <summary>
        /// Appends without checking for duplicates and leaves Agent, Name and Group unset. It then
        /// clears the user input and selects the last entry, which is the new user.
        /// </summary>
        public void AddUser(string assignedUser)
        {
            UserModel user = new UserModel() { User = assignedUser };
            UserList.Add(user);
            ((List<VEControlModel>)FirstInputs.ItemsSource).First().Value = string.Empty;
            SetFocusOnUserListBox();
        }

        /// <summary>
        /// In new mode the name is appended, and the list is created on first use; otherwise it
        /// replaces the entry at the group list box's selected index. Example: Groups A, B with B
        /// selected and "C" entered in edit mode gives A, C. Afterwards the input is cleared and
        /// the entry found by IndexOf is selected.
        /// </summary>
        public void AddGroup(string group)
        {
            if (_isNew)
            {
                if (Groups == null)
                {
                    // Assigning a new list goes through the dependency property setter, so
                    // bindings see the new value.
                    Groups = new List<string>()
                    {
                         group
                    };
                }
                else
                {
                    Groups.Add(group);
                }
            }
            else
            {
                int selectedIndex = RightListBox.SelectedIndex;
                Groups[selectedIndex] = group;
            }
            ((List<VEControlModel>)SecondInputs.ItemsSource).First().Value = string.Empty;
            SetFocusOnGroupListBox(group);
        }

        /// <summary>
        /// Removes the selected group or user and then selects the same position again, clamped to
        /// the last item. Groups.Remove deletes the first entry equal to selectedGroup.
        /// </summary>
        public void DeleteItem(bool deleteGroup = false, string selectedGroup = null)
        {
            int selectedIndex;
            if (deleteGroup)
            {
                selectedIndex = RightListBox.SelectedIndex;
                Groups.Remove(selectedGroup);
                SetFocusOnGroupListBox("", true, selectedIndex);
            }
            else
            {
                selectedIndex = LeftListBox.SelectedIndex;
                UserList.Remove(LeftListBox.SelectedItem as UserModel);
                SetFocusOnUserListBox(true, selectedIndex);
            }
        }

        #region OnToggle Methods

        /// <summary>
        /// Switches the user side or the group side between view and edit state based on the
        /// button's CommandParameter; no entry in Groups or UserList changes here. "abrechen_1",
        /// "neu_b" and "ok_1" address the user side, and any other parameter starting with
        /// "abrechen", "neu" or "ok" addresses the group side.
        /// </summary>
        private void LeftSide_Single_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                string commandParameter = button.CommandParameter as string;
                if (commandParameter != null)
                {
                    // Cancel leaves edit mode and also clears the typed value.
                    if (commandParameter.StartsWith("abrechen"))
                    {
                        if (commandParameter == "abrechen_1")
                        {
                            SetDisablingStateOnUserInputs(true);
                            ResetUserInput();
                        }
                        else
                        {
                            SetDisablingStateOnGroupInputs(true);
                            ResetgroupInput();
                        }
                        LoseFocus(button);
                    }
                    else if (commandParameter == "aendern" && GroupIsSelected())
                    {
                        _isNew = false;
                        SetDisablingStateOnGroupInputs(false);
                        LoseFocus(button);
                    }
                    else if (commandParameter.StartsWith("neu"))
                    {
                        if (commandParameter == "neu_b")
                        {
                            SetDisablingStateOnUserInputs(false);
                        }
                        else
                        {
                            // newValue true stops RefreshGroupValue from copying the selected name
                            // into the input, so a new group starts from whatever the input holds.
                            _isNew = true;
                            SetDisablingStateOnGroupInputs(false,true);
                        }
                        LoseFocus(button);
                    }
                    else if (commandParameter.StartsWith("ok"))
                    {
                        if (commandParameter == "ok_1")
                        {
                            SetDisablingStateOnUserInputs();
                        }
                        else
                        {
                            SetDisablingStateOnGroupInputs();
                        }
                        LoseFocus(button);
                    }
                }
            }
        }
        private void ResetUserInput()
        {
            ((List<VEControlModel>)FirstInputs.ItemsSource).First().Value = string.Empty;
        }
        private void ResetgroupInput()
        {
            ((List<VEControlModel>)SecondInputs.ItemsSource).First().Value = string.Empty;
        }
        /// <summary>
        /// On entering edit mode (disable false) the group input is flagged focused and the list
        /// box is disabled, so the selection cannot change while editing; for an existing group the
        /// selected name is copied in. On leaving, the flags are reversed and the value is left as
        /// is.
        /// </summary>
        private void RefreshGroupValue(bool disable, bool newValue)
        {
            string selectedGroup = RightListBox.SelectedItem as string;
            ((List<VEControlModel>)SecondInputs.ItemsSource).First().IsFocused = !disable;
            if (!disable && !string.IsNullOrWhiteSpace(selectedGroup)&& !newValue)
            {
                ((List<VEControlModel>)SecondInputs.ItemsSource).First().Value = selectedGroup;
            }
            RightListBox.IsEnabled = disable;
        }

        #endregion OnToggle Methods

        /// <summary>
        /// Returns "" when nothing is selected, which UpdateUserList relies on.
        /// </summary>
        public string SelectedGroup()
        {
            return RightListBox.SelectedItem as string ?? string.Empty;
        }

        public bool GroupIsSelected()
        {
            return RightListBox.SelectedIndex >= 0;
        }

        public string SelectedUser()
        {
            UserModel user = LeftListBox.SelectedItem as UserModel;
            return (user != null) ? user.User : string.Empty;
        }

        /// <summary>
        /// Returns "" without a selection, but returns null for users added by AddUser, whose Group
        /// is never set.
        /// </summary>
        public string UserGroup()
        {
            UserModel user = LeftListBox.SelectedItem as UserModel;
            return (user != null) ? user.Group : string.Empty;
        }
        /// <summary>
        /// Selects the clamped index when specificPosition is set: after deleting the third of
        /// three groups, Count is 2, so index 2 becomes 1. Otherwise it selects by IndexOf, and a
        /// name not found gives -1, which clears the selection. With an empty list no selection is
        /// made.
        /// </summary>
        private void SetFocusOnGroupListBox(string group, bool specificPosition = false, int index = 0)
        {
            RightListBox.Items.Refresh();
            RightListBox.Focus();
            if(Groups.Count > 0)
            {
                if (specificPosition)
                {
                    RightListBox.SelectedIndex = (Groups.Count > index) ? index : Groups.Count - 1;
                }
                else
                {
                    index = Groups.IndexOf(group);
                    RightListBox.SelectedIndex = index;
                }
            }

        }
        /// <summary>
        /// Without specificPosition the last user is selected, which matches AddUser appending at
        /// the end.
        /// </summary>
        private void SetFocusOnUserListBox(bool specificPosition = false, int index = 0)
        {
            LeftListBox.Items.Refresh();
            LeftListBox.Focus();
            if(UserList.Count > 0)
            {
                if (specificPosition)
                {
                    LeftListBox.SelectedIndex = (UserList.Count > index) ? index : UserList.Count - 1;
                }
                else
                {
                    index = UserList.Count - 1;
                    LeftListBox.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Clears both the logical focus in the button's focus scope and the keyboard focus, so the
        /// clicked button does not keep focus.
        /// </summary>
        private void LoseFocus(DependencyObject button)
        {

            DependencyObject scope = FocusManager.GetFocusScope(button);
            FocusManager.SetFocusedElement(scope, null);
            Keyboard.ClearFocus();

        }

        /// <summary>
        /// Note the inversion: the button rows are enabled exactly when the inputs are disabled.
        /// Items of type button inside the input lists render as buttons through the same selector
        /// but follow the input state instead.
        /// </summary>
        private void SetDisablingStateOnButtons(bool disable)
        {
            foreach (ControlModel btn in FirstButtons.ItemsSource)
            {
                btn.IsDisabled = !disable;
            }

            foreach (ControlModel btn in SecondButtons.ItemsSource)
            {
                btn.IsDisabled = !disable;
            }
        }
        /// <summary>
        /// The default disable true is the view state. Every group input gets the flag, both button
        /// rows get the opposite state, and RefreshGroupValue updates the list box and the input.
        /// </summary>
        public void SetDisablingStateOnGroupInputs(bool disable = true, bool newValue = false)
        {
            foreach (VEControlModel btn in SecondInputs.ItemsSource)
            {
                btn.IsDisabled = disable;
            }
            SetDisablingStateOnButtons(disable);
            RefreshGroupValue(disable, newValue);
        }
        /// <summary>
        /// Works like the group version for the user side: LeftListBox is enabled only while the
        /// inputs are disabled, and the first input is flagged focused only while editing.
        /// </summary>
        public void SetDisablingStateOnUserInputs(bool disable = true)
        {
            foreach (VEControlModel btn in FirstInputs.ItemsSource)
            {
                btn.IsDisabled = disable;
            }
            SetDisablingStateOnButtons(disable);
            LeftListBox.IsEnabled = disable;
            ((List<VEControlModel>)FirstInputs.ItemsSource).First().IsFocused = !disable;
        }

        /// <summary>
        /// Maps wsname to User, wsbnummer to Agent, kobname to Name and xGruppe to Group, each
        /// trimmed. It appends to UserList without clearing it first.
        /// </summary>
        private void InitUserList()
        {
            foreach (DataRow row in Veprint.AsEnumerable())
            {
                UserList.Add(
                    new UserModel
                    (
                          row.GetString("wsname").Trim()
                        , row.GetString("wsbnummer").ToString().Trim()
                        , row.GetString("kobname").Trim()
                        , row.GetString("xGruppe").Trim()
                    )
                );
            }
            LeftListBox.ItemsSource = UserList;
        }

        public bool IsNewGroup()
        {
            return _isNew;
        }

        #endregion PRIVATES
        #region INNER TYPES

        /// <summary>
        /// A plain data holder with no change notification, which is why every change to Group is
        /// followed by Items.Refresh.
        /// </summary>
        public class UserModel
        {
            public UserModel()
            {
            }

            public string User { get; set; }
            public string Agent { get; set; }
            public string Name { get; set; }
            public string Group { get; set; }

            public UserModel(string user, string agent, string name, string group)
            {
                User = user;
                Agent = agent;
                Name = name;
                Group = group;
            }
        }

        #endregion INNER TYPES
    }

    /// <summary>
    /// Type button becomes a button bound to ButtonCommand, and any other ControlModel becomes a
    /// text box. Other items get null and WPF's default presentation.
    /// </summary>
    class ContentTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        public System.Windows.DataTemplate TextTemplate { get; set; }

        public System.Windows.DataTemplate ButtonTemplate { get; set; }

        public override System.Windows.DataTemplate SelectTemplate(object item,
                        System.Windows.DependencyObject container)
        {
            System.Windows.DataTemplate template = null;

            ControlModel bc = item as ControlModel;
            if (bc != null)
            {
                template = bc.ControlType == ControlTypeCode.button ? ButtonTemplate : TextTemplate;
            }

            return template;
        }
    }
}
