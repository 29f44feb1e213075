/*
 * Reads and writes CAP_BAC rows, each a numeric MACAPBAC and a LOAICAPBAC text, by calling named
 * stored procedures through SqlDataAccessHelper. Every query result passes through
 * ExecuteReaderToList, which turns the returned DataTable into a list of CAP_BAC_DTO. The insert,
 * update and delete methods report success only when the helper says exactly one row was affected.
 * Lookups work by MACAPBAC or by LOAICAPBAC, each with a list form and a Check form. Any exception
 * from the helper or from parsing is rethrown to the caller instead of being turned into a false
 * or empty result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class CAP_BAC_DAO
    {
        /// <summary>
        /// Builds one DTO per row in table order, and an empty table gives an empty list. MACAPBAC
        /// goes through ToString and int.Parse, so a NULL key (whose ToString is "") throws
        /// FormatException. A NULL LOAICAPBAC becomes an empty string rather than null.
        /// </summary>
        public static List<CAP_BAC_DTO> ExecuteReaderToList(DataTable dt)
        {
            List<CAP_BAC_DTO> result = new List<CAP_BAC_DTO>();
            foreach (DataRow row in dt.Rows)
            {
                CAP_BAC_DTO objCapBac = new CAP_BAC_DTO();
                objCapBac.Macapbac = int.Parse(row["MACAPBAC"].ToString());
                objCapBac.Loaicapbac = row["LOAICAPBAC"].ToString();
                result.Add(objCapBac);
            }
            return result;
        }

        public static bool Insert_Bang_Cap(CAP_BAC_DTO CapBac)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MACAPBAC", CapBac.Macapbac));
                parameter.Add(new SqlParameter("@LOAICAPBAC", CapBac.Loaicapbac));

                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertCAP_BAC", parameter);
                // Only a count of exactly 1 means success; 0 or any other count returns false.
                if (row == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                // The exception reaches the caller, so false only ever means an unexpected row
                // count, never a database error.
                throw ex;
            }
            return result;
        }

        //Danh Sách Cấp Bậc
        public static List<CAP_BAC_DTO> DanhSach_Cap_Bac()
        {
            List<CAP_BAC_DTO> result = new List<CAP_BAC_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCAP_BACsAll");
                result = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public static List<CAP_BAC_DTO> LayDanhSach_Cap_BacByMa(int Ma)
        {
            List<CAP_BAC_DTO> list = new List<CAP_BAC_DTO>();
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MACAPBAC", Ma));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCAP_BAC", parameter);
                // A list is returned even for a key lookup, so an unknown MACAPBAC gives an empty
                // list instead of an exception.
                list = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        public static bool Check_Cap_BacByMa(int Ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MACAPBAC", Ma));


                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCAP_BAC", parameter);

                // Zero rows and more than one row both give false, so this answers "exactly one
                // match" rather than "any match".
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

        public static List<CAP_BAC_DTO> LayDanhSach_Cap_BacByLoaiCapBac(string LoaiCapBac)
        {
            List<CAP_BAC_DTO> list = new List<CAP_BAC_DTO>();
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@LOAICAPBAC", LoaiCapBac));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCAP_BACByLOAICAPBAC", parameter);
                list = ExecuteReaderToList(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        public static bool Check_Cap_BacByLoaiCapBac(string LoaiCapBac)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@LOAICAPBAC", LoaiCapBac));


                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCAP_BACByLOAICAPBAC", parameter);

                // If several rows share a LOAICAPBAC, this check is false even though
                // LayDanhSach_Cap_BacByLoaiCapBac returns them all.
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

        public static bool Update_Cap_BacByMa(CAP_BAC_DTO CapBac)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MACAPBAC", CapBac.Macapbac));
                parameter.Add(new SqlParameter("@LOAICAPBAC", CapBac.Loaicapbac));

                // Sends the same two parameters as the insert, keyed by MACAPBAC, to
                // sp_InsertUpdateCAP_BAC. Success again means exactly one affected row.
                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertUpdateCAP_BAC", parameter);
                if (row == 1)
                    result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public static bool Delete_Cap_BacByMa(int Ma)
        {
            bool result = false;
            try
            {
                //SqlParameter
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@MACAPBAC", Ma));

                int row = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteCAP_BAC", parameter);
                // A MACAPBAC with no row affects 0 rows and returns false without an exception.
                if (row == 1)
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
