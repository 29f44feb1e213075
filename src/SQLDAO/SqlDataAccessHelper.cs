/*
 * Runs named SQL Server stored procedures for the DAO classes. Each call opens a new SqlConnection
 * and closes it before returning. The connection string is read once, on first use, from
 * ConnectionString.xml in the application's base directory, and cached in a static field shared by
 * all calls. ExecuteQuery fills and returns a DataTable, ExecuteNoneQuery returns the affected-row
 * count, and ReturnExecuteNoneQuery returns the procedure's RETURN value. Each method has an
 * overload without parameters that passes null. All of them set CommandType.StoredProcedure, so
 * spName must be a procedure name, not SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Xml;


namespace DAO
{
    /// <summary>
    /// Has no access modifier, so it is internal and only visible to code in the same assembly,
    /// such as the DAO classes.
    /// </summary>
    class SqlDataAccessHelper
    {
       

//Connection String
        protected static string connectionString = null;
        public static string ConnectionString
        {
            get
            {
                // The file is read only on first access, and later calls reuse the cached string.
                // If the file is missing or is not valid XML, XmlDocument.Load throws, the field
                // stays null, and the next access tries again.
                if (connectionString == null) connectionString = ReadConnectionString(AppDomain.CurrentDomain.BaseDirectory + "ConnectionString.xml");
                return connectionString;
            }
        }

        #region ReadConnection
        public static string ReadConnectionString(string file)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(file);
                XmlElement root = xmlDoc.DocumentElement;
                // InnerText joins all text inside the root element, including text in any child
                // elements. The whole of that text becomes the connection string, so the file
                // should hold only the connection string inside its root element.
                string connectionString = root.InnerText;
                return connectionString;
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        #endregion

        #region QUERY
        /// <summary>
        /// Giúp chúng ta thực thi các câu lệnh SQL dạng QUERY
        /// </summary>
        /// <param name="spName">commandText</param>
        /// <param name="sqlParams">=null if no param</param>
        public static DataTable ExecuteQuery(String spName, List<SqlParameter> sqlParams)
        {
            // Returned as is when the procedure produces no result set, so callers see an empty
            // table rather than null.
            DataTable dt = new DataTable();
            try
            {
                

//Mở kết nối
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    
                   
                    // The connection is opened before Fill. Fill leaves a connection it did not
                    // open still open, so the finally block and the using statement close and
                    // dispose it.
                    cnn.Open();
                    try
                    {
                        SqlCommand mySqlCommand = cnn.CreateCommand();
                        mySqlCommand.CommandType = CommandType.StoredProcedure;
                        mySqlCommand.CommandText = spName;
                        //Dat tham so
                        if (sqlParams != null)
                        {
                            foreach (var sqlParam in sqlParams)
                            {
                                // Each parameter becomes attached to this command. A SqlParameter
                                // can belong to only one command's collection at a time, so
                                // callers must create new SqlParameter objects for every call, as
                                // the DAO methods do.
                                mySqlCommand.Parameters.Add(sqlParam);
                            }

                        }
//Load data vao datatable
                        SqlDataAdapter mySqlDataAdapter = new SqlDataAdapter();
                        mySqlDataAdapter.SelectCommand = mySqlCommand;
                        // Columns of the first result set become DataTable columns with the same
                        // names. The DAO mappers look cells up by those names.
                        mySqlDataAdapter.Fill(dt);
                    }
                    catch (SqlException ee)
                    {
                        throw ee;
                    }
                    finally
                    {

                        cnn.Close();
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            return dt;
        }
        /// <summary>
        /// For procedures that take no parameters. The null is accepted because parameters are only
        /// added when the list is not null.
        /// </summary>
        public static DataTable ExecuteQuery(String spName)
        {
            return ExecuteQuery(spName, null);
        }
        #endregion

        #region NONQUERY
        /// <param name="sqlParams">null = no param</param>
        public static int ExecuteNoneQuery(String spName, List<SqlParameter> sqlParams)
        {
            // Receives what SqlCommand.ExecuteNonQuery reports: rows affected by INSERT, UPDATE
            // and DELETE statements in the procedure, or -1 if the procedure turns row counts off
            // with SET NOCOUNT ON. The DAO methods compare it with 1.
            int nreturn = 0;
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    cnn.Open();
                    try
                    {
                        SqlCommand mySqlCommand = cnn.CreateCommand();
                        mySqlCommand.CommandType = CommandType.StoredProcedure;
                        mySqlCommand.CommandText = spName;
                        //Dat tham so
                        if (sqlParams != null)
                        {
                            foreach (var sqlParam in sqlParams)
                            {
                                mySqlCommand.Parameters.Add(sqlParam);
                            }

                        }
                        //Thuc thi
                         nreturn = mySqlCommand.ExecuteNonQuery();
                    }
                    catch (SqlException ee)
                    {
                        throw ee;
                    }
                    finally
                    {

                        cnn.Close();
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            return nreturn;
        }
        /// <summary>
        /// Parameterless form for procedures that need no arguments. It forwards null, which skips
        /// parameter binding.
        /// </summary>
        public static int ExecuteNoneQuery(String spName)
        {
            return ExecuteNoneQuery(spName, null);
        }
        #endregion

        #region NONQUREY RETURN OUTPUT
        /// <summary>
        /// Returns the integer the procedure hands back with RETURN rather than a row count. A
        /// procedure that ends without an explicit RETURN gives 0.
        /// </summary>
        public static int ReturnExecuteNoneQuery(String spName, List<SqlParameter> sqlParams)
        {
            int nreturn = 0;
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    cnn.Open();
                    try
                    {
                        SqlCommand mySqlCommand = cnn.CreateCommand();
                        mySqlCommand.CommandType = CommandType.StoredProcedure;
                        mySqlCommand.CommandText = spName;
                        //Dat tham so
                        if (sqlParams != null)
                        {
                            foreach (var sqlParam in sqlParams)
                            {
                                mySqlCommand.Parameters.Add(sqlParam);
                            }
                        }

                        // Added after the caller's parameters under the name "return". That name
                        // must not collide with a caller parameter, or the lookup below could find
                        // the wrong one.
                        SqlParameter returnSqlParam = new SqlParameter("return",SqlDbType.Int); //Khởi tạo kiểu INT
                        // ReturnValue direction tells ADO.NET to fill this parameter with the
                        // procedure's RETURN status after execution instead of sending a value.
                        returnSqlParam.Direction = ParameterDirection.ReturnValue;
                        mySqlCommand.Parameters.Add(returnSqlParam);
                       

                        //Thuc thi
                        mySqlCommand.ExecuteNonQuery();
                        
                        // The value is only available after ExecuteNonQuery completes. It is read
                        // as text and parsed, so a null Value would throw before the parse.
                        nreturn = int.Parse(mySqlCommand.Parameters["return"].Value.ToString());
                    }
                    catch (SqlException ee)
                    {
                        throw ee;
                    }
                    finally
                    {

                        cnn.Close();
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            return nreturn;
        }
        /// <summary>
        /// Parameterless form that forwards null, so only the RETURN parameter is attached to the
        /// command.
        /// </summary>
        public static int ReturnExecuteNoneQuery(String spName)
        {
            return ReturnExecuteNoneQuery(spName, null);
        }
        #endregion
    }
}
