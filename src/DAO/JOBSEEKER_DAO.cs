/*
 * Stores and loads job-seeker records through stored procedures called via SqlDataAccessHelper.
 * Insert and Update build the same thirteen named parameters from a JOBSEEKER_DTO and treat
 * exactly one affected row as success, while Delete works from MA alone. The select methods map
 * each DataRow field by field into a JOBSEEKER_DTO, except SelectID_JobSeekerAll, which reads only
 * the MA column into a list of ints. Every method catches and rethrows, so failures arrive as
 * exceptions rather than as false or an empty list.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace DAO
{
    public class JOBSEEKER_DAO
    {
        //Thêm người tìm việc -- DANGNHAP
        public static bool InsertJobSeeker(JOBSEEKER_DTO jobSeeker)
        {
            // Thirteen parameters, one per DTO field including MAACCOUNT, go to
            // sp_InsertJOBSEEKER. MA is read from the DTO, so the caller must set it before
            // calling.
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MA", jobSeeker.Ma));
                param.Add(new SqlParameter("@QUOCTICH", jobSeeker.QuocTich));
                param.Add(new SqlParameter("@HO_VA_TEN_LOT", jobSeeker.HoVaTenLot));
                param.Add(new SqlParameter("@TEN", jobSeeker.Ten));
                param.Add(new SqlParameter("@NGAYSINH", jobSeeker.NgaySinh));
                param.Add(new SqlParameter("@GIOITINH", jobSeeker.GioiTinh));
                param.Add(new SqlParameter("@EMAIL ", jobSeeker.Email));
                param.Add(new SqlParameter("@HINHANHCANHAN", jobSeeker.HinhAnhCaNhan));
                param.Add(new SqlParameter("@DIACHI", jobSeeker.DiaChi));
                param.Add(new SqlParameter("@DIENTHOAI_1", jobSeeker.DienThoai_1));
                param.Add(new SqlParameter("@DIENTHOAI_2", jobSeeker.DienThoai_2));
                param.Add(new SqlParameter("@TINHTRANGHONNHAN", jobSeeker.TinhTrangHonNhan));
                param.Add(new SqlParameter("@MAACCOUNT", jobSeeker.MaAccount));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertJOBSEEKER", param);
                if (rows == 1)
                    result = true;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        public static bool UpdateJobSeeker(JOBSEEKER_DTO jobSeeker)
        {
            // Builds the same parameter list as InsertJobSeeker but targets sp_UpdateJOBSEEKER, so
            // a field added to one list must be added to the other. DTO fields the caller never
            // set are still sent with their current values.
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MA", jobSeeker.Ma));
                param.Add(new SqlParameter("@QUOCTICH", jobSeeker.QuocTich));
                param.Add(new SqlParameter("@HO_VA_TEN_LOT", jobSeeker.HoVaTenLot));
                param.Add(new SqlParameter("@TEN", jobSeeker.Ten));
                param.Add(new SqlParameter("@NGAYSINH", jobSeeker.NgaySinh));
                param.Add(new SqlParameter("@GIOITINH", jobSeeker.GioiTinh));
                param.Add(new SqlParameter("@EMAIL ", jobSeeker.Email));
                param.Add(new SqlParameter("@HINHANHCANHAN", jobSeeker.HinhAnhCaNhan));
                param.Add(new SqlParameter("@DIACHI", jobSeeker.DiaChi));
                param.Add(new SqlParameter("@DIENTHOAI_1", jobSeeker.DienThoai_1));
                param.Add(new SqlParameter("@DIENTHOAI_2", jobSeeker.DienThoai_2));
                param.Add(new SqlParameter("@TINHTRANGHONNHAN", jobSeeker.TinhTrangHonNhan));
                param.Add(new SqlParameter("@MAACCOUNT", jobSeeker.MaAccount));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateJOBSEEKER", param);
                if (rows == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        public static bool DeleteJobSeekerByMa(int ma)
        {
           // Only MA is sent. Whenever the reported row count is not 1, the result stays false.
           bool result = false;
            try
            {

                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MA", ma));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteJOBSEEKER", param);
                if (rows == 1)
                    result = true;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return result;

        }
        // Select danh sách người tìm việc -- DANGNHAP
        public static List<int> SelectID_JobSeekerAll()
        {
            // A lighter form of SelectJobSeekerAll that reads only the MA column, giving the ids
            // in the order the procedure returns them. A null MA would make int.Parse throw.
            List<int> lstjobSeeker = new List<int>();
            try
            {
                DataTable data = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDJOBSEEKERsAll");
                foreach (DataRow dr in data.Rows)
                {

                    int ma = int.Parse(dr["MA"].ToString());
                    lstjobSeeker.Add(ma);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstjobSeeker;
        }
        public static List<JOBSEEKER_DTO> SelectJobSeekerAll()
        {
            List<JOBSEEKER_DTO> lstjobSeeker = new List<JOBSEEKER_DTO>();
            try
            {
                // MA, QUOCTICH and MAACCOUNT go through int.Parse and NGAYSINH through
                // DateTime.Parse of its text, while the rest are copied as strings. A null in any
                // of those four parsed columns therefore throws, whereas null text columns become
                // empty strings.
                DataTable data = SqlDataAccessHelper.ExecuteQuery("sp_SelectJOBSEEKERsAll");
                foreach (DataRow dr in data.Rows)
                {
                    JOBSEEKER_DTO jobSeeker = new JOBSEEKER_DTO();
                    jobSeeker.Ma = int.Parse(dr["MA"].ToString());
                    jobSeeker.QuocTich = int.Parse(dr["QUOCTICH"].ToString());
                    jobSeeker.HoVaTenLot = dr["HO_VA_TEN_LOT"].ToString();
                    jobSeeker.Ten = dr["TEN"].ToString();
                    jobSeeker.NgaySinh = DateTime.Parse( dr["NGAYSINH"].ToString());
                    jobSeeker.GioiTinh = dr["GIOITINH"].ToString();
                    jobSeeker.Email = dr["EMAIL"].ToString();
                    jobSeeker.HinhAnhCaNhan = dr["HINHANHCANHAN"].ToString();
                    jobSeeker.DiaChi = dr["DIACHI"].ToString();
                    jobSeeker.DienThoai_1 = dr["DIENTHOAI_1"].ToString();
                    jobSeeker.DienThoai_2 = dr["DIENTHOAI_2"].ToString();
                    jobSeeker.TinhTrangHonNhan = dr["TINHTRANGHONNHAN"].ToString();
                    jobSeeker.MaAccount = int.Parse(dr["MAACCOUNT"].ToString());
                    lstjobSeeker.Add(jobSeeker);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstjobSeeker;

        }
      
        /// <summary>
        /// Repeats the field-by-field mapping of SelectJobSeekerAll, so a change to the column set
        /// must be made in both loops. The list is empty when no row has the given MA.
        /// </summary>
        public static List<JOBSEEKER_DTO> SelectJobSeekerByMa(int ma)
        {
            List<JOBSEEKER_DTO> lstjobSeeker = new List<JOBSEEKER_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MA", ma));
                DataTable data = SqlDataAccessHelper.ExecuteQuery("sp_SelectJOBSEEKER", param);
                foreach (DataRow dr in data.Rows)
                {
                    JOBSEEKER_DTO jobSeeker = new JOBSEEKER_DTO();
                    jobSeeker.Ma = int.Parse(dr["MA"].ToString());
                    jobSeeker.QuocTich = int.Parse(dr["QUOCTICH"].ToString());
                    jobSeeker.HoVaTenLot = dr["HO_VA_TEN_LOT"].ToString();
                    jobSeeker.Ten = dr["TEN"].ToString();
                    jobSeeker.NgaySinh = DateTime.Parse(dr["NGAYSINH"].ToString());
                    jobSeeker.GioiTinh = dr["GIOITINH"].ToString();
                    jobSeeker.Email = dr["EMAIL"].ToString();
                    jobSeeker.HinhAnhCaNhan = dr["HINHANHCANHAN"].ToString();
                    jobSeeker.DiaChi = dr["DIACHI"].ToString();
                    jobSeeker.DienThoai_1 = dr["DIENTHOAI_1"].ToString();
                    jobSeeker.DienThoai_2 = dr["DIENTHOAI_2"].ToString();
                    jobSeeker.TinhTrangHonNhan = dr["TINHTRANGHONNHAN"].ToString();
                    jobSeeker.MaAccount = int.Parse(dr["MAACCOUNT"].ToString());
                    lstjobSeeker.Add(jobSeeker);

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstjobSeeker;
        }
        /// <summary>
        /// Uses sp_SelectJOBSEEKER like SelectJobSeekerByMa but only checks the row count. Exactly
        /// one row gives true, and zero rows, or several rows for the same MA, give false.
        /// </summary>
        public static bool CheckJobSeekerByID(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MA", ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectJOBSEEKER", param);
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
