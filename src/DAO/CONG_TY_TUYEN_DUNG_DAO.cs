/*
 * Reads and writes hiring-company records through stored procedures run by SqlDataAccessHelper,
 * turning each result row into a CONG_TY_TUYEN_DUNG_DTO. Every list query passes its DataTable to
 * ExecuteReaderToList, which converts rows in table order, while the Check methods call the same
 * procedures but only count the rows. Insert and update build the same eleven named parameters
 * from a DTO and report success only when the helper returns exactly 1. All methods are static and
 * keep no state between calls, and every method except ExecuteReaderToList rethrows what it
 * catches, so database and parse errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DTO;






namespace DAO
{
    /// <summary>
    /// Holds no fields and no connection; each call goes through SqlDataAccessHelper on its own.
    /// </summary>
    public class CONG_TY_TUYEN_DUNG_DAO
    {
        //ĐỊnh chạy lệnh
        public static List<CONG_TY_TUYEN_DUNG_DTO> ExecuteReaderToList(DataTable dt)
        {
            // One DTO is built per row, in row order; an empty table gives an empty list, never
            // null.
            List<CONG_TY_TUYEN_DUNG_DTO> list = new List<CONG_TY_TUYEN_DUNG_DTO>();
            

                foreach (DataRow dr in dt.Rows)
                {
                    CONG_TY_TUYEN_DUNG_DTO cty = new CONG_TY_TUYEN_DUNG_DTO();
                    // The four integer columns go through ToString and then int.Parse, so a NULL
                    // (DBNull gives an empty string) or a non-numeric value throws FormatException
                    // and the whole conversion fails; text columns turn NULL into an empty string
                    // instead.
                    cty.Maaccount= int.Parse(dr["MAACCOUNT"].ToString());
                    cty.Macongty = int.Parse(dr["MACONGTY"].ToString());
                    cty.Maloainhatuyendung = int.Parse(dr["MALOAINHATUYENDUNG"].ToString());
                    cty.Quymocongty_max = int.Parse(dr["QUYMOCONGTY_MAX"].ToString());
                    cty.Quymocongty_min = int.Parse(dr["QUYMOCONGTY_MIN"].ToString());
                    cty.Logo = dr["LOGO"].ToString();
                    cty.Diachi = dr["DIACHI"].ToString();
                    cty.Sotaikhoan = dr["SOTAIKHOAN"].ToString();
                    cty.Tencongty = dr["TENCONGTY"].ToString();
                    cty.Tennguoilienhe = dr["TENNGUOILIENLAC"].ToString();
                    cty.Tugioithieu = dr["TUGIOITHIEU"].ToString();
                    cty.Website = dr["WEBSITE"].ToString();
                   
                    list.Add(cty);
                }
           
               
                return list;
        }


        //Lấy toàn bộ danh sách công ty
        
            public static List<CONG_TY_TUYEN_DUNG_DTO> LayDanhSachCty()
            {
                // This starting list is replaced by the mapper's result, which is empty, not null,
                // when the procedure returns no rows.
                List<CONG_TY_TUYEN_DUNG_DTO> list = new List<CONG_TY_TUYEN_DUNG_DTO>();
                try
                {
                    // Called with no parameters, unlike the filtered lookups below.
                    var  dt=SqlDataAccessHelper.ExecuteQuery("sp_SelectCONG_TY_TUYEN_DUNGsAll");
                    list = ExecuteReaderToList(dt);

                }
                catch (Exception ex)
                {
                    // Rethrows whatever the helper or the row conversion raised, so the caller
                    // never receives a partly built list.
                    throw ex;
                }


                return list;
            }


      //Tìm công ty theo ID công ty
            public static List<CONG_TY_TUYEN_DUNG_DTO> LayDanhSachCtyByMaCty(int Ma_Cty)
            {
                List<CONG_TY_TUYEN_DUNG_DTO> list = new List<CONG_TY_TUYEN_DUNG_DTO>();

                try
                {

                    List<SqlParameter> listParameters = new List<SqlParameter>();

                    // Even for one id the result is a list, empty when nothing matches, so callers
                    // check Count rather than null.
                    listParameters.Add(new SqlParameter("@MACONGTY", Ma_Cty));



                    var dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONG_TY_TUYEN_DUNG", listParameters);
                    // Uses the same mapper as the full list, so the same NULL and parse rules
                    // apply here.
                    list = ExecuteReaderToList(dt);

                }
                catch (Exception ex)
                {
                    throw ex;
                }


                return list;
            }


      //Kiểm tra có tồn tại công ty hay chưa
            public static bool CheckCtyByMaCty(int Ma_Cty)
            {
                bool blCty = false;

                try
                {

                    List<SqlParameter> listParameters = new List<SqlParameter>();

                    listParameters.Add(new SqlParameter("@MACONGTY", Ma_Cty));



                    var dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONG_TY_TUYEN_DUNG", listParameters);
                    // True only for exactly one matching row: zero rows or, for example, two rows
                    // sharing the id both give false.
                    if (dt.Rows.Count == 1)
                    {

                        blCty = true;
                    }

                }
                catch (Exception ex)
                {
                    // The exception is rethrown rather than turned into false, so false means the
                    // query ran and did not return exactly one row.
                    throw ex;
                }


                return blCty;
            }

        //Tìm công ty thep mã tài khoản
            public static List<CONG_TY_TUYEN_DUNG_DTO> LayDanhSachCtyByMaAcc(int Ma_Accout)
            {
                List<CONG_TY_TUYEN_DUNG_DTO> list = new List<CONG_TY_TUYEN_DUNG_DTO>();

                try
                {

                    List<SqlParameter> listParameters = new List<SqlParameter>();

                    listParameters.Add(new SqlParameter("@MAACCOUNT", Ma_Accout));

                    // Every row returned for this account is kept, in the order the procedure
                    // returns them.
                    var dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONG_TY_TUYEN_DUNGsByAndMAACCOUNT", listParameters);


                    list = ExecuteReaderToList(dt);


                }
                catch (Exception ex)
                {
                    throw ex;
                }


                return list;
            }


      //Kiểm tra công ty có thuộc về account hay không
            public static bool CheckCtyByMaAcc(int Ma_Accout)
            {
                bool blCty = false;
                try
                {
                    List<SqlParameter> listParameters = new List<SqlParameter>();

                    listParameters.Add(new SqlParameter("@MAACCOUNT", Ma_Accout));

                    var dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONG_TY_TUYEN_DUNGsByAndMAACCOUNT", listParameters);


                    // Exactly one company must come back for the account: with two company rows
                    // this returns false even though LayDanhSachCtyByMaAcc would list both.
                    if (dt.Rows.Count == 1)
                    {

                        blCty = true;
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }


                return blCty;
            }

        //Tìm công ty theo Loại nhà tuyển dụng
            public static List<CONG_TY_TUYEN_DUNG_DTO> LayDanhSachCtyByMa_NhaTuyenDung(int Ma_NhaTuyenDung)
            {
                List<CONG_TY_TUYEN_DUNG_DTO> list = new List<CONG_TY_TUYEN_DUNG_DTO>();

                try
                {
                    List<SqlParameter> listParameters = new List<SqlParameter>();

                    listParameters.Add(new SqlParameter("@MANHATUYENDUNG", Ma_NhaTuyenDung));


                    // The list holds every company the procedure returns for this employer type,
                    // in result order.
                    var dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONG_TY_TUYEN_DUNGsByAndMALOAINHATUYENDUNG", listParameters);
                    list = ExecuteReaderToList(dt);

                }
                catch (Exception ex)
                {
                    throw ex;
                }


                return list;
            }


      //Kiểm tra có công ty nào thuộc loại nhà tuyển dụng hay không
            public static bool CheckCtyByMa_NhaTuyenDung(int Ma_NhaTuyenDung)
            {
                bool blCty = false;

                try
                {
                    List<SqlParameter> listParameters = new List<SqlParameter>();

                    listParameters.Add(new SqlParameter("@MANHATUYENDUNG", Ma_NhaTuyenDung));


                    var dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectCONG_TY_TUYEN_DUNGsByAndMALOAINHATUYENDUNG", listParameters);
                    // Unlike the other checks this accepts any positive count, so 3 matching rows
                    // give true and 0 gives false.
                    if (dt.Rows.Count > 0)
                    {

                        blCty = true;
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }


                return blCty;
            }

        //Thêm công ty
            public static bool InsertAccount(CONG_TY_TUYEN_DUNG_DTO Cty)
            {
                bool bl = false;
                try
                {

                    // The caller sets Macongty and Maaccount in the DTO, because both ids are sent
                    // as parameters along with the other fields.
                    List<SqlParameter> listParameters = new List<SqlParameter>();
                    listParameters.Add(new SqlParameter("@WEBSITE", Cty.Website));
                    listParameters.Add(new SqlParameter("@TUGIOITHIEU", Cty.Tugioithieu));
                    listParameters.Add(new SqlParameter("@TENNGUOILIENHE", Cty.Tennguoilienhe));
                    listParameters.Add(new SqlParameter("@TENCONGTY", Cty.Tencongty));
                    listParameters.Add(new SqlParameter("@SOTAIKHOAN", Cty.Sotaikhoan));
                    listParameters.Add(new SqlParameter("@QUYMOCONGTY_MIN", Cty.Quymocongty_min));
                    listParameters.Add(new SqlParameter("@QUYMOCONGTY_MAX", Cty.Quymocongty_max));
                    listParameters.Add(new SqlParameter("@MALOAINHATUYENDUNG", Cty.Maloainhatuyendung));
                    listParameters.Add(new SqlParameter("@MA_CONGTY", Cty.Macongty));
                    listParameters.Add(new SqlParameter("@MA_ACCOUNT", Cty.Maaccount));
                    listParameters.Add(new SqlParameter("@LOGO", Cty.Logo));

                    int result = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertCONG_TY_TUYEN_DUNG", listParameters);
                    // Success needs the helper's result to be exactly 1; 0 or any other count
                    // returns false without an exception.
                    if (result == 1)
                        bl = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return bl;
            }

        //Câp nhật công ty
            public static bool UpdateCty(CONG_TY_TUYEN_DUNG_DTO Cty)
            {
                bool bl = false;
                try
                {

                    List<SqlParameter> listParameters = new List<SqlParameter>();
                    listParameters.Add(new SqlParameter("@WEBSITE", Cty.Website));
                    listParameters.Add(new SqlParameter("@TUGIOITHIEU", Cty.Tugioithieu));
                    listParameters.Add(new SqlParameter("@TENNGUOILIENHE", Cty.Tennguoilienhe));
                    listParameters.Add(new SqlParameter("@TENCONGTY", Cty.Tencongty));
                    listParameters.Add(new SqlParameter("@SOTAIKHOAN", Cty.Sotaikhoan));
                    listParameters.Add(new SqlParameter("@QUYMOCONGTY_MIN", Cty.Quymocongty_min));
                    listParameters.Add(new SqlParameter("@QUYMOCONGTY_MAX", Cty.Quymocongty_max));
                    listParameters.Add(new SqlParameter("@MALOAINHATUYENDUNG", Cty.Maloainhatuyendung));
                    listParameters.Add(new SqlParameter("@MA_CONGTY", Cty.Macongty));
                    listParameters.Add(new SqlParameter("@MA_ACCOUNT", Cty.Maaccount));
                    listParameters.Add(new SqlParameter("@LOGO", Cty.Logo));

                    // Sends the same parameter set as InsertAccount to
                    // sp_InsertUpdateCONG_TY_TUYEN_DUNG, so a new column has to be added in both
                    // methods together.
                    int result = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertUpdateCONG_TY_TUYEN_DUNG", listParameters);
                    if (result == 1)
                        bl = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return bl;
            }

    }
}
