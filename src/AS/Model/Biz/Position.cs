namespace AS.Model.Biz
{
    /// <summary>
    /// 枪头的位置
    /// tip为1~64
    /// 
    /// 局部坐标为   1~96
    ///              A1 A2 A3 A4 A5 A6 A7 A8
    ///   1 2 ...    B1 B2 B3 B4 B5 B6 B7 B8
    ///   9 10...    C1 C2 C3 C4 C5 C6 C7 C8
    ///   17 18 ..   D1 D2 D3 D4 D5 D6 D7 D8
    ///   25 26 ..   E1 E2 E3 E4 E5 E6 E7 E8
    ///   33 34      F1 F2 F3 F4 F5 F6 F7 F8
    ///   41 42      G1 G2 G3 G4 G5 G6 G7 G8
    ///   49 50      H1 H2 H3 H4 H5 H6 H7 H8
    ///   57 58      I1 I2 I3 I4 I5 I6 I7 I8
    ///   65 66      J1 J2 J3 J4 J5 J6 J7 J8
    ///   73 74      K1 K2 K3 K4 K5 K6 K7 K8
    ///   81 82      L1 L2 L3 L4 L5 L6 L7 L8
    /// </summary>
    public class Position
    {
        /// <summary>
        /// Plain public fields with no attributes. Newtonsoft still serializes them under their own
        /// names, i and j.
        /// </summary>
        public int i;

        public int j;
    }
}
