/*
 * Maps job-application rows to APPLY_CV_DTO objects and back, with each method wrapping one stored
 * procedure call made through SqlDataAccessHelper. Read methods get a DataTable from ExecuteQuery
 * and hand it to ExecuteReaderToList, which builds the DTO list. Check methods run the same
 * procedures but only test whether any row came back. Write methods turn DTO fields into named
 * SqlParameters and report success only when exactly one row is affected. The methods are static
 * and share no state, and every catch block rethrows, so database errors reach the caller instead
 * of turning into a false or empty result.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
    public class APPLY_CV_DAO
    {
        /// <summary>
        /// Builds one DTO per row of dt, in row order, and an empty table gives an empty list. The
        /// three integer columns go through ToString and then int.Parse, so a database null there,
        /// which ToString turns into an empty string, throws FormatException. The three text
        /// columns just receive that empty string. Column names must match the procedures' result
        /// sets exactly, or the indexer throws.
        /// </summary>
        public static List<APPLY_CV_DTO> ExecuteReaderToList(DataTable dt)
        {
            List<APPLY_CV_DTO> listApply_CV = new List<APPLY_CV_DTO>();
            foreach (DataRow dr in dt.Rows)
            {
                APPLY_CV_DTO apply_CV = new APPLY_CV_DTO();
                apply_CV.MaCV = int.Parse(dr["MACV"].ToString());
                apply_CV.Mathongtintuyendung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                // DUOCDUYET is read as an int, the same type that LayDanhSachApply_CVByDuocDuyet
                // and CheckApply_CVByDuocDuyet send as @DUOCDUYET.
                apply_CV.Duocduyet = int.Parse(dr["DUOCDUYET"].ToString());
                apply_CV.Mucluongmongmuon = dr["MUCLUONGMONGMUON"].ToString();
                apply_CV.Muctieucongviec = dr["MUCTIEUCONGVIEC"].ToString();
                apply_CV.Vitrimongmuon = dr["VITRIMONGMUON"].ToString();
                listApply_CV.Add(apply_CV);
            }
            return listApply_CV;
        }
        /// <summary>
        /// Sends all six DTO fields to sp_InsertAPPLY_CV. The result is true only when the reported
        /// row count is exactly 1, so a count of 0, or of 2, gives false.
        /// </summary>
        public static bool Insert_Apply_CV(DTO.APPLY_CV_DTO Apply_CV)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MACV", Apply_CV.MaCV));
                param.Add(new SqlParameter("@MATHONGTINTUYENDUNG", Apply_CV.Mathongtintuyendung));
                param.Add(new SqlParameter("@MUCLUONGMONGMUON", Apply_CV.Mucluongmongmuon));
                param.Add(new SqlParameter("@MUCTIEUCONGVIEC", Apply_CV.Muctieucongviec));
                param.Add(new SqlParameter("@VITRIMONGMUON", Apply_CV.Vitrimongmuon));
                param.Add(new SqlParameter("@DUOCDUYET", Apply_CV.Duocduyet));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertAPPLY_CV", param);
                if (rows == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                // Because of the rethrow, false from this method only ever means a row count other
                // than one, never a failed call.
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns every application from sp_SelectAPPLY_CVsAll. The empty list made first is
        /// replaced by the mapped result, so an empty table yields an empty list rather than null.
        /// </summary>
        public static List<APPLY_CV_DTO> LayDanhSachApply_CV()
        {
            List<APPLY_CV_DTO> listApply_CV = new List<APPLY_CV_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsAll");
                listApply_CV = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV;
        }
        /// <summary>
        /// Filters by MATHONGTINTUYENDUNG through sp_SelectAPPLY_CVsByAndMATHONGTINTUYENDUNG, the
        /// same procedure that CheckApply_CVByMaThongTinTuyenDung calls.
        /// </summary>
        public static List<APPLY_CV_DTO> LayDanhSachApply_CVByMaThongTinTuyenDung(int MaThongTinTuyenDung)
        {
            List<APPLY_CV_DTO> listApply_CV = new List<APPLY_CV_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MATHONGTINTUYENDUNG", MaThongTinTuyenDung));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndMATHONGTINTUYENDUNG", param);
                listApply_CV = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV;
        }
        /// <summary>
        /// Runs the same query as LayDanhSachApply_CVByMaThongTinTuyenDung but only counts rows,
        /// and any count above zero gives true. For example, 3 matching rows gives true and 0 gives
        /// false. This differs from the Check methods in the other DAO classes here, which require
        /// exactly one row.
        /// </summary>
        public static bool CheckApply_CVByMaThongTinTuyenDung(int MaThongTinTuyenDung)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MATHONGTINTUYENDUNG", MaThongTinTuyenDung));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndMATHONGTINTUYENDUNG", param);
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
        /// The result can hold several rows for one MACV, which is why this returns a list and why
        /// CheckApply_CVByMaCV tests Rows.Count &gt; 0 instead of an exact match.
        /// </summary>
        public static List<APPLY_CV_DTO> LayDanhSachApply_CVByMaCV(int MaCV)
        {
            List<APPLY_CV_DTO> listApply_CV = new List<APPLY_CV_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MACV", MaCV));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndMACV", param);
                listApply_CV = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV;
        }
        public static bool CheckApply_CVByMaCV(int MaCV)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MACV", MaCV));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndMACV", param);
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
        public static List<APPLY_CV_DTO> LayDanhSachApply_CVByDuocDuyet(int DuocDuyet)
        {
            List<APPLY_CV_DTO> listApply_CV = new List<APPLY_CV_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@DUOCDUYET", DuocDuyet));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndDUOCDUYET", param);
                listApply_CV = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV;
        }
        public static bool CheckApply_CVByDuocDuyet(int DuocDuyet)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@DUOCDUYET", DuocDuyet));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndDUOCDUYET", param);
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
        public static List<APPLY_CV_DTO> LayDanhSachApply_CVByViTriMongMuon(string ViTriMongMuon)
        {
            List<APPLY_CV_DTO> listApply_CV = new List<APPLY_CV_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@VITRIMONGMUON", ViTriMongMuon));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndVITRIMONGMUON", param);
                listApply_CV = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV;
        }
        public static bool CheckApply_CVByViTriMongMuon(string ViTriMongMuon)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@VITRIMONGMUON", ViTriMongMuon));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndVITRIMONGMUON", param);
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
        /// MUCLUONGMONGMUON is handled as a string here, both in the parameter and in the DTO, so
        /// any matching or ordering of salary values happens inside the procedure.
        /// </summary>
        public static List<APPLY_CV_DTO> LayDanhSachApply_CVByMucLuongMongMuon(string MucLuongMongMuon)
        {
            List<APPLY_CV_DTO> listApply_CV = new List<APPLY_CV_DTO>();
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MUCLUONGMONGMUON", MucLuongMongMuon));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndMUCLUONGMONGMUON", param);
                listApply_CV = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return listApply_CV;
        }
        /// <summary>
        /// Same any-row rule as the other Check methods in this class, applied to the salary text.
        /// </summary>
        public static bool CheckApply_CVByMucLuongMongMuon(string MucLuongMongMuon)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MUCLUONGMONGMUON", MucLuongMongMuon));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectAPPLY_CVsByAndMUCLUONGMONGMUON", param);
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
        /// Calls sp_InsertUpdateAPPLY_CV with the same six parameters as Insert_Apply_CV, so the
        /// DTO must carry every field and not only the changed ones. Success again means exactly
        /// one affected row.
        /// </summary>
        public static bool Update_Apply_CVByMa(DTO.APPLY_CV_DTO Apply_CV)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MACV", Apply_CV.MaCV));
                param.Add(new SqlParameter("@MATHONGTINTUYENDUNG", Apply_CV.Mathongtintuyendung));
                param.Add(new SqlParameter("@MUCLUONGMONGMUON", Apply_CV.Mucluongmongmuon));
                param.Add(new SqlParameter("@MUCTIEUCONGVIEC", Apply_CV.Muctieucongviec));
                param.Add(new SqlParameter("@VITRIMONGMUON", Apply_CV.Vitrimongmuon));
                param.Add(new SqlParameter("@DUOCDUYET", Apply_CV.Duocduyet));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertUpdateAPPLY_CV", param);
                if (rows == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Both MACV and MATHONGTINTUYENDUNG are sent to sp_DeleteAPPLY_CV. A pair that matches no
        /// row reports 0 rows and returns false without throwing from this code.
        /// </summary>
        public static bool DeleteApply_CVByMa(int MA_CV, int Ma_Thongtintuyendung)
        {
            bool result = false;
            try
            {
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@MACV", MA_CV));
                param.Add(new SqlParameter("@MATHONGTINTUYENDUNG", Ma_Thongtintuyendung));
                int rows = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteAPPLY_CV", param);
                if (rows == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }
}
