/*
 * Looks up hardware fault descriptions from a fixed table built once in the static constructor.
 * Each entry pairs a hardware-name prefix with a single-bit error mask, a level, a code flag and
 * English and Chinese text. ParseError scans the whole table for one ErrorInfo and collects every
 * entry whose prefix matches the hardware name and whose bit is set in the reported code. It
 * writes the joined English and Chinese descriptions, and when a level-1 fault is found it raises
 * the level and turns the status light red.
 */
using AS.Hardware.Model;
using System;
using System.Collections.Generic;

namespace AS.Hardware
{
    public class ErrorcodeParser
    {
        /// <summary>
        /// Every ParseError call reads this list, and only the static constructor fills it, so
        /// lookups see a fixed list in insertion order; that order is also the order of the joined
        /// descriptions.
        /// </summary>
        private static List<Error> errors;

        static ErrorcodeParser() {
            errors = new List<Error>();
            // The same thirteen masks are added three times, once each for the X1, Y1 and Z1
            // prefixes, so those three share one code table.
            for(int i = 0; i < 3; i++)
            {
                string hardware = "X1";
                if (i == 1) { hardware = "Y1"; }
                if (i == 2) { hardware = "Z1"; }
                errors.Add(new Error(hardware, 1, 0, "E109", "Overtemperature pre-warning.", "电机驱动IC温度预警"));
                errors.Add(new Error(hardware, 2, 0, "E119", "Overtemperature.", "电机驱动IC温度报警"));
                errors.Add(new Error(hardware, 4, 1, "E107", "Short circuit in motor.", "电机短路报警"));
                errors.Add(new Error(hardware, 32, 1, "E413", "Failed to leave zero.", "电机回零失败（移出）"));
                errors.Add(new Error(hardware, 64, 1, "E114", "Failed to move to destination.", "电机无法移动到目标位置"));
                errors.Add(new Error(hardware, 128, 1, "E403", "Failed to return zero.", "电机回零失败"));
                errors.Add(new Error(hardware, 256, 1, "E713", "Memory is damaged.", "存贮芯片损坏"));
                errors.Add(new Error(hardware, 512, 0, "E723", "Motor data is lost.", "电机参数丢失"));
                errors.Add(new Error(hardware, 1024, 1, "E733", "Motor data error.", "电机参数错误"));
                errors.Add(new Error(hardware, 2048, 1, "E743", "Calibration data is lost.", "校准参数丢失"));
                errors.Add(new Error(hardware, 4096, 1, "E753", "Calibration data error.", "校准参数错误"));
                errors.Add(new Error(hardware, 524288, 1, "E134", "Steps lost.", "电机堵转（失步）报警"));
                errors.Add(new Error(hardware, 16384, 1, "E801", "UART communication error.", "串口通信故障"));
            }
            
            errors.Add(new Error("YYQ", 1, 0, "E109", "Overtemperature pre-warning.", "电机驱动IC温度预警"));
            errors.Add(new Error("YYQ", 2, 0, "E119", "Overtemperature.", "电机驱动IC温度报警"));
            errors.Add(new Error("YYQ", 4, 1, "E107", "Short circuit in motor.", "电机短路报警"));
            errors.Add(new Error("YYQ", 256, 1, "E713", "Memory is damaged.", "存贮芯片损坏"));
            errors.Add(new Error("YYQ", 512, 0, "E723", "Motor data is lost.", "电机参数丢失"));
            errors.Add(new Error("YYQ", 1024, 1, "E733", "Motor data error.", "电机参数错误"));
            errors.Add(new Error("YYQ", 2048, 1, "E743", "Calibration data is lost.", "校准参数丢失"));
            errors.Add(new Error("YYQ", 4096, 1, "E753", "Calibration data error.", "校准参数错误"));
            
            errors.Add(new Error("FZB", 1, 0, "E109", "Overtemperature pre-warning.", "电机驱动IC温度预警"));
            errors.Add(new Error("FZB", 2, 0, "E119", "Overtemperature.", "电机驱动IC温度报警"));
            errors.Add(new Error("FZB", 4, 1, "E107", "Short circuit in motor.", "电机短路报警"));
            errors.Add(new Error("FZB", 256, 1, "E703", "Memory is damaged.", "存贮芯片损坏"));
            errors.Add(new Error("FZB", 64, 1, "E401", "Heating drawer is not in position.", "磁力架电机未到光耦"));
            errors.Add(new Error("FZB", 32, 1, "E521", "Emergency switch is on.", "急停开关按下"));

            errors.Add(new Error("AUCOOLER", 1, 1, "E001", "Temperature sensor open circuit.", "温度传感器开路"));
            errors.Add(new Error("AUCOOLER", 2, 1, "E006", "Temperature sensor short circuit.", "温度传感器短路"));
            errors.Add(new Error("AUCOOLER", 4, 1, "E005", "Temperature sensor overtemperature.", "温度传感器超温"));
            errors.Add(new Error("AUCOOLER", 64, 1, "E703", "Memory is damaged.", "贮存IC损坏"));
        }
        public static void ParseError(ErrorInfo errorInfo)
        {
            List<string> descEn = new List<string>();
            List<string> descZh = new List<string>();

            foreach (Error err in errors) {
                // The hardware name is upper-cased before a prefix match, so "y1" and "Y1-extra"
                // both pick up the Y1 entries.
                if (errorInfo.Hardware.ToUpper().StartsWith(err.Hardware))
                {
                    // Every mask is a single bit, so one code can match several entries:
                    // HardErrorCode 6 passes both the 2 (E119) and 4 (E107) entries, and both
                    // texts are added.
                    if ((errorInfo.HardErrorCode & err.Code) == err.Code)
                    {
                        // The level only goes from 0 to 1, so the red light is requested at most
                        // once per call, on a background task so the scan does not wait on it; an
                        // ErrorInfo already at level 1 triggers no light.
                        if (err.Level == 1 && errorInfo.Level == 0) {
                            errorInfo.Level = err.Level;
                            System.Threading.Tasks.Task.Run(() => {
                                Bridge.Instance.LightStatus(Bridge.LightColor.Red);
                            });
                        }
                        descEn.Add(errorInfo.Hardware + " " + err.Flag + ": " + err.En);
                        descZh.Add(errorInfo.Hardware + " " + err.Flag + ": " + err.Zh);
                    }
                }
            }
            // When nothing matched, the descriptions already on errorInfo are left as they were;
            // otherwise the entries are joined with "|".
            if (descEn.Count > 0)
            {
                errorInfo.descZh = string.Join("|", descZh);
                errorInfo.descEn = string.Join("|", descEn);
            }
        }
    }
}
