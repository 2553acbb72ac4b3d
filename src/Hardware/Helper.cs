/*
 * Stores calibration points on the device through Bridge as fixed-width digit records and reads
 * them back. It also estimates a total time for an HSB step from device motor speeds and step
 * parameters, and it solves tapered-vessel geometry for a liquid height. SaveCalibrationData
 * writes 15 points as five 48-character records into consecutive slots starting at no.
 * GetCalirationData reads slots 10–14, or 15–19 when type is 1, so a save starting at 10 or 15
 * matches those reads. The four height methods first fill a straight section of cross-section s,
 * then solve the taper's volume formula for the rest, and return 0 when the result exceeds the
 * available depth D - Realheight.
 */
using AS.Hardware.Model;
using System;
using System.Collections.Generic;

namespace AS.Hardware
{
    public class Helper
    {
        public static void SaveCalibrationData(List<CalibrationData> data, int no)
        {
            // The record layout depends on this count: 15 points at 16 characters each fill
            // exactly five 48-character records.
            if (data.Count != 15) throw new Exception("必须传入15组数据");
            List<string> datas = new List<string>();
            string tmpStr = null;
            for (int i=0; i < data.Count; i++)
            {
                // Each field is zero-padded to four characters, so X=12 becomes "0012". A point
                // takes 16 characters as X, Y, Z, M.
                tmpStr += data[i].X.ToString().PadLeft(4, '0');
                tmpStr += data[i].Y.ToString().PadLeft(4, '0');
                tmpStr += data[i].Z.ToString().PadLeft(4, '0');
                tmpStr += data[i].M.ToString().PadLeft(4, '0');
                // After every third point the buffer reaches 48 characters and becomes one record.
                // With 15 points of up to four digits each, the buffer is empty when the loop
                // ends.
                if(tmpStr.Length == 48)
                {
                    datas.Add(tmpStr);
                    tmpStr = null;
                }
            }
            if (!string.IsNullOrEmpty(tmpStr)) {
                datas.Add(tmpStr);
            }

            // The records go to slots no, no+1, and so on. Saving at no=10 fills slots 10–14.
            ushort realNo = (ushort)no;
            foreach (string str in datas)
            {
                Debug.Log(str, true);
                ExecResult result = Bridge.Instance.SaveData(realNo, str);
                Debug.Log("save " + realNo.ToString() + " :" + result.ToString(), true);
                // The method stops at the first failed slot. Slots written before the failure keep
                // the new data.
                if (!result.IsSuccess())
                {
                    throw new Exception("保存数据失败: " + result.Message);
                }
                realNo++;
            }
        }

