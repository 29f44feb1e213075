/*
 * Stores and loads QUA_TRINH_LAM_VIEC records through stored procedures called via
 * SqlDataAccessHelper. Each record is keyed by MAQUATRINH and holds MATHANHPHO, MACAPBAC,
 * MANGANHNGHE and MACV codes, CHUCDANH and TENCONGTY texts, two dates and a
 * NHIEMVUCHINH_THANHTICHNOIBAT text. Insert and update send all ten fields as named parameters and
 * report true only when exactly one row changed, while delete needs just the key. Reading comes in
 * three shapes: all records, all keys only, and one record by key. CheckQuaTrinhLamViecByID runs
 * the same single-key procedure and only tells whether exactly one row came back. Exceptions from
 * the database or from parsing are rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class QUA_TRINH_LAM_VIEC_DAO
    {
        #region Phương thức thêm

        // Phương thức thêm một Quá Trình Làm Việc
        public static bool InsertQuaTrinhLamViec(QUA_TRINH_LAM_VIEC_DTO quaTrinhLamViecDto)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                // The key MAQUATRINH is taken from the DTO and is not generated here. The five
                // codes and two dates go as typed values, and the three texts as strings.
                parameter.Add(new SqlParameter("@MAQUATRINH", quaTrinhLamViecDto.MaQuaTrinh));
                parameter.Add(new SqlParameter("@MATHANHPHO", quaTrinhLamViecDto.MaThanhPho));
                parameter.Add(new SqlParameter("@MACAPBAC", quaTrinhLamViecDto.MaCapBac));
                parameter.Add(new SqlParameter("@MANGANHNGHE", quaTrinhLamViecDto.MaNganhNghe));
                parameter.Add(new SqlParameter("@MACV", quaTrinhLamViecDto.MaCV));
                parameter.Add(new SqlParameter("@CHUCDANH", quaTrinhLamViecDto.ChucDanh));
                parameter.Add(new SqlParameter("@TENCONGTY", quaTrinhLamViecDto.TenCongTy));
                parameter.Add(new SqlParameter("@NGAYBATDAU", quaTrinhLamViecDto.NgayBatDau));
                parameter.Add(new SqlParameter("@NGAYKETTHUC", quaTrinhLamViecDto.NgayKetThuc));
                parameter.Add(new SqlParameter("@NHIEMVUCHINH_THANHTICHNOIBAT", quaTrinhLamViecDto.NhiemVuChinh_ThanhTichNoiBac));


                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertQUA_TRINH_LAM_VIEC", parameter);
                // Exactly one affected row gives true. A count of 0 or more than 1 gives false.
                if (row == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                // Failures propagate as exceptions, so a false result never stands for a database
                // error.
                throw ex;
            }
            return result;
        }
        #endregion

        #region Phương thức cập nhật

        // Phương thức cập nhật một Quá Trình Làm Việc
        public static bool UpdateQuaTrinhLamViec(QUA_TRINH_LAM_VIEC_DTO quaTrinhLamViecDto)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAQUATRINH", quaTrinhLamViecDto.MaQuaTrinh));
                parameter.Add(new SqlParameter("@MATHANHPHO", quaTrinhLamViecDto.MaThanhPho));
                parameter.Add(new SqlParameter("@MACAPBAC", quaTrinhLamViecDto.MaCapBac));
                parameter.Add(new SqlParameter("@MANGANHNGHE", quaTrinhLamViecDto.MaNganhNghe));
                parameter.Add(new SqlParameter("@MACV", quaTrinhLamViecDto.MaCV));
                parameter.Add(new SqlParameter("@CHUCDANH", quaTrinhLamViecDto.ChucDanh));
                parameter.Add(new SqlParameter("@TENCONGTY", quaTrinhLamViecDto.TenCongTy));
                parameter.Add(new SqlParameter("@NGAYBATDAU", quaTrinhLamViecDto.NgayBatDau));
                parameter.Add(new SqlParameter("@NGAYKETTHUC", quaTrinhLamViecDto.NgayKetThuc));
                parameter.Add(new SqlParameter("@NHIEMVUCHINH_THANHTICHNOIBAT", quaTrinhLamViecDto.NhiemVuChinh_ThanhTichNoiBac));

                // Carries the same ten parameters as the insert, and the key picks the row. A key
                // with no row affects 0 rows and returns false.
                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateQUA_TRINH_LAM_VIEC", parameter);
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

        // Phương thức xóa một Quá Trình Làm Việc
        public static bool DeleteQuaTrinhLamViecByID(int quaTrinhLamViecID)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAQUATRINH", quaTrinhLamViecID));

                // A missing MAQUATRINH affects 0 rows and gives false rather than an exception.
                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteQUA_TRINH_LAM_VIEC", parameter);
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

        // Phương thức tìm tất cả Quá Trình Làm Việc
        public static List<QUA_TRINH_LAM_VIEC_DTO> SelectQuaTrinhLamViecAll()
        {
            List<QUA_TRINH_LAM_VIEC_DTO> result = new List<QUA_TRINH_LAM_VIEC_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUA_TRINH_LAM_VIECsAll");
                // Each row becomes a fresh DTO in the order the procedure returns them, and an
                // empty result set gives an empty list.
                foreach (DataRow row in dt.Rows)
                {
                    QUA_TRINH_LAM_VIEC_DTO quaTrinhLamViecDto = new QUA_TRINH_LAM_VIEC_DTO();

                    // Each numeric and date column is read with ToString and then int.Parse or
                    // DateTime.Parse. A NULL in any of them, NGAYKETTHUC included, yields "" and
                    // the parse throws FormatException, which aborts the whole list. NULL text
                    // columns simply become "".
                    quaTrinhLamViecDto.MaQuaTrinh = int.Parse(row["MAQUATRINH"].ToString());
                    quaTrinhLamViecDto.MaThanhPho = int.Parse(row["MATHANHPHO"].ToString());
                    quaTrinhLamViecDto.MaCapBac = int.Parse(row["MACAPBAC"].ToString());
                    quaTrinhLamViecDto.MaNganhNghe = int.Parse(row["MANGANHNGHE"].ToString());
                    quaTrinhLamViecDto.MaCV = int.Parse(row["MACV"].ToString());
                    quaTrinhLamViecDto.ChucDanh = row["CHUCDANH"].ToString();
                    quaTrinhLamViecDto.TenCongTy = row["TENCONGTY"].ToString();
                    // DateTime.Parse reads text that the stored DateTime produced with ToString
                    // under the same current culture, so the value round-trips. A date-only value
                    // comes back with a midnight time.
                    quaTrinhLamViecDto.NgayBatDau = DateTime.Parse(row["NGAYBATDAU"].ToString());
                    quaTrinhLamViecDto.NgayKetThuc = DateTime.Parse(row["NGAYKETTHUC"].ToString());
                    quaTrinhLamViecDto.NhiemVuChinh_ThanhTichNoiBac = row["NHIEMVUCHINH_THANHTICHNOIBAT"].ToString();

                    result.Add(quaTrinhLamViecDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        // Phương thức tìm tất cả ID Quá Trình Làm Việc
        public static List<Int32> SelectID_QuaTrinhLamViecAll()
        {
            List<Int32> result = new List<Int32>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDQUA_TRINH_LAM_VIECsAll");
                foreach (DataRow row in dt.Rows)
                {
                    // Only the key column is parsed, giving one entry per returned row. A NULL
                    // MAQUATRINH would make int.Parse throw.
                    result.Add(int.Parse(row["MAQUATRINH"].ToString()));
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

        // Phương thức tìm một Quá Trình Làm Việc
        public static QUA_TRINH_LAM_VIEC_DTO SelectQuaTrinhLamViecByID(int quaTrinhLamViecID)
        {
            // The DTO exists before the query runs, but any failure propagates as an exception, so
            // a caller never receives it half-filled.
            QUA_TRINH_LAM_VIEC_DTO result = new QUA_TRINH_LAM_VIEC_DTO();
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAQUATRINH", quaTrinhLamViecID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUA_TRINH_LAM_VIEC", parameter);

                // Takes the first row only and ignores any others. When the key is unknown the
                // table is empty and Rows[0] throws, so a missing record surfaces as an exception,
                // not as an empty DTO.
                DataRow row = dt.Rows[0];

                result.MaQuaTrinh = int.Parse(row["MAQUATRINH"].ToString());
                result.MaThanhPho = int.Parse(row["MATHANHPHO"].ToString());
                result.MaCapBac = int.Parse(row["MACAPBAC"].ToString());
                result.MaNganhNghe = int.Parse(row["MANGANHNGHE"].ToString());
                result.MaCV = int.Parse(row["MACV"].ToString());
                result.ChucDanh = row["CHUCDANH"].ToString();
                result.TenCongTy = row["TENCONGTY"].ToString();
                result.NgayBatDau = DateTime.Parse(row["NGAYBATDAU"].ToString());
                result.NgayKetThuc = DateTime.Parse(row["NGAYKETTHUC"].ToString());
                result.NhiemVuChinh_ThanhTichNoiBac = row["NHIEMVUCHINH_THANHTICHNOIBAT"].ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        // Phương thức check một Quá Trình Làm Việc
        public static bool CheckQuaTrinhLamViecByID(int quaTrinhLamViecID)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MAQUATRINH", quaTrinhLamViecID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUA_TRINH_LAM_VIEC", parameter);

                // Zero rows and more than one row both give false. The procedure is the one
                // SelectQuaTrinhLamViecByID uses, so true means that call will find a row to read.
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
