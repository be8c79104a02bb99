/*
 * Stores the preset values of one group as text rows of Voreinstellung, keyed by id, group and the
 * client number from ExeStart.DDman. GetVe loads or creates the row, and DeployPresetChangerModel
 * turns its Wert text back into a typed value by the Typ code. SaveVe does the reverse, writing
 * each model as text plus a one-letter type code inside one database transaction. TryBlockVeID
 * locks the matching vewws row in a transaction of its own and remembers the id, so that SaveVe
 * can release the lock before writing and take it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using pelveRel.DDFactory;
using pelveRel.MentionDbContext;
using fenvoBex.Models;
using garraTro.Enums.Mention;
using garraTro.Models.Mention;
using zaldeTra;

namespace pelveRel.Voreinstellungen;

internal sealed class DDVeService : IDDVe
{
    private Db DbConnection { get; } = new(false);
    private BfSqlWrite LockWriter { get; } = new("oTran");

    private string VEGruppe { get; set; }

    /// <summary>
    /// Computed on each read, so it carries the group set in the constructor.
    /// </summary>
    private string TransactionName => "vewws_voreinstellung_" + VEGruppe;

    /// <summary>
    /// Last id that was locked successfully; SaveVe locks it again after saving, and it stays 0
    /// until a lock succeeds.
    /// </summary>
    private int _currentVeBlockId;

    public DDVeService(VoreinstellungGruppe gruppe)
    {
        VEGruppe = gruppe.GetDescriptionFromEnumValue();
    }

    public DDretBool TryBlockVeID(int id)
    {
        DDretBool result = LockWriter.bConnect();
        if (result)
        {
            result = LockWriter.bTranBegin(TransactionName);
        }

        if (result)
        {
            // Only the row for this group and id is locked, so other ids of the same group remain
            // free.
            result = LockWriter.bLock("vewws", "vwarray = " + VEGruppe.CharExp() + " AND vwid = " + id);
        }

        if (result)
        {
            _currentVeBlockId = id;
        }
        return result;
    }

    public void DiscardBlock()
    {
        LockWriter.bTranRollback(TransactionName);
        LockWriter.bDisConnect();
    }

    public PresetChangerModel GetVe(int id)
    {
        var voreinstellung = GetVoreinstellung(id);
        if (voreinstellung == null)
        {
            // The new row gets no Wert or Typ, so DeployPresetChangerModel reads it through its
            // string case.
            voreinstellung = new Voreinstellung { Id = id, MandantenNr = ExeStart.DDman.nVoreinstellungen, Gruppe = VEGruppe };
            DbConnection.Voreinstellungen.Add(voreinstellung);
            DbConnection.SaveChanges();
        }
        return DeployPresetChangerModel(voreinstellung);
    }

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
            string sqlExpression;
            string sqlType;

            foreach (var ve in presets)
            {
                sqlExpression = string.Empty;
                // Type codes are C for text, N for number, L for boolean and D for date; a
                // ValueType not handled below is saved as empty text with code C.
                sqlType = "C";
                if (ve.ValueType == typeof(string) && ve.Value is string value)
                {
                    sqlExpression = value.Truncate(4000);
                }
                else if (ve.ValueType == typeof(int))
                {
                    var intValue = Convert.ToInt32(ve.Value);
                    sqlExpression = intValue.CharExp();
                    // Both int and decimal get code N, and reading back always yields decimal, so
                    // an int preset comes back as a decimal.
                    sqlType = "N";
                }
                else if (ve.ValueType == typeof(decimal))
                {
                    var decimalValue = Convert.ToDecimal(ve.Value);
                    sqlExpression = decimalValue.CharExp();
                    sqlType = "N";
                }
                else if (ve.ValueType == typeof(bool))
                {
                    var boolValue = Convert.ToBoolean(ve.Value);
                    sqlExpression = boolValue.CharExp();
                    sqlType = "L";
                }
                else if (ve.ValueType == typeof(DateTime))
                {
                    var e1 = Convert.ToDateTime(ve.Value);
                    // DateTime.MinValue is saved as empty text, which reads back as no date.
                    sqlExpression = e1 != DateTime.MinValue ? SqlFuncString.CharExp((DateTime?)e1, false).StripQuotes() : string.Empty;
                    sqlType = "D";
                }

                var voreinstellung = GetVoreinstellung(ve.ID);

                try
                {
                    if (voreinstellung != null)
                    {
                        // Existing rows get the expression as built, while new rows get it with
                        // quotes stripped, so a text holding quotes can be stored in two forms.
                        voreinstellung.Wert = sqlExpression;
                        voreinstellung.Typ = sqlType;
                    }
                    else
                    {
                        voreinstellung = new Voreinstellung { Id = ve.ID, Wert = sqlExpression.StripQuotes(), Typ = sqlType, MandantenNr = ExeStart.DDman.nVoreinstellungen, Gruppe = VEGruppe };
                        DbConnection.Voreinstellungen.Add(voreinstellung);
                    }
                    DbConnection.SaveChanges();
                }
                catch (DataException ex)
                {
                    result = DbExtensions.HandleExecutionException(ex, null, "saveVe");
                    // The first DataException ends the loop, and its result decides the rollback
                    // below.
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
            // Takes the lock again for the id locked before, but only if a lock was open on entry.
            result = TryBlockVeID(_currentVeBlockId);
        }
        return result;
    }

    private Voreinstellung? GetVoreinstellung(int id) => DbConnection.Voreinstellungen.FirstOrDefault(x => x.Id == id && x.Gruppe == VEGruppe && x.MandantenNr == ExeStart.DDman.nVoreinstellungen);

    private PresetChangerModel DeployPresetChangerModel(Voreinstellung ve)
    {
	    var pcm = new PresetChangerModel {ID = ve.Id};

	    switch (ve.Typ)
        {
            case "N":
                pcm.ValueType = typeof(decimal);
                if (decimal.TryParse(ve.Wert, NumberStyles.Any, CultureInfo.InvariantCulture, out var numValue))
                {
                    pcm.Value = numValue;
                }
                break;
            case "L":
                pcm.ValueType = typeof(bool);
                // "1", or "ja" in any letter case, counts as true; any other text is false.
                pcm.Value = ve.Wert == "1" || ve.Wert.ToLowerInvariant() == "ja";
                break;
            case "D":
                pcm.ValueType = typeof(DateTime);
                // Text the current culture cannot read is tried in the yyyyMMdd form; non-empty
                // text in neither form makes ParseExact throw, and empty text leaves the value
                // null.
                if (DateTime.TryParse(ve.Wert, out var dateValue))
                {
                    pcm.Value = dateValue;
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(ve.Wert))
                    {
                        pcm.Value = DateTime.ParseExact(ve.Wert, "yyyyMMdd", CultureInfo.InvariantCulture);
                    }
                }
                break;
            default:
                pcm.ValueType = typeof(string);
                pcm.Value = ve.Wert;
                break;
        }

        // A number that failed to parse gets its type's default, so code N with unreadable text
        // gives 0m; DateTime stays null to mean no date.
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
}
