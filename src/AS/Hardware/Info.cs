/*
 * Builds a plain Info snapshot from a HandWare_Stat's TD record and turns the zero-padded text
 * fields found there into trimmed strings. The string helpers differ in how they treat zero
 * characters: stringFilter stops at the first one, while charToString and bytesToString skip every
 * zero and keep what follows.
 */
using static AS.Hardware.MAgreement_AS203;
using System;
using System.Collections.Generic;
using System.Text;

namespace AS.Hardware
{
    public class Info
    {
        public string Id;

        public string Name;
        public bool IsOnline;
        public bool SelfChecked;
        public string Version;
        public bool Format;
        public string Date;

        /// <summary>
        /// Name, Version and Date go through stringFilter, so everything after the first zero char
        /// is cut off; Id is copied as is.
        /// </summary>
        internal static Info FromHardware(HandWare_Stat hardware)
        {
            return new Info {
                Id = hardware.TD.m_ID,
                Name = stringFilter(hardware.TD.m_Nickname),
                IsOnline = hardware.TD.m_Online != 0,
                SelfChecked = hardware.TD.m_Auto_Check,
                Version = stringFilter(hardware.TD.m_VER),
                Date = stringFilter(hardware.TD.m_Hand_YYMMDD),
                Format = hardware.TD.m_Format
            };
        }
        public static string GetId(HandWare_Stat hardware) {
            return hardware.TD.m_ID;
        }
        public static string GetName(HandWare_Stat hardware)
        {
            // A null hardware gives an empty name and a console line instead of an exception;
            // GetId has no such check.
            if (hardware != null)
            {
                return stringFilter(hardware.TD.m_Nickname);
            }
            else
            {
                Console.WriteLine("Filter: null !!!!!!!!!!");
                return "";
            }
        }

        /// <summary>
        /// Drops every zero byte wherever it sits, then decodes the rest as ASCII and trims, so
        /// {0x41, 0, 0x42} gives "AB".
        /// </summary>
        public static string bytesToString(byte[] bytes)
        {
            List<byte> bytes1 = new List<byte>();
            
            for(int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] != 0)
                {
                    bytes1.Add(bytes[i]);
                }
            }
            return Encoding.ASCII.GetString(bytes1.ToArray())?.Trim();
        }
        private static string charToString(char[] chars)
        {
            string str = "";
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] != 0)
                {
                    str = str + chars[i].ToString();
                }
            }
            return str?.Trim();
        }
        
        /// <summary>
        /// Cuts at the first zero char, so "AB\0CD" gives "AB" where charToString would give
        /// "ABCD".
        /// </summary>
        private static string stringFilter(string chars)
        {
            string str = "";
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] != 0)
                {
                    str = str + chars[i].ToString();
                }
                else
                {
                    break;
                }
            }
            return str?.Trim();
        }
    }
}
