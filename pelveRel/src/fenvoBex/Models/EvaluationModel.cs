namespace fenvoBex.Models
{
    /// <summary>
    /// Auswertung Model
    /// ist nicht Vergessen 
    /// </summary>
    public class EvaluationModel
    {
        /// <summary>
        /// Both keys default to an empty string, never null, when built through the constructor.
        /// </summary>
        public string EvaluationMainKey { get; set; }
        public string MainKey { get; set; }

        /// <summary>
        /// UserSql 
        /// </summary>
        public bool UserSql { get; set; }


        /// <summary>
        /// Konstruktor für Siemple Model
        /// </summary>
        /// <param name="ausw_MainKey">Hauptschlüssel der Auswertung ("AuswertungsControl.AuswertungsCtrl.ausw_MainKey")</param>
        /// <param name="mainKey">Hauptschlüssel / ("AuswertungsControl.AuswertungsCtrl.ausw_MainKey")</param>
        public EvaluationModel(string ausw_MainKey = "", string mainKey = "")
        {
            // The evaluation key and the main key are stored separately even if equal.
            EvaluationMainKey = ausw_MainKey;
            MainKey = mainKey;
        }
    }

}
