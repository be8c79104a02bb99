using System;

namespace solvaFen.Models
{
    /// <summary>
    /// Represents the progress state of the UI.
    /// </summary>
    public class ProgressModel : NotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        public int MaximumValue { get; set; }

        /// <summary>
        /// Gets or sets current value, stored as a percentage of the maximum value.
        /// </summary>
        public int CurrentValue
        {
            get
            {
                return this._currentValue;
            }
            
            set
            {           
                // With MaximumValue zero the assignment is ignored and no notification is raised,
                // which avoids dividing by zero; set MaximumValue first.
                if(this.MaximumValue != 0)
                {
                    // Stores a percentage, not the raw value: with MaximumValue 200, assigning 50
                    // stores 25, and the getter returns 25. Values above the maximum give more
                    // than 100.
                    this._currentValue = (int)Math.Round((((double)value * 1) / MaximumValue) * 100, 0);

                    OnPropertyChanged("CurrentValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets wether a progress bar should indicate a certain value or is in between. 
        /// Assign TRUE for an indeterminate progress.
        /// </summary>
        public bool IsIndeterminate
        {
            get
            {
                return this._isIndeterminate;
            }

            set
            {
                // Unlike CurrentValue, these setters only notify on an actual change.
                if(this._isIndeterminate != value)
                {
                    this._isIndeterminate = value;

                    OnPropertyChanged("IsIndeterminate");
                }               
            }
        }

        /// <summary>
        /// Gets or sets wether UI is busy. 
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this._isBusy;
            }

            set
            {
                if(this._isBusy != value)
                {
                    this._isBusy = value;

                    OnPropertyChanged("IsBusy");
                }          
            }
        }

        #endregion

        #region Privates and Constructors

        private int _currentValue;
        private bool _isIndeterminate;
        private bool _isBusy;
        #endregion
    }
}
