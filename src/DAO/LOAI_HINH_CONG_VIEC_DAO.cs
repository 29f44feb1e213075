/*
 * Reads and writes LOAI_HINH_CONG_VIEC_DTO records, an integer Ma and a text TenLoaiHinhCV,
 * through stored procedures run by SqlDataAccessHelper. Insert, update and delete pass the key as
 * MALOAIHINHCV and report success only when exactly one row was affected. The select methods copy
 * MALOAIHINHCV and TENLOAIHINHCV from each returned row into a new DTO. No state is kept between
 * calls, and each method rethrows what it catches.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class LOAI_HINH_CONG_VIEC_DAO
    {
        /// <summary>
        /// The insert sends Ma as well as the name, so the key comes from the caller rather than
        /// from the database.
        /// </summary>
        public static bool InsertLoaiHinhCongViec(LOAI_HINH_CONG_VIEC_DTO loaiHinhCongViec)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIHINHCV", loaiHinhCongViec.Ma));
                parameters.Add(new SqlParameter("@TENLOAIHINHCV", loaiHinhCongViec.TenLoaiHinhCV));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertLOAI_HINH_CONG_VIEC", parameters);
                // A count of 0, or of more than 1, gives false rather than an exception.
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// Sends the same two parameters as the insert to sp_UpdateLOAI_HINH_CONG_VIEC. Any
        /// affected count other than 1 gives false.
        /// </summary>
        public static bool UpdateLoaiHinhCongViec(LOAI_HINH_CONG_VIEC_DTO loaiHinhCongViec)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIHINHCV", loaiHinhCongViec.Ma));
                parameters.Add(new SqlParameter("@TENLOAIHINHCV", loaiHinhCongViec.TenLoaiHinhCV));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateLOAI_HINH_CONG_VIEC", parameters);
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// Deletes by key alone. It returns false whenever the helper reports any count but 1.
        /// </summary>
        public static bool DeleteLoaiHinhCongViecByMa(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIHINHCV", ma));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteLOAI_HINH_CONG_VIEC", parameters);
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Maps every returned row. A NULL or non-numeric MALOAIHINHCV makes int.Parse throw, and
        /// the exception propagates with no partial list.
        /// </summary>
        public static List<LOAI_HINH_CONG_VIEC_DTO> SelectLoaiHinhCongViecAll()
        {
            List<LOAI_HINH_CONG_VIEC_DTO> list = new List<LOAI_HINH_CONG_VIEC_DTO>();
            try
            {
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_HINH_CONG_VIECsAll");
                //chuyển dữ liệu trong dt qua class
                foreach (DataRow item in dt.Rows)
                {
                    LOAI_HINH_CONG_VIEC_DTO loaiCV = new LOAI_HINH_CONG_VIEC_DTO();
                    loaiCV.Ma = int.Parse(item["MALOAIHINHCV"].ToString());
                    loaiCV.TenLoaiHinhCV = item["TENLOAIHINHCV"].ToString();
                    list.Add(loaiCV);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return list;
        }
        /// <summary>
        /// Reads only MALOAIHINHCV, so sp_SelectIDLOAI_HINH_CONG_VIECsAll must expose that column
        /// name.
        /// </summary>
        public static List<int> SelectID_LoaiHinhCongViecAll()
        {
            List<int> list = new List<int>();
            try
            {
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDLOAI_HINH_CONG_VIECsAll");
                foreach (DataRow item in dt.Rows)
                {
                    int id = int.Parse(item["MALOAIHINHCV"].ToString());
                    list.Add(id);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// The mapping loop repeats the one in SelectLoaiHinhCongViecAll, so a renamed column has
        /// to be changed in both places. The list is empty when no row matches the key.
        /// </summary>
        public static List<LOAI_HINH_CONG_VIEC_DTO> SelectLoaiHinhCongViecByMa(int ma)
        {
            List<LOAI_HINH_CONG_VIEC_DTO> list = new List<LOAI_HINH_CONG_VIEC_DTO>();
            try
            {
                //Setting input parameters
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIHINHCV", ma));
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_HINH_CONG_VIEC", parameters);
                //chuyển dữ liệu trong dt qua class
                foreach (DataRow item in dt.Rows)
                {
                    LOAI_HINH_CONG_VIEC_DTO loaiCV = new LOAI_HINH_CONG_VIEC_DTO();
                    loaiCV.Ma = int.Parse(item["MALOAIHINHCV"].ToString());
                    loaiCV.TenLoaiHinhCV = item["TENLOAIHINHCV"].ToString();
                    list.Add(loaiCV);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Shares sp_SelectLOAI_HINH_CONG_VIEC with SelectLoaiHinhCongViecByMa but only counts
        /// rows. Exactly one row gives true; zero rows or duplicates give false.
        /// </summary>
        public static bool CheckLoaiHinhCongViecByID(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIHINHCV", ma));
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectLOAI_HINH_CONG_VIEC", parameters);
                if (dt.Rows.Count == 1)
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }
    }
}
