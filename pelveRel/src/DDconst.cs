namespace pelveRel
{
    /// <summary>
    /// Konstanten für die Datenbankanwendung
    /// </summary>
    public static class DDconst
    {
        /// <summary>
        /// Key names for extended properties. Screens and tables look values up by these exact
        /// strings, so renaming one breaks every lookup that uses it.
        /// </summary>
        public const string _ep_DbTabName = "EXTPROP_DbTabName";
        public const string _ep_FelderDef = "EXTPROP_FelderDef";

        /// <summary>
        /// SUP_SCHNITTSTELLEN.XPOLLING für TabelleView
        /// </summary>
        public const string _ep_ShippingService_SchnittstellenPolling = "EXTPROP_SCHNITTSTELLEN_POLLING";
        /// <summary>
        /// Funktionsaufruf in der Sp, bezieht sich auf AV_xStructure_proc - nur wenn gesetzt aktiv
        /// </summary>
        public const string _ep_Bezsp_Table = "EXTPROP_Bezsp_Table";
        public const string _ep_Bezsp_Function = "EXTPROP_Bezsp_Function";
        /// <summary>
        /// Der zusätzlich benötigte Suchparameterwert für den HeaderPanel
        /// </summary>
        public const string _ep_TopField = "EXTPROP_TOP_FIELD";
        /// <summary>
        /// Tabellenspalte, die als Member in lcIndex genutzt wird
        /// </summary>
        public const string _ep_Table_StartIndex = "EXTPROP_TABLE_STARTINDEX";
        /// <summary>
        /// Das SQL-Statement/Die SP, um die zusätzlichen Tabellenspalten (Liste.LVZusatz...) zu bauen.
        /// </summary>
        public const string _ep_Table_SqlListe = "EXTPROP_TABLE_ZUSLISTE";
        /// <summary>
        /// Spaltenname mit formater "DDFormatterLpad" (initWarehouseTable.Scangruppe = bei ID = "" die Gruppe (wie § codierten Werte))
        /// </summary>
        public const string _ep_Column_Formatter = "EXTPROP_COLUMN_FORMATTER";
        /// <summary>
        /// Der zu bindender Parameter z.B. für UpstreamControlUI (Subtyp=Var, Wert @xparamvalue)
        /// </summary>
        public const string _ep_Parameter = "EXTPROP_PARAMETER";
        /// <summary>
        /// The _ep_s_ keys share one prefix and carry width, color, index and caption. Keep them
        /// together so the group stays recognizable.
        /// </summary>
        public const string _ep_s_Width = "EXTPROP_S_Width";
        public const string _ep_s_Color = "EXTPROP_S_Color";
        public const string _ep_s_Index = "EXTPROP_S_Index";
        public const string _ep_s_Caption = "EXTPROP_S_Caption";
        /// <summary>
        /// Veforms.AllUser
        /// </summary>
        public const string _VeForms_AllUser = "[ALL]";

        /// <summary>
        /// Die new BezSp-Art der Table<->Ctrls-Verknüpfung UnitOfWork
        /// </summary>
        public const string _k_SpTyp_INSERT = "INSERT";
        public const string _k_SpTyp_UPDATE = "UPDATE";
        public const string _k_SpTyp_FLEX_FROMROW = "FLEX_FROMROW";

        /// <summary>
        /// Search table used when a screen names none of its own.
        /// </summary>
        public const string Default_Search_Table = "STD";
        public const string Nicht_Aktiv = "xnichtaktiv";                  //Standardwert, wenn der Artikel nicht aktiv ist
        public const string Adr_xArtypAranummer = "xArtypAranummer";
        /// <summary>
        /// Exception source tags separate SP calls, code errors, EF calls and lock conflicts.
        /// Logging and handling can branch on them, so the values must stay distinct.
        /// </summary>
        public const string _k_ExceptionSource_Sql = "SQL";               //SQL bei SP-Aufrufen
        public const string _k_ExceptionSource_Code = "CODE";             //CODE bei allen Problemen im Code
        public const string _k_ExceptionSource_Sql_EF = "SQL_EF";         //SQL bei EF-Aufrufen
        public const string _k_ExceptionSource_Sql_Lock = "SQL_LOCKED";

        /// <summary>
        /// Die Spaltenbezeichnung für die Spalte, in der die Zeilenauswahl (Xselect) für die Liste herauskommt
        /// </summary>
        public const string SelectionColumnName = "xselect";
        /// <summary>
        /// Zero matches SelectionSqlColumnExpression, which renders as "0 as xselect". Every row
        /// loaded through that expression therefore starts unselected.
        /// </summary>
        public const int RowNotSelectedValue = 0;
        public const int RowSelectedValue = 1;
        /// <summary>
        /// Der Separator für die Anzeige einer Werteliste von selektierten Zeilen
        /// </summary>
        public const string SelectionValueDelimiter = ";";

        /// <summary>
        /// Wildcard character used in searches and filters.
        /// </summary>
        public const string Wildcard = "*";

        /// <summary>
        /// AppZ_ values name the application step being run. They appear in logs as plain text, so
        /// changing one changes the log output.
        /// </summary>
        public const string AppZ_StartUp = "STARTUP";
        public const string AppZ_MentionWindow = "MentionWindow";
        public const string AppZ_WindowViewCreation = "WindowViewCreation";
        public const string AppZ_ApplySettings = "ApplySettings";
        public const string AppZ_MentionTableList_ChangeColumns = "MentionTableList.ChangeColumns";
        public const string AppZ_LoadTable_SuchControls = "LoadTable.SuchControls";
        public const string AppZ_LoadTable_DDRV = "LoadTable.DDRV";
        public const string AppZ_LoadTable_DDR = "LoadTable.DDR";
        public const string AppZ_LoadTable_UserSettings = "LoadTable.UserSettings";
        public const string AppZ_LoadTable_ViewControls = "LoadTable.ViewControls";
        public const string AppZ_LoadTable_Tabellenerstellung = "LoadTable.Tabellenerstellung";
        public const string AppZ_TreeView_UpdateViewItems = "Window.TreeView.UpdateViewItems";
        public const string AppZ_DataRowToControlConverter = "DataRowToControlConverter";
        public const string AppZ_Neue_Reihe = "Neue Reihe";
        public const string AppZ_Drucken_Command = "Drucken Command";
        public const string AppZ_Speichern = "Eintrag Speichern";
        public const string AppZ_Loeschen = "Eintrag Löschen";
        public const string AppZ_Suche = "Suche";
        public const string AppZ_Filter = "Filter";
        public const string AppZ_Export = "Export";
        public const string AppZ_Beenden = "Beenden";

        public const string AppZ_SuformControls = "Suform.PanelErstellung";
        public const string AppZ_VeDbValue = "Veforms.GetVeDbValue";

        /// <summary>
        /// "FIELD" Objekttyp
        /// </summary>
        public const string Lang_Field = "FIELD";
        /// <summary>
        /// Lang_Default is the fallback language key. Lang_OrgField marks the original field name.
        /// </summary>
        public const string Lang_Default = "STANDARD";
        public const string Lang_OrgField = "XORGFIELDX";

        /// <summary>
        /// Die Bezeichnungssparte für die Spalte, in der die Zeilenauswahl (Xselect) für SQL
        /// </summary>
        public static readonly string SelectionSqlColumnExpression = string.Format("{0} as {1}", 0, SelectionColumnName);
    }
}
