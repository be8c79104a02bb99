/*
 * VEControlModel describes one preset: its VEID, current and backup value, control type, size and
 * mask, and whether it is read and stored. Both constructors first merge alias parameters into the
 * main ones with ??=, then assign properties in an order later steps rely on, since Include(false)
 * resets VEID, SaveToDb and ControlType. VEMenuModel groups such presets under a caption.
 */
using solvaFen.Enums;
using solvaFen.Enums.Voreinstellungen;
using solvaFen.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace solvaFen.Models.Voreinstellungen
{
    /// <summary>
    /// Represents a standardizied viewmodel for the use of VE
    /// </summary>
    public class VEControlModel : ControlModel
    {
        /// <summary>
        /// Die VEID des Datensatzes, nur bei CommandParameter notwendig
        /// </summary>
        public int VEID { get; set; }

        /// <summary>
        /// Backing field for Value, which notifies on every assignment. BackupValue and ValueType
        /// beside it raise nothing.
        /// </summary>
        private object _value;

        /// <summary>
        /// Den aktuellen Wert der VE zurückgibt
        /// </summary>
        public object Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Either constructor sets this only when a non-null backupValue is passed.
        /// </summary>
        public object BackupValue { get; set; }

        /// <summary>
        /// Den zu verwendenden ValueType
        /// </summary>
        public Type ValueType { get; set; }

        /// <summary>
        /// Gibt zurück ob die VE in der Datenbank gespeichert wird
        /// </summary>
        private bool _saveToDb = true;
        /// <summary>
        /// Reads true only while the stored flag is set and VEID is nonzero. With VEID 0 the getter
        /// returns false even after SaveToDb = true; it becomes true once a nonzero VEID is
        /// assigned while the flag is still set.
        /// </summary>
        public bool SaveToDb
        {
            get => _saveToDb && VEID != 0;
            set => _saveToDb = value;
        }

        private StockControlModel _stockModel;
        public StockControlModel StockModel
        {
            get => _stockModel;
            set
            {
                _stockModel = value;
                OnPropertyChanged(nameof(StockModel));
            }
        }

        public bool FoxProStartIndex { get; set; }

        private bool _include = true;

        /// <summary>
        /// Gibt zurück ob die VE eingelesen werden soll.
        /// </summary>
        public bool Include
        {
            get => _include;
            set
            {
                _include = value;
                // Setting false turns the preset into a placeholder: VEID becomes 0, the stored
                // save flag false, and ControlType Placeholder. Setting true again restores none
                // of these.
                if (!value)
                {
                    SaveToDb = false;
                    VEID = 0;
                    ControlType = ControlTypeCode.Placeholder;
                }
            }
        }

        /// <summary>
        /// Gibt an, ob die VE die Zugriffssperren ignoriert
        /// </summary>
        public bool IgnoreDisableChange { get; set; }

        public VEControlModel(int veId,
            ControlTypeCode controlType = ControlTypeCode.Bit,
            ControlSizeCode controlSize = ControlSizeCode.Auto,
            string caption = null,
            List<ControlModel> controls = null,
            string commandParameter = null,
            bool savevToDb = true,
            string referenceTableName = null,
            string inputMask = null,
            bool foxProStartIndex = true,
            IList<string> listValues = null, bool include = true,
            // The names the forms of dnView use for the same values, as they call the constructor.
            string Caption = null, string header = null, string ControlFormat = null, string FieldName = null, string databaseName = null, object backupValue = null,
            List<ControlModel> optionButtons = null, List<ControlModel> Childs = null, List<ControlModel> controlModels = null,
            string command = null, string ButtonCommand = null, string contentCommand = null,
            bool? saveToDb = null, bool? isVisible = null, bool? IsVisible = null, bool? isReadOnly = null, bool? isEnabled = null)
        {
            // An explicit parameter wins over its aliases, and earlier aliases win over later
            // ones. For example, caption null, Caption "A" and header "B" give "A".
            caption ??= Caption ?? header;
            controls ??= optionButtons ?? Childs ?? controlModels;
            commandParameter ??= command ?? ButtonCommand ?? contentCommand;
            inputMask ??= ControlFormat;
            referenceTableName ??= FieldName ?? databaseName;

            VEID = veId;
            ControlType = controlType;
            this.Caption = caption;
            Controls = controls;
            CommandParameter = commandParameter;
            // SaveToDb and ControlType are assigned before Include, so include false overrides
            // both, and VEID too, with the placeholder values.
            SaveToDb = savevToDb;
            ReferenceTableName = referenceTableName;
            FoxProStartIndex = foxProStartIndex;
            ListValues = listValues;
            Include = include;

            // Tests the parameter, not the property, so an Int preset gets its defaults even when
            // include false has turned ControlType into Placeholder. For example, new
            // VEControlModel(7, ControlTypeCode.Int) ends with ControlSize Small and InputMask
            // "999999".
            if (controlType == ControlTypeCode.Int)
            {
                if (controlSize == ControlSizeCode.Auto)
                {
                    controlSize = ControlSizeCode.Small;
                }

                if (string.IsNullOrWhiteSpace(inputMask))
                {
                    inputMask = "999999";
                }
            }

            InputMask = inputMask;

            ControlSize = controlSize;
            // Runs after Include, so saveToDb true sets the flag again even for an excluded
            // preset. The getter still yields false while VEID is 0.
            if (saveToDb.HasValue) SaveToDb = saveToDb.Value;
            if (backupValue != null) BackupValue = backupValue;
            // The lower-case isVisible wins over IsVisible when both are given. IsVisible changes
            // only if one of them is given.
            if ((isVisible ?? IsVisible).HasValue) this.IsVisible = (isVisible ?? IsVisible).Value;
            if (isReadOnly.HasValue) IsDisabled = isReadOnly.Value;
            // Applied after isReadOnly, so isEnabled decides when both are passed. For example,
            // isReadOnly false with isEnabled false leaves IsDisabled true.
            if (isEnabled.HasValue) IsDisabled = !isEnabled.Value;
        }

        /// <summary>
        /// Erstellt eine VEModel als Platzhalter
        /// </summary>
        public VEControlModel(ControlTypeCode controlType = ControlTypeCode.Bit,
            ControlSizeCode controlSize = ControlSizeCode.Auto,
            string caption = null,
            List<ControlModel> controls = null,
            string commandParameter = null,
            bool include = true,
            // The names the forms of dnView use for the same values, as they call the constructor.
            string Caption = null, string header = null, string ControlFormat = null, string FieldName = null, string databaseName = null, object backupValue = null,
            List<ControlModel> optionButtons = null, List<ControlModel> Childs = null, List<ControlModel> controlModels = null,
            string command = null, string ButtonCommand = null, string contentCommand = null,
            bool? saveToDb = null, bool? isVisible = null, bool? IsVisible = null, bool? isReadOnly = null, bool? isEnabled = null)
        {
            // Resolves the same aliases as the first constructor but takes no veId. VEID therefore
            // stays 0, and SaveToDb reads false whatever saveToDb sets.
            caption ??= Caption ?? header;
            controls ??= optionButtons ?? Childs ?? controlModels;
            commandParameter ??= command ?? ButtonCommand ?? contentCommand;
            VEID = 0;
            ControlSize = controlSize;
            ControlType = controlType;
            this.Caption = caption;
            Controls = controls;
            CommandParameter = commandParameter;
            SaveToDb = false;
            Include = include;
            // Unlike the first constructor, this one applies no Int defaults. InputMask and
            // ReferenceTableName change only when an alias supplies a value.
            if (ControlFormat != null) InputMask = ControlFormat;
            if ((FieldName ?? databaseName) != null) ReferenceTableName = FieldName ?? databaseName;
            if (saveToDb.HasValue) SaveToDb = saveToDb.Value;
            if (backupValue != null) BackupValue = backupValue;
            if ((isVisible ?? IsVisible).HasValue) this.IsVisible = (isVisible ?? IsVisible).Value;
            if (isReadOnly.HasValue) IsDisabled = isReadOnly.Value;
            if (isEnabled.HasValue) IsDisabled = !isEnabled.Value;
        }

        /// <summary>
        /// Gibt die Voreinstellungen in der Form zurück
        /// </summary>
        public override string ToString()
        {
            // A null Value prints as an empty string, because string.Format renders null arguments
            // as empty.
            return string.Format("VEID: {0}, Type: {1}, Value: {2}, Caption: {3}",
                this.VEID, this.ControlType, this.Value, this.Caption);
        }
    }

    /// <summary>
    /// Menu entry holding a list of presets, a notifying Eyecatch flag and a resource key. The
    /// constructor does not set ForceResource.
    /// </summary>
    public sealed class VEMenuModel : BaseMenuModel
    {
        private bool _eyecatch;
        public IList<VEControlModel> Presets { get; set; }
        public bool Eyecatch
        {
            get => _eyecatch;
            set
            {
                _eyecatch = value;
                OnPropertyChanged(nameof(Eyecatch));
            }
        }
        public string ResourceKey { get; set; }
        public ForceType ForceResource { get; set; }

        public VEMenuModel(string caption,
            IList<VEControlModel> presets = null,
            string resourceKey = null)
        {
            Caption = caption;
            // Presets is stored as given and may stay null. ToString then reports PresetCount 0,
            // just as it reports MenuCount 0 for null SubMenues.
            Presets = presets;
            ResourceKey = resourceKey;
        }

        #region Overrides of Object

        /// <inheritdoc />
        public override string ToString() => $"Menu: {Name}, Caption: {Caption}, MenuCount: {SubMenues?.Count() ?? 0}, PresetCount: {Presets?.Count ?? 0}, ResourceKey: {ResourceKey}";

        #endregion
    }
}
