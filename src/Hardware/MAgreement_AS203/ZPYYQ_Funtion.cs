/*
 * Keeps a process-wide table that maps a UInt32 code to a small description record, in the same
 * shape as the PCR heater table.
 */
using System;
using System.Collections.Generic;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        public static partial class ZPYYQ_Funtion
        {

            /// <summary>
            /// One static instance, reached through the getter below, which hands out the live
            /// dictionary so callers edit it directly.
            /// </summary>
            private static Dictionary<UInt32, ZpYYQ_Cmp_Name> CodeToZpYYQHardwareInfoList = new Dictionary<UInt32, ZpYYQ_Cmp_Name>();

            public static Dictionary<UInt32, ZpYYQ_Cmp_Name> CodeToZpYYQHardwareInfo { get => CodeToZpYYQHardwareInfoList; }



            /// <summary>
            /// Struct, so entries read from the dictionary are copies, and changes must be written
            /// back under the key.
            /// </summary>
            public struct ZpYYQ_Cmp_Name
            {
                public uint ZpYYQ_Idx { get; set; }
                public string SoftUseName { get; set; }
                public string backinfo { get; set; }
                public string Spic_Name { get; set; }

                public ZpYYQ_Cmp_Name(uint _ZpYYQ_Idx, string SoftUseName, string backinfo, string spic_name)
                {
                    ZpYYQ_Idx = _ZpYYQ_Idx;
                    this.SoftUseName = SoftUseName;
                    this.backinfo = backinfo;
                    Spic_Name = spic_name;
                }
            }
        }


    }
}
