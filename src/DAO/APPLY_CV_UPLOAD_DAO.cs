/*
 * Moves APPLY_CV_UPLOAD data between stored procedures and APPLY_CV_UPLOAD_DTO objects. Each row
 * holds three integer columns: MACVUPLOAD, MATHONGTINTUYENDUNG and DUOCDUYET. Each public method
 * builds a list of SqlParameter values and passes a procedure name and that list to
 * SqlDataAccessHelper. It then turns the answer into a list or a bool. Every list query sends its
 * DataTable through ExecuteReaderToList, so column names and parsing live in one place, and each
 * Check method reruns the matching list procedure and only counts rows. The class has no fields,
 * so no call depends on an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;
namespace DAO
{
    /// <summary>
    /// Every member is static and there are no fields, so callers use the class name directly and
    /// no instance is needed.
    /// </summary>
    public class APPLY_CV_UPLOAD_DAO
    {

        /// <summary>
        /// Hàm đọc toàn bộ dữ liệu để gán kết quả vào danh sách APPLY_CV_UpLoad
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public static List<APPLY_CV_UPLOAD_DTO> ExecuteReaderToList(DataTable dt)
        {
            // Starts empty, so a DataTable with no rows gives an empty list, never null.
            List<APPLY_CV_UPLOAD_DTO> listApply_CV_UpLoads = new List<APPLY_CV_UPLOAD_DTO>();
            foreach (DataRow dr in dt.Rows)
            {
                APPLY_CV_UPLOAD_DTO Apply_CV_UpLoad = new APPLY_CV_UPLOAD_DTO();
                // Each cell goes through ToString and then int.Parse. A DBNull cell becomes an
                // empty string and throws FormatException, so one bad row loses the whole list.
                Apply_CV_UpLoad.MaCVUpload = int.Parse(dr["MACVUPLOAD"].ToString());
                Apply_CV_UpLoad.Mathongtintuyendung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                Apply_CV_UpLoad.Duocduyet = int.Parse(dr["DUOCDUYET"].ToString());
                // Rows are added in the DataTable's order, so any ordering comes from the
                // procedure that filled it.
                listApply_CV_UpLoads.Add(Apply_CV_UpLoad);
            }
            return listApply_CV_UpLoads;
        }

        /// <summary>
        /// Hàm insert vào bảng Thông tin APPLY_CV_UpLoad.
        /// </summary>
        /// <param name="Apply_CV_UpLoad">APPLY_CV_UPLOAD_DTO Apply_CV_UpLoad</param>
        /// <returns></returns>
        public static bool Insert_Apply_CV_UpLoad(APPLY_CV_UPLOAD_DTO Apply_CV_UpLoad)
        {
            // Stays false unless the helper returns exactly 1, so a return of 0 or 2 both give
            // false without an exception.
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                // The caller supplies MACVUPLOAD; nothing here generates a key. The parameter
                // names must match the names the procedure declares.
                sp.Add(new SqlParameter("@MACVUPLOAD", Apply_CV_UpLoad.MaCVUpload));
                sp.Add(new SqlParameter("@MATHONGTINTUYENDUNG", Apply_CV_UpLoad.Mathongtintuyendung));
                sp.Add(new SqlParameter("@DUOCDUYET", Apply_CV_UpLoad.Duocduyet));

                int kq = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertAPPLY_CV_UPLOAD", sp);
                if (kq == 1) result = true;
            }
            catch (Exception ex)
            {
                // Rethrows, so database errors reach the caller rather than becoming a false
                // result. False only means the helper returned something other than 1.
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Hàm lấy danh sách Thông tin APPLY_CV_UpLoad
        /// </summary>
        /// <returns></returns>
        public static List<APPLY_CV_UPLOAD_DTO> LayDanhSachApply_CV_UpLoad()
        {
            List<APPLY_CV_UPLOAD_DTO> listApply_CV_UpLoads = new List<APPLY_CV_UPLOAD_DTO>();
            try
            {
                // Passes no parameter list, because this procedure is called with only its name.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CV_UPLOADsAll");
                // Replaces the empty list created above. If the query or parsing throws, the catch
                // rethrows and no partial list is returned.
                listApply_CV_UpLoads = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV_UpLoads;
        }

        /// <summary>
        /// Hàm lấy danh sách Thông tin APPLY_CV_UpLoad By Mã thông tin tuyển dụng
        /// </summary>
        /// <param name="MaThongTinTuyenDung">int</param>
        /// <returns></returns>
        public static List<APPLY_CV_UPLOAD_DTO> LayDanhSachApply_CV_UpLoadByMaThongTinTuyenDung(int MaThongTinTuyenDung)
        {
            List<APPLY_CV_UPLOAD_DTO> listApply_CV_UpLoads = new List<APPLY_CV_UPLOAD_DTO>();
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                // The integer is passed unchanged, so a value with no matching rows gives an empty
                // list rather than an error.
                sp.Add(new SqlParameter("@MATHONGTINTUYENDUNG", MaThongTinTuyenDung));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CV_UPLOADsByAndMATHONGTINTUYENDUNG", sp);
                listApply_CV_UpLoads = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV_UpLoads;
        }
        /// <summary>
        /// Hàm kiểm tra tồn tại Thông tin APPLY_CV_UpLoad By Mã thông tin tuyển dụng
        /// </summary>
        /// <param name="MaThongTinTuyenDung">int</param>
        /// <returns></returns>
        public static bool CheckApply_CV_UpLoadByMaThongTinTuyenDung(int MaThongTinTuyenDung)
        {
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MATHONGTINTUYENDUNG", MaThongTinTuyenDung));

                // Reuses the same procedure as the list method and discards the rows it fetched.
                // Any count above zero, for example 3 rows, gives true.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CV_UPLOADsByAndMATHONGTINTUYENDUNG", sp);
                if (dt.Rows.Count > 0)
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
        /// Hàm lấy danh sách Thông tin APPLY_CV_UpLoad By Mã CV
        /// </summary>
        /// <param name="MaCV">int</param>
        /// <returns></returns>
        public static List<APPLY_CV_UPLOAD_DTO> LayDanhSachApply_CV_UpLoadByMaCV(int MaCV)
        {
            List<APPLY_CV_UPLOAD_DTO> listApply_CV_UpLoads = new List<APPLY_CV_UPLOAD_DTO>();
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                // The MaCV argument is sent as @MACVUPLOAD, so it filters on the MACVUPLOAD
                // column.
                sp.Add(new SqlParameter("@MACVUPLOAD", MaCV));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CV_UPLOADsByAndMACVUPLOAD", sp);
                listApply_CV_UpLoads = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV_UpLoads;
        }
        /// <summary>
        /// Hàm kiểm tra tồn tại Thông tin APPLY_CV_UpLoad By Mã CV
        /// </summary>
        /// <param name="MaCV">int</param>
        /// <returns></returns>
        public static bool CheckApply_CV_UpLoadByMaCV(int MaCV)
        {
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MACVUPLOAD", MaCV));

                // Same query as LayDanhSachApply_CV_UpLoadByMaCV. Only the row count is used, and
                // one or more rows give true.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CV_UPLOADsByAndMACVUPLOAD", sp);
                if (dt.Rows.Count > 0)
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
        /// Hàm lấy danh sách Thông tin APPLY_CV_UpLoad By Tình trạng
        /// </summary>
        /// <param name="DuocDuyet">int</param>
        /// <returns></returns>
        public static List<APPLY_CV_UPLOAD_DTO> LayDanhSachApply_CV_UpLoadByDuocDuyet(int DuocDuyet)
        {
            List<APPLY_CV_UPLOAD_DTO> listApply_CV_UpLoads = new List<APPLY_CV_UPLOAD_DTO>();
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                // DuocDuyet is passed as a plain integer, and this code does not restrict which
                // values are allowed.
                sp.Add(new SqlParameter("@DUOCDUYET", DuocDuyet));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CV_UPLOADsByAndDUOCDUYET", sp);
                listApply_CV_UpLoads = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV_UpLoads;
        }
        /// <summary>
        /// Hàm kiểm tra tồn tại Thông tin APPLY_CV_UpLoad By Tình trạng
        /// </summary>
        /// <param name="DuocDuyet">int</param>
        /// <returns></returns>
        public static bool CheckApply_CV_UpLoadByDuocDuyet(int DuocDuyet)
        {
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@DUOCDUYET", DuocDuyet));

                // Same query as LayDanhSachApply_CV_UpLoadByDuocDuyet. True if at least one row
                // has this DUOCDUYET value.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CV_UPLOADsByAndDUOCDUYET", sp);
                if (dt.Rows.Count > 0)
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
        /// Hàm Update vào bảng Thông tin APPLY_CV_UpLoad.
        /// </summary>
        /// <param name="Apply_CV">APPLY_CV_UPLOAD_DTO Apply_CV</param>
        /// <returns></returns>
        public static bool Update_Apply_CV_UpLoadByMa(APPLY_CV_UPLOAD_DTO Apply_CV)
        {
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                sp.Add(new SqlParameter("@MACVUPLOAD", Apply_CV.MaCVUpload));
                sp.Add(new SqlParameter("@MATHONGTINTUYENDUNG", Apply_CV.Mathongtintuyendung));
                sp.Add(new SqlParameter("@DUOCDUYET", Apply_CV.Duocduyet));

                // Calls sp_InsertUpdateAPPLY_CV_UPLOAD, which differs from the
                // sp_InsertAPPLY_CV_UPLOAD used by Insert_Apply_CV_UpLoad, with the same three
                // parameters. The procedure itself decides which row changes.
                int kq = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertUpdateAPPLY_CV_UPLOAD", sp);
                if (kq == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Hàm xóa bảng Thông tin APPLY_CV_UpLoad.
        /// </summary>
        /// <param name="MA_CV">int MA_CV</param>
        /// <param name="Ma_ThongTinTuyenDung">int Ma_ThongTinTuyenDung</param>
        /// <returns></returns>
        public static bool DeleteApply_CVByMa(int MA_CV, int Ma_ThongTinTuyenDung)
        {
            bool result = false;
            try
            {
                List<SqlParameter> sp = new List<SqlParameter>();
                // Sends both MACVUPLOAD and MATHONGTINTUYENDUNG, so the procedure receives the
                // pair and not a single key.
                sp.Add(new SqlParameter("@MACVUPLOAD", MA_CV));
                sp.Add(new SqlParameter("@MATHONGTINTUYENDUNG", Ma_ThongTinTuyenDung));
                int kq = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteAPPLY_CV_UPLOAD", sp);
                // True only when the helper returns exactly 1. A return of 0 gives false without
                // an exception.
                if (kq == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }
}
