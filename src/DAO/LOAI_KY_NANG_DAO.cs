/*
 * Reads and writes LOAI_KY_NANG_DTO records, each holding a MALOAIKYNANG key and a TENLOAIKYNANG
 * text, through stored procedures run by SqlDataAccessHelper. Writes build a parameter list from
 * the DTO or key and count as successful only when exactly one row is affected. Reads turn each
 * DataTable row into a DTO or, in SelectID_LoaiKyNangAll, into a bare int key.
 * SelectLoaiKyNangByMa and CheckLoaiKyNangByID share one procedure, so the check mirrors what the
 * lookup returns. The class holds no state.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
    public class LOAI_KY_NANG_DAO
    {
        public static bool InsertLoaiKyNang(LOAI_KY_NANG_DTO loaiKyNang)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIKYNANG", loaiKyNang.Ma));
                parameters.Add(new SqlParameter("@TENLOAIKYNANG", loaiKyNang.TenLoaiKyNang));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertLOAI_KY_NANG", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Sends the same two parameters as the insert: the key selects the row and the name
        /// carries the new value. A count other than 1 returns false.
        /// </summary>
        public static bool UpdateLoaiKyNang(LOAI_KY_NANG_DTO loaiKyNang)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIKYNANG", loaiKyNang.Ma));
                parameters.Add(new SqlParameter("@TENLOAIKYNANG", loaiKyNang.TenLoaiKyNang));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateLOAI_KY_NANG", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Deletes by key only and returns true only for exactly one affected row.
        /// </summary>
        public static bool DeleteLoaiKyNangByMa(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIKYNANG", ma));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteLOAI_KY_NANG", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Creates one DTO per row. MALOAIKYNANG is parsed as an int, so a non-integer cell throws
        /// and no list is returned, while the name column is copied as text.
        /// </summary>
        public static List<LOAI_KY_NANG_DTO> SelectLoaiKyNangAll()
        {
            List<LOAI_KY_NANG_DTO> lstLoaiKiNang = new List<LOAI_KY_NANG_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_KY_NANGsAll");
                foreach (DataRow row in dt.Rows)
                {
                    LOAI_KY_NANG_DTO lki = new LOAI_KY_NANG_DTO();
                    lki.Ma = int.Parse(row["MALOAIKYNANG"].ToString());
                    lki.TenLoaiKyNang = row["TENLOAIKYNANG"].ToString();
                    lstLoaiKiNang.Add(lki);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstLoaiKiNang;
        }
        /// <summary>
        /// Returns only the keys, parsed to int, in the order the procedure's table lists them.
        /// </summary>
        public static List<int> SelectID_LoaiKyNangAll()
        {
            List<int> lstMa = new List<int>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDLOAI_KY_NANGsAll");
                foreach (DataRow row in dt.Rows)
                {
                    int ma = int.Parse(row["MALOAIKYNANG"].ToString());
                    lstMa.Add(ma);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstMa;
        }
        /// <summary>
        /// Returns a list for a single-key lookup: empty when the key is absent and normally
        /// holding one element.
        /// </summary>
        public static List<LOAI_KY_NANG_DTO> SelectLoaiKyNangByMa(int ma)
        {
            List<LOAI_KY_NANG_DTO> lstLoaiKiNang = new List<LOAI_KY_NANG_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIKYNANG", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_KY_NANG", parameters);
                foreach (DataRow row in dt.Rows)
                {
                    // Uses the same two-column mapping as SelectLoaiKyNangAll, so a change to one
                    // should be made in both.
                    LOAI_KY_NANG_DTO lki = new LOAI_KY_NANG_DTO();
                    lki.Ma = int.Parse(row["MALOAIKYNANG"].ToString());
                    lki.TenLoaiKyNang = row["TENLOAIKYNANG"].ToString();
                    lstLoaiKiNang.Add(lki);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstLoaiKiNang;
        }
        /// <summary>
        /// True only for exactly one returned row, so both 0 rows and more than one row give false.
        /// </summary>
        public static bool CheckLoaiKyNangByID(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIKYNANG", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_KY_NANG", parameters);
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
