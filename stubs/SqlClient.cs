// Stand-in for SQL Server's System.Data.SqlClient, which SQL Server itself cannot back here: only the
// members that the DAO classes call, each handing its work to MySqlConnector and a MariaDB server that
// holds the project's schema (db/, loaded by stubs/mariadb.sh).
using System.Collections.Generic;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        private readonly MySqlConnection connection;

        public SqlConnection(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
        }

        public void Open()
        {
            try
            {
                connection.Open();
            }
            catch (MySqlException e)
            {
                throw new SqlException(e);
            }
        }

        public void Close() => connection.Close();

        public void Dispose() => connection.Dispose();

        public SqlCommand CreateCommand() => new SqlCommand(connection.CreateCommand());
    }

    public class SqlCommand
    {
        internal readonly MySqlCommand Command;

        internal SqlCommand(MySqlCommand command)
        {
            Command = command;
            Parameters = new SqlParameterCollection(command.Parameters);
        }

        public CommandType CommandType
        {
            get => Command.CommandType;
            set => Command.CommandType = value;
        }

        public string CommandText
        {
            get => Command.CommandText;
            set => Command.CommandText = value;
        }

        public SqlParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            try
            {
                return Command.ExecuteNonQuery();
            }
            catch (MySqlException e)
            {
                throw new SqlException(e);
            }
        }
    }

    public class SqlParameterCollection
    {
        private readonly MySqlParameterCollection parameters;
        private readonly List<SqlParameter> added = new List<SqlParameter>();

        internal SqlParameterCollection(MySqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public SqlParameter Add(SqlParameter value)
        {
            parameters.Add(value.Parameter);
            added.Add(value);
            return value;
        }

        /// <summary>
        /// A name not added through Add gives null here, unlike SqlParameterCollection, which
        /// throws IndexOutOfRangeException.
        /// </summary>
        public SqlParameter this[string parameterName] => added.Find(p => p.Parameter.ParameterName == parameterName);
    }

    public class SqlParameter
    {
        internal readonly MySqlParameter Parameter;

        public SqlParameter(string parameterName, object value)
        {
            Parameter = new MySqlParameter(parameterName, value);
        }

        /// <summary>
        /// Every type but Int becomes VarChar here, whereas SqlClient keeps the given SqlDbType.
        /// </summary>
        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            Parameter = new MySqlParameter(parameterName, dbType == SqlDbType.Int ? MySqlDbType.Int32 : MySqlDbType.VarChar);
        }

        public ParameterDirection Direction
        {
            get => Parameter.Direction;
            set => Parameter.Direction = value;
        }

        public object Value
        {
            get => Parameter.Value;
            set => Parameter.Value = value;
        }
    }

    public class SqlDataAdapter
    {
        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            try
            {
                return new MySqlDataAdapter(SelectCommand.Command).Fill(dataTable);
            }
            catch (MySqlException e)
            {
                throw new SqlException(e);
            }
        }
    }

    /// <summary>
    /// Carries only the message, with the MySqlConnector error as InnerException, and none of the
    /// Number or Errors that SqlException exposes.
    /// </summary>
    public class SqlException : Exception
    {
        internal SqlException(MySqlException inner) : base(inner.Message, inner)
        {
        }
    }
}
