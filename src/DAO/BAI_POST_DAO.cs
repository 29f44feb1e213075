/*
 * Converts between BAI_POST rows and BAI_POST_DTO objects, using SqlDataAccessHelper for every
 * database call. Reads go through ExecuteQuery, and each method that returns a list passes the
 * resulting DataTable to ExecuteReaderToList, which builds one DTO per row. The Check methods call
 * the same procedures but only count the rows returned. Writes copy DTO fields into parameters,
 * call ExecuteNoneQuery, and report success only when exactly one row is affected. Every method is
 * static, no state is kept between calls, and any exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DTO;

namespace DAO
{
    public class BAI_POST_DAO
    {
        /// <summary>
        /// Builds one new BAI_POST_DTO per DataRow, in row order, so an empty table gives an empty
        /// list. The three integer columns are read by turning the cell into text and parsing it. A
        /// DBNull cell becomes an empty string, so int.Parse throws FormatException. A column name
        /// missing from the result set makes the DataRow indexer throw ArgumentException. Every
        /// procedure whose table is passed here must therefore return all five named columns.
        /// </summary>
        public static List<BAI_POST_DTO> ExecuteReaderToList(DataTable dt)
        {
            List<BAI_POST_DTO> bai_Post = new List<BAI_POST_DTO>();
            foreach (DataRow dr in dt.Rows)
            {
                BAI_POST_DTO _Post = new BAI_POST_DTO();
                _Post.Maaccount = int.Parse(dr["MAACCOUNT"].ToString());
                _Post.Mabaipost = int.Parse(dr["MABAIPOST"].ToString());
                _Post.Solanbaocaosaipham = int.Parse(dr["SOLANBAOCAOSAIPHAM"].ToString());
                // DBNull.ToString() gives an empty string, so a NULL name or content arrives as ""
                // rather than null.
                _Post.Tenbaipost = dr["TENBAIPOST"].ToString();
                _Post.Noidung = dr["NOIDUNG"].ToString();
                
                bai_Post.Add(_Post);
            }
            return bai_Post;
        }
        #region INSERT
        /// <summary>
        /// The caller supplies MABAIPOST along with the other four fields. All five go to
        /// sp_InsertBAI_POST under the parameter names that procedure expects.
        /// </summary>
        public static bool Insert_Bai_Post(BAI_POST_DTO Post)
        {
            bool returnBool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();
                sqlParams.Add(new SqlParameter("@MABAIPOST", Post.Mabaipost));
                sqlParams.Add(new SqlParameter("@MAACCOUNT", Post.Maaccount));
                sqlParams.Add(new SqlParameter("@NOIDUNG", Post.Noidung));
                sqlParams.Add(new SqlParameter("@SOLANBAOCAOSAIPHAM", Post.Solanbaocaosaipham));
                sqlParams.Add(new SqlParameter("@TENBAIPOST", Post.Tenbaipost));
                // ExecuteNoneQuery returns the affected-row count reported by the procedure.
                int nReturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertBAI_POST", sqlParams);
               
                // Only a count of exactly 1 means success. Zero rows, several rows, or -1
                // (returned when the procedure turns row counts off) all leave the result false.
                if (nReturn == 1) returnBool = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnBool;
        }
        #endregion

        #region SELECT
        #region PostAll
        /// <summary>
        /// Returns every post the procedure selects, with no parameters. An empty table gives an
        /// empty list.
        /// </summary>
        public static List<BAI_POST_DTO> DanhSachBai_Post()
        {
            List<BAI_POST_DTO> bai_Post = new List<BAI_POST_DTO>();
            try
            {
                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsAll");
                bai_Post = ExecuteReaderToList(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
            return bai_Post;
        }
        #endregion
        #region MaAcc
        /// <summary>
        /// Lists the posts sp_SelectBAI_POSTsByAndMAACCOUNT returns for one account. If the account
        /// has no rows, the list is empty rather than an exception being thrown.
        /// </summary>
        public static List<BAI_POST_DTO> LayDanhSachBai_PostByMaAcc(int MaAcc)
        {
            List<BAI_POST_DTO> bai_Post = new List<BAI_POST_DTO>();
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MAACCOUNT", MaAcc));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndMAACCOUNT", sqlParams);

                bai_Post = ExecuteReaderToList(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
            return bai_Post;
        }
        //Check value
        public static bool CheckBai_PostByMaAcc(int MaAcc)
        {
            // Runs the same procedure as LayDanhSachBai_PostByMaAcc but only tests for at least
            // one row. An account with one post or with fifty both give true.
            bool returnbool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MAACCOUNT", MaAcc));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndMAACCOUNT", sqlParams);

                if (dt.Rows.Count > 0)
                {
                    returnbool = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnbool;
        }
        #endregion
        #region MaPost
        /// <summary>
        /// Returns a list even though MABAIPOST is used as a single key. Callers that expect one
        /// post read the first element and must handle an empty list.
        /// </summary>
        public static List<BAI_POST_DTO> LayDanhSachBai_PostByMaBaiPost(int MaBaiPost)
        {
            List<BAI_POST_DTO> bai_Post = new List<BAI_POST_DTO>();
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MABAIPOST", MaBaiPost));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndMABAIPOST", sqlParams);

                bai_Post = ExecuteReaderToList(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
            return bai_Post;
        }
        //Check value
        public static bool CheckBai_PostByMaBaiPost(int MaBaiPost)
        {
            // Shares its procedure with LayDanhSachBai_PostByMaBaiPost but never builds DTOs.
            bool returnbool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@MABAIPOST", MaBaiPost));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndMABAIPOST", sqlParams);

                // Unlike the account, count and name checks, this one needs exactly one row. Zero
                // rows gives false, and so do two or more rows with the same MABAIPOST.
                if (dt.Rows.Count == 1)
                {
                    returnbool = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnbool;
        }
        #endregion
        #region SoLanBaoCaoSaiPham
        /// <summary>
        /// Selects posts by their exact SOLANBAOCAOSAIPHAM value, as matched inside the procedure.
        /// For example, passing 3 returns whatever rows the procedure matches for 3.
        /// </summary>
        public static List<BAI_POST_DTO> LayDanhSachBai_PostBySoLanBaoCaoSaiPham(int SoLanBaoCaoSaiPham)
        {
            List<BAI_POST_DTO> bai_Post = new List<BAI_POST_DTO>();
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@SOLANBAOCAOSAIPHAM", SoLanBaoCaoSaiPham));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndSOLANBAOCAOSAIPHAM", sqlParams);

                bai_Post = ExecuteReaderToList(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
            return bai_Post;
        }
        
        //Check value
        public static bool CheckhBai_PostBySoLanBaoCaoSaiPham(int SoLanBaoCaoSaiPham)
        {
            // True when at least one post matches the given count.
            bool returnbool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@SOLANBAOCAOSAIPHAM", SoLanBaoCaoSaiPham));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndSOLANBAOCAOSAIPHAM", sqlParams);

                if (dt.Rows.Count > 0)
                {
                    returnbool = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnbool;
        }
        #endregion
        #region TenBaiPost
        /// <summary>
        /// The name is sent as a typed parameter rather than pasted into SQL text, so quotes in
        /// TenBaiPost reach the procedure as data.
        /// </summary>
        public static List<BAI_POST_DTO> LayDanhSachBai_PostByTenBaiPost(string TenBaiPost)
        {
            List<BAI_POST_DTO> bai_Post = new List<BAI_POST_DTO>();
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@TENBAIPOST", TenBaiPost));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndTENBAIPOST", sqlParams);

                bai_Post = ExecuteReaderToList(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
            return bai_Post;
        }
        //Check value
        public static bool CheckBai_PostByTenBaiPost(string TenBaiPost)
        {
            // Uses the same procedure as LayDanhSachBai_PostByTenBaiPost. Any number of matching
            // rows above zero gives true.
            bool returnbool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();

                sqlParams.Add(new SqlParameter("@TENBAIPOST", TenBaiPost));

                DataTable dt = SqlDataAccessHelper.ExecuteQuery("sp_SelectBAI_POSTsByAndTENBAIPOST", sqlParams);

                if (dt.Rows.Count > 0)
                {
                    returnbool = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return returnbool;
        }
        #endregion
        #endregion

        #region UPDATE
        /// <summary>
        /// Sends the same five parameters as Insert_Bai_Post, but to sp_InsertUpdateBAI_POST. The
        /// procedure decides what happens for a MABAIPOST with no existing row. This method only
        /// reports whether exactly one row was affected.
        /// </summary>
        public static bool Update_Bai_PostByMa(BAI_POST_DTO Post)
        {
            bool returnBool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();
                sqlParams.Add(new SqlParameter("@MABAIPOST", Post.Mabaipost));
                sqlParams.Add(new SqlParameter("@MAACCOUNT", Post.Maaccount));
                sqlParams.Add(new SqlParameter("@NOIDUNG", Post.Noidung));
                sqlParams.Add(new SqlParameter("@SOLANBAOCAOSAIPHAM", Post.Solanbaocaosaipham));
                sqlParams.Add(new SqlParameter("@TENBAIPOST", Post.Tenbaipost));
                int nReturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_InsertUpdateBAI_POST", sqlParams);
                
                if (nReturn == 1) returnBool = true;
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
        /// Deletes by MABAIPOST alone. A key with no row affects 0 rows and returns false instead
        /// of throwing.
        /// </summary>
        public static bool Delete_Bai_PostByMa(int Ma)
        {
            bool returnBool = false;
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();
                sqlParams.Add(new SqlParameter("@MABAIPOST", Ma));
                int nReturn = SqlDataAccessHelper.ExecuteNoneQuery("sp_DeleteBAI_POST", sqlParams);

                if (nReturn == 1) returnBool = true;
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
