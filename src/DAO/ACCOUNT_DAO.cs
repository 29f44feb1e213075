/*
 * Maps account rows returned by stored procedures into ACCOUNT_DTO objects, and sends DTO fields
 * back as stored-procedure parameters, all through the static SqlDataAccessHelper calls. Lookups
 * come in pairs that share one procedure. The LayDanhSach variant turns the result table into a
 * list through ExecuteReaderToList, while the Check variant only counts the rows. Writes count as
 * successful only when exactly one row is affected. The class keeps no state, so calls may come in
 * any order, and each method except ExecuteReaderToList rethrows what its try block raises, so
 * callers see database and parse errors rather than false or an empty list.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class ACCOUNT_DAO
    {
        /// <summary>
        /// Builds one ACCOUNT_DTO per row, in row order, reading columns by name. Every table
        /// passed in must carry MAACCOUNT, MACONGTY, MALOAIACC, USERNAME, PASSWORD and ACTIVE, or
        /// the row indexer throws. An empty table gives an empty list.
        /// </summary>
        public static List<ACCOUNT_DTO> ExecuteReaderToList(DataTable dt)
        {
            List<ACCOUNT_DTO> list = new List<ACCOUNT_DTO>();
            foreach (DataRow item in dt.Rows)
            {
                ACCOUNT_DTO acc = new ACCOUNT_DTO();
                // Each of the four integer fields goes through ToString and then int.Parse. A NULL
                // cell, or a number outside the Int32 range, throws here and ends the whole
                // conversion, so no partial list comes back.
                acc.Ma_Account = int.Parse(item["MAACCOUNT"].ToString());
                acc.Ma_Congty = int.Parse(item["MACONGTY"].ToString());
                acc.Ma_Loai_Accout = int.Parse(item["MALOAIACC"].ToString());
                acc.Username = item["USERNAME"].ToString();
                acc.Password = item["PASSWORD"].ToString();
                acc.Active = int.Parse(item["ACTIVE"].ToString());
                list.Add(acc);
            }
            return list;
        }
        /// <summary>
        /// Returns every row from sp_SelectACCOUNTsAll as a DTO. If the procedure returns no rows,
        /// the caller gets an empty list.
        /// </summary>
        public static List<ACCOUNT_DTO> LayDanhSachAccount()
        {
            List<ACCOUNT_DTO> list = new List<ACCOUNT_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectACCOUNTsAll");
                list = ExecuteReaderToList(dt);
            }
            catch (System.Exception ex)
            {
                // Rethrowing means the empty list created above is never returned on failure; the
                // caller receives the exception instead.
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Reads only MAACCOUNT from each row, so sp_SelectID_ACCOUNTsAll must return a column of
        /// that name. The ids keep the order of the rows.
        /// </summary>
        public static List<int> SelectID_AccountAll()
        {
            List<int> list = new List<int>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectID_ACCOUNTsAll");
                foreach (DataRow item in dt.Rows)
                {
                    int id = int.Parse(item["MAACCOUNT"].ToString());
                    list.Add(id);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Returns a list rather than a single DTO. The list is empty when no row matches, and it
        /// holds several entries if the procedure returns several rows.
        /// </summary>
        public static List<ACCOUNT_DTO> LayDanhSachAccountByMaAccout(int Ma_Account)
        {
            List<ACCOUNT_DTO> list = new List<ACCOUNT_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAACCOUNT", Ma_Account));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectACCOUNT", parameters);
                list = ExecuteReaderToList(dt);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Runs the same procedure as LayDanhSachAccountByMaAccout but only counts rows. It returns
        /// true for exactly one row and false for zero or two or more, so a duplicated id reads the
        /// same as a missing one.
        /// </summary>
        public static bool CheckAccountByMaAccout(int Ma_Account)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("MAACCOUNT", Ma_Account));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectACCOUNT", parameters);
                if (dt.Rows.Count == 1)
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Same pattern as the id lookup, filtered by MALOAIACC through sp_SelectLOAIACC.
        /// </summary>
        public static List<ACCOUNT_DTO> LayDanhSachAccountByMa_Loai_Accout(int Ma_Loai_Accout)
        {
            List<ACCOUNT_DTO> list = new List<ACCOUNT_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIACC", Ma_Loai_Accout));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAIACC", parameters);
                list = ExecuteReaderToList(dt);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Unlike the id and username checks, this one accepts any nonzero count. For example,
        /// three rows for one MALOAIACC value still give true.
        /// </summary>
        public static bool CheckAccountByMa_Loai_Accout(int Ma_Loai_Accout)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIACC", Ma_Loai_Accout));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAIACC", parameters);
                if (dt.Rows.Count > 0)
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public static List<ACCOUNT_DTO> LayDanhSachAccountByMa_Congty(int Ma_Congty)
        {
            List<ACCOUNT_DTO> list = new List<ACCOUNT_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MACONGTY", Ma_Congty));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONGTY", parameters);
                list = ExecuteReaderToList(dt);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Uses the same any-row rule as the MALOAIACC check: one or more rows from sp_SelectCONGTY
        /// give true.
        /// </summary>
        public static bool CheckhAccountByMa_Congty(int Ma_Congty)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MACONGTY", Ma_Congty));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONGTY", parameters);
                if (dt.Rows.Count > 0)
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public static List<ACCOUNT_DTO> LayDanhSachAccountByUsername(string Username)
        {
            List<ACCOUNT_DTO> list = new List<ACCOUNT_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@USERNAME", Username));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectUSERNAME", parameters);
                list = ExecuteReaderToList(dt);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Needs exactly one row from sp_SelectUSERNAME. Two rows for the same username give false,
        /// the same result as none.
        /// </summary>
        public static bool CheckAccountByUsername(string Username)
        {
            bool result =false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@USERNAME", Username));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectUSERNAME", parameters);
                if(dt.Rows.Count ==1)
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Sends all six DTO fields, including Ma_Account, so the caller supplies the key value.
        /// </summary>
        public static bool InsertAccount(ACCOUNT_DTO acc)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAACCOUNT", acc.Ma_Account));
                parameters.Add(new SqlParameter("@MALOAIACC", acc.Ma_Loai_Accout));
                parameters.Add(new SqlParameter("@MACONGTY", acc.Ma_Congty));
                parameters.Add(new SqlParameter("@USERNAME", acc.Username));
                parameters.Add(new SqlParameter("@PASSWORD", acc.Password));
                parameters.Add(new SqlParameter("@ACTIVE", acc.Active));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertACCOUNT", parameters);
                // Any affected count other than 1, such as 0, leaves the result false.
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Sends the same six parameters as InsertAccount, but to sp_InsertUpdateACCOUNT. Success
        /// again means exactly one affected row, so both parameter lists must change together if
        /// ACCOUNT_DTO gains a column.
        /// </summary>
        public static bool UpdateAccount(ACCOUNT_DTO acc)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAACCOUNT", acc.Ma_Account));
                parameters.Add(new SqlParameter("@MALOAIACC", acc.Ma_Loai_Accout));
                parameters.Add(new SqlParameter("@MACONGTY", acc.Ma_Congty));
                parameters.Add(new SqlParameter("@USERNAME", acc.Username));
                parameters.Add(new SqlParameter("@PASSWORD", acc.Password));
                parameters.Add(new SqlParameter("@ACTIVE", acc.Active));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertUpdateACCOUNT", parameters);
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Passes the raw username and password to sp_CheckUserLogin and returns the integer that
        /// ReturnExecuteNoneQuery reads back. The -1 start value is overwritten whenever the call
        /// succeeds and is never returned on failure, because exceptions are rethrown. What each
        /// returned number means is therefore set by the procedure.
        /// </summary>
        public static int CheckUserLogin(string username, string password)
        {
            int result = -1;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@USERNAME", username));
                parameters.Add(new SqlParameter("@PASSWORD", password));
                result = SqlDataAccessHelper.ReturnExecuteNoneQuery("sp_CheckUserLogin", parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }
    }
}
