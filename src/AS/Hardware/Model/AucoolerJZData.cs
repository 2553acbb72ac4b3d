/*
 * Mutable holder for one byte and three double values, with no logic.
 */
using AS.Hardware;

namespace AS.Hardware.Model
{
    public class AucoolerJZData
    {
        public byte jzd;

        public double temp5;

        public double temp40;

        public double temp100;
    }
}
