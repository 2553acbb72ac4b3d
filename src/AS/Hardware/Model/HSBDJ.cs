/*
 * Holds three public doubles, which the constructor sets in the order SPDJ, CBTDJ, CBDJ.
 */
namespace AS.Hardware.Model
{
    public class HSBDJ
    {
        public double SPDJ;
        public double CBTDJ;
        public double CBDJ;
        public HSBDJ(double spdj,double cbtdj,double cbdj)
        {
            this.SPDJ = spdj;
            this.CBTDJ = cbtdj;
            this.CBDJ = cbdj;
        }
    }
}
