/*
 * Stores and loads TRINH_DO_HOC_VAN records through stored procedures called via
 * SqlDataAccessHelper. Each record is keyed by MAHOCVAN and holds MACV, MABANGCAP and MAQUOCGIA
 * codes, a CHUYENNGANH text, two dates and a THONGTINLIENQUAN text. Insert and update send all
 * eight fields as named parameters and report true only when exactly one row changed, while delete
 * needs just the key. Reads return all records, all keys, or one record by key.
 * CheckTrinhDoHocVanByID shares the single-key procedure and reports whether exactly one row came
 * back. Exceptions are rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class TRINH_DO_HOC_VAN_DAO
    {
        #region Phương thức thêm

        // Phương thức thêm một Trình Độ Học Vấn
        public static bool InsertTrinhDoHocVan(TRINH_DO_HOC_VAN_DTO trinhDoHocVanDto)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                // MAHOCVAN comes from the DTO, so the caller chooses the key. Codes and dates go
                // as typed values, and texts as strings.
                parameter.Add(new SqlParameter("@MAHOCVAN", trinhDoHocVanDto.MaHocVan));
                parameter.Add(new SqlParameter("@MACV", trinhDoHocVanDto.MaCV));
                parameter.Add(new SqlParameter("@MABANGCAP", trinhDoHocVanDto.MaBangCap));
                parameter.Add(new SqlParameter("@MAQUOCGIA", trinhDoHocVanDto.MaQuocGia));
                parameter.Add(new SqlParameter("@CHUYENNGANH", trinhDoHocVanDto.ChuyenNganh));
                parameter.Add(new SqlParameter("@NGAYBATDAU", trinhDoHocVanDto.NgayBatDau));
                parameter.Add(new SqlParameter("@NGAYKETTHUC", trinhDoHocVanDto.NgayKetThuc));
                parameter.Add(new SqlParameter("@THONGTINLIENQUAN", trinhDoHocVanDto.ThongTinLienQuan));


                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertTRINH_DO_HOC_VAN", parameter);
                // Exactly one affected row gives true. A count of 0 or more than 1 gives false.
                if (row == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                // Failures propagate as exceptions, so false never stands for a database error.
                throw ex;
            }
            return result;
        }
        #endregion

        #region Phương thức cập nhật

        // Phương thức cập nhật một Trình Độ Học Vấn
        public static bool UpdateTrinhDoHocVan(TRINH_DO_HOC_VAN_DTO trinhDoHocVanDto)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAHOCVAN", trinhDoHocVanDto.MaHocVan));
                parameter.Add(new SqlParameter("@MACV", trinhDoHocVanDto.MaCV));
                parameter.Add(new SqlParameter("@MABANGCAP", trinhDoHocVanDto.MaBangCap));
                parameter.Add(new SqlParameter("@MAQUOCGIA", trinhDoHocVanDto.MaQuocGia));
                parameter.Add(new SqlParameter("@CHUYENNGANH", trinhDoHocVanDto.ChuyenNganh));
                parameter.Add(new SqlParameter("@NGAYBATDAU", trinhDoHocVanDto.NgayBatDau));
                parameter.Add(new SqlParameter("@NGAYKETTHUC", trinhDoHocVanDto.NgayKetThuc));
                parameter.Add(new SqlParameter("@THONGTINLIENQUAN", trinhDoHocVanDto.ThongTinLienQuan));

                // Sends the same eight parameters as the insert, and the key picks the row. A key
                // with no row affects 0 rows and returns false.
                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateTRINH_DO_HOC_VAN", parameter);
                if (row == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region Phương thức xóa

        // Phương thức xóa một Trình Độ Học Vấn
        public static bool DeleteTrinhDoHocVanByID(int trinhDoHocVanID)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAHOCVAN", trinhDoHocVanID));

                // A missing MAHOCVAN affects 0 rows and gives false rather than an exception.
                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteTRINH_DO_HOC_VAN", parameter);
                if (row == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region Phương thức tìm tất cả 

        // Phương thức tìm tất cả Trình Độ Học Vấn
        public static List<TRINH_DO_HOC_VAN_DTO> SelectTrinhDoHocVanAll()
        {
            List<TRINH_DO_HOC_VAN_DTO> result = new List<TRINH_DO_HOC_VAN_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTRINH_DO_HOC_VANsAll");
                // Each row becomes a fresh DTO in the procedure's order, and an empty result set
                // gives an empty list.
                foreach (DataRow row in dt.Rows)
                {
                    TRINH_DO_HOC_VAN_DTO trinhDoHocVanDto = new TRINH_DO_HOC_VAN_DTO();

                    // Codes and dates are read through ToString and then int.Parse or
                    // DateTime.Parse. A NULL in any of them, such as an empty NGAYKETTHUC, yields
                    // "" and throws FormatException, which aborts the whole list. NULL text
                    // columns become "".
                    trinhDoHocVanDto.MaHocVan = int.Parse(row["MAHOCVAN"].ToString());
                    trinhDoHocVanDto.MaCV = int.Parse(row["MACV"].ToString());
                    trinhDoHocVanDto.MaBangCap = int.Parse(row["MABANGCAP"].ToString());
                    trinhDoHocVanDto.MaQuocGia = int.Parse(row["MAQUOCGIA"].ToString());
                    trinhDoHocVanDto.ChuyenNganh = row["CHUYENNGANH"].ToString();
                    // The date text is produced and parsed under the same current culture, so the
                    // DateTime round-trips. A date-only value comes back with a midnight time.
                    trinhDoHocVanDto.NgayBatDau = DateTime.Parse(row["NGAYBATDAU"].ToString());
                    trinhDoHocVanDto.NgayKetThuc = DateTime.Parse(row["NGAYKETTHUC"].ToString());
                    trinhDoHocVanDto.ThongTinLienQuan = row["THONGTINLIENQUAN"].ToString();

                    result.Add(trinhDoHocVanDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        // Phương thức tìm tất cả ID Trình Độ Học Vấn
        public static List<Int32> SelectIDTrinhDoHocVanAll()
        {
            List<Int32> result = new List<Int32>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDTRINH_DO_HOC_VANsAll");
                foreach (DataRow row in dt.Rows)
                {
                    // Only the key column is parsed, one entry per row. A NULL MAHOCVAN would make
                    // int.Parse throw.
                    result.Add(int.Parse(row["MAHOCVAN"].ToString()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        #endregion

        #region Phương thức tìm kiếm

        // Phương thức tìm một Trình Độ Học Vấn
        public static TRINH_DO_HOC_VAN_DTO SelectTrinhDoHocVanByID(int trinhDoHocVanID)
        {
            // The DTO is created before the query, but on any failure the exception propagates, so
            // it is never returned half-filled.
            TRINH_DO_HOC_VAN_DTO result = new TRINH_DO_HOC_VAN_DTO();
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAHOCVAN", trinhDoHocVanID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTRINH_DO_HOC_VAN", parameter);

                // Takes the first row only. For an unknown key the table is empty and Rows[0]
                // throws, so a missing record surfaces as an exception rather than an empty DTO.
                DataRow row = dt.Rows[0];

                result.MaHocVan = int.Parse(row["MAHOCVAN"].ToString());
                result.MaCV = int.Parse(row["MACV"].ToString());
                result.MaBangCap = int.Parse(row["MABANGCAP"].ToString());
                result.MaQuocGia = int.Parse(row["MAQUOCGIA"].ToString());
                result.ChuyenNganh = row["CHUYENNGANH"].ToString();
                result.NgayBatDau = DateTime.Parse(row["NGAYBATDAU"].ToString());
                result.NgayKetThuc = DateTime.Parse(row["NGAYKETTHUC"].ToString());
                result.ThongTinLienQuan = row["THONGTINLIENQUAN"].ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        // Phương thức check một Trình Độ Học Vấn
        public static bool CheckTrinhDoHocVanByID(int trinhDoHocVanID)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAHOCVAN", trinhDoHocVanID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTRINH_DO_HOC_VAN", parameter);

                // Zero rows and more than one row both give false. Since this uses the same
                // procedure as SelectTrinhDoHocVanByID, true means that call will find a row.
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
        #endregion
    }
}
