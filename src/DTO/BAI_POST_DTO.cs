/*
 * Settable holder of three ints and two strings with no logic; unset ints read 0 and unset strings
 * null.
 */
namespace DTO
{
    public class BAI_POST_DTO
    {
        public int Maaccount { get; set; }
        public int Mabaipost { get; set; }
        public int Solanbaocaosaipham { get; set; }
        public string Tenbaipost { get; set; }
        public string Noidung { get; set; }
    }
}
