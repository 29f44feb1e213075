/*
 * Settable pair of an int Macapbac and a string Loaicapbac, with no logic.
 */
namespace DTO
{
    public class CAP_BAC_DTO
    {
        public int Macapbac { get; set; }
        public string Loaicapbac { get; set; }
    }
}
