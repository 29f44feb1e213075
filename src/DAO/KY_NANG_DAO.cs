/*
 * Moves KY_NANG_DTO records between the application and the database through stored procedures
 * called via SqlDataAccessHelper. Insert and update send the same six parameters built from the
 * DTO, while delete sends only the MAKYNANG key, and each write succeeds only when exactly one row
 * is affected. The read methods map each DataTable row to a DTO field by field, while
 * SelectID_KyNangAll returns just the key column. SelectKyNangByMa and CheckKyNangByID call the
 * same procedure, so the check tells whether a by-key lookup would return a single row. No state
 * is kept between calls.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
    public class KY_NANG_DAO
    {
        public static bool InsertKyNang(KY_NANG_DTO kyNang)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAKYNANG", kyNang.Ma));
                parameters.Add(new SqlParameter("@MATRINHDO", kyNang.MaTrinhDo));
                parameters.Add(new SqlParameter("@MALOAIKYNANG", kyNang.MaLoaiKiNang));
                parameters.Add(new SqlParameter("@TENKYNANG", kyNang.TenKyNang));
                parameters.Add(new SqlParameter("@MOTAKYNANG", kyNang.MoTaTinhNang));
                parameters.Add(new SqlParameter("@MACV", kyNang.MaCV));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertKY_NANG", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        public static bool UpdateKyNang(KY_NANG_DTO kyNang)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAKYNANG", kyNang.Ma));
                parameters.Add(new SqlParameter("@MATRINHDO", kyNang.MaTrinhDo));
                parameters.Add(new SqlParameter("@MALOAIKYNANG", kyNang.MaLoaiKiNang));
                parameters.Add(new SqlParameter("@TENKYNANG", kyNang.TenKyNang));
                parameters.Add(new SqlParameter("@MOTAKYNANG", kyNang.MoTaTinhNang));
                parameters.Add(new SqlParameter("@MACV", kyNang.MaCV));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateKY_NANG", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Deletes by MAKYNANG alone and returns true only when the helper reports one affected
        /// row.
        /// </summary>
        public static bool DeleteKyNangByMa(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAKYNANG", ma));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteKY_NANG", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Each row becomes one DTO. Four columns are parsed as integers and the two text columns
        /// are copied with ToString. A non-integer cell in MAKYNANG, MATRINHDO, MALOAIKYNANG or
        /// MACV therefore throws, and the whole call fails with no list returned.
        /// </summary>
        public static List<KY_NANG_DTO> SelectKyNangAll()
        {
            List<KY_NANG_DTO> lstKyNang = new List<KY_NANG_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectKY_NANGsAll");
                foreach (DataRow row in dt.Rows)
                {
                    KY_NANG_DTO kyNang = new KY_NANG_DTO();
                    kyNang.Ma = int.Parse(row["MAKYNANG"].ToString());
                    kyNang.MaTrinhDo = int.Parse(row["MATRINHDO"].ToString());
                    kyNang.MaLoaiKiNang = int.Parse(row["MALOAIKYNANG"].ToString());
                    kyNang.TenKyNang = row["TENKYNANG"].ToString();
                    kyNang.MoTaTinhNang = row["MOTAKYNANG"].ToString();
                    kyNang.MaCV = int.Parse(row["MACV"].ToString());
                    lstKyNang.Add(kyNang);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstKyNang;
        }
        /// <summary>
        /// Reads only MAKYNANG from its own procedure, giving the keys as ints in the table's row
        /// order without building full DTOs.
        /// </summary>
        public static List<int> SelectID_KyNangAll()
        {
            List<int> lstMa = new List<int>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDKY_NANGsAll");
                foreach (DataRow row in dt.Rows)
                {
                    int ma = int.Parse(row["MAKYNANG"].ToString());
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
        /// Returns a list even though it filters by key. The list is empty when nothing matches,
        /// holds one element in the usual case, and holds more if the procedure returns more rows.
        /// </summary>
        public static List<KY_NANG_DTO> SelectKyNangByMa(int ma)
        {
            List<KY_NANG_DTO> lstKyNang = new List<KY_NANG_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAKYNANG", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectKY_NANG", parameters);
                foreach (DataRow row in dt.Rows)
                {
                    // Uses the same column mapping as SelectKyNangAll, so a change to one mapping
                    // should be mirrored in the other.
                    KY_NANG_DTO kyNang = new KY_NANG_DTO();
                    kyNang.Ma = int.Parse(row["MAKYNANG"].ToString());
                    kyNang.MaTrinhDo = int.Parse(row["MATRINHDO"].ToString());
                    kyNang.MaLoaiKiNang = int.Parse(row["MALOAIKYNANG"].ToString());
                    kyNang.TenKyNang = row["TENKYNANG"].ToString();
                    kyNang.MoTaTinhNang = row["MOTAKYNANG"].ToString();
                    kyNang.MaCV = int.Parse(row["MACV"].ToString());
                    lstKyNang.Add(kyNang);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstKyNang;
        }
        /// <summary>
        /// True only when the lookup returns exactly one row, so both 0 rows and 2 or more rows
        /// give false.
        /// </summary>
        public static bool CheckKyNangByID(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAKYNANG", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectKY_NANG", parameters);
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
