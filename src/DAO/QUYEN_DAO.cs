/*
 * Handles QUYEN_DTO records, made of MAQUYEN, TENQUYEN and MOTA, through stored procedures run by
 * SqlDataAccessHelper. Insert, update and delete send parameters and return true only when exactly
 * one row is affected, and SelectQuyenAll and SelectID_QuyenAll map every returned row.
 * SelectQuyenByID returns a single DTO and reads the first row directly, so it depends on the key
 * existing. CheckQuyenByID runs the same procedure and can be called first to confirm that the key
 * exists. The class keeps no state.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
    public class QUYEN_DAO
    {
        /// <summary>
        /// Sends all three DTO fields, including the key, so the caller chooses MAQUYEN. Returns
        /// true only when exactly one row is reported.
        /// </summary>
        public static bool InsertQuyen(QUYEN_DTO quyenDto)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", quyenDto.MaQuyen));
                parameters.Add(new SqlParameter("@TENQUYEN", quyenDto.TenQuyen));
                parameters.Add(new SqlParameter("@MOTA", quyenDto.MoTa));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertQUYEN", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        public static bool UpdateQuyen(QUYEN_DTO quyenDto)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", quyenDto.MaQuyen));
                parameters.Add(new SqlParameter("@TENQUYEN", quyenDto.TenQuyen));
                parameters.Add(new SqlParameter("@MOTA", quyenDto.MoTa));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateQUYEN", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Deletes by MAQUYEN and returns true only for exactly one affected row.
        /// </summary>
        public static bool DeleteQuyenByID(int QuyenID)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", QuyenID));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteQUYEN", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Each row becomes a DTO. MAQUYEN is parsed, so a non-integer cell throws, while the two
        /// text columns are copied with ToString.
        /// </summary>
        public static List<QUYEN_DTO> SelectQuyenAll()
        {
            List<QUYEN_DTO> lstQuyen = new List<QUYEN_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUYENsAll");
                foreach (DataRow row in dt.Rows)
                {
                    QUYEN_DTO Quyen = new QUYEN_DTO();
                    Quyen.MaQuyen = int.Parse(row["MAQUYEN"].ToString());
                    Quyen.TenQuyen = row["TENQUYEN"].ToString();
                    Quyen.MoTa = row["MOTA"].ToString();
                    lstQuyen.Add(Quyen);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstQuyen;
        }
        /// <summary>
        /// Returns the keys only, parsed straight into the list in row order.
        /// </summary>
        public static List<int> SelectID_QuyenAll()
        {
            List<int> lstMa = new List<int>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDQUYENsAll");
                foreach (DataRow row in dt.Rows)
                {
                    lstMa.Add(int.Parse(row["MAQUYEN"].ToString()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstMa;
        }
        /// <summary>
        /// Reads dt.Rows[0] without checking the count. An unknown id leaves the table empty, so
        /// the indexer throws IndexOutOfRangeException, which reaches the caller. When several rows
        /// come back, only the first is used.
        /// </summary>
        public static QUYEN_DTO SelectQuyenByID(int quyenID)
        {
            QUYEN_DTO Quyen = new QUYEN_DTO();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", quyenID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUYEN", parameters);
                DataRow row = dt.Rows[0];
                Quyen.MaQuyen = int.Parse(row["MAQUYEN"].ToString());
                Quyen.TenQuyen = row["TENQUYEN"].ToString();
                Quyen.MoTa = row["MOTA"].ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Quyen;
        }
        /// <summary>
        /// True only for exactly one returned row. Call it before SelectQuyenByID when the id may
        /// not exist.
        /// </summary>
        public static bool CheckQuyenByID(int quyenID)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", quyenID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUYEN", parameters);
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
    }
}
