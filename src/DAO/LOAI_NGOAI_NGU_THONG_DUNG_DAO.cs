/*
 * Reads and writes LOAI_NGOAI_NGU_THONG_DUNG records through stored procedures called via
 * SqlDataAccessHelper. Each record is an integer MALOAINNTHONGDUNG with a text TENLOAINNTHONGDUNG.
 * The write methods send the DTO's Ma and TenLoaiNgonNguThongDung, or just the key for delete, and
 * return true only when the helper returns 1. The read methods map DataTable rows inline, each
 * repeating the same parsing, and the existence check reuses the by-key procedure. Every caught
 * exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;
namespace DAO
{
    /// <summary>
    /// Has only static methods and no fields, so calls share no state.
    /// </summary>
    public class LOAI_NGOAI_NGU_THONG_DUNG_DAO
    {
        /// <summary>
        /// insert table LOAI_NGOAI_NGU_THONG_DUNG
        /// </summary>
        /// <param name="loaiNgoaiNguThongDung">LOAI_NGOAI_NGU_THONG_DUNG_DTO loaiNgoaiNguThongDung</param>
        /// <returns></returns>
        public static bool InsertLoaiNgoaiNguThongDung(LOAI_NGOAI_NGU_THONG_DUNG_DTO loaiNgoaiNguThongDung)
        {
            // kq is the flag that is returned and kq1 is the helper's raw result. Only kq1 == 1
            // turns kq to true.
            bool kq = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MALOAINNTHONGDUNG", loaiNgoaiNguThongDung.Ma));
                // Ma and TenLoaiNgonNguThongDung are sent as given, with no checks here on the key
                // or the name.
                sp.Add(new SqlParameter("@TENLOAINNTHONGDUNG", loaiNgoaiNguThongDung.TenLoaiNgonNguThongDung));
                int kq1 = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertLOAI_NGOAI_NGU_THONG_DUNG", sp);
                if (kq1 == 1) kq = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return kq;
        }

        /// <summary>
        /// Cập nhật vào LOẠI_NGOAI_NGU_THONG_DUNG
        /// </summary>
        /// <param name="loaiNgoaiNguThongDung">LOAI_NGOAI_NGU_THONG_DUNG_DTO loaiNgoaiNguThongDung</param>
        /// <returns></returns>
        public static bool UpdateLoaiNgoaiNguThongDung(LOAI_NGOAI_NGU_THONG_DUNG_DTO loaiNgoaiNguThongDung)
        {
            bool kq = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MALOAINNTHONGDUNG", loaiNgoaiNguThongDung.Ma));
                sp.Add(new SqlParameter("@TENLOAINNTHONGDUNG", loaiNgoaiNguThongDung.TenLoaiNgonNguThongDung));
                // Sends the same two parameters as the insert, but to
                // sp_UpdateLOAI_NGOAI_NGU_THONG_DUNG. Any helper result other than 1 gives false.
                int kq1 = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateLOAI_NGOAI_NGU_THONG_DUNG", sp);
                if (kq1 == 1) kq = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return kq;
        }

        /// <summary>
        /// Xóa LOẠI_NGOAI_NGU_THONG_DUNG
        /// </summary>
        /// <param name="ma">int ma</param>
        /// <returns></returns>
        public static bool DeleteLoaiNgoaiNguThongDungByMa(int ma)
        {
            bool kq = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MALOAINNTHONGDUNG", ma));
                // Deletes by key alone. If the helper returns 0, the method returns false instead
                // of throwing.
                int kq1 = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteLOAI_NGOAI_NGU_THONG_DUNG", sp);
                if (kq1 == 1) kq = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return kq;
        }

        /// <summary>
        /// Lấy list toàn bộ LOẠI_NGOAI_NGU_THONG_DUNG
        /// </summary>
        /// <returns></returns>
        public static List<LOAI_NGOAI_NGU_THONG_DUNG_DTO> SelectLoaiNgoaiNguThongDungAll()
        {
            List<LOAI_NGOAI_NGU_THONG_DUNG_DTO> listLoaiNgoaiNguThongDungs = new List<LOAI_NGOAI_NGU_THONG_DUNG_DTO>();
            try
            {
                // Called with only the procedure name because this query takes no parameters.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_NGOAI_NGU_THONG_DUNGsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    LOAI_NGOAI_NGU_THONG_DUNG_DTO LoaiNgoaiNguThongDung = new LOAI_NGOAI_NGU_THONG_DUNG_DTO();
                    // int.Parse on the cell text throws FormatException for a DBNull key, which is
                    // rethrown and discards the list built so far.
                    LoaiNgoaiNguThongDung.Ma = int.Parse(dr["MALOAINNTHONGDUNG"].ToString());
                    // ToString turns a DBNull name into an empty string rather than null, so
                    // callers never see a null name from this method.
                    LoaiNgoaiNguThongDung.TenLoaiNgonNguThongDung = dr["TENLOAINNTHONGDUNG"].ToString();
                    listLoaiNgoaiNguThongDungs.Add(LoaiNgoaiNguThongDung);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listLoaiNgoaiNguThongDungs;
        }

        /// <summary>
        /// Lấy list id của LOẠI_NGOAI_NGU_THONG_DUNG
        /// </summary>
        /// <returns></returns>
        public static List<int> SelectID_LoaiNgoaiNguThongDungAll()
        {
            List<int> listLOAI_NGOAI_NGU_THONG_DUNG_id = new List<int>();
            try
            {
                // Uses a separate procedure from the full select, but still reads the key from the
                // MALOAINNTHONGDUNG column, so the result must contain that column.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDLOAI_NGOAI_NGU_THONG_DUNGsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    int LOAI_NGOAI_NGU_THONG_DUNG_id = int.Parse(dr["MALOAINNTHONGDUNG"].ToString());
                    listLOAI_NGOAI_NGU_THONG_DUNG_id.Add(LOAI_NGOAI_NGU_THONG_DUNG_id);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listLOAI_NGOAI_NGU_THONG_DUNG_id;
        }

        /// <summary>
        /// Lấy LOẠI_NGOAI_NGU_THONG_DUNG từ mã
        /// </summary>
        /// <param name="ma">int</param>
        /// <returns></returns>
        public static List<LOAI_NGOAI_NGU_THONG_DUNG_DTO> SelectLoaiNgoaiNguThongDungByMa(int ma)
        {
            // Returns a list even though the lookup is by one key. A missing key gives an empty
            // list, and if the procedure returns several rows, all of them are kept.
            List<LOAI_NGOAI_NGU_THONG_DUNG_DTO> listLOAI_NGOAI_NGU_THONG_DUNGs = new List<LOAI_NGOAI_NGU_THONG_DUNG_DTO>();
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MALOAINNTHONGDUNG", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLoaiNgoaiNguThongDung", sp);

                foreach (DataRow dr in dt.Rows)
                {
                    LOAI_NGOAI_NGU_THONG_DUNG_DTO LoaiNgoaiNguThongDung = new LOAI_NGOAI_NGU_THONG_DUNG_DTO();
                    LoaiNgoaiNguThongDung.Ma = int.Parse(dr["MALOAINNTHONGDUNG"].ToString());
                    LoaiNgoaiNguThongDung.TenLoaiNgonNguThongDung = dr["TENLOAINNTHONGDUNG"].ToString();
                    listLOAI_NGOAI_NGU_THONG_DUNGs.Add(LoaiNgoaiNguThongDung);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listLOAI_NGOAI_NGU_THONG_DUNGs;
        }
        /// <summary>
        /// Hàm kiểm tra tồn tại LOẠI_NGOAI_NGU_THONG_DUNGByID
        /// </summary>
        /// <param name="ma">int ma</param>
        /// <returns></returns>
        public static bool CheckLoaiNgoaiNguThongDungByID(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MALOAINNTHONGDUNG", ma));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLoaiNgoaiNguThongDung", sp);
                // Requires exactly one row, unlike the greater-than-zero checks in
                // APPLY_CV_UPLOAD_DAO. Zero rows give false, and so would two rows for the same
                // ma.
                if (dt.Rows.Count == 1)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrows, so a failed query raises an exception instead of returning false.
                throw ex;
            }
            return result;
        }
    }
}
