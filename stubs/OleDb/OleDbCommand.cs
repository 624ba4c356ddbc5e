// Stand-in for System.Data.OleDb (Jet): command, positional parameters, reader and adapter, run by
// Mono.Data.Sqlite on the connection's SQLite file.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand
    {
        private readonly SqliteCommand FCommand;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            FCommand = new SqliteCommand(OleDbConnection.FromJet(cmdText), connection.Sqlite);
            Parameters = new OleDbParameterCollection(FCommand.Parameters);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return FCommand.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(FCommand.ExecuteReader());
        }
    }

    // Like Jet, the "?" markers take the values in the order they were added; the names are not used.
    public sealed class OleDbParameterCollection
    {
        private readonly SqliteParameterCollection FParameters;

        internal OleDbParameterCollection(SqliteParameterCollection parameters)
        {
            FParameters = parameters;
        }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            SqliteParameter p = new SqliteParameter();
            p.Value = value;
            FParameters.Add(p);
            return p;
        }
    }

    public sealed class OleDbDataReader
    {
        private readonly SqliteDataReader FReader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            FReader = reader;
        }

        public void Close()
        {
            FReader.Close();
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter FAdapter;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            FAdapter = new SqliteDataAdapter(OleDbConnection.FromJet(selectCommandText), selectConnection.Sqlite);
        }

        // Opens the connection for the fill and closes it again when it was closed.
        public int Fill(DataSet dataSet)
        {
            return FAdapter.Fill(dataSet);
        }
    }
}
