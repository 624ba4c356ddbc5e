// Stand-in for the instrument layer: the six calls the plug-ins make, answered by simulated
// instruments (one per hardware address > 0, created on first use) instead of real hardware.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using IteVirtualLayer;

public static class IteVirtualLayerClass
{
    static readonly object FLock = new object();
    static readonly Dictionary<int, Device> FlDevices = new Dictionary<int, Device>();

    // A DC channel instrument is addressed with "CHAN n" from its first message on; anything else
    // is the three-phase AC source.
    static Device Find(int iAddress, string sMessage)
    {
        Device device;
        if (iAddress <= 0)
        {
            return null;
        }
        if (!FlDevices.TryGetValue(iAddress, out device))
        {
            bool bDcChannels = sMessage.TrimStart(':').StartsWith("CHAN", StringComparison.OrdinalIgnoreCase);
            FlDevices[iAddress] = device = bDcChannels ? (Device)new DcInstrument() : new AcSource();
        }
        return device;
    }

    // Zero-fills the caller's buffer and copies the ASCII reply to its start (no line end).
    static int Put(byte[] aBuffer, string sReply)
    {
        if (sReply == null)
        {
            return 0;
        }
        Array.Clear(aBuffer, 0, aBuffer.Length);
        byte[] aReply = Encoding.ASCII.GetBytes(sReply);
        Array.Copy(aReply, aBuffer, Math.Min(aReply.Length, aBuffer.Length));
        return 1;
    }

    // An exchange takes about a millisecond, as over the instrument's bus, so that polling
    // loops are paced as they are with real hardware.
    static void Transfer()
    {
        Thread.Sleep(1);
    }

    static int Send(int iAddress, string sMessage)
    {
        Transfer();
        lock (FLock)
        {
            Device device = Find(iAddress, sMessage);
            if (device == null)
            {
                return 0;
            }
            device.Run(sMessage);
            return 1;
        }
    }

    public static int IteDC_WriteCmd(int iAddress, string sCommand)
    {
        return Send(iAddress, sCommand);
    }

    public static ushort IteDC_ReadCmd(int iAddress, string sCommand, byte[] aReply)
    {
        Transfer();
        lock (FLock)
        {
            Device device = Find(iAddress, sCommand);
            return (ushort)(device == null ? 0 : Put(aReply, device.Run(sCommand)));
        }
    }

    public static int ItePow_GetOutputState(int iAddress, byte[] aReply)
    {
        Transfer();
        lock (FLock)
        {
            Device device = Find(iAddress, "");
            return device == null ? 0 : Put(aReply, device.OutputState());
        }
    }

    public static int ItePow_RemoteMode(int iAddress)
    {
        return Send(iAddress, "SYST:REM");
    }

    public static int ItePow_LocalMode(int iAddress)
    {
        return Send(iAddress, "SYST:LOC");
    }

    public static int ItePow_SetFrequency(int iAddress, string sValue)
    {
        return Send(iAddress, "NORM:FREQ " + sValue);
    }
}
