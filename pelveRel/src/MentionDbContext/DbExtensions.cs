/*
 * Helpers for the mention context: they turn a LINQ query into a counted data table, turn query
 * failures into a logged error result, take SQL Server locks inside an open transaction, register
 * extra entity types while the model is built, and optionally enable MARS in a connection string.
 * A query error passes from EfQueryToDDretDataTable to HandleExecutionException, which logs it,
 * writes the SQL protocol and returns a failed result.
 */
using dnI18n.Properties;
using zaldeTra.Services;
using zaldeTra;
using VFPlib;
using pelveRel.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

namespace pelveRel.MentionDbContext
{
    internal static class DbExtensions
    {
        internal static DDretDataTable EfQueryToDDretDataTable<T>(this IQueryable<T> query, string tableName = "")
        {
            try
            {
                // The query runs once here, and both the row count and the table come from this
                // list.
                var lst = query.ToList();
                var table = lst.ToDataTable(tableName);
                return new DDretDataTable(lst.Count, table);
            }
            catch (EntityCommandExecutionException ex)
            {
                // Only command execution failures are caught; the protocol name gets a prefix, so
                // tableName "Kunde" gives "ef_table_Kunde".
                return HandleExecutionException(ex, query, "ef_table_" + tableName).fErrToRetDataTable();
            }
        }

        internal static DDretBool HandleExecutionException(DataException ex, IQueryable query = null, [CallerMemberName] string executionName = "NONE")
        {
            Logger<DataException>.Error(ex);
            var ret = new DDretBool(false)
            {
                eExeption = ex.InnerException ?? ex,
                ecExceptionSource = "SQL_EF",
                enMessageId = 551,
                elLogNecessary = true
            };

            // Innere SqlExeption ermitteln
            System.Exception iex = ex.InnerException;
            SqlException sqlError = null;

            // The first SqlException in the inner chain supplies the error number and message; if
            // there is none, the number shows as 0 and the outer message is used.
            if (iex is SqlException)
            {
                sqlError = iex as SqlException;
            }
            else
            {
                // The null-conditional ends the walk when the chain runs out.
                while ((iex = iex?.InnerException) != null)
                {
                    if (iex is SqlException)
                    {
                        sqlError = iex as SqlException;
                        break;
                    }
                }
            }

            // Info an den User zusammenbauen
            string sqlMessage = sqlError?.Message ?? ex.Message;
            ret.ecMessage = $"{Resources._t0551_1_schwerer_fehler} {sqlError?.Number ?? 0}" + "\r" + sqlMessage + "\r" + Resources._t0551_3_protokolldatei_wird_gespeichert;

            // Zusätzlich noch die Info in das SQL-Protokoll schreiben
            ClassSqlProt prot = new ClassSqlProt();

            // Only a DbQuery exposes its SQL text; any other or null query logs an empty command.
            string sqlCommand = query is DbQuery dbQuery ? dbQuery.Sql : null;

            if (sqlCommand is null) sqlCommand = string.Empty;

            prot.SqlProt("EF_QUERY", sqlCommand, -1, ret.enMessageId, sqlMessage, string.Empty, sqlCommand, false, false, -1, string.Empty, executionName, 0, string.Empty);

            return ret;
        }

        internal static void LockTable<T>(this Db db, string where, bool exlusiveLock = true) where T : class
        {
            // The lock hints last only until the transaction ends, so a transaction must already
            // be open.
            if (db.Database?.CurrentTransaction is null) throw new InvalidOperationException("Tabelle kann nicht gelockt werden: Keine Transaktion offen");

            var octx = ((IObjectContextAdapter)db).ObjectContext;
            var objectSet = octx.CreateObjectSet<T>();
            // Key column names come from each key property's ColumnAttribute, and the table name
            // from the TableAttribute, so T needs both.
            var key = from k in objectSet.EntitySet.ElementType.KeyMembers select AttributeService.GetPropertyAttribute<ColumnAttribute>(typeof(T), k.Name).Name;
            var tableName = AttributeService.GetClassAttribute<TableAttribute>(typeof(T)).Name;
            // Exclusive mode adds TABLOCK for the whole table; otherwise only UPDLOCK is used.
            var hint = exlusiveLock ? "TABLOCK,UPDLOCK" : "UPDLOCK";
            db.Database.ExecuteSqlCommand("SELECT TOP 1 " + string.Join(", ", key) + " FROM " + tableName + " WITH(" + hint + ") WHERE " + where);
        }

        internal static DbSet<TEntity> RegisterModelEntity<TEntity>(DbContext context, DbModelBuilder modelBuilder) where TEntity : class
        {
            // This only takes effect during OnModelCreating, where Db calls it.
            modelBuilder.RegisterEntityType(typeof(TEntity));
            return context.Set<TEntity>();
        }

        internal static string ModifyMentionDbContextConnectionString(string connectionString, bool useMARS)
        {
            if (useMARS)
            {
                var cnnStringBuilder = new SqlConnectionStringBuilder(connectionString)
                {
                    MultipleActiveResultSets = true
                };
                // Going through the builder keeps the other settings; without MARS the string is
                // returned unchanged.
                connectionString = cnnStringBuilder.ToString();
            }
            return connectionString;
        }
    }
}
