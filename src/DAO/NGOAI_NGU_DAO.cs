/*
 * Moves NGOAI_NGU_DTO records (Ma, MaLoaiNgonNguThongDung, MieuTaTrinhDo and MaCV) between code
 * and database through stored procedures run by SqlDataAccessHelper. Writes build parameters from
 * the DTO and count as successful only when exactly one row is affected. Reads map the columns
 * MATRINHDONGOAINGU, MALOAINNTHONGDUNG, MIEUTATRINHDO and MACV back into new DTOs, and that
 * mapping is written out twice. Nothing is stored between calls, and every method rethrows the
 * exceptions it catches, so SQL and parse errors reach the caller.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class NGOAI_NGU_DAO
    {
        /// <summary>
        /// Sends four parameters, with Ma passed as MATRINHDONGOAINGU, so the caller supplies the
        /// key. The method returns true only for an affected count of 1; for example, 0 gives
        /// false.
        /// </summary>
        public static bool InsertNgoaiNgu(NGOAI_NGU_DTO ngoaiNgu)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MATRINHDONGOAINGU", ngoaiNgu.Ma));
                parameters.Add(new SqlParameter("@MALOAINNTHONGDUNG", ngoaiNgu.MaLoaiNgonNguThongDung));
                parameters.Add(new SqlParameter("@MIEUTATRINHDO", ngoaiNgu.MieuTaTrinhDo));
                parameters.Add(new SqlParameter("@MACV", ngoaiNgu.MaCV));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertNGOAI_NGU", parameters);
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// Uses the same four parameter names and values as InsertNgoaiNgu. A new DTO field must be
        /// added to both lists for the two procedures to stay in step.
        /// </summary>
        public static bool UpdateNgoaiNgu(NGOAI_NGU_DTO ngoaiNgu)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MATRINHDONGOAINGU", ngoaiNgu.Ma));
                parameters.Add(new SqlParameter("@MALOAINNTHONGDUNG", ngoaiNgu.MaLoaiNgonNguThongDung));
                parameters.Add(new SqlParameter("@MIEUTATRINHDO", ngoaiNgu.MieuTaTrinhDo));
                parameters.Add(new SqlParameter("@MACV", ngoaiNgu.MaCV));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateNGOAI_NGU", parameters);
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// Deletes by the key MATRINHDONGOAINGU alone. Any count other than 1 gives false.
        /// </summary>
        public static bool DeleteNgoaiNguByMa(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MATRINHDONGOAINGU", ma));
                int Affected = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteNGOAI_NGU", parameters);
                if (Affected == 1) result = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }
        
        /// <summary>
        /// Three of the four columns are parsed as integers. A NULL in MATRINHDONGOAINGU,
        /// MALOAINNTHONGDUNG or MACV throws and aborts the whole call, while MIEUTATRINHDO is kept
        /// as text.
        /// </summary>
        public static List<NGOAI_NGU_DTO> SelectNgoaiNguAll()
        {
            List<NGOAI_NGU_DTO> list = new List<NGOAI_NGU_DTO>();
            try
            {
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectNGOAI_NGUsAll");
                //chuyển dữ liệu trong dt qua class
                foreach (DataRow item in dt.Rows)
                {
                    NGOAI_NGU_DTO ngoaiNgu = new NGOAI_NGU_DTO();
                    ngoaiNgu.Ma = int.Parse(item["MATRINHDONGOAINGU"].ToString());
                    ngoaiNgu.MaLoaiNgonNguThongDung = int.Parse(item["MALOAINNTHONGDUNG"].ToString());
                    ngoaiNgu.MieuTaTrinhDo = item["MIEUTATRINHDO"].ToString();
                    ngoaiNgu.MaCV = int.Parse(item["MACV"].ToString());
                    list.Add(ngoaiNgu);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Collects only the MATRINHDONGOAINGU values, in the order the procedure returns them.
        /// </summary>
        public static List<int> SelectID_NgoaiNguAll()
        {
            List<int> list = new List<int>();
            try
            {
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDNGOAI_NGUsAll");
                foreach (DataRow item in dt.Rows)
                {
                    int id = int.Parse(item["MATRINHDONGOAINGU"].ToString());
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
        /// Repeats the row mapping of SelectNgoaiNguAll, so column changes must be made in both
        /// places. The list is empty when no row matches.
        /// </summary>
        public static List<NGOAI_NGU_DTO> SelectNgoaiNguByMa(int ma)
        {
            List<NGOAI_NGU_DTO> list = new List<NGOAI_NGU_DTO>();
            try
            {
                //Setting input parameters
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MATRINHDONGOAINGU", ma));
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectNGOAI_NGU", parameters);
                //chuyển dữ liệu trong dt qua class
                foreach (DataRow item in dt.Rows)
                {
                    NGOAI_NGU_DTO ngoaiNgu = new NGOAI_NGU_DTO();
                    ngoaiNgu.Ma = int.Parse(item["MATRINHDONGOAINGU"].ToString());
                    ngoaiNgu.MaLoaiNgonNguThongDung = int.Parse(item["MALOAINNTHONGDUNG"].ToString());
                    ngoaiNgu.MieuTaTrinhDo = item["MIEUTATRINHDO"].ToString();
                    ngoaiNgu.MaCV = int.Parse(item["MACV"].ToString());
                    list.Add(ngoaiNgu);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return list;
        }
        /// <summary>
        /// Shares sp_SelectNGOAI_NGU with SelectNgoaiNguByMa but only counts rows. Exactly one row
        /// gives true; none, or duplicated rows for the key, give false.
        /// </summary>
        public static bool CheckNgoaiNguByID(int ma)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MATRINHDONGOAINGU", ma));
                // lay nôi dung query từ sql
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectNGOAI_NGU", parameters);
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
