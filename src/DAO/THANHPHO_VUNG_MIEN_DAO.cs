/*
 * Reads THANHPHO_VUNG_MIEN_DTO records, made of MATHANHPHO, MAQUOCGIA and TENTHANHPHO, through
 * stored procedures run by SqlDataAccessHelper. SelectThanhPhoVungMienAll maps every row. The
 * by-id lookup and the existence check share sp_SelectTHANHPHO_VUNG_MIEN, so the check can confirm
 * an id before the lookup reads its first row.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAO
{
    public class THANHPHO_VUNG_MIEN_DAO
    {
        /// <summary>
        /// Builds one DTO per row. Both MATHANHPHO and MAQUOCGIA are parsed as int, so a
        /// non-integer cell throws and no list is returned.
        /// </summary>
        public static List<THANHPHO_VUNG_MIEN_DTO> SelectThanhPhoVungMienAll()
        {
            List<THANHPHO_VUNG_MIEN_DTO> lstThanhPhoVungMien = new List<THANHPHO_VUNG_MIEN_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHANHPHO_VUNG_MIENsAll");
                foreach (DataRow row in dt.Rows)
                {
                    THANHPHO_VUNG_MIEN_DTO thanhPhoVungMien = new THANHPHO_VUNG_MIEN_DTO();
                    thanhPhoVungMien.MaThanhPho = int.Parse(row["MATHANHPHO"].ToString());
                    thanhPhoVungMien.MaQuocGia = int.Parse(row["MAQUOCGIA"].ToString());
                    thanhPhoVungMien.TenThanhPho = row["TENTHANHPHO"].ToString();
                    lstThanhPhoVungMien.Add(thanhPhoVungMien);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstThanhPhoVungMien;
        }
        /// <summary>
        /// Indexes Rows[0] directly, so an id with no row makes the indexer throw and the exception
        /// reaches the caller. When several rows come back, only the first is mapped.
        /// </summary>
        public static THANHPHO_VUNG_MIEN_DTO SelectThanhPhoVungMienByID(int thanhPhoVungMienID)
        {
            THANHPHO_VUNG_MIEN_DTO thanhPhoVungMien = new THANHPHO_VUNG_MIEN_DTO();
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MATHANHPHO", thanhPhoVungMienID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHANHPHO_VUNG_MIEN", parameters);
                DataRow row = dt.Rows[0];
                thanhPhoVungMien.MaThanhPho = int.Parse(row["MATHANHPHO"].ToString());
                thanhPhoVungMien.MaQuocGia = int.Parse(row["MAQUOCGIA"].ToString());
                thanhPhoVungMien.TenThanhPho = row["TENTHANHPHO"].ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return thanhPhoVungMien;
        }
        /// <summary>
        /// True only when exactly one row matches, so both 0 rows and several rows give false.
        /// </summary>
        public static bool CheckThanhPhoVungMienByID(int thanhPhoVungMienID)
        {
            bool result = false;
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@MATHANHPHO", thanhPhoVungMienID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHANHPHO_VUNG_MIEN", parameters);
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
