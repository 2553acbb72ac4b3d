using AS.Model;
using System.Collections.Generic;

namespace AS.Utils
{
    /// <summary>
    /// 从 U 盘读到、等待导入的数据
    /// </summary>
    public class GlobalData
    {
        public static List<Protocol> Protocols;

        public static List<Labware> Labwares;

        public static List<User> Users;

        /// <summary>
        /// 导出报告的路径
        /// </summary>
        public static string PdfPath;
    }
}
