using fenvoBex.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace fenvoBex
{
    /// <summary>
    /// In diese Klasse für die Werte enthalten im Global block, die ohne DLL jeder kennt.
    /// </summary>
    public static class Global
    {

        #region variables

        /// <summary>
        /// Plain flag, not lazy; every other setting below is a Lazy that stays null until
        /// assigned, so reading Value before assignment throws NullReferenceException.
        /// </summary>
        public static bool IsStartUpFinished { get; set; }

        /// <summary>
        /// Lade Verkaufspreise (VKz01, VKz02 etc.)
        /// </summary>
        public static Lazy<DataTable> VerkaufsPreise { get; set; }

        /// <summary>
        /// Holt sich aus der VKz Tabelle, welche die Standard Verkaufspreis Id ist
        /// </summary>
        public static Lazy<int> StandardVerkaufsPreisId { get; set; }

        /// <summary>
        /// Each Lazy computes its value on first Value access and keeps it; later changes in the
        /// source are not seen until a new Lazy is assigned.
        /// </summary>
        public static Lazy<DataTable> VerkaufsPreisRundungen { get; set; }


        /// <summary>
        /// Keyed by an int; duplicate keys cannot coexist in a Dictionary.
        /// </summary>
        public static Lazy<Dictionary<int, ControlNotizenModel>> ControlNotizen { get; set; }


        public static Lazy<Dictionary<int, WiedervorlageArt>> WiederVorlageArten { get; set; }

        /// <summary>
        /// StandardMwst and MwstSatzMit0Prozent are ints, so they hold ids or indexes rather than
        /// percentage values.
        /// </summary>
        public static Lazy<int> StandardMwst { get; set; }

        public static Lazy<int> MwstSatzMit0Prozent { get; set; }

        /// <summary>
        /// Kept as decimal so the factor is not subject to binary floating point rounding.
        /// </summary>
        public static Lazy<decimal> MwstErhoehungsKoeffizent { get; set; }

        public static Lazy<int> MwstProzentInDezimalZahl { get; set; }

        /// <summary>
        /// SteuerSaetze, SteuerSaetzeJa and SteuerSatzDatum are read side by side by index, so all
        /// three must keep the same order and length.
        /// </summary>
        public static Lazy<List<decimal>> SteuerSaetze { get; set; }

        public static Lazy<List<decimal>> SteuerSaetzeAusFormular { get; set; }

        /// <summary>
        /// Ja / Nein ob der dazu gehörende Index 
        /// von SteuerSaetze aktive ist 
        /// </summary>
        public static Lazy<List<bool>> SteuerSaetzeJa { get; set; }

        /// <summary>
        /// An array, fixed in length once built, with null allowed per entry.
        /// </summary>
        public static Lazy<DateTime?[]> SteuerSatzDatum { get; set; }

        public static Lazy<List<SteuersatzAenderung>> SteuerSatzAenderungen { get; set; }


        public static Lazy<string> BelSperrenKeinBedarf { get; set; }

        public static Lazy<string> MandWaehrungDruck { get; set; }

        public static Lazy<bool> MandWaehrungEWU { get; set; }


        public static Lazy<bool> ExtraVerkaufTermine { get; set; }


        public static Lazy<Dictionary<int, EuroKurs>> EuroKurs { get; set; }


        /// <summary>
        /// Not cached: evaluated on every read by calling ExeStart.DDdspath.LizLeft with "Exone".
        /// </summary>
        public static bool ExtraRgaBestand => ExeStart.DDdspath.LizLeft("Exone");


        public static Lazy<List<WiedervorlageGeburt>> Geburt { get; set; }

        public static Lazy<WiedervorlageParameter> Wvor { get; set; }

        public static Lazy<List<Wvorlage>> Wvorlage { get; set; }

        public static Lazy<List<IsdnModel>> Isdn { get; set; }

        public static Lazy<Dictionary<int, KeyFormular>> KeyForm { get; set; }


        public static Lazy<int> VkDez { get; set; }

        public static Lazy<int> EkDez { get; set; }

        public static Lazy<int> SqlMajorVersion { get; set; }

        /// <summary>
        /// Internes Filter, werden im Batch Auswertung via macros gesetzt, zur kontrolle wieviele Filter benutzt werden
        /// </summary>
        public static Lazy<Dictionary<int, EvaluationDataModel.InternFilterModel>> InternFilter { get; set; }


        /// <summary>
        ///  Internes Filter, werden im Batch Auswertung via macros gesetzt, sind für abenteuerliche Filterung
        /// </summary>
        public static Lazy<Dictionary<int, EvaluationDataModel.InternFilterWerteModel>> InternFilterWerte { get; set; }

        /// <summary>
        /// PrimaryTable and Info_Operator are lazily loaded like the rest and only valid after
        /// assignment.
        /// </summary>
        public static Lazy<string> PrimaryTable { get; set; }

        public static Lazy<List<string>> Info_Operator { get; set; }

        #endregion

    }
}
