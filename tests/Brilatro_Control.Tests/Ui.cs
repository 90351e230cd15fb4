using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Brilatro_Control;
using Quamevel;
using Xunit;

// Every test shares the program's files beside this exe and the one stand-in chip: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    public static readonly string Dir = Path.GetDirectoryName(Application.ExecutablePath);
    public static readonly string Cfg = Path.Combine(Dir, "ConfigFiles", "Brilatro_Control.cfg");

    // Runs body on an STA thread with a shown mainForm that starts from the shipped settings file
    // (or, with fresh false, from the one the last form saved), and closes the form after it.
    public static void WithForm(Action<mainForm> body, bool fresh = true)
    {
        if (fresh)
            File.Copy(Path.Combine(Dir, "start.cfg"), Cfg, true);
        Exception error = null;
        Thread t = new Thread(() =>
        {
            mainForm f = null;
            try
            {
                f = new mainForm();
                f.Show();
                Pump(50);
                body(f);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            finally
            {
                if (f != null && !f.IsDisposed)
                    f.Close();
            }
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        Assert.True(t.Join(60000), "the window did not return (a message box?)");
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
    }

    // A Device as another caller of Quamevel sets it up: register map, adapter opened, pins set.
    public static void WithDevice(Action<Device> body)
    {
        Device d = new Device();
        try
        {
            d.defRegMap();
            d.usbIfce.openFTDI();
            d.Reset();
            body(d);
        }
        finally
        {
            d.CleanUp();
        }
    }

    public static T Get<T>(Form f, string name) where T : Control
    {
        return (T)f.Controls.Find(name, true)[0];
    }

    public static ToolStripMenuItem Menu(Form f, string top, string item)
    {
        return (ToolStripMenuItem)((ToolStripMenuItem)f.MainMenuStrip.Items[top]).DropDownItems[item];
    }

    public static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    // What the chip holds at addr, read back over the SPI lines.
    public static int Chip(Device d, int addr)
    {
        return d.usbIfce.ReadFromDev(ref d.ateLog, addr);
    }

    public static int Reg(mainForm f, int addr)
    {
        return f.dev_Brilatro.reg_group[0][addr].Value;
    }

    public static string Saved()
    {
        return File.ReadAllText(Cfg);
    }
}
