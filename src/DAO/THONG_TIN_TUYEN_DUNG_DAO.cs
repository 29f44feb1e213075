/*
 * Reads and writes job-posting rows through stored procedures, converting between DataRow columns
 * and THONG_TIN_TUYEN_DUNG_DTO objects. Every method is static and keeps no state: it builds a
 * fresh SqlParameter list, hands a procedure name to SqlDataAccessHelper, and maps the result. The
 * write methods report success only when the helper returns exactly one affected row, and the list
 * readers return an empty list when no rows come back. The same twelve-column mapping is repeated
 * in five readers, so a new column must be added to each of them and to the insert and update
 * parameter lists. Every catch block rethrows, so failures reach the caller as exceptions rather
 * than as false or empty results.
 */
using DTO;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace DAO
{
    /// <summary>
    /// The class has only static methods and no fields, so callers never create an instance and
    /// calls share nothing but the database.
    /// </summary>
    public class THONG_TIN_TUYEN_DUNG_DAO
    {
        #region xử lý INSERT, UPDATE, DELETE 
        /// <summary>
        /// Inserts one posting by sending all twelve DTO fields to sp_InsertTHONG_TIN_TUYEN_DUNG,
        /// including the key MaThongTinTuyenDung, so the caller supplies the key. It returns true
        /// only when the helper reports exactly one affected row, so a count of 0 or of 2 both give
        /// false.
        /// </summary>
        public static bool InsertThongTinTuyenDung(THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto)
        {
            bool returnValue = false;
            try
            {
                // Each parameter name must line up with what the procedure expects.
                // SqlParameter(string, object) infers the SQL type from the .NET type of the DTO
                // property passed in.
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter("@MATHONGTINTUYENDUNG", thongTinTuyenDungDto.MaThongTinTuyenDung));
                parameterList.Add(new SqlParameter("@MACONGTY", thongTinTuyenDungDto.MaCongTy));
                parameterList.Add(new SqlParameter("@MACAPBAC", thongTinTuyenDungDto.MaCapBac));
                parameterList.Add(new SqlParameter("@MALOAIHINHCV", thongTinTuyenDungDto.MaLoaiHinhCV));
                parameterList.Add(new SqlParameter("@MANGANHNGHE", thongTinTuyenDungDto.MaNganhNghe));
                parameterList.Add(new SqlParameter("@MATHANHPHO", thongTinTuyenDungDto.MaThanhPho));
                parameterList.Add(new SqlParameter("@CHUCDANH", thongTinTuyenDungDto.ChucDanh));
                parameterList.Add(new SqlParameter("@MOTACONGVIEC", thongTinTuyenDungDto.MoTaCongViec));
                parameterList.Add(new SqlParameter("@YEUCAUCONGVIEC", thongTinTuyenDungDto.YeuCauCongViec));
                parameterList.Add(new SqlParameter("@NGONNGULATIENGVIET", thongTinTuyenDungDto.NgonNguLaTiengViet));
                parameterList.Add(new SqlParameter("@MUCLUONG", thongTinTuyenDungDto.MucLuong));
                parameterList.Add(new SqlParameter("@NGAYDANGTIN", thongTinTuyenDungDto.NgayDangTin));
                // The procedure name string is the only link to the database object, so renaming
                // the procedure means changing this literal.
                int rowAffected = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertTHONG_TIN_TUYEN_DUNG", parameterList);

                // Exactly one affected row is the success condition. Any other count, such as 0
                // when nothing was written, leaves returnValue false.
                if (rowAffected == 1)
                    returnValue = true;
            }
            catch (Exception ex)
            {
                // Rethrowing means a database or conversion error never becomes a false return, so
                // callers must handle the exception themselves.
                throw ex;
            }

            return returnValue;
        }

        //--------------------------------------------------------------------------
        public static bool UpdateThongTinTuyenDung(THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto)
        {
            // Sends the same twelve parameters as the insert, in the same order, to
            // sp_UpdateTHONG_TIN_TUYEN_DUNG. The key travels with the other fields, and the
            // procedure decides which row changes. It returns true only for exactly one affected
            // row, so a count of 0 gives false.
            bool returnValue = false;
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter("@MATHONGTINTUYENDUNG", thongTinTuyenDungDto.MaThongTinTuyenDung));
                parameterList.Add(new SqlParameter("@MACONGTY", thongTinTuyenDungDto.MaCongTy));
                parameterList.Add(new SqlParameter("@MACAPBAC", thongTinTuyenDungDto.MaCapBac));
                parameterList.Add(new SqlParameter("@MALOAIHINHCV", thongTinTuyenDungDto.MaLoaiHinhCV));
                parameterList.Add(new SqlParameter("@MANGANHNGHE", thongTinTuyenDungDto.MaNganhNghe));
                parameterList.Add(new SqlParameter("@MATHANHPHO", thongTinTuyenDungDto.MaThanhPho));
                parameterList.Add(new SqlParameter("@CHUCDANH", thongTinTuyenDungDto.ChucDanh));
                parameterList.Add(new SqlParameter("@MOTACONGVIEC", thongTinTuyenDungDto.MoTaCongViec));
                parameterList.Add(new SqlParameter("@YEUCAUCONGVIEC", thongTinTuyenDungDto.YeuCauCongViec));
                parameterList.Add(new SqlParameter("@NGONNGULATIENGVIET", thongTinTuyenDungDto.NgonNguLaTiengViet));
                parameterList.Add(new SqlParameter("@MUCLUONG", thongTinTuyenDungDto.MucLuong));
                parameterList.Add(new SqlParameter("@NGAYDANGTIN", thongTinTuyenDungDto.NgayDangTin));
                int rowAffected = SqlDataAccessHelper.ExecuteNoneQuery("sp_UpdateTHONG_TIN_TUYEN_DUNG", parameterList);

                if (rowAffected == 1)
                    returnValue = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return returnValue;
        }
        //--------------------------------------------------------------------------
        public static bool DeleteThongTinTuyenDungByID(int thongTinTuyenDungID)
        {
            // Deletes by key alone through sp_DeleteTHONG_TIN_TUYEN_DUNG. It returns true only
            // when the helper reports one affected row, and a count of 0 returns false without any
            // exception.
            bool returnValue = false;
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter("@MATHONGTINTUYENDUNG", thongTinTuyenDungID));
                int rowAffected = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteTHONG_TIN_TUYEN_DUNG", parameterList);

                if (rowAffected == 1)
                    returnValue = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return returnValue;
        }
        #endregion

        #region các hàm select 
        /// <summary>
        /// Runs sp_SelectTHONG_TIN_TUYEN_DUNGsAll with no parameters and maps every returned row to
        /// a new DTO.
        /// </summary>
        public static List<THONG_TIN_TUYEN_DUNG_DTO> SelectThongTinTuyenDungAll()
        {
            // The list is created before the try, so a query that returns no rows yields this
            // empty list and never null.
            List<THONG_TIN_TUYEN_DUNG_DTO> listThongTinTuyenDungDto = new List<THONG_TIN_TUYEN_DUNG_DTO>();

            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHONG_TIN_TUYEN_DUNGsAll");
                foreach (DataRow dr in dt.Rows)
                {
                    THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto = new THONG_TIN_TUYEN_DUNG_DTO();
                    // Each value is read as text with ToString and then parsed. A column whose
                    // text is not a valid integer makes int.Parse throw FormatException, and the
                    // whole call fails, discarding rows already mapped.
                    thongTinTuyenDungDto.MaThongTinTuyenDung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                    thongTinTuyenDungDto.MaCongTy = int.Parse(dr["MACONGTY"].ToString());
                    thongTinTuyenDungDto.MaCapBac = int.Parse(dr["MACAPBAC"].ToString());
                    thongTinTuyenDungDto.MaLoaiHinhCV = int.Parse(dr["MALOAIHINHCV"].ToString());
                    thongTinTuyenDungDto.MaNganhNghe = int.Parse(dr["MANGANHNGHE"].ToString());
                    thongTinTuyenDungDto.MaThanhPho = int.Parse(dr["MATHANHPHO"].ToString());
                    thongTinTuyenDungDto.ChucDanh = dr["CHUCDANH"].ToString();
                    thongTinTuyenDungDto.MoTaCongViec = dr["MOTACONGVIEC"].ToString();
                    thongTinTuyenDungDto.YeuCauCongViec = dr["YEUCAUCONGVIEC"].ToString();
                    thongTinTuyenDungDto.NgonNguLaTiengViet = int.Parse(dr["NGONNGULATIENGVIET"].ToString());
                    thongTinTuyenDungDto.MucLuong = dr["MUCLUONG"].ToString();
                    // DateTime.Parse reads the string produced by the column value's ToString.
                    // Both steps use the current culture, so the round trip holds only while the
                    // culture is the same for both.
                    thongTinTuyenDungDto.NgayDangTin = DateTime.Parse(dr["NGAYDANGTIN"].ToString());
                    // Rows are added in the order the procedure returns them; no sorting happens
                    // here.
                    listThongTinTuyenDungDto.Add(thongTinTuyenDungDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listThongTinTuyenDungDto;
        }
        //--------------------------------------------------------------------------------------
        public static List<int> SelectID_ThongTinTuyenDungAll()
        {
            // Returns only the keys from the MATHONGTINTUYENDUNG column of
            // sp_SelectIDTHONG_TIN_TUYEN_DUNGsAll, mapping one column per row instead of twelve.
            // An empty result gives an empty list.
            List<int> listIDThongTinTuyenDung = new List<int>();

            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectIDTHONG_TIN_TUYEN_DUNGsAll");
                foreach (DataRow dr in dt.Rows)
                {
                    // The key is parsed from text exactly as in the full readers, so a non-integer
                    // value throws here too.
                    listIDThongTinTuyenDung.Add(int.Parse(dr["MATHONGTINTUYENDUNG"].ToString()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listIDThongTinTuyenDung;
        }
        //--------------------------------------------------------------------------------------
        public static THONG_TIN_TUYEN_DUNG_DTO SelectThongTinTuyenDungByID(int thongTinTuyenDungID)
        {
            // Looks up one posting by key. The DTO is created before the query, but it is not
            // returned unfilled when nothing matches: dt.Rows[0] throws IndexOutOfRangeException
            // on an empty table, and the catch rethrows it.
            THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto = new THONG_TIN_TUYEN_DUNG_DTO();

            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter("@MATHONGTINTUYENDUNG", thongTinTuyenDungID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHONG_TIN_TUYEN_DUNG", parameterList);
                // Only the first row is read, and any further rows are ignored.
                // CheckThongTinTuyenDungByID runs the same procedure and can test for a row before
                // this call.
                DataRow dr = dt.Rows[0];
                thongTinTuyenDungDto.MaThongTinTuyenDung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                thongTinTuyenDungDto.MaCongTy = int.Parse(dr["MACONGTY"].ToString());
                thongTinTuyenDungDto.MaCapBac = int.Parse(dr["MACAPBAC"].ToString());
                thongTinTuyenDungDto.MaLoaiHinhCV = int.Parse(dr["MALOAIHINHCV"].ToString());
                thongTinTuyenDungDto.MaNganhNghe = int.Parse(dr["MANGANHNGHE"].ToString());
                thongTinTuyenDungDto.MaThanhPho = int.Parse(dr["MATHANHPHO"].ToString());
                thongTinTuyenDungDto.ChucDanh = dr["CHUCDANH"].ToString();
                thongTinTuyenDungDto.MoTaCongViec = dr["MOTACONGVIEC"].ToString();
                thongTinTuyenDungDto.YeuCauCongViec = dr["YEUCAUCONGVIEC"].ToString();
                thongTinTuyenDungDto.NgonNguLaTiengViet = int.Parse(dr["NGONNGULATIENGVIET"].ToString());
                thongTinTuyenDungDto.MucLuong = dr["MUCLUONG"].ToString();
                thongTinTuyenDungDto.NgayDangTin = DateTime.Parse(dr["NGAYDANGTIN"].ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return thongTinTuyenDungDto;

        }
        //----------------------------------------------------------------------------------------
        //1. select thông tin tuyển dụng theo ngành nghề 
        public static List<THONG_TIN_TUYEN_DUNG_DTO> SelectThongTinTuyenDungByNganhNghe(int maNganhNghe)
        {
            // Filters by industry code through sp_SelectTHONG_TIN_TUYEN_DUNG_ByNganhNghe. The
            // filtering happens in the procedure, and this method only maps each returned row the
            // same way SelectThongTinTuyenDungAll does.
            List<THONG_TIN_TUYEN_DUNG_DTO> listThongTinTuyenDungDto = new List<THONG_TIN_TUYEN_DUNG_DTO>();

            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter("@MaNganhNghe", maNganhNghe));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHONG_TIN_TUYEN_DUNG_ByNganhNghe", parameterList);

                foreach (DataRow dr in dt.Rows)
                {
                    THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto = new THONG_TIN_TUYEN_DUNG_DTO();
                    thongTinTuyenDungDto.MaThongTinTuyenDung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                    thongTinTuyenDungDto.MaCongTy = int.Parse(dr["MACONGTY"].ToString());
                    thongTinTuyenDungDto.MaCapBac = int.Parse(dr["MACAPBAC"].ToString());
                    thongTinTuyenDungDto.MaLoaiHinhCV = int.Parse(dr["MALOAIHINHCV"].ToString());
                    thongTinTuyenDungDto.MaNganhNghe = int.Parse(dr["MANGANHNGHE"].ToString());
                    thongTinTuyenDungDto.MaThanhPho = int.Parse(dr["MATHANHPHO"].ToString());
                    thongTinTuyenDungDto.ChucDanh = dr["CHUCDANH"].ToString();
                    thongTinTuyenDungDto.MoTaCongViec = dr["MOTACONGVIEC"].ToString();
                    thongTinTuyenDungDto.YeuCauCongViec = dr["YEUCAUCONGVIEC"].ToString();
                    thongTinTuyenDungDto.NgonNguLaTiengViet = int.Parse(dr["NGONNGULATIENGVIET"].ToString());
                    thongTinTuyenDungDto.MucLuong = dr["MUCLUONG"].ToString();
                    thongTinTuyenDungDto.NgayDangTin = DateTime.Parse(dr["NGAYDANGTIN"].ToString());
                    // Every returned row becomes its own DTO, and an industry code with no
                    // matching rows leaves the list empty.
                    listThongTinTuyenDungDto.Add(thongTinTuyenDungDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listThongTinTuyenDungDto;
        }
        //----------------------------------------------------------------------------------------
        //2. select thông tin tuyển dụng theo lương 
        public static List<THONG_TIN_TUYEN_DUNG_DTO> SelectThongTinTuyenDungByLuong(int minLuong, int maxLuong)
        {
            // Passes both bounds to sp_SelectTHONG_TIN_TUYEN_DUNG_ByLuong as integers, while
            // MucLuong itself is mapped as a string. How the text salary is compared with minLuong
            // and maxLuong is decided inside the procedure, not here.
            List<THONG_TIN_TUYEN_DUNG_DTO> listThongTinTuyenDungDto = new List<THONG_TIN_TUYEN_DUNG_DTO>();

            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                // No check is made that minLuong is at most maxLuong; both values are sent exactly
                // as given.
                parameterList.Add(new SqlParameter("@MINLUONG", minLuong));
                parameterList.Add(new SqlParameter("@MAXLUONG", maxLuong));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHONG_TIN_TUYEN_DUNG_ByLuong", parameterList);

                foreach (DataRow dr in dt.Rows)
                {
                    THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto = new THONG_TIN_TUYEN_DUNG_DTO();
                    thongTinTuyenDungDto.MaThongTinTuyenDung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                    thongTinTuyenDungDto.MaCongTy = int.Parse(dr["MACONGTY"].ToString());
                    thongTinTuyenDungDto.MaCapBac = int.Parse(dr["MACAPBAC"].ToString());
                    thongTinTuyenDungDto.MaLoaiHinhCV = int.Parse(dr["MALOAIHINHCV"].ToString());
                    thongTinTuyenDungDto.MaNganhNghe = int.Parse(dr["MANGANHNGHE"].ToString());
                    thongTinTuyenDungDto.MaThanhPho = int.Parse(dr["MATHANHPHO"].ToString());
                    thongTinTuyenDungDto.ChucDanh = dr["CHUCDANH"].ToString();
                    thongTinTuyenDungDto.MoTaCongViec = dr["MOTACONGVIEC"].ToString();
                    thongTinTuyenDungDto.YeuCauCongViec = dr["YEUCAUCONGVIEC"].ToString();
                    thongTinTuyenDungDto.NgonNguLaTiengViet = int.Parse(dr["NGONNGULATIENGVIET"].ToString());
                    thongTinTuyenDungDto.MucLuong = dr["MUCLUONG"].ToString();
                    thongTinTuyenDungDto.NgayDangTin = DateTime.Parse(dr["NGAYDANGTIN"].ToString());
                    listThongTinTuyenDungDto.Add(thongTinTuyenDungDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listThongTinTuyenDungDto;
        }
        //----------------------------------------------------------------------------------------
        //3. select thông tin tuyển dụng theo thành phố 
        public static List<THONG_TIN_TUYEN_DUNG_DTO> SelectThongTinTuyenDungByThanhPho(int maThanhPho)
        {
            // Filters by city code through sp_SelectTHONG_TIN_TUYEN_DUNG_ByThanhPho and applies
            // the same twelve-column mapping. A code for which the procedure returns no rows
            // simply yields an empty list.
            List<THONG_TIN_TUYEN_DUNG_DTO> listThongTinTuyenDungDto = new List<THONG_TIN_TUYEN_DUNG_DTO>();

            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter("@MaThanhPho", maThanhPho));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHONG_TIN_TUYEN_DUNG_ByThanhPho", parameterList);

                foreach (DataRow dr in dt.Rows)
                {
                    THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto = new THONG_TIN_TUYEN_DUNG_DTO();
                    thongTinTuyenDungDto.MaThongTinTuyenDung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                    thongTinTuyenDungDto.MaCongTy = int.Parse(dr["MACONGTY"].ToString());
                    thongTinTuyenDungDto.MaCapBac = int.Parse(dr["MACAPBAC"].ToString());
                    thongTinTuyenDungDto.MaLoaiHinhCV = int.Parse(dr["MALOAIHINHCV"].ToString());
                    thongTinTuyenDungDto.MaNganhNghe = int.Parse(dr["MANGANHNGHE"].ToString());
                    thongTinTuyenDungDto.MaThanhPho = int.Parse(dr["MATHANHPHO"].ToString());
                    thongTinTuyenDungDto.ChucDanh = dr["CHUCDANH"].ToString();
                    thongTinTuyenDungDto.MoTaCongViec = dr["MOTACONGVIEC"].ToString();
                    thongTinTuyenDungDto.YeuCauCongViec = dr["YEUCAUCONGVIEC"].ToString();
                    thongTinTuyenDungDto.NgonNguLaTiengViet = int.Parse(dr["NGONNGULATIENGVIET"].ToString());
                    thongTinTuyenDungDto.MucLuong = dr["MUCLUONG"].ToString();
                    thongTinTuyenDungDto.NgayDangTin = DateTime.Parse(dr["NGAYDANGTIN"].ToString());
                    listThongTinTuyenDungDto.Add(thongTinTuyenDungDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listThongTinTuyenDungDto;
        }
        //----------------------------------------------------------------------------------------
        //4. select thông tin tuyển dụng theo cấp bậc 
        public static List<THONG_TIN_TUYEN_DUNG_DTO> SelectThongTinTuyenDungByCapBac(int maCapBac)
        {
            // Filters by rank code through sp_SelectTHONG_TIN_TUYEN_DUNG_ByCapBac. Apart from the
            // procedure name and its single parameter, this is identical to the other filtered
            // readers.
            List<THONG_TIN_TUYEN_DUNG_DTO> listThongTinTuyenDungDto = new List<THONG_TIN_TUYEN_DUNG_DTO>();

            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter("@MaCapBac", maCapBac));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHONG_TIN_TUYEN_DUNG_ByCapBac", parameterList);

                foreach (DataRow dr in dt.Rows)
                {
                    THONG_TIN_TUYEN_DUNG_DTO thongTinTuyenDungDto = new THONG_TIN_TUYEN_DUNG_DTO();
                    thongTinTuyenDungDto.MaThongTinTuyenDung = int.Parse(dr["MATHONGTINTUYENDUNG"].ToString());
                    thongTinTuyenDungDto.MaCongTy = int.Parse(dr["MACONGTY"].ToString());
                    thongTinTuyenDungDto.MaCapBac = int.Parse(dr["MACAPBAC"].ToString());
                    thongTinTuyenDungDto.MaLoaiHinhCV = int.Parse(dr["MALOAIHINHCV"].ToString());
                    thongTinTuyenDungDto.MaNganhNghe = int.Parse(dr["MANGANHNGHE"].ToString());
                    thongTinTuyenDungDto.MaThanhPho = int.Parse(dr["MATHANHPHO"].ToString());
                    thongTinTuyenDungDto.ChucDanh = dr["CHUCDANH"].ToString();
                    thongTinTuyenDungDto.MoTaCongViec = dr["MOTACONGVIEC"].ToString();
                    thongTinTuyenDungDto.YeuCauCongViec = dr["YEUCAUCONGVIEC"].ToString();
                    thongTinTuyenDungDto.NgonNguLaTiengViet = int.Parse(dr["NGONNGULATIENGVIET"].ToString());
                    thongTinTuyenDungDto.MucLuong = dr["MUCLUONG"].ToString();
                    thongTinTuyenDungDto.NgayDangTin = DateTime.Parse(dr["NGAYDANGTIN"].ToString());
                    listThongTinTuyenDungDto.Add(thongTinTuyenDungDto);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return listThongTinTuyenDungDto;
        }
        #endregion

        #region Xử lý nghiệp vụ
        //--------------------------------------------------------------------------------------
        public static bool CheckThongTinTuyenDungByID(int thongTinTuyenDungID)
        {
            // Reports whether a posting with this key exists by running the same procedure as
            // SelectThongTinTuyenDungByID and checking for exactly one row. Unlike that method it
            // never indexes the table, so zero rows gives false instead of an exception, and two
            // or more rows also give false.
            bool returnValue = false;
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                // This uses the same parameter name and procedure as the single-row lookup, so the
                // two methods see the same rows for a given key.
                parameterList.Add(new SqlParameter("@MATHONGTINTUYENDUNG", thongTinTuyenDungID));
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectTHONG_TIN_TUYEN_DUNG", parameterList);

                if (dt.Rows.Count == 1)
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return returnValue;
        }
        #endregion
    }
}
