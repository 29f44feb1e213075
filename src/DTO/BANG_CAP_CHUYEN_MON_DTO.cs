/*
 * Settable pair of an int Mabangcap and a string Tenbangcap, with no logic.
 */
namespace DTO
{
    public class BANG_CAP_CHUYEN_MON_DTO
    {
        public int Mabangcap { get; set; }
        public string Tenbangcap { get; set; }
    }
}
