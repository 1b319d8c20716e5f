// Stand-in for System.Data.OleDb's command off Windows (see OleDbConnection.cs): runs the text
// unchanged on the connection's Npgsql connection.
using System.Data.Common;
using Npgsql;

namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        NpgsqlCommand m_Command = new NpgsqlCommand();

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public object ExecuteScalar()
        {
            return Prepare().ExecuteScalar();
        }

        public DbDataReader ExecuteReader()
        {
            return Prepare().ExecuteReader();
        }

        NpgsqlCommand Prepare()
        {
            m_Command.Connection = Connection.Connection;
            m_Command.CommandText = CommandText;
            return m_Command;
        }

        public void Dispose()
        {
            m_Command.Dispose();
        }
    }
}
