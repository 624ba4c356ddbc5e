// Stand-in for the instrument layer: the six calls the plug-ins make, answered by simulated
// instruments (one per hardware address > 0, created on first use) instead of real hardware.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using IteVirtualLayer;

public static class IteVirtualLayerClass
{
    static readonly object sync = new object();
    static readonly Dictionary<int, Device> devices = new Dictionary<int, Device>();

    // A DC channel instrument is addressed with "CHAN n" from its first message on; anything else
    // is the three-phase AC source.
    static Device Find(int addr, string msg)
    {
        Device d;
        if (addr <= 0)
        {
            return null;
        }
        if (!devices.TryGetValue(addr, out d))
        {
            bool dc = msg.TrimStart(':').StartsWith("CHAN", StringComparison.OrdinalIgnoreCase);
            devices[addr] = d = dc ? (Device)new DcInstrument() : new AcSource();
        }
        return d;
    }

    // Zero-fills the caller's buffer and copies the ASCII reply to its start (no line end).
    static int Put(byte[] buf, string reply)
    {
        if (reply == null)
        {
            return 0;
        }
        Array.Clear(buf, 0, buf.Length);
        byte[] b = Encoding.ASCII.GetBytes(reply);
        Array.Copy(b, buf, Math.Min(b.Length, buf.Length));
        return 1;
    }

    // An exchange takes about a millisecond, as over the instrument's bus, so that polling
    // loops are paced as they are with real hardware.
    static void Transfer()
    {
        Thread.Sleep(1);
    }

    static int Send(int addr, string msg)
    {
        Transfer();
        lock (sync)
        {
            Device d = Find(addr, msg);
            if (d == null)
            {
                return 0;
            }
            d.Run(msg);
            return 1;
        }
    }

    public static int IteDC_WriteCmd(int addr, string cmd)
    {
        return Send(addr, cmd);
    }

    public static ushort IteDC_ReadCmd(int addr, string cmd, byte[] reply)
    {
        Transfer();
        lock (sync)
        {
            Device d = Find(addr, cmd);
            return (ushort)(d == null ? 0 : Put(reply, d.Run(cmd)));
        }
    }

    public static int ItePow_GetOutputState(int addr, byte[] reply)
    {
        Transfer();
        lock (sync)
        {
            Device d = Find(addr, "");
            return d == null ? 0 : Put(reply, d.OutputState());
        }
    }

    public static int ItePow_RemoteMode(int addr)
    {
        return Send(addr, "SYST:REM");
    }

    public static int ItePow_LocalMode(int addr)
    {
        return Send(addr, "SYST:LOC");
    }

    public static int ItePow_SetFrequency(int addr, string value)
    {
        return Send(addr, "NORM:FREQ " + value);
    }
}
