using dnI18n;
using System;
using System.Data;

namespace fenvoBex.Models
{
    /// <summary>
    /// 
    /// Spalten Informations für Tabelle(B) (TrackInfo.vcx/Behandlungsliste)
    /// 
    /// </summary>
    public sealed class PresetColumnInfo
    {
        /// <summary>
        /// Typ der Spalte wie simple, date, check et...
        /// </summary>
        public PresetColumnTypeClassification Classification
        {
            // Decides which grid column kind is built for this field.
            get; set;
        }


        /// <summary>
        /// Feldname für Datenspalte
        /// </summary>
        public string FieldName
        {
            // Always stored lower-case by the constructor; compare field names case-insensitively
            // or lower them first.
            get; set;
        }


        /// <summary>
        /// Caption der Speltenname wie "Datum" etc.
        /// </summary>
        public string Caption
        {
            get; set;
        }


        /// <summary>
        /// Callback für Spaltenausdruck 
        /// </summary>
        public Func<DataRow, object> Formatter
        {
            // Formatter may be null; callers then fall back to the raw field value.
            get; set;
        }


        /// <summary>
        /// Zusätzliche Spalten, verwendet, wo mehrere Spalten benötigt werden 
        /// </summary>
        public string AdditionalColumns
        {
            // AdditionalColumns is a single string, empty by default.
            get; set;
        }


        /// <summary>
        /// Status der Spalte ob aktiviert ist oder nicht
        /// </summary>
        public bool IsDefaultEnabled
        {
            get; set;
        }


        /// <summary>
        /// Icke gesettet 
        /// </summary>
        public int Id
        {
            // Id is never set by the constructor, so it stays 0 unless assigned.
            get; set;
        }


        /// <summary>
        /// Konstruktor für ALle Belegungen
        /// </summary>
        /// <param name="fieldName">Feldname</param>
        /// <param name="classification">Typ ob CheckBox,DateTime et...</param>
        /// <param name="caption">Caption, wenn nicht gesetzt,sucht in DD opder brauch ID erst fTsgInSprache("table",fieldName</param>
        /// <param name="formatter">Formater Function</param>
        /// <param name="additionalColumns">Moduese Spalten</param>
        /// <param name="isDefaultEnabled">Status Aktiv</param>
        public PresetColumnInfo(string fieldName, PresetColumnTypeClassification classification, string caption = "", Func<DataRow, object> formatter = null, string additionalColumns = "", bool isDefaultEnabled = false)
        {
            // Nummer Übersetzung + fieldname
            FieldName = fieldName.ToLower();

            // Typ ob CheckBox,DateTime et...
            Classification = classification;

            // Caption, wenn nicht gesetzt,sucht in DD opder brauch ID erst fTsgInSprache("table",fieldName
            Caption = caption == "" ? DDCap.fTsgInSprache("", fieldName) : caption;

            // Formater Function
            Formatter = formatter;

            // ModuseSpalten , Wert in Tabelle wird mait angezeigt 
            AdditionalColumns = additionalColumns;

            // Ist Spalte Aktiv
            IsDefaultEnabled = isDefaultEnabled;
        }


        /// <summary>
        /// Debug text such as "datum | Datum".
        /// </summary>
        public override string ToString() => FieldName + " | " + Caption;
    }
}
