/*
 * Stores and loads PHAN_LOAI_NHA_TUYEN_DUNG records through SqlDataAccessHelper, with one stored
 * procedure per operation. Insert and update send all four DTO fields, delete sends only
 * MALOAINHATUYENDUNG, and each succeeds only when exactly one row changes. The select methods map
 * rows into PHAN_LOAI_NHA_TUYEN_DUNG_DTO objects or bare int keys. SONGAY is parsed to an int,
 * while SOTIEN is kept as text. The lookup by key returns a single DTO read from the first row,
 * and CheckPhanLoaiNhaTuyenDungByID can confirm beforehand that such a row exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class PHAN_LOAI_NHA_TUYEN_DUNG_DAO
    {
        #region INSERT
        public static bool InsertPhanLoaiNhaTuyenDung(PHAN_LOAI_NHA_TUYEN_DUNG_DTO phanLoaiNhaTuyenDungDto)
        {
            bool returnBool = false;

            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAINHATUYENDUNG", phanLoaiNhaTuyenDungDto.MaLoaiNhaTuyenDung));
                sqlParams.Add(new SqlParameter("@TENLOAINHATUYENDUNG", phanLoaiNhaTuyenDungDto.TenLoaiNhaTuyenDung));
                // SoNgay and SoTien are passed as they are held in the DTO. Any conversion of
                // SoTien from text is left to SQL Server and the procedure's parameter type.
                sqlParams.Add(new SqlParameter("@SONGAY", phanLoaiNhaTuyenDungDto.SoNgay));
                sqlParams.Add(new SqlParameter("@SOTIEN", phanLoaiNhaTuyenDungDto.SoTien));


                int nreturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertPHAN_LOAI_NHA_TUYEN_DUNG", sqlParams);

                // Exactly one affected row means success. Zero, more than one, or -1 under NOCOUNT
                // gives false.
                if (nreturn == 1) returnBool = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return returnBool;
        }
        #endregion

        #region UPDATE
        public static bool UpdatePhanLoaiNhaTuyenDung(PHAN_LOAI_NHA_TUYEN_DUNG_DTO phanLoaiNhaTuyenDungDto)
        {
            bool returnBool = false;

            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAINHATUYENDUNG", phanLoaiNhaTuyenDungDto.MaLoaiNhaTuyenDung));
                sqlParams.Add(new SqlParameter("@TENLOAINHATUYENDUNG", phanLoaiNhaTuyenDungDto.TenLoaiNhaTuyenDung));
                sqlParams.Add(new SqlParameter("@SONGAY", phanLoaiNhaTuyenDungDto.SoNgay));
                sqlParams.Add(new SqlParameter("@SOTIEN", phanLoaiNhaTuyenDungDto.SoTien));


                int nreturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdatePHAN_LOAI_NHA_TUYEN_DUNG", sqlParams);

                if (nreturn == 1) returnBool = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return returnBool;
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Deletes by key only. A missing key returns false, while database errors are thrown.
        /// </summary>
        public static bool DeletePhanLoaiNhaTuyenDungByID(int phanLoaiNhaTuyeDungID)
        {
            bool returnBool = false;

            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAINHATUYENDUNG", phanLoaiNhaTuyeDungID));


                int nreturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeletePHAN_LOAI_NHA_TUYEN_DUNG", sqlParams);

                if (nreturn == 1) returnBool = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnBool;
        }
        #endregion

        #region SELECT 
        #region SELECT ALL 
        /// <summary>
        /// Maps every row in order. An empty result gives an empty list, and a NULL in either
        /// integer column makes int.Parse throw.
        /// </summary>
        public static List<PHAN_LOAI_NHA_TUYEN_DUNG_DTO> SelectPhanLoaiNhaTuyenDungAll()
        {
            List<PHAN_LOAI_NHA_TUYEN_DUNG_DTO> phanLoaiNhaTuyenDungList = new List<PHAN_LOAI_NHA_TUYEN_DUNG_DTO>();

            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectPHAN_LOAI_NHA_TUYEN_DUNGsAll");

                foreach (DataRow dr in dt.Rows)
                {
                    PHAN_LOAI_NHA_TUYEN_DUNG_DTO tmpPhanLoaiNhaTuyenDung = new PHAN_LOAI_NHA_TUYEN_DUNG_DTO();

                    tmpPhanLoaiNhaTuyenDung.MaLoaiNhaTuyenDung = int.Parse(dr["MALOAINHATUYENDUNG"].ToString());
                    tmpPhanLoaiNhaTuyenDung.TenLoaiNhaTuyenDung = dr["TENLOAINHATUYENDUNG"].ToString();
                    tmpPhanLoaiNhaTuyenDung.SoNgay = int.Parse(dr["SONGAY"].ToString());
                    // SOTIEN is kept as its text form, so a NULL cell becomes "" and a numeric
                    // column keeps whatever format ToString produces.
                    tmpPhanLoaiNhaTuyenDung.SoTien = dr["SOTIEN"].ToString();

                    phanLoaiNhaTuyenDungList.Add(tmpPhanLoaiNhaTuyenDung);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return phanLoaiNhaTuyenDungList;
        }
        #endregion

        #region SELECT ID ALL 
        /// <summary>
        /// Uses a separate procedure that only needs to return the MALOAINHATUYENDUNG column. Each
        /// cell is parsed straight into the list.
        /// </summary>
        public static List<int> SelectID_PhanLoaiNhaTuyenDungAll()
        {
            List<int> idPhanLoaiNhaTuyenDungList = new List<int>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDPHAN_LOAI_NHA_TUYEN_DUNGsAll");

                foreach (DataRow dr in dt.Rows)
                {

                    idPhanLoaiNhaTuyenDungList.Add(int.Parse(dr["MALOAINHATUYENDUNG"].ToString()));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return idPhanLoaiNhaTuyenDungList;
        }
        #endregion 

        #region SELECT THEO KHÓA CHÍNH 
        /// <summary>
        /// Unlike the other lookups, this returns one DTO rather than a list, built from the first
        /// returned row.
        /// </summary>
        public static PHAN_LOAI_NHA_TUYEN_DUNG_DTO SelectPhanLoaiNhaTuyenDungByID(int phanLoaiNhaTuyeDungID)
        {
            // Created before the query and filled from the row afterwards. Nothing partly filled
            // is returned, because any failure is thrown.
            PHAN_LOAI_NHA_TUYEN_DUNG_DTO tmpPhanLoaiNhaTuyenDung = new PHAN_LOAI_NHA_TUYEN_DUNG_DTO();
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAINHATUYENDUNG", phanLoaiNhaTuyeDungID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectPHAN_LOAI_NHA_TUYEN_DUNG", sqlParams);
                // If the procedure returns no rows, Rows[0] throws IndexOutOfRangeException, which
                // is rethrown. Calling CheckPhanLoaiNhaTuyenDungByID first avoids this for unknown
                // keys. Any rows after the first are ignored.
                DataRow dr = dt.Rows[0];

                    tmpPhanLoaiNhaTuyenDung.MaLoaiNhaTuyenDung = int.Parse(dr["MALOAINHATUYENDUNG"].ToString());
                    tmpPhanLoaiNhaTuyenDung.TenLoaiNhaTuyenDung = dr["TENLOAINHATUYENDUNG"].ToString();
                    tmpPhanLoaiNhaTuyenDung.SoNgay = int.Parse(dr["SONGAY"].ToString());
                    tmpPhanLoaiNhaTuyenDung.SoTien = dr["SOTIEN"].ToString();
                
            }
            catch (Exception e)
            {
                throw e;
            }
            return tmpPhanLoaiNhaTuyenDung;
        }
        #endregion
        #endregion

        #region KIỂM TRA KHÓA CHÍNH 
        /// <summary>
        /// Shares its procedure with SelectPhanLoaiNhaTuyenDungByID but only counts rows, so it
        /// never throws for a missing key.
        /// </summary>
        public static bool CheckPhanLoaiNhaTuyenDungByID(int phanLoaiNhaTuyeDungID)
        {
            bool returnBool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MALOAINHATUYENDUNG", phanLoaiNhaTuyeDungID));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectPHAN_LOAI_NHA_TUYEN_DUNG", sqlParams);

                // True only for exactly one row, which is the case where
                // SelectPhanLoaiNhaTuyenDungByID returns a fully read record.
                if (dt.Rows.Count == 1)
                {
                    returnBool = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnBool;
        }
        #endregion
    }
}
