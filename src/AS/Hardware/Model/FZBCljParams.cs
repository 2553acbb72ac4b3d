/*
 * Mutable field holder: a double XingCheng plus int Speed and AccSpeed.
 */
namespace AS.Hardware.Model
{
    public class FZBCljParams
    {
        public double XingCheng;

        public int Speed;
        public int AccSpeed;
    }
}
