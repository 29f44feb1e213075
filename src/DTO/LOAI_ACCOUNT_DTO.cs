/*
 * Account type holder that Program fills for LOAI_ACCOUNT_DAO.InsertLoaiAccount.
 */
namespace DTO
{
    public class LOAI_ACCOUNT_DTO
    {
        public int Ma { get; set; }
        public string TenLoaiAcc { get; set; }
    }
}
