/*
 * Generic table gateway. A subclass names one table and its ID column, and that name must match
 * both the database table and the table inside TData. Loads run SELECT * with an optional
 * condition and fill a new TData. Update turns each added, modified or deleted row into one
 * INSERT, UPDATE or DELETE. It either runs in its own transaction and then accepts the changes, or
 * runs inside a caller's transaction and leaves commit and AcceptChanges to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using RENRILIA.Base.SystemFrameworks;

namespace RENRILIA.Special.DataAccess
{
    /// <summary>
    /// Reads the rows of one table into its DataSet and writes back the rows that were added, changed or deleted.
    /// </summary>
    public class DataAccessBase<TData> : IDisposable where TData : DataSet, new()
    {
        private readonly string tableName;
        private readonly string idColumn;

        protected DataAccessBase(string tableName, string idColumn)
        {
            this.tableName = tableName;
            this.idColumn = idColumn;
        }

        protected TData LoadByID(string id)
        {
            return Load("WHERE " + idColumn + " = @ID", id);
        }

        /// <summary>
        /// The condition is appended raw after "SELECT * FROM table ", e.g. "WHERE Memo LIKE
        /// '%x%'"; an empty string returns every row.
        /// </summary>
        protected TData LoadByCondition(string condition)
        {
            return Load(condition, null);
        }

        private TData Load(string condition, string id)
        {
            TData data = new TData();
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand("SELECT * FROM " + tableName + " " + condition, conn);
                // @ID is bound on every load, even when the condition does not use it; a null id
                // is sent as DBNull.
                command.Parameters.AddWithValue("@ID", (object)id ?? DBNull.Value);
                using (IDataReader reader = command.ExecuteReader())
                {
                    // Rows loaded this way are Unchanged, so an Update without edits writes
                    // nothing.
                    data.Tables[tableName].Load(reader);
                }
            }
            return data;
        }

        /// <summary>
        /// If any row fails, the transaction is rolled back and false is returned before
        /// AcceptChanges, so the row states stay as they were for another try.
        /// </summary>
        protected bool Update(DataSet data)
        {
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    if (!Update(data, transaction, conn))
                    {
                        transaction.Rollback();
                        return false;
                    }
                    transaction.Commit();
                }
            }
            // Only after the commit, and only on this class's table: Added and Modified rows
            // become Unchanged and Deleted rows are removed, so a second Update does not repeat
            // the writes.
            data.Tables[tableName].AcceptChanges();
            return true;
        }

        protected bool Update(DataSet data, SqlTransaction tx, SqlConnection conn)
        {
            DataTable table = data.Tables[tableName];
            List<string> columns = new List<string>();
            foreach (DataColumn column in table.Columns)
            {
                columns.Add(column.ColumnName);
            }
            // Matching on the Original version of the ID lets a row whose ID was edited still find
            // its stored record.
            string where = " WHERE " + idColumn + " = @Original" + idColumn;

            foreach (DataRow row in table.Rows)
            {
                string sql;
                switch (row.RowState)
                {
                    case DataRowState.Added:
                        // For QUALAROQuote this gives "INSERT INTO QUALAROQuote (QUALAROQuoteID,
                        // Memo) VALUES (@QUALAROQuoteID, @Memo)".
                        sql = "INSERT INTO " + tableName + " (" + string.Join(", ", columns) + ") VALUES (@" + string.Join(", @", columns) + ")";
                        break;
                    case DataRowState.Modified:
                        sql = "UPDATE " + tableName + " SET " + string.Join(", ", columns.ConvertAll(c => c + " = @" + c)) + where;
                        break;
                    case DataRowState.Deleted:
                        sql = "DELETE FROM " + tableName + where;
                        break;
                    // Unchanged rows are skipped.
                    default:
                        continue;
                }

                SqlCommand command = new SqlCommand(sql, conn, tx);
                // A deleted row's current values cannot be read, so only its original ID is bound.
                if (row.RowState != DataRowState.Deleted)
                {
                    foreach (string column in columns)
                    {
                        command.Parameters.AddWithValue("@" + column, row[column]);
                    }
                }
                // An Added row has no Original version, and reading one would throw.
                if (row.RowState != DataRowState.Added)
                {
                    command.Parameters.AddWithValue("@Original" + idColumn, row[idColumn, DataRowVersion.Original]);
                }
                // Exactly one affected row is required. Zero, for a missing record, or more than
                // one, for duplicate IDs, stops the loop with false, and rows written before it
                // are undone only if the transaction is rolled back.
                if (command.ExecuteNonQuery() != 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// There is nothing to release, because every method either opens and closes its own
        /// connection or uses the caller's.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
