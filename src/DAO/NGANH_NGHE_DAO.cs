using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;
namespace DAO
{
    /// <summary>
    /// Static data-access class for the NGANH_NGHE table. Each method wraps one stored procedure
    /// call and keeps no state.
    /// </summary>
    public class NGANH_NGHE_DAO
    {
        /// <summary>
        /// insert table NGANH_NGHE
        /// </summary>
        /// <param name="nganhNghe">NGANH_NGHE_DTO nganhNghe</param>
        /// <returns></returns>
        public static bool InsertNganhNghe(NGANH_NGHE_DTO nganhNghe)
        {
            bool kq = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                // The parameter names must match those declared by the stored procedure.
                sp.Add(new SqlParameter("@MANGANHNGHE",nganhNghe.Ma));
                sp.Add(new SqlParameter("@TENNGANHNGHE", nganhNghe.TenNganhNghe));
                int kq1 = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertNGANH_NGHE", sp);
                // Only a count of exactly 1 gives true. Any other count leaves false.
                if (kq1 == 1) kq = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return kq;
        }

        /// <summary>
        /// Cập nhật vào ngành nghề
        /// </summary>
        /// <param name="nganhNghe">NGANH_NGHE_DTO nganhNghe</param>
        /// <returns></returns>
        public static bool UpdateNganhNghe(NGANH_NGHE_DTO nganhNghe)
        {
            bool kq = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MANGANHNGHE", nganhNghe.Ma));
                sp.Add(new SqlParameter("@TENNGANHNGHE", nganhNghe.TenNganhNghe));
                int kq1 = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateNGANH_NGHE", sp);
                // An update for a missing code gives false.
                if (kq1 == 1) kq = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return kq;
        }

        /// <summary>
        /// Xóa ngành nghề
        /// </summary>
        /// <param name="ma">int ma</param>
        /// <returns></returns>
        public static bool DeleteNganhNgheByMa(int ma)
        {
            bool kq = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MANGANHNGHE", ma));
                int kq1 = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteNGANH_NGHE", sp);
                // A delete for a missing code gives false.
                if (kq1 == 1) kq = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return kq;
        }

        /// <summary>
        /// Lấy list toàn bộ ngành nghề
        /// </summary>
        /// <returns></returns>
        public static List<NGANH_NGHE_DTO> SelectNganhNgheAll()
        {
            List<NGANH_NGHE_DTO> listNGANH_NGHEs = new List<NGANH_NGHE_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectNGANH_NGHEsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    NGANH_NGHE_DTO nganhNghe = new NGANH_NGHE_DTO();
                    // A NULL or non-numeric code makes int.Parse throw, and the whole call fails
                    // instead of skipping that row.
                    nganhNghe.Ma = int.Parse(dr["MANGANHNGHE"].ToString());
                    nganhNghe.TenNganhNghe = dr["TENNGANHNGHE"].ToString();
                    listNGANH_NGHEs.Add(nganhNghe);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // An empty list, never null, is returned when the table has no rows.
            return listNGANH_NGHEs;
        }

        /// <summary>
        /// Lấy list id của ngành nghề
        /// </summary>
        /// <returns></returns>
        public static List<int> SelectID_NganhNgheAll()
        {
            List<int> listNGANH_NGHE_id = new List<int>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDNGANH_NGHEsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    int NGANH_NGHE_id = int.Parse(dr["MANGANHNGHE"].ToString());
                    listNGANH_NGHE_id.Add(NGANH_NGHE_id);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listNGANH_NGHE_id;
        }

        /// <summary>
        /// Lấy ngành nghề từ mã
        /// </summary>
        /// <param name="ma">int</param>
        /// <returns></returns>
        public static List<NGANH_NGHE_DTO> SelectNganhNgheByMa(int ma)
        {
            // An unknown code gives an empty list rather than null.
            List<NGANH_NGHE_DTO> listNGANH_NGHEs = new List<NGANH_NGHE_DTO>();
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MANGANHNGHE", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectNGANH_NGHE", sp);

                foreach (DataRow dr in dt.Rows)
                {
                    NGANH_NGHE_DTO nganhNghe = new NGANH_NGHE_DTO();
                    nganhNghe.Ma = int.Parse(dr["MANGANHNGHE"].ToString());
                    nganhNghe.TenNganhNghe = dr["TENNGANHNGHE"].ToString();
                    listNGANH_NGHEs.Add(nganhNghe);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listNGANH_NGHEs;
        }
        /// <summary>
        /// Hàm kiểm tra tồn tại ngành nghề theo id
        /// </summary>
        /// <param name="ma">int ma</param>
        /// <returns></returns>
        public static bool CheckNganhNgheByID(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MANGANHNGHE", ma));

                // Shares its procedure with SelectNganhNgheByMa, so both agree on which rows
                // exist.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectNGANH_NGHE", sp);
                // Found means exactly one row. No row, or more than one row for the same code,
                // returns false.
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
