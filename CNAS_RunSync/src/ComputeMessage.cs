/*
 * Returns the MAC address of the first interface, in the order the system lists them, that is not
 * loopback and has a six-byte address that is not all zero. The address is written as hex pairs
 * joined by dashes.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace CnasSynchronousCommon
{
    /// <summary>
    /// 本机信息
    /// </summary>
    public static class ComputeMessage
    {
        /// <summary>
        /// 本机第一个网卡的MAC地址(如 00-1A-2B-3C-4D-5E)；失败时返回""，原因写入strErrorMsg
        /// </summary>
        public static string getLocalMac(ref string strErrorMsg)
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] bytes = ni.GetPhysicalAddress().GetAddressBytes();
                    // Skipping all-zero addresses drops interfaces that report no hardware
                    // address. An interface that is down still counts.
                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && bytes.Length == 6 && bytes.Any(b => b != 0))
                        return string.Join("-", bytes.Select(b => b.ToString("X2")));
                }
                // Both failure paths return "" with the reason in strErrorMsg. Success leaves
                // strErrorMsg as it was.
                strErrorMsg = "未能获取本机MAC地址。";
            }
            catch (Exception ex)
            {
                strErrorMsg = "获取本机MAC地址出错：" + ex.Message;
            }
            return "";
        }
    }
}
