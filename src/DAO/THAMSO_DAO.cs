/*
 * Inserts, updates and reads THAMSO entries through stored procedures called via
 * SqlDataAccessHelper. Each entry is a MATHAMSO key with TENTHAMSO, KIEUDULIEUTHAMSO and
 * GIATRITHAMSO texts. Writes report true only when exactly one row was affected, and no delete is
 * offered. Reads return every entry, every key, or one entry by key. CheckThamSoByID tells whether
 * a key yields exactly one row, and SelectThamSoByID throws when there is none. Exceptions are
 * rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class THAMSO_DAO
    {
        #region Phương thức thêm

        // Phương thức thêm một Tham Số
        public static bool InsertThamSo(THAMSO_DTO thamsoDto)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MATHAMSO", thamsoDto.MaThamSo));
                parameter.Add(new SqlParameter("@TENTHAMSO", thamsoDto.TenThamSo));
                parameter.Add(new SqlParameter("@KIEUDULIEUTHAMSO", thamsoDto.KieuDuLieuThamSo));
                // The value is sent as the DTO holds it, paired with KIEUDULIEUTHAMSO as the only
                // type information kept. Nothing here checks that the two agree.
                parameter.Add(new SqlParameter("@GIATRITHAMSO", thamsoDto.GiaTriThamSo));

                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertTHAMSO", parameter);
                // Only exactly one affected row counts as success.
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

        #region Phương thức cập nhật

        // Phương thức cập nhật một Tham Số
        public static bool UpdateThamSo(THAMSO_DTO thamsoDto)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MATHAMSO", thamsoDto.MaThamSo));
                parameter.Add(new SqlParameter("@TENTHAMSO", thamsoDto.TenThamSo));
                parameter.Add(new SqlParameter("@KIEUDULIEUTHAMSO", thamsoDto.KieuDuLieuThamSo));
                parameter.Add(new SqlParameter("@GIATRITHAMSO", thamsoDto.GiaTriThamSo));

                // A MATHAMSO with no row affects 0 rows and returns false without throwing.
                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateTHAMSO", parameter);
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

        // Phương thức tìm tất cả Tham Số
        public static List<THAMSO_DTO> SelectThamSoAll()
        {
            List<THAMSO_DTO> result = new List<THAMSO_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHAMSOsAll");
                // One DTO per returned row. An empty result gives an empty list, and a NULL
                // MATHAMSO makes int.Parse throw and aborts the whole read.
                foreach (DataRow row in dt.Rows)
                {
                    THAMSO_DTO thamsoDto = new THAMSO_DTO();

                    thamsoDto.MaThamSo = int.Parse(row["MATHAMSO"].ToString());
                    thamsoDto.TenThamSo = row["TENTHAMSO"].ToString();
                    thamsoDto.KieuDuLieuThamSo = row["KIEUDULIEUTHAMSO"].ToString();
                    // GIATRITHAMSO stays text, and turning it into a number or other type is left
                    // to the caller. A NULL in any of the three text columns becomes "".
                    thamsoDto.GiaTriThamSo = row["GIATRITHAMSO"].ToString();

                    result.Add(thamsoDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        // Phương thức tìm tất cả ID Tham Số
        public static List<Int32> SelectID_ThamSoAll()
        {
            List<Int32> result = new List<Int32>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDTHAMSOsAll");
                foreach (DataRow row in dt.Rows)
                {
                    // Only keys are read, one per row in the procedure's order.
                    result.Add (int.Parse(row["MATHAMSO"].ToString()));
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

        // Phương thức tìm một Tham Số
        public static THAMSO_DTO SelectThamSoByID(int thamSoID)
        {
            THAMSO_DTO result = new THAMSO_DTO();
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MATHAMSO", thamSoID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHAMSO", parameter);

                // Reads the first row only. An unknown key leaves the table empty, Rows[0] throws,
                // and the catch rethrows it.
                DataRow row = dt.Rows[0];

                result.MaThamSo = int.Parse(row["MATHAMSO"].ToString());
                result.TenThamSo = row["TENTHAMSO"].ToString();
                result.KieuDuLieuThamSo = row["KIEUDULIEUTHAMSO"].ToString();
                result.GiaTriThamSo = row["GIATRITHAMSO"].ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        // Phương thức check một Tham Số
        public static bool CheckThamSoByID(int thamSoID)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MATHAMSO", thamSoID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHAMSO", parameter);

                // Zero rows and more than one row both give false. Because this uses the same
                // procedure as SelectThamSoByID, true means that call has a row to read.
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
