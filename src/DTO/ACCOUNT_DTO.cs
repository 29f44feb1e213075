/*
 * Settable account holder that Program passes to ACCOUNT_DAO.InsertAccount and gets back from
 * LayDanhSachAccount.
 */
namespace DTO
{
    public class ACCOUNT_DTO
    {
        public int Ma_Account { get; set; }
        public int Ma_Congty { get; set; }
        public int Ma_Loai_Accout { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int Active { get; set; }
    }
}
