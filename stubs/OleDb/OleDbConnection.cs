// Stand-in for System.Data.OleDb off Windows, where Mono's OleDb throws "OleDb is not
// implemented". The plug-in compiles these files into itself; they take the host's OLE DB
// connection string and hand on to PostgreSQL through Npgsql. SQL passes through untouched.
using System.Data;
using Npgsql;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        bool m_bPolish;

        internal NpgsqlConnection Connection { get; }

        public OleDbConnection(string A_strConnectionString)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();

            foreach (string strPart in A_strConnectionString.Split(';'))
            {
                int nEq = strPart.IndexOf('=');
                // An empty segment (";;") or one without a value is skipped.
                if (nEq < 0)
                    continue;
                string strValue = strPart.Substring(nEq + 1).Trim();

                switch (strPart.Substring(0, nEq).Trim().ToLowerInvariant())
                {
                    case "data source":
                        string[] arHost = strValue.Split(',');
                        builder.Host = arHost[0];
                        if (arHost.Length > 1)
                            builder.Port = Int32.Parse(arHost[1]);
                        break;
                    case "initial catalog":
                        builder.Database = strValue;
                        break;
                    case "user id":
                        builder.Username = strValue;
                        break;
                    case "password":
                        builder.Password = strValue;
                        break;
                    case "connection timeout":
                        builder.Timeout = Int32.Parse(strValue);
                        break;
                    case "current language":
                        m_bPolish = strValue.Equals("Polish", StringComparison.OrdinalIgnoreCase);
                        break;
                    default:
                        break;
                }
            }

            Connection = new NpgsqlConnection(builder.ConnectionString);
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        public void Open()
        {
            Connection.Open();
            // The Polish session language makes the server read day-first date literals.
            if (m_bPolish)
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand("SET DateStyle TO 'ISO, DMY'", Connection))
                    cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
