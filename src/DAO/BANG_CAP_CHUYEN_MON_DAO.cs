/*
 * Reads and writes BANG_CAP_CHUYEN_MON rows, each holding an integer MABANGCAP and a TENBANGCAP
 * text, through stored procedures called via SqlDataAccessHelper. Queries return a DataTable that
 * ExecuteReaderToList maps into DTOs. Check methods require exactly one matching row, and Insert,
 * Update and Delete succeed only when exactly one row is affected. Exceptions are caught and
 * rethrown, so callers see database errors directly.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
    public class BANG_CAP_CHUYEN_MON_DAO
    {
        /// <summary>
        /// Builds one DTO per row in table order. A null MABANGCAP makes int.Parse throw, while a
        /// null TENBANGCAP becomes an empty string.
        /// </summary>
        public static List<BANG_CAP_CHUYEN_MON_DTO> ExecuteReaderToList(DataTable dt)
        {
            List<BANG_CAP_CHUYEN_MON_DTO> listBang_Cap = new List<BANG_CAP_CHUYEN_MON_DTO>();
            foreach (DataRow dr in dt.Rows)
            {
                BANG_CAP_CHUYEN_MON_DTO bangcap = new BANG_CAP_CHUYEN_MON_DTO();
                bangcap.Mabangcap = int.Parse(dr["MABANGCAP"].ToString());
                bangcap.Tenbangcap = dr["TENBANGCAP"].ToString();
                listBang_Cap.Add(bangcap);
            }
            return listBang_Cap;
        }
        /// <summary>
        /// MABANGCAP is taken from the DTO along with the name, so the caller supplies the id
        /// rather than this method producing it. Returns true only for one affected row.
        /// </summary>
        public static bool Insert_Bang_Cap(BANG_CAP_CHUYEN_MON_DTO BangCap)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MABANGCAP", BangCap.Mabangcap));
                param.Add(new SqlParameter("@TENBANGCAP", BangCap.Tenbangcap));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertBANG_CAP_CHUYEN_MON", param);
                if (rows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns the full list from sp_SelectBANG_CAP_CHUYEN_MONsAll, and an empty table gives an
        /// empty list.
        /// </summary>
        public static List<BANG_CAP_CHUYEN_MON_DTO> DanhSachBang_Cap()
        {
            List<BANG_CAP_CHUYEN_MON_DTO> listBang_Cap = new List<BANG_CAP_CHUYEN_MON_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBANG_CAP_CHUYEN_MONsAll");
                listBang_Cap = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listBang_Cap;
        }
        /// <summary>
        /// Returns a list even though it looks up by MABANGCAP, so callers expecting one degree
        /// must check the count themselves.
        /// </summary>
        public static List<BANG_CAP_CHUYEN_MON_DTO> LayDanhSachBang_CapByMa(int Ma)
        {
            List<BANG_CAP_CHUYEN_MON_DTO> listBang_Cap = new List<BANG_CAP_CHUYEN_MON_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MABANGCAP", Ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBANG_CAP_CHUYEN_MON",param);
                listBang_Cap = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listBang_Cap;
        }
        /// <summary>
        /// True only when exactly one row comes back. Zero rows gives false, and two rows also
        /// gives false, unlike APPLY_CV_DAO's checks, which accept any positive count.
        /// </summary>
        public static bool CheckhBang_CapByMa(int Ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MABANGCAP", Ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBANG_CAP_CHUYEN_MON", param);
                if (dt.Rows.Count == 1)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        public static List<BANG_CAP_CHUYEN_MON_DTO> LayDanhSachBang_CapByTenBangCap(string TenBangCap)
        {
            List<BANG_CAP_CHUYEN_MON_DTO> listBang_Cap = new List<BANG_CAP_CHUYEN_MON_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@TENBANGCAP", TenBangCap));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBANG_CAP_CHUYEN_MONByTENBANGCAP", param);
                listBang_Cap = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listBang_Cap;
        }
        /// <summary>
        /// Applies the same exactly-one-row rule to a name lookup. If two rows shared a TENBANGCAP,
        /// this would return false even though matches exist.
        /// </summary>
        public static bool CheckSachBang_CapByTenBangCap(string TenBangCap)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@TENBANGCAP", TenBangCap));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBANG_CAP_CHUYEN_MONByTENBANGCAP", param);
                if (dt.Rows.Count == 1)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Sends both fields to sp_InsertUpdateBANG_CAP_CHUYEN_MON, so the DTO must hold the full
        /// row. Returns true only when one row is affected.
        /// </summary>
        public static bool Update_Bai_PostByMa(BANG_CAP_CHUYEN_MON_DTO BangCap)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MABANGCAP", BangCap.Mabangcap));
                param.Add(new SqlParameter("@TENBANGCAP", BangCap.Tenbangcap));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertUpdateBANG_CAP_CHUYEN_MON", param);
                if (rows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Deletes by MABANGCAP alone through sp_DeleteBANG_CAP_CHUYEN_MON. Any reported row count
        /// other than 1, including 0 for an unknown id, returns false.
        /// </summary>
        public static bool Delete_Bai_PostByMa(int Ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MABANGCAP", Ma));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteBANG_CAP_CHUYEN_MON", param);
                if (rows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }
}
