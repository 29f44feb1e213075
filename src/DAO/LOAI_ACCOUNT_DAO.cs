/*
 * Reads and writes LOAI_ACCOUNT records through SqlDataAccessHelper, one stored procedure per
 * operation. Insert and update send MALOAIACC and TENLOAIACC, delete sends only the key, and each
 * reports success only when exactly one row changes. The select methods turn each returned
 * DataRow, inside the method itself, into a LOAI_ACCOUNT_DTO or a plain int key.
 * CheckLoaiAccountByID reuses the single-key select to test whether a key matches exactly one row.
 * Nothing is cached between calls, and helper exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using DTO;
using System.Data.SqlClient;
using System.Data;

namespace DAO
{
    public class LOAI_ACCOUNT_DAO
    {
        #region INSERT
        public static bool InsertLoaiAccount(LOAI_ACCOUNT_DTO loaiAccount)
        {
            bool returnBool = false;

            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAIACC", loaiAccount.Ma));
                sqlParams.Add(new SqlParameter("@TENLOAIACC", loaiAccount.TenLoaiAcc));
                

                int nreturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertLOAI_ACCOUNT", sqlParams);

                // Any count other than 1 gives false, including -1 when the procedure suppresses
                // row counts.
                if (nreturn == 1) returnBool = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return returnBool;
        }
        #endregion 

        #region UPDATE
        public static bool UpdateLoaiAccount(LOAI_ACCOUNT_DTO loaiAccount)
        {
            bool returnBool = false;

            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAIACC", loaiAccount.Ma));
                sqlParams.Add(new SqlParameter("@TENLOAIACC", loaiAccount.TenLoaiAcc));


                int nreturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateLOAI_ACCOUNT", sqlParams);

                if (nreturn == 1) returnBool = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return returnBool;
        }
        #endregion

        #region DELETE
        /// <summary>
        /// A key that matches nothing affects 0 rows and returns false. Errors raised by the
        /// database, such as constraint failures, propagate as exceptions instead.
        /// </summary>
        public static bool DeleteLoaiAccountByMa(int ma)
        {
            bool returnBool = false;

            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAIACC", ma));


                int nreturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteLOAI_ACCOUNT", sqlParams);

                if (nreturn == 1) returnBool = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnBool;
        }
        #endregion

        #region SELECT 

        /// <summary>
        /// Builds DTOs directly inside this method. A NULL MALOAIACC cell becomes "" and makes
        /// int.Parse throw FormatException.
        /// </summary>
        public static List<LOAI_ACCOUNT_DTO> SelectLoaiAccountAll()
        {
            List<LOAI_ACCOUNT_DTO> loaiAccountList = new List<LOAI_ACCOUNT_DTO>();

            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_ACCOUNTsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    LOAI_ACCOUNT_DTO tmpLoaiAccount = new LOAI_ACCOUNT_DTO();

                    tmpLoaiAccount.Ma = int.Parse(dr["MALOAIACC"].ToString());
                    tmpLoaiAccount.TenLoaiAcc = dr["TENLOAIACC"].ToString();

                    loaiAccountList.Add(tmpLoaiAccount);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return loaiAccountList;
        }

        /// <summary>
        /// Returns only the key column from a separate procedure, so callers that need just keys
        /// avoid building DTOs. An empty table gives an empty list.
        /// </summary>
        public static List<int> SelectID_LoaiAccountAll()
        {
            List<int> idLoaiAccountList = new List<int>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDLOAI_ACCOUNTsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    int tmpID;
                    // The cell is read as text and parsed, so the procedure must return MALOAIACC
                    // as a value whose text form is an integer.
                    tmpID = int.Parse(dr["MALOAIACC"].ToString());

                    idLoaiAccountList.Add(tmpID);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return idLoaiAccountList;
        }

        /// <summary>
        /// Returns a list for a single key. Zero rows gives an empty list, which
        /// CheckLoaiAccountByID can be used to detect in advance.
        /// </summary>
        public static List<LOAI_ACCOUNT_DTO> SelectLoaiAccountByMa(int ma)
        {
            List<LOAI_ACCOUNT_DTO> loaiAccountList = new List<LOAI_ACCOUNT_DTO>();
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAIACC", ma));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_ACCOUNT", sqlParams);

                foreach (DataRow dr in dt.Rows)
                {
                    LOAI_ACCOUNT_DTO tmpLoaiAccount = new LOAI_ACCOUNT_DTO();

                    tmpLoaiAccount.Ma = int.Parse(dr["MALOAIACC"].ToString());
                    tmpLoaiAccount.TenLoaiAcc = dr["TENLOAIACC"].ToString();

                    loaiAccountList.Add(tmpLoaiAccount);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return loaiAccountList;
        }
        #endregion

        #region KIỂM TRA KHÓA CHÍNH 
        /// <summary>
        /// Uses the same procedure as SelectLoaiAccountByMa but only counts rows.
        /// </summary>
        public static bool CheckLoaiAccountByID(int ma)
        {
            bool returnBool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAIACC", ma));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_ACCOUNT", sqlParams);

                // Exactly one row is required. Both a missing key and a duplicated key give false.
                if (dt.Rows.Count == 1)
                {
                    returnBool = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnBool;
        }
        #endregion
    }
}
