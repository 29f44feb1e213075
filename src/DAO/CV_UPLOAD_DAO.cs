/*
 * Stores and looks up uploaded-CV records (id, job seeker id, file name) through stored procedures
 * run by SqlDataAccessHelper. The write methods send named parameters and succeed only when the
 * helper returns exactly 1, while the read methods turn each result row into a CV_UPLOAD_DTO or,
 * for the id list, a bare int. Row mapping is repeated inline in SelectCV_UploadAll and
 * SelectCV_UploadByMa, so a column change must be made in both places. Every method is static and
 * rethrows any exception it catches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DTO;

namespace DAO
{
    public class CV_UPLOAD_DAO
    {
        //Them CV_Upload
        public static bool InsertCV_Upload(CV_UPLOAD_DTO cvUpload)
        {
            bool bl = false;
            try
            {
                List<SqlParameter> listParameters = new List<SqlParameter>();
                // The id is sent as @MACVUPLOAD from the DTO, so the caller supplies it rather
                // than it being produced here.
                listParameters.Add(new SqlParameter("@MACVUPLOAD",                             cvUpload.Ma));
                listParameters.Add(new SqlParameter("@MAJobSeeker",                    cvUpload.MaJobSeeker));
                listParameters.Add(new SqlParameter("@TENFILE",                          cvUpload.TenFile));

                int result = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertCV_UPLOAD", listParameters);
                // Only a result of exactly 1 counts as success; any other count returns false.
                if (result == 1)
                    bl = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bl;
        }
        //CẬP NHẬT CV_UPLOAD
        public static bool UpdateCV_Upload(CV_UPLOAD_DTO cvUpload)
        {
            bool bl = false;
            try
            {
                List<SqlParameter> listParameters = new List<SqlParameter>();
                listParameters.Add(new SqlParameter("@MACVUPLOAD",                             cvUpload.Ma));
                listParameters.Add(new SqlParameter("@MAJobSeeker",                    cvUpload.MaJobSeeker));
                listParameters.Add(new SqlParameter("@TENFILE",                          cvUpload.TenFile));

                // Update sends the same three parameters as insert, matched by the @MACVUPLOAD id.
                int result = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateCV_UPLOAD", listParameters);
                if (result == 1)
                    bl = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bl;
        }
        //Xóa CV_Upload theo mã
        public static bool DeleteCV_UploadByMa(int ma)
        {
            bool bl = false;
            try
            {
                List<SqlParameter> listParameters = new List<SqlParameter>();
                listParameters.Add(new SqlParameter("@MACVUPLOAD",  ma));
                // Only the id is needed to delete; as with the writes above, true requires a
                // result of exactly 1.
                int result = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteCV_UPLOAD", listParameters);
                if (result == 1)
                    bl = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bl;
        }

        //Lấy thông tin toàn bộ CV-Upload
        public static List<CV_UPLOAD_DTO> SelectCV_UploadAll()
        {
            List<CV_UPLOAD_DTO> ds = new List<CV_UPLOAD_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCV_UPLOADsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    CV_UPLOAD_DTO cvUpload = new CV_UPLOAD_DTO();
                    // int.Parse on ToString means a NULL in MACVUPLOAD or MAJobSeeker throws
                    // FormatException and aborts the whole list, while a NULL TENFILE just becomes
                    // an empty string.
                    cvUpload.Ma =  int.Parse(dr["MACVUPLOAD"].ToString());
                    cvUpload.MaJobSeeker = int.Parse(dr["MAJobSeeker"].ToString());
                    cvUpload.TenFile =  dr["TENFILE"].ToString();
                    ds.Add(cvUpload);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }
       
        //lấy danh sách ID CV Upload
        public static List<int> SelectID_CV_UploadAll()
        {
            List<int> list = new List<int>();
            try
            {
                // Only the MACVUPLOAD column is read from each row, so this procedure needs to
                // return at least that column.
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDCV_UPLOADsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    int maCVUpload = int.Parse(dr["MACVUPLOAD"].ToString());
                    list.Add(maCVUpload);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        //Tìm CV_Upload theo mã
        public static List<CV_UPLOAD_DTO> SelectCV_UploadByMa(int ma)
        {
            List<CV_UPLOAD_DTO> list = new List<CV_UPLOAD_DTO>();
            try
            {
                List<SqlParameter> listParameters = new List<SqlParameter>();
                listParameters.Add(new SqlParameter("@MACVUPLOAD", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCV_UPLOAD", listParameters);
                // Returns a list even for a single id; it is empty when no record matches.
                foreach (DataRow dr in dt.Rows)
                {
                    CV_UPLOAD_DTO cvUpload = new CV_UPLOAD_DTO();
                    cvUpload.Ma = int.Parse(dr["MACVUPLOAD"].ToString());
                    cvUpload.MaJobSeeker = int.Parse(dr["MAJobSeeker"].ToString());
                    cvUpload.TenFile = dr["TENFILE"].ToString();
                    list.Add(cvUpload);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }
        //Kiểm tra có trùng lắp cv_upload hay không?
        public static bool CheckCV_UploadByID(int ma)
        {
            bool bl = false;
            try
            {
                List<SqlParameter> listParameters = new List<SqlParameter>();
                listParameters.Add(new SqlParameter("@MACVUPLOAD", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCV_UPLOAD", listParameters);
                // True only for exactly one row with this id; zero or several rows give false.
                if (dt.Rows.Count == 1)
                {

                    bl = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bl;
        }
    }
}
