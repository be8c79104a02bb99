/*
 * Holds a named tag with a flag for client dependence and a selection state; only IsSelected
 * raises a change notification, on every set, even when the value is unchanged.
 */
using System;

namespace solvaFen.Models
{
    public sealed class UserTagModel : NotifyPropertyChanged
    {
        #region Fields

        private Boolean _isSelected;

        #endregion

        #region  Properties

        public String Name { get; set; }

        public Boolean IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                this._isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public Boolean IsClientDependend { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The flag defaults to true when omitted; the name is stored exactly as given, including
        /// null.
        /// </summary>
        public UserTagModel(String name, Boolean isClientDependend = true)
        {
            String tmpName = name;
            Boolean tmpIsClientDependend = isClientDependend;

            this.Name = tmpName;
            this.IsClientDependend = tmpIsClientDependend;
        }

        #endregion
    }
}
