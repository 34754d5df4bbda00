/*
 * Holds eight contact slots as parallel arrays sharing index 0 to 7 (bus type, address, polarity),
 * plus a module number and eight nullable flags.
 */
namespace TELNOTEC
{
    public class ContactSet
    {
        public ContactSet()
        {
            Bus = new BUS_t [8];
            Addr = new int [8];  
            Pol = new char [8];  

            // Every slot starts as BUS_t.none, while addresses start at 0 and polarities at '\0'
            // from array defaults.
            for (int i = 0; i < 8; i++)
                Bus[i] = BUS_t.none;
        }
        public enum BUS_t
        {
            none = 0,
            TT = 1,
            s88 = 2,
            lnet = 3,
            FB = 4,
            RS = 5,
            RC = 6
        }
        public int Mod { get; set; }
        public BUS_t[] Bus { get; set; }
        public int[] Addr { get; set; }
        public char[] Pol { get; set; }
        public bool? Bit0 { get; set; }
        public bool? Bit1 { get; set; }
        public bool? Bit2 { get; set; }
        public bool? Bit3 { get; set; }
        public bool? Bit4 { get; set; }
        public bool? Bit5 { get; set; }
        public bool? Bit6 { get; set; }
        public bool? Bit7 { get; set; }
    }
}
