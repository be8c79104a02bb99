using System;
using System.Data;

namespace fenvoBex.Models
{
    /// <summary>
    /// Container for the nested evaluation models; it has no members of its own.
    /// </summary>
    public class EvaluationDataModel
    {


        #region Auswertung Felder

        /// <summary>
        /// One column of an evaluation; most members mirror a stored column named in its summary.
        /// </summary>
        public class FieldModel
        {
            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_id des Datensatzes
            /// </summary>
            public int IaId { get; set; }


            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswWert_id des Datensatzes
            /// </summary>
            public int IaIdDbf { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue1
            /// </summary>
            public string IaKon1 { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue2
            /// </summary>
            public string IaKon2 { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue3
            /// </summary>
            public string IaKon3 { get; set; }

            /// <summary>
            /// Paired with IaKon3 as IaIdDbf is paired with IaId.
            /// </summary>
            public string IaKon3Dbf { get; set; }

            /// <summary>
            /// AuswertungsControl.c-Tab.ausw_EvAuswTable_Ord 
            /// Index des Datensatzes
            /// </summary>
            public int IaCol { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvWidth
            /// </summary>
            public int Width { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvJust
            /// </summary>
            public bool AlignRight { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvDec
            /// </summary>
            public int Dec { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_IAOR, Filter hat false,  Expression hat true
            /// </summary>
            public bool IaOr { get; set; }

            /// <summary>
            /// FunkGrup and FunkGes are group and grand total function codes as ints; compare
            /// SummeModel.Funktion and GesammtSummeModel.Funktion.
            /// </summary>
            public int FunkGrup { get; set; }

            /// <summary>
            /// Grand total function code for this column.
            /// </summary>
            public int FunkGes { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_IaSortgr
            /// </summary>
            public int SortGr { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_IaDesc
            /// </summary>
            public bool DescGr { get; set; }

            /// <summary>
            ///  AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue3
            ///  , für Nachkommastellen
            /// </summary>
            public string Feldname { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvName
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Teil von AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue2
            /// </summary>
            public string Expression { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_NoEqu
            /// </summary>
            public string Nequ { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvWertAlias
            /// </summary>
            public int Alias { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvWertDbC
            /// </summary>
            public string Dbc { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvWertDbF
            /// </summary>
            public string Dbf { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvCalTyp
            /// </summary>
            public char IaCalcTyp { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvLen
            /// </summary>
            public int Length { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvFrom
            /// </summary>
            public string Long { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_Ev_Ausdr
            /// </summary>
            public string AusdrGr { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvAuAll
            /// </summary>
            public string AusdrGes { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_GesVonZ
            /// </summary>
            public bool GesVonZ { get; set; }

            /// <summary>
            /// Name des Arrays
            /// </summary>
            public string ArrayName { get; set; }

            /// <summary>
            /// Free SQL text for this field, used when EvaluationModel.UserSql is set.
            /// </summary>
            public string UserSql { get; set; }
        }

        #endregion

        #region Auswertung Join / Relation

        /// <summary>
        /// Describes how two data tables are linked and chained in a filter.
        /// </summary>
        public class RelationModel
        {
            /// <summary>
            /// T（E/vorher 0）zur logischen Prüfung Im Batch/?
            /// </summary>
            public int Ord { get; set; }

            /// <summary>
            /// T（E）AuswertungsControl.AuswertungsDbf.CausRidassoc
            /// AuswertungsControl.AuswertungsCtrl.ausw_EvVerkn_id des Datensatzes ver knüpft DataTabelle mit DataTabelle, T（B）（einer pro Zeilen indexnummer
            /// </summary>
            public int Rid { get; set; }

            /// <summary>
            /// T（E/B）AuswertungsControl.AuswertungsDbf.CausRidmand AuswertungsControl.AuswertungsCtrl.ausw_EvVerkn_Key 
            /// Join（T（B） T1.key = T2.key Die ersten Bindungs Tabellen aller Key, für whereCla A=True, und zur logischen Prüfung im Batch/Operarot-Klasse.ShowPos
            /// </summary>
            public string Key { get; set; }

            /// <summary>
            /// T（E/B）AuswertungsControl.AuswertungsDbf.CausRidass AuswertungsControl.AuswertungsCtrl.ausw_EvVerkn_Value 
            /// Join（T（）with  (T1.key = T2.key( and A=True)）
            /// A=True,
            /// T（）ZeilenindexNummer，mit ander Bindungsdatei 
            /// Key     Für mandanten Filter（ID und Mandant getrennt）/CausRidOR= AuswertungsControl.AuswertungsDbf.ausw_EvOrMandant  ， Filter True andere False
            /// Switch,     AuswertungsControl.AuswertungsDbf.ausw_EvSwitch  （bereich zu bereich）/ CausmandaKey = AuswertungsControl.AuswertungsDbf.ausw_EvAuswWertMandant 
            /// </summary>
            public string Join { get; set; }


            /// <summary>
            /// T（E）AuswertungsControl.AuswertungsDabf.ausw_EvOrCl
            /// and  AuswertungsControl.AuswertungsDabf.ausw_EvOrWer ?="OR": ""
            /// T（）zur Filterung  Filter, wenn T（E）mit Name beginnend 
            /// </summary>
            public string Chain { get; set; }

            /// <summary>
            /// T（E）AuswertungsControl.AuswertungsDabf.ausw_EvSwitch
            /// T（）zur Filterung  Filter
            /// </summary>
            public bool Switch { get; set; }

            /// <summary>
            /// T（E）AuswertungsControl.AuswertungsDbf.Causvg1
            /// </summary>
            public string Key2 { get; set; }
        }

        #endregion

        #region Auswertung Sortierung

        /// <summary>
        /// One sort entry of an evaluation; Desc false means ascending.
        /// </summary>
        public class SortModel
        {
            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswSort_id
            /// </summary>
            public int IaId { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswWert_id
            /// </summary>
            public int IaIdDbf { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswSort_Desc
            /// </summary>
            public bool Desc { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswSort_Value3
            /// </summary>
            public string Feldname { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvSortZ
            /// </summary>
            public bool NoZ { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswWert_from?
            /// </summary>
            public bool GesVonZ { get; set; }
        }

        #endregion

        #region Auswertung Filter

        /// <summary>
        /// One filter row holding string, number and date bounds side by side; which pair applies
        /// depends on the field type.
        /// </summary>
        public class FilterModel
        {
            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswSort_id
            /// </summary>
            public int IaId { get; set; }
            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswWert_id
            /// </summary>
            public int IaIdDbf { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvFiOr AND ? OR : AND(），AuswertungsControl.AuswertungsDbf.ausw_EvOrWer
            /// </summary>
            public bool Or { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvBegStr/VonStr
            /// </summary>
            public string VonStr { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvEndStr
            /// </summary>
            public string BisStr { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvBegNr
            /// </summary>
            public decimal VonNr { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvEndNr
            /// </summary>
            public decimal BisNr { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvBegDt
            /// </summary>
            public DateTime? VonDatum { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvEndDt
            /// </summary>
            public DateTime? BisDatum { get; set; }

            /// <summary>
            /// Keine Bedeutung
            /// </summary>
            public int Konst { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvOpt
            /// </summary>
            public int Operator { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_NOEqu    Exclude  Ausschließen
            /// </summary>
            public string Nequ { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvFilArr
            /// </summary>
            public string Filter { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvFromArr?
            /// ? = Z
            /// </summary>
            public string Long { get; set; }


            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswWert_from?
            /// </summary>
            public bool FilterGr { get; set; }
        }

        #endregion

        #region Auswertung Filter Data Daten erzeugen

        /// <summary>
        /// Layout of one filter value within an app string: start and end positions, with a second
        /// pair for a second range.
        /// </summary>
        public class FilterAusAppModel
        {
            /// <summary>
            /// Int32 and String here are the same types as int and string elsewhere.
            /// </summary>
            public Int32 AnfangPosition { get; set; }
            public String Typ { get; set; }
            public String Benennung { get; set; }
            public Object StandardWert { get; set; }
            public Int32 Length { get; set; }
            public Int32 Dec { get; set; }
            public Int32 EndPosition { get; set; }
            public Int32 AnfangPosition2 { get; set; }
            public Int32 EndPosition2 { get; set; }
            /// <summary>
            /// The property is spelled Opperator; rename only together with all readers.
            /// </summary>
            public String Opperator { get; set; }
        }

        #endregion

        #region Summen Berechnung

        /// <summary>
        /// Zwischensumme 
        /// </summary>
        public class SummeModel
        {
            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvName 
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue3
            /// </summary>
            public string Feld { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDabf.ausw_EvAuswTable_EvGrupF
            /// </summary>
            public int Funktion { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue1
            /// </summary>
            public string Ausdruck { get; set; }

            /// <summary>
            /// Memofeld
            /// </summary>
            public string MemoFeld { get; set; }

            /// <summary>
            /// Spaltentyp
            /// </summary>
            public Type ColTyp { get; set; }
        }

        /// <summary>
        /// Gesammtsumme Berechnung
        /// </summary>
        public class GesammtSummeModel
        {
            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvName  Intern
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvValue3   Extern
            /// </summary>
            public string Feld { get; set; }

            /// <summary>
            /// Eigentlichen Wert
            /// </summary>
            public object Summe { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvGesF 
            /// </summary>
            public int Funktion { get; set; }

            /// <summary>
            /// Anzahl Posh
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_EvAuAll
            /// </summary>
            public string Ausdruck { get; set; }

            /// <summary>
            /// AuswertungsControl.AuswertungsDbf.ausw_EvAuswTable_GesVonZ
            /// </summary>
            public bool GesammtAusZ { get; set; }

            /// <summary>
            /// Memofeld
            /// </summary>
            public string MemoFeld { get; set; }

            /// <summary>
            /// Spaltentyp
            /// </summary>
            public Type ColTyp { get; set; }
        }

        /// <summary>
        /// Internal: running state for one subtotal, covering sum, count, min and max.
        /// </summary>
        internal class ZwischenSumme
        {
            /// <summary>
            /// Summe
            /// </summary>
            public decimal Summe { get; set; }

            /// <summary>
            /// Ende Aktuelle Berechnung
            /// </summary>
            public int Last { get; set; }

            /// <summary>
            /// Durchschnit 
            /// </summary>
            public String Average { get; set; }

            /// <summary>
            /// Durchschnit 
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// Min
            /// </summary>
            public decimal Min { get; set; }

            /// <summary>
            /// Max
            /// </summary>
            public decimal Max { get; set; }

            /// <summary>
            /// Ausdruck?
            /// </summary>
            public string Ausdruck { get; set; }

            /// <summary>
            /// AnzahlUntWerte=0; in Auswertung2.prg
            /// </summary>
            public int AnzahlUntWerte { get; set; }
        }

        #endregion

        #region Internes Filter

        /// <summary>
        /// Interne Filter
        /// </summary>
        public class InternFilterModel
        {
            /// <summary>
            /// Intern Filter Schlüssel
            /// </summary>
            public int Index { get; set; }

            /// <summary>
            /// Ausdruck, z-typ “cprod>100’ 
            /// </summary>
            public string Expression { get; set; }


            /// <summary>
            /// Filter "IaKon"+STR(iAS,2), aus ‘Arrays “iArrFIName”, iArrLength, iArrCons, iArrDec, iArrExpr, iArrNoEqu “für Such in DataRow*
            /// </summary>
            public string IaKon { get; set; }
        }

        /// <summary>
        /// Interne Filter
        /// </summary>
        public class InternFilterWerteModel
        {
            /// <summary>
            /// Intern Filter Schlüssel
            /// </summary>
            public int Index { get; set; }

            /// <summary>
            /// Ausdruck, z-typ “cprod>100’ 
            /// </summary>
            public string Text { get; set; }


            /// <summary>
            /// Filter "IaKon"+STR(iAS,2), aus ‘Arrays “iArrFIName”, iArrLength, iArrCons, iArrDec, iArrExpr, iArrNoEqu “für Such in DataRow*
            /// </summary>
            public string Name { get; set; }
        }


        #endregion

        #region Modus

        /// <summary>
        /// Ausführungsmodus der Auswertung
        /// </summary>
        public enum Modus
        {
            /// <summary>
            /// Explicit values; they may be stored or compared as ints, so keep the numbers when
            /// adding members.
            /// </summary>
            Application = 0,
            Batch = 1,
            Online = 2,
            OnlineNew = 3,
            // The modes the evaluation run (DsInfo) sets and asks for.
            Normal = 4,
            UserdefStruct = 5,
            TmpTable = 6,
            UserdefSql = 7,
            KstBestände = 8,
            KstBuchung = 9,
            Sortieren = 10,
            NurSumme = 11,
            rpEinkommen = 12,
        }

        /// <summary>
        /// Filter operators (FilterModel.Operator) the evaluation run names; 15 is the "not in list" filter.
        /// </summary>
        public enum OperEnum
        {
            NOT_IN = 15,
        }

        #endregion


    }
}
