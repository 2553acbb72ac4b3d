/*
 * HSBState starts its four status fields at 11 instead of 0; PcrTemperature groups three doubles
 * that start at 0. Neither class has any logic.
 */
namespace AS.Hardware.Model
{
    /// <summary>
    /// 混匀吸悬控制器状态
    /// </summary>
    public class HSBState
    {
        public int RunStat=11;

        public byte StopOk = 11;
         
        public byte StepSetOK= 11;

        public byte RunLgStat = 11;

    }
    public class PcrTemperature
    {
        public double LidTemperature = 0;

        public double ModuleTemperature = 0;

        public double FanTemperature = 0;
    }

}
