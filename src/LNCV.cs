/*
 * Plain data records keyed by product and module numbers: a booster's current and temperature
 * readings, and one CV number with its value.
 */
namespace TELNOTEC
{
    public class Booster
    {
        public int Product { get; set; }
        public int Module { get; set; }
        public decimal Current { get; set; }
        public decimal Temperature { get; set; }
    }
    public class LNCV
    {
        public int Product { get; set; }
        public int Module { get; set; }
        public int CV { get; set; }
        public int Value { get; set; }
    }
}
