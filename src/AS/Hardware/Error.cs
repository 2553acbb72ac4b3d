/*
 * Plain record for one hardware error entry: board name, numeric code, level (LEVEL_NORMAL or
 * LEVEL_SERIES), a flag and English and Chinese texts, all set by the constructor.
 */
namespace AS.Hardware
{
    class Error
    {
        public const int LEVEL_NORMAL = 0;
        public const int LEVEL_SERIES = 1;

        public string Hardware;
        public string En;
        public string Zh;
        public ulong Code;

        public string Flag;

        public int Level;

        public Error(string hardware,ulong code, int level, string flag, string en, string zh)
        {
            this.Hardware = hardware;

            this.Code = code;

            this.Level = level;

            this.Flag = flag;

            this.En = en;

            this.Zh = zh;
        }
    }
}
