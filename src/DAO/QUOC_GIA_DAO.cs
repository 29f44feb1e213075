/*
 * Reads country records, an id and a name, through stored procedures run by SqlDataAccessHelper.
 * SelectQuocGiaAll maps every row to a QUOC_GIA_DTO, SelectQuocGiaByID maps only the first row,
 * and CheckQuocGiaByID counts rows from that same procedure, so it can be called first to avoid
 * the exception an empty result causes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DTO;

namespace DAO
{
    public class QUOC_GIA_DAO
    {
        //Lấy thông tin toàn bộ quoc gia
        public static List<QUOC_GIA_DTO> SelectQuocGiaAll()
        {
            List<QUOC_GIA_DTO> list = new List<QUOC_GIA_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUOC_GIAsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    QUOC_GIA_DTO qg = new QUOC_GIA_DTO();
                    // A NULL or non-numeric MAQUOCGIA makes int.Parse throw FormatException, which
                    // is rethrown and ends the whole list.
                    qg.MaQuocGia = int.Parse(dr["MAQUOCGIA"].ToString());
                    qg.TenQuocGia = dr["TENQUOCGIA"].ToString();
                    list.Add(qg);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        //Tìm Thông tin QUOC_GIA theo ID
        public static QUOC_GIA_DTO SelectQuocGiaByID(int quocGiaID)
        {
            QUOC_GIA_DTO qg = new QUOC_GIA_DTO();
            try
            {
                List<SqlParameter> listParameters = new List<SqlParameter>();
                listParameters.Add(new SqlParameter("@MAQUOCGIA", quocGiaID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUOC_GIA", listParameters);
                // Rows[0] throws IndexOutOfRangeException when no country has this id, and any
                // extra rows are ignored; the exception is rethrown, so the empty DTO created
                // above is never returned.
                DataRow dr = dt.Rows[0];
                qg.MaQuocGia = int.Parse(dr["MAQUOCGIA"].ToString());
                qg.TenQuocGia = dr["TENQUOCGIA"].ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return qg;
        }
        //Kiểm tra có trùng lắp quốc gia hay không?
        public static bool CheckQuocGiaByID(int quocGiaID)
        {
            bool bl = false;
            try
            {
                List<SqlParameter> listParameters = new List<SqlParameter>();
                listParameters.Add(new SqlParameter("@MAQUOCGIA", quocGiaID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectQUOC_GIA", listParameters);
                // True only for exactly one row: 0 or 2 matching rows both give false.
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