        public static List<CalibrationData> GetCalirationData(int type)
        {
            List<CalibrationData> result = new List<CalibrationData>();

            // Five slots are read in either case: 10–14 by default, or 15–19 when type is 1.
            ushort noSt = 10;
            if (type == 1)
            {
                noSt = 15;
            }
            for (ushort noO=noSt; noO <= 4+noSt; noO++)
            {
                ExecResult ret = Bridge.Instance.GetData(noO);
                if (!ret.IsSuccess())
                {
                    throw new Exception("读取数据失败: " + ret.Message);
                }
                string str = ret.Data;
                // Every slot must hold exactly three 16-character points. Any other length aborts
                // the whole read.
                if (str.Length != 48) {
                    throw new Exception("数据错误，长度不为48: " + ret.Data);
                }
                // The 48-character string is consumed 16 characters at a time, giving three points
                // per slot.
                while(str.Length > 0)
                {
                    string tmp = str.Substring(0, 16);
                    
                    str = str.Substring(16);
                    try
                    {
                        CalibrationData data = new CalibrationData(
                            Convert.ToInt32(tmp.Substring(0, 4)),
                            Convert.ToInt32(tmp.Substring(4, 4)),
                            Convert.ToInt32(tmp.Substring(8, 4)),
                            Convert.ToInt32(tmp.Substring(12, 4))
                            );

                        result.Add(data);
                    }catch(Exception e)
                    {
                        // A point whose digits fail to parse is logged and dropped. The returned
                        // list can therefore hold fewer than 15 points.
                        Debug.Log("解析校准数据失败: " + e.Message, true);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the estimate as a sum of fixed 0.5 allowances, travel distances divided by motor
        /// speeds, and the caller's own durations. The fractional part is cut off on return.
        /// </summary>
        public static int HSBCountTime(byte holePosition, ushort volumeHeight, ushort mixTime, byte mixSpeed, byte mixRange, byte mixPosition, byte xcSgementNumber, ushort xcSegmentTime, ushort xcLiquidTime, byte cycleNumber, byte xcSpeed, byte xcPosition, byte airingPosition, ushort airingTime)
        {
            double total = 0;
            HSBSpeed hSBSpeed = null;
            try
            {
                hSBSpeed = Bridge.Instance.HSBGetSpeed();
            }catch(Exception)
            {
                // -999 marks that the speeds could not be read, so callers can tell it apart from
                // a real total.
                return -999;
            }
            double MCZDHeight = 200;

            //计算针头到核酸孔的时间
            total += 0.5;
            // The speed must be at least 1 before it is used as a divisor. Below that, a flat 0.5
            // per hole position is added.
            if (hSBSpeed.SPDJ >= 1)
            {
                total += (holePosition * 10) / hSBSpeed.SPDJ;
            }
            else
            {
                total += holePosition * 0.5;
            }
            total += 0.5;


            //计算混匀时间
            if (mixTime > 0)
            {
                if (hSBSpeed.CBTDJ >= 1)
                {
                    // volumeHeight * mixPosition / 100 is integer arithmetic, so the fraction is
                    // dropped. For volumeHeight 50 and mixPosition 30, the mix point is 15, which
                    // gives a bottom distance of 85 and a top distance of 35.
                    double DistanceToBottom = 100 - (volumeHeight * mixPosition) / 100;
                    double DistanceToTop = volumeHeight - (volumeHeight * mixPosition) / 100;
                    double time = (DistanceToBottom + DistanceToTop) / hSBSpeed.CBTDJ;
                    total += Math.Abs(time);
                }
                else
                {
                    total += 3;
                }
                total += 0.5;

                total += mixTime;
            }


            //计算吹吸时间
            if (xcSegmentTime > 0)
            {
                // When mixing ran first, the extra MCZDHeight of 200 is added to the descent
                // distance.
                double DistanceToLiquid = 100 - volumeHeight;
                if(mixTime > 0)
                {
                    DistanceToLiquid += MCZDHeight;
                }
                double timeDown = 3;
                if (hSBSpeed.CBDJ >= 1)
                {
                    timeDown = DistanceToLiquid / hSBSpeed.CBDJ;
                }
                timeDown += 0.5;
                total += timeDown;
                //吸液时间
                total += (xcLiquidTime + xcSgementNumber * xcSegmentTime) * cycleNumber;
                // Uses 100.0 so the fraction is kept. For volumeHeight 50 and xcPosition 40, the
                // distance is 30. At xcSpeed 10 that adds 6 per cycle, plus 5/10 = 0.5.
                double distanceAir = Math.Abs(volumeHeight - volumeHeight * xcPosition / 100.0);
                if (xcSpeed > 0)
                {
                    total += (distanceAir / xcSpeed) * 2 * cycleNumber;
                    total += 5.0 / xcSpeed;
                }
                total += 0.5;
            }

            //计算到通风孔传递
            total += 0.5;

            //计算通风孔时间
            total += airingTime;

            //计算返回时间
            total += 0.5;

            return (int)total;
        }

        /// <summary>
        /// r1 is the radius of a circle with area s. R is the extra height that extends the taper,
        /// from radius r1 down to r2 over height b, to a point. For example, r1=4, r2=2 and b=10
        /// give R=10.
        /// </summary>
        public static double GetCaltHeight(double D, double Realheight, double b, double s, double V, double r2 = 0)
        {
            double a = 0;

            double r1 = Math.Pow(s / Math.PI, 0.5);
            // The equal case must also be rejected, because r1 - r2 is the divisor in the next
            // line.
            if(r1<= r2)
            {
                throw new Exception("参数错误,顶部圆半径小于底部圆半径");
            }
            double R = r2 * b / (r1 - r2);
            if (D-Realheight >= b)
            {
                // h1 is the straight part of the available depth. For D=50, Realheight=10, b=10,
                // s=20 and V=300: h1=30, and 600 ≥ 300 gives a=15.
                double h1 = D - Realheight - b;
                if (s* h1 >= V)
                {
                    a = V/s;
                }
                else
                {
                    double v1 = (s * h1);
                    double v2 = V - v1;
                    // The leftover volume v2 fills the taper from its wide end. The unfilled cone
                    // height delta solves s·((b+R)³ − delta³)/(3(b+R)²) = v2.
                    double delta = Math.Pow((b + R), 3.0) - 3 * v2 * (b+R) *(b + R) / s; 
                    if(delta < 0)
                    {
                        // A negative cube means v2 exceeds the taper's volume.
                        return 0;
                    }
                    delta = Math.Pow(delta, 1.0 / 3);
                    
                    // The result is the straight height plus the filled part of the extended cone,
                    // (b + R) − delta.
                    a = h1 + b - delta + R;
                }
            }
            else
            {
                // When the depth is shorter than b, only part of the taper is available. Its
                // radius is scaled linearly from r1 over b.
                double H = D - Realheight + R;
                double R2 = H*r1 / b;
                double delta = Math.Pow(H, 3.0) - 3*V* H *H/ (Math.PI * R2*R2);
                if (delta < 0)
                {
                    return 0;
                }
                delta = Math.Pow(delta, 1.0 / 3);

                a = H - delta;
            }
            // Any result deeper than the available depth is reported as 0.
            if (a > D - Realheight)
            {
                a = 0;
            }
            return a;
        }

        public static double GetCaltHeightTriangle(double D, double Realheight, double b, double s, double V)
        {
            double a = 0;

            // V0 is the volume of a taper of height b whose cross-section shrinks linearly to a
            // line, so the volume scales with the square of the height.
            double V0 = 0.5*s*b;
            if (D - Realheight >= b)
            {
                double h1 = D - Realheight - b;
                if (s * h1 >= V)
                {
                    a = V / s;
                }
                else
                {
                    double v1 = (s * h1);
                    double v2 = V - v1;
                    if(v2 > V0)
                    {
                        return 0;
                    }
                    // The unfilled height c satisfies V0·(1 − (c/b)²) = v2. For b=10 and V0=100,
                    // v2=75 gives c=5.
                    double c = b * Math.Sqrt(1 - v2 / V0);
                    a = h1 + b - c ;
                }
            }
            else
            {
                double h = D - Realheight;
                // V1 is the capacity of the shortened taper. The volume scales as (h/b)².
                double V1 = V0 * Math.Pow(h / b, 2);
                if (V > V1)
                {
                    return 0;
                }
                double c = h * Math.Sqrt(1 - V / V1);
                if(c < 0)
                {
                    return 0;
                }
                a = h - c;
            }
            if (a > D - Realheight)
            {
                a = 0;
            }
            return a;
        }

        public static double GetCaltHeightCircle(double D, double Realheight, double b, double s, double V)
        {
            double a = 0;

            double r = Math.Pow(s / Math.PI, 0.5);
            if (D - Realheight >= b)
            {
                double h1 = D - Realheight - b;
                if (s * h1 >= V)
                {
                    a = V / s;
                }
                else
                {
                    double v1 = (s * h1);
                    double v2 = V - v1;
                    // The taper is a cone with height b and base area π·r² = s. The unfilled tip
                    // height c comes from the cube of b minus three times v2·b²/s.
                    double c = Math.Pow(b, 3.0) - 3 * v2 * b * b / (Math.PI * r * r);
                    if(c < 0)
                    {
                        return 0;
                    }
                    c = Math.Pow(c, 1.0 / 3);

                    a = h1 + b - c;
                }
            }
            else
            {
                double h = D - Realheight;
                // The cone's radius is scaled down to the shorter height h.
                double R = h * r / b;
                double delta = Math.Pow(h, 3.0) - 3 * V * h * h / (Math.PI * R * R);
                if (delta < 0)
                {
                    return 0;
                }
                delta = Math.Pow(delta, 1.0 / 3);

                a = h - delta;
            }
            if (a > D - Realheight)
            {
                a = 0;
            }
            return a;
        }

        /// <summary>
        /// Uses the same method as GetCaltHeightCircle, except that the full-depth branch divides
        /// by s directly instead of by π·r².
        /// </summary>
        public static double GetCaltHeight1(double D, double Realheight, double b, double s, double V)
        {
            double a = 0; 

            if (D - Realheight >= b)
            {
                double h1 = D - Realheight - b;
                if (s * h1 >= V)
                {
                    a = V / s;
                }
                else
                {
                    double v1 = (s * h1);
                    double v2 = V - v1;
                    if(v2 <= 0)
                    {
                        return 0;
                    }
                    double delta = Math.Pow(b, 3.0) - 3 * v2 * b * b / s;
                    delta = Math.Pow(delta, 1.0 / 3);
                    a = h1 + b - delta;
                }
            }
            else
            {
                double r1 = Math.Pow(s / Math.PI, 0.5);
                double h = D - Realheight;
                double R = h * r1 / b;
                double delta = Math.Pow(h, 3.0) - 3 * V * h * h / (Math.PI * R * R);
                delta = Math.Pow(delta, 1.0 / 3);

                a = h - delta;
            }
            if (a > D - Realheight)
            {
                a = 0;
            }
            return a;
        }

    }
}
