using System;
using System.Data;
using System.Data.SqlClient;

namespace DAO.Tests
{
    static class Keys
    {
        // Each test makes its own rows under keys that no other test or earlier run is likely to hold.
        public static int New() => Random.Shared.Next(1, int.MaxValue);

        // Writes the rows of the tables that the DAO classes only read.
        public static void Execute(string sql)
        {
            // Each call opens and disposes its own connection with no transaction, so the row is
            // committed before the DAO under test reads it.
            using (SqlConnection cnn = new SqlConnection(SqlDataAccessHelper.ConnectionString))
            {
                cnn.Open();
                SqlCommand command = cnn.CreateCommand();
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }
    }
}
