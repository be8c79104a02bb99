/*
 * Reads and writes global preset values that live as columns of VoreinstellungGlobal rows, after
 * GetColumnInfo maps a numeric preset id to a column name and a row key. GetVe loads or creates
 * the row, reads the column by reflection and passes it through ValidateValue, which applies
 * per-id defaults and type changes, before packing it into a PresetChangerModel. SaveVe converts
 * each model back by its ValueType, sets the column by reflection and saves all presets inside one
 * database transaction. A separate lock connection in LockWriter is opened by TryBlockVeID and
 * closed by DiscardBlock; SaveVe releases it before writing and takes it again afterwards if it
 * had been open. DeleteDSGVO empties a protocol table through a connection and transaction of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using pelveRel.DDFactory;
using pelveRel.MentionDbContext;
using fenvoBex.Models;
using garraTro.Enums.Mention;
using garraTro.Models.Mention;
using zaldeTra;
using Db = pelveRel.MentionDbContext.Db;
using Exception = System.Exception;

namespace pelveRel.Voreinstellungen;

internal sealed class DDVeGlobService : IDDVe, IDDVeGlobal
{
    private string VEGruppe { get; set; }

    private Db DbConnection { get; }

    /// <summary>
    /// Names the lock transaction that TryBlockVeID begins and DiscardBlock rolls back.
    /// </summary>
    private readonly string TransactionName;

    /// <summary>
    /// Connection used only for the row lock, kept apart from the EF context in DbConnection that
    /// does the actual reads and writes.
    /// </summary>
    private BfSqlWrite LockWriter { get; }

    public DDVeGlobService()
    {
    }
    
    /// <summary>
    /// Opens the EF context and the lock writer; the group text is taken from the enum value's
    /// description.
    /// </summary>
    public DDVeGlobService(VoreinstellungGruppe gruppe)
    {
        DbConnection = new Db(false);
        LockWriter = new BfSqlWrite("oTran");
        TransactionName = "veglobal_voreinstellung_" + VEGruppe;
        VEGruppe = gruppe.GetDescriptionFromEnumValue();
    }
    
    /// <summary>
    /// Rolling back the lock transaction and disconnecting releases the row lock taken by
    /// TryBlockVeID.
    /// </summary>
    public void DiscardBlock()
    {
        LockWriter.bTranRollback(TransactionName);
        LockWriter.bDisConnect();
    }

    /// <summary>
    /// A missing row is created with only its key set and saved at once, so even reading a preset
    /// can insert a row.
    /// </summary>
    public PresetChangerModel GetVe(int id)
    {
        (string columnName, string vgKey) = GetColumnInfo(id);
        
        var globalVoreinstellung = GetVoreinstellung(vgKey);
        if (globalVoreinstellung == null)
        {
            globalVoreinstellung = new VoreinstellungGlobal { VgKey = vgKey };
            DbConnection.VoreinstellungenGlobal.Add(globalVoreinstellung);
            DbConnection.SaveChanges();
        }

        return DeployPresetChangerModel(globalVoreinstellung, id, columnName);
    }

    private PresetChangerModel DeployPresetChangerModel(VoreinstellungGlobal veGlobal, int id, string columnName)
    {
        var propertyValue = GetPropertyValueByName(veGlobal, columnName);
        var pcm = new PresetChangerModel
        {
            ID = id,
            Value = ValidateValue(propertyValue, id)
        };

        // A stored DateTime.MinValue, which ValidateValue also yields for unparsable id 1866 text,
        // is handed out as no date while the type is kept as DateTime.
        if (pcm.Value is DateTime dateTime && dateTime == DateTime.MinValue)
        {
            pcm.Value = null;
            pcm.ValueType = typeof(DateTime);
        }
        else
        {
            pcm.ValueType = pcm.Value.GetType();
        }

        if (pcm.Value == null && pcm.ValueType.IsValueType && pcm.ValueType != typeof(DateTime))
        {
            try
            {
                pcm.Value = Activator.CreateInstance(pcm.ValueType);
            }
            catch (Exception ex)
            {
                Logger<DDVeService>.Error(ex.Message);
            }
        }

        return pcm;
    }

    /// <summary>
    /// Each preset is converted by its ValueType, written into its mapped column and saved, all
    /// inside one transaction that is committed only if every preset succeeded.
    /// </summary>
    public DDretBool SaveVe(IEnumerable<PresetChangerModel> presets)
    {
        var hadActiveConnection = false;
        
        //reset connection if still open
        if (LockWriter.bConnPruefen())
        {
            DiscardBlock();
            hadActiveConnection = true;
        }

        DDretBool result = new(true);

        using (var transaction = DbConnection.Database.BeginTransaction())
        {
            foreach (PresetChangerModel veData in presets)
            {
                // A ValueType not handled below leaves this empty text as the value to store.
                object valueRO = string.Empty;

                if (veData.ValueType == typeof(string) && veData.Value is string value)
                {
                    // Id 170 is handed out as text by ValidateValue but stored as a number: "42"
                    // is written as 42 and text that does not parse is written as 0; the model's
                    // ValueType is changed to int as well.
                    if (veData.ID == 170)
                    {
                        int.TryParse(value, out int i);
                        veData.ValueType = typeof(int);
                        valueRO = i;
                    }
                    else
                    {
                        valueRO = value;
                    }
                }
                else if (veData.ValueType == typeof(int))
                {
                    valueRO = Convert.ToInt32(veData.Value);
                }
                else if (veData.ValueType == typeof(decimal))
                {
                    valueRO = Convert.ToDecimal(veData.Value);
                }
                else if (veData.ValueType == typeof(bool))
                {
                    valueRO = Convert.ToBoolean(veData.Value);
                }
                else if (veData.ValueType == typeof(DateTime))
                {
                    // A date is taken only from text: text that parses is written as the current
                    // culture's short date string, and any other value becomes empty text.
                    valueRO = veData.Value is string strData && DateTime.TryParse(strData, out var value2) ? value2.ToShortDateString() : string.Empty;
                }

                (string columnName, string vgKey) = GetColumnInfo(veData.ID);
    
                var globalVoreinstellung = GetVoreinstellung(vgKey);

                try
                {
                    if (globalVoreinstellung != null)
                    {
                        // The value is set on the property named by the column, so its runtime
                        // type has to fit that property's type for SetValue to accept it.
                        globalVoreinstellung.GetType().GetProperty(columnName).SetValue(globalVoreinstellung, valueRO);
                    }
                    else
                    {
                        globalVoreinstellung = new VoreinstellungGlobal { VgKey = vgKey };
                        typeof(VoreinstellungGlobal).GetProperty(columnName).SetValue(globalVoreinstellung, valueRO);

                        DbConnection.VoreinstellungenGlobal.Add(globalVoreinstellung);
                    }
                    // Saving after each preset still lets a later failure undo earlier writes,
                    // because all of them run inside the surrounding transaction.
                    DbConnection.SaveChanges();
                }
                catch (DataException ex)
                {
                    // The first DataException stops the loop, and its result decides the rollback
                    // below.
                    result = DbExtensions.HandleExecutionException(ex, null, "saveVe");
                    break;
                }
            }

            if (result)
            {
                transaction.Commit();
            }
            else
            {
                transaction.Rollback();
            }
        }

        if (result && hadActiveConnection)
        {
            // The lock is taken again only if one was held on entry, and it is requested with the
            // fixed id 1.
            result = TryBlockVeID(1);
        }

        return result;
    }

    /// <summary>
    /// Connects, begins the named transaction and locks the veglobal row with key G01, each step
    /// running only if the one before succeeded; the lock holds until DiscardBlock rolls the
    /// transaction back.
    /// </summary>
    public DDretBool TryBlockVeID(int id)
    {

        DDretBool result = LockWriter.bConnect();
        if (result)
        {
            result = LockWriter.bTranBegin(TransactionName);
        }

        string vgKey = "G01";
        if (result)
        {
            result = LockWriter.bLock("veglobal", " vgkey = " + vgKey.CharExp());
        }

        return result;
    }

    private VoreinstellungGlobal? GetVoreinstellung(string vgKey) => DbConnection.VoreinstellungenGlobal.FirstOrDefault(x => x.VgKey == vgKey);

    /// <summary>
    /// Maps a preset id to the VoreinstellungGlobal column that stores it and the key of the row
    /// holding it, e.g. 170 gives column Vg9 in row G01 and 481 gives Vg1 in row G02. The same
    /// column name is reused across rows, so a column name alone does not identify a preset. Ids
    /// not listed give two empty strings.
    /// </summary>
    private (string ColumnName, string VgId) GetColumnInfo(int id) => id switch
    {
        361 => new("Vg1", "G01"),
	    1 => new("Vg2", "G01"),
	    319 => new("Vg3", "G01"),
	    97 => new("Vg4", "G01"),
	    100 => new("Vg5", "G01"),
	    112 => new("Vg6", "G01"),
	    124 => new("Vg7", "G01"),
	    254 => new("Vg8", "G01"),
	    170 => new("Vg9", "G01"),
	    133 => new("Vg10", "G01"),
	    248 => new("Vg11", "G01"),
	    134 => new("Vg12", "G01"),
	    332 => new("Vg13", "G01"),
	    320 => new("Vg14", "G01"),
	    321 => new("Vg15", "G01"),
	    322 => new("Vg16", "G01"),
	    323 => new("Vg17", "G01"),
	    315 => new("Vg18", "G01"),
	    317 => new("Vg19", "G01"),
	    316 => new("Vg20", "G01"),
	    318 => new("Vg21", "G01"),
	    312 => new("Vg22", "G01"),
	    313 => new("Vg23", "G01"),
	    314 => new("Vg24", "G01"),
	    331 => new("Vg25", "G01"),
	    333 => new("Vg333", "G01"),
	    334 => new("Vg334", "G01"),
	    335 => new("Vg335", "G01"),
	    336 => new("Vg336", "G01"),
	    337 => new("Vg337", "G01"),
	    338 => new("Vg338", "G01"),
	    339 => new("Vg339", "G01"),
	    341 => new("Vg341", "G01"),
	    342 => new("Vg342", "G01"),
	    343 => new("Vg343", "G01"),
	    344 => new("Vg344", "G01"),
	    345 => new("Vg345", "G01"),
	    346 => new("Vg346", "G01"),
	    347 => new("Vg347", "G01"),
	    348 => new("Vg348", "G01"),
	    349 => new("Vg349", "G01"),
	    350 => new("Vg350", "G01"),
	    351 => new("Vg351", "G01"),
	    352 => new("Vg352", "G01"),
	    353 => new("Vg353", "G01"),
	    354 => new("Vg354", "G01"),
	    355 => new("Vg355", "G01"),
	    356 => new("Vg356", "G01"),
	    357 => new("Vg357", "G01"),
	    358 => new("Vg358", "G01"),
	    359 => new("Vg359", "G01"),
	    360 => new("Vg360", "G01"),
	    
	    //EXTTW
	    636 => new("Vg636", "G01"),
	    
	    817 => new("Vg806", "G01"),
	    
	    
	    //EXTWW
	    481 => new("Vg1", "G02"),
	    
	    1327 => new("Vg2", "G02"), 
	    
	    371 => new("Vg20", "G02"), 
	    
	    372 => new("Vg21", "G02"), 
	    
	    373 => new("Vg25", "G02"),
	    
	    374 => new("Vg22", "G02"),
	    380 => new("Vg5", "G02"),
	    465 => new("Vg23", "G02"),
	    
	    //BRIEF
	    549 => new("Vg12", "G02"),
	    551 => new("Vg341", "G02"),
	    
	    //EXTBA
	    570 => new("Vg4", "G02"),
	    
	    790 => new("Vg24", "G02"),
	    805 => new("Vg14", "G02"),
	    806 => new("Vg806", "G02"),
	    807 => new("Vg15", "G02"),
	    808 => new("Vg16", "G02"),
	    863 => new("Vg6", "G02"),
	    1134 => new("Vg7", "G02"),
	    1239 => new("Vg17", "G02"),
	    1543 => new("Vg10", "G02"),
	    1777 => new("Vg8", "G02"),
	    2118 => new("Vg11", "G02"),
	    
	    
	    //WPLZEI
	    1407 => new("Vg2", "G03"),
	    453 => new("Vg5", "G03"),
	    454 => new("Vg7", "G03"),
	    
	    728 => new("Vg20", "G03"),
	    
	    729 => new("Vg22", "G03"),
	    
	    730 => new("Vg23", "G03"),
	    
	    845 => new("Vg806", "G03"),
	    
	    //WPLZEI3
	    1539 => new("Vg334", "G03"),
	    1875 => new("Vg335", "G03"),
	    
	    //RELZEI
	    795 => new("Vg1", "G04"),
	    249 => new("Vg5", "G04"), 
	    250 => new("Vg25", "G04"),
	    846 => new("Vg806", "G04"),
	    847 => new("Vg10", "G04"),
	    848 => new("Vg11", "G04"),
	    849 => new("Vg14", "G04"),
	    850 => new("Vg15", "G04"),
    
	    2135 => new("Vg4", "G04"),
	    
	    
	    //WRELZEI
	    513 => new("Vg1", "G05"),
	    798 => new("Vg4", "G05"),
	    251 => new("Vg5", "G05"),
	    607 => new("Vg14", "G05"),
	    311 => new("Vg25", "G05"),
	    
	    857 => new("Vg806", "G05"),
	    
	    //EBLFRM
	    999 => new("Vg2", "G06"),
	    858 => new("Vg806", "G06"),
	    859 => new("Vg5", "G06"),
	    860 => new("Vg25", "G06"),
	    
	    //BNFFRM
	    1169 => new("Vg806", "G07"),
	    
	    //ZUGFRM
	    1910 => new("Vg1", "G08"),
	    1589 => new("Vg806", "G08"),
	    
	    1709 => new("Vg3", "G09"),
	    1710 => new("Vg5", "G09"),
	    1711 => new("Vg25", "G09"),
	    1712 => new("Vg806", "G09"),
	    1747 => new("Vg360", "G09"),
	    2094 => new("Vg16", "G09"),
	    
	    //icBANF
	    1866 => new("Vg3", "G10"), 
	    2018 => new("Vg806", "G10"),
	    2112 => new("Vg333", "G10"),
	    
	    //ICEBLF
	    2190 => new("Vg3", "G11"),
	    2191 => new("Vg5", "G11"),
	    2192 => new("Vg25", "G11"),
	    2193 => new("Vg806", "G11"),
	    
	    //ICFRGD
	    2194 => new("Vg3", "G12"),
	    
	    _ => new(string.Empty, string.Empty)
    };

    /// <summary>
    /// GetProperty with only a name finds public instance properties and matches case exactly, so
    /// the column name must be spelled just as the property is.
    /// </summary>
    private object? GetPropertyValueByName(VoreinstellungGlobal voreinstellungGlobal, string columnName) => voreinstellungGlobal.GetType().GetProperty(columnName).GetValue(voreinstellungGlobal, null);
    
    /// <summary>
    /// Applies per-id corrections to a value just read: ids 1 and 134 turn 0 into 1, id 254 turns 0
    /// into 4, and id 319 turns null or blank text into "DEM". Ids 373, 380 and 1866 convert text
    /// into int or DateTime, and id 170 turns its value into text. Other ids pass through
    /// unchanged.
    /// </summary>
    private object? ValidateValue(object? value, int id)
    {
        if (id == 1) // default value 1
        {
            if (value is int item &&  item == 0)
            {
                value = 1;
            }
        }
        else if (id == 319) // default value DEM
        {
            if (value == null || value is string strValue && string.IsNullOrWhiteSpace(strValue))
            {
                value = "DEM";
            }
        }
        else if (id == 254) // default value 4
        {
            if (value is 0)
            {
                value = 4;
            }
        }
        else if (id == 134) // default value 1
        {
            if (value is 0)
            {
                value = 1;
            }
        }
        else if (id == 373) //Vg25
        {
            if (value is string strValue)
            {
                int.TryParse(strValue, out int val);
                // Text that does not parse gives 0.
                value = val;
            }
        }
        else if (id == 380) //Vg5
        {
            if (value is string strValue)
            {
                int.TryParse(strValue, out int val);
                // Caps the number, so "1234567890" becomes 999999999; text that does not parse
                // becomes 0.
                value = Math.Min(val, 999999999);
            }
        }
        else if (id == 1866) //Vg3
        {
            if (value is string strValue)
            {
                // Text that does not parse yields DateTime.MinValue, which
                // DeployPresetChangerModel then hands out as no date.
                DateTime.TryParse(strValue, out var val);
                value = val;
            }
        }
        else if (id == 170)
        {
            value = value.ToString();
        }

        return value;
    }

    /// <summary>
    /// Uses its own writer, not LockWriter, so a held preset lock is not touched. A failed connect,
    /// transaction start or statement sets the localized failure message, any failure rolls the
    /// transaction back, and the connection is closed in every case.
    /// </summary>
    public DDretBool DeleteDSGVO()
    {
        BfSqlWrite bfSqlWrite = new BfSqlWrite("oTran");

        DDretBool result = bfSqlWrite.bConnect();
        if (result)
        {
            result = bfSqlWrite.bTranBegin("veglobal_Delete_DSGVO");
        }
        if (result)
        {
            // The database..table form names the table in the default schema of the configured
            // database; TRUNCATE removes all its rows at once.
            string sql = "TRUNCATE TABLE " + ExeStart.AppGlob.MentionDatabase + "..PROTDSGVO";
            result = bfSqlWrite.bSql(sql);

            if (result)
            {
                result = bfSqlWrite.bTranCommit("veglobal_Delete_DSGVO");
            }
            else
            {
                result.ecMessage = dnI18n.Properties.Resources._t1104_funktion_fehlgeschlagen;
            }
        }
        else
        {
            result.ecMessage = dnI18n.Properties.Resources._t1104_funktion_fehlgeschlagen;
        }
        
        if (!result)
        {
            bfSqlWrite.bTranRollback("veglobal_Delete_DSGVO");
        }

        bfSqlWrite.bDisConnect();
        return result;
    }
}
