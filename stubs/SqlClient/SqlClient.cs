// Stands in for SQL Server, which can't run here: the System.Data.SqlClient classes that the
// project calls, handing the SQL on to SQLite through Microsoft.Data.Sqlite. With it the
// connection string is SQLite's, e.g. "Data Source=renrilia.db".
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        public SqlConnection(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// This hides rather than overrides the base method, so only a call made through a
        /// SqlConnection reference gets the wrapper. Through DbConnection or SqliteConnection, a
        /// SQLite transaction comes back, unlike SqlClient, where every path yields a
        /// SqlTransaction.
        /// </summary>
        public new SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(this, base.BeginTransaction());
        }
    }

    public class SqlTransaction : DbTransaction
    {
        private readonly SqlConnection connection;

        internal SqlTransaction(SqlConnection connection, SqliteTransaction transaction)
        {
            this.connection = connection;
            Transaction = transaction;
        }

        internal SqliteTransaction Transaction { get; }

        public override IsolationLevel IsolationLevel
        {
            get { return Transaction.IsolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override void Commit()
        {
            Transaction.Commit();
        }

        public override void Rollback()
        {
            Transaction.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Transaction.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class SqlCommand : SqliteCommand
    {
        public SqlCommand(string commandText, SqlConnection connection) : base(commandText, connection)
        {
        }

        public SqlCommand(string commandText, SqlConnection connection, SqlTransaction transaction)
            : base(commandText, connection, transaction == null ? null : transaction.Transaction)
        {
        }
    }
}
