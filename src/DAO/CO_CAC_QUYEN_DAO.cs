/*
 * Maps rows that pair a MAQUYEN value with a MALOAIACC value between the database and
 * CO_CAC_QUYEN_DTO objects, using stored procedures run through SqlDataAccessHelper. Reads go
 * through ExecuteQuery and the shared ExecuteReaderToList converter, which turns each DataTable
 * row into one DTO. Writes go through ExecuteNoneQuery and report success only when exactly one
 * row is affected. Each lookup shares its procedure with the matching check, so a check and its
 * list call see the same filter. Every method is static and keeps no state between calls, and any
 * exception from the helper or from parsing reaches the caller.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
    public class CO_CAC_QUYEN_DAO
    {
        /// <summary>
        /// Builds one DTO per row in table order, and an empty table gives an empty list. Both
        /// columns are read as text and then parsed, so any cell whose text is not an integer makes
        /// int.Parse throw and no partial list is returned.
        /// </summary>
        public static List<CO_CAC_QUYEN_DTO> ExecuteReaderToList(DataTable dt)
        {
            List<CO_CAC_QUYEN_DTO> lstQuyen = new List<CO_CAC_QUYEN_DTO>();
            foreach (DataRow row in dt.Rows)
            {
                CO_CAC_QUYEN_DTO Quyen = new CO_CAC_QUYEN_DTO();
                Quyen.MaloaiACC = int.Parse(row["MALOAIACC"].ToString());
                Quyen.Maquyen = int.Parse(row["MAQUYEN"].ToString());
                lstQuyen.Add(Quyen);
            }
            return lstQuyen;
        }
        public static bool Insert_Quyen(CO_CAC_QUYEN_DTO Quyen)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", Quyen.Maquyen));
                parameters.Add(new SqlParameter("@MALOAIACC", Quyen.MaloaiACC));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertCO_CAC_QUYEN", parameters);
                if (numRows == 1) result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// The list starts empty, so a table with no rows still yields an empty, non-null list
        /// rather than null.
        /// </summary>
        public static List<CO_CAC_QUYEN_DTO> DanhSach_Quyen()
        {
            List<CO_CAC_QUYEN_DTO> lstQuyen = new List<CO_CAC_QUYEN_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCO_CAC_QUYENsAll");
                lstQuyen = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstQuyen;
        }
        /// <summary>
        /// Filters by MAQUYEN only, so the list can hold several DTOs, one for each MALOAIACC
        /// paired with that value.
        /// </summary>
        public static List<CO_CAC_QUYEN_DTO> LayDanhSach_Cap_BacByMa(int Ma)
        {
            List<CO_CAC_QUYEN_DTO> result = new List<CO_CAC_QUYEN_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", Ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCO_CAC_QUYENsByAndMAQUYEN", parameters);
                result = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Runs the same procedure as LayDanhSach_Cap_BacByMa and returns true for any non-zero row
        /// count. For example, three matching pairs give true, whereas the single-key checks in the
        /// other DAO classes require exactly one row.
        /// </summary>
        public static bool Check_Cap_BacByMa(int Ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", Ma));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCO_CAC_QUYENsByAndMAQUYEN", parameters);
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
        public static List<CO_CAC_QUYEN_DTO> LayDanhSach_Cap_BacByMaLoaiAcc(int MaLoaiAcc)
        {
            List<CO_CAC_QUYEN_DTO> result = new List<CO_CAC_QUYEN_DTO>();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIACC", MaLoaiAcc));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCO_CAC_QUYENsByAndMALOAIACC", parameters);
                result = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Same test keyed on MALOAIACC: true when at least one pair exists for that value, and
        /// false for an empty result.
        /// </summary>
        public static bool Check_Cap_BacByMaLoaiAcc(int MaLoaiAcc)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MALOAIACC", MaLoaiAcc));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCO_CAC_QUYENsByAndMALOAIACC", parameters);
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
        /// Both keys are sent, so a single pair is targeted. True requires exactly one affected
        /// row, so a pair that matches nothing gives false.
        /// </summary>
        public static bool Delete_Cap_Bac(int Ma, int MaLoaiAcc)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MAQUYEN", Ma));
                parameters.Add(new SqlParameter("@MALOAIACC", MaLoaiAcc));
                int numRows = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteCO_CAC_QUYEN", parameters);
                if (numRows == 1) result = true;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }
}
