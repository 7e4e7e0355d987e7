using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program reads the process-wide current directory: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiteRen.Tests
{
    /// <summary>
    /// The real MiteRen form, started as the program starts it, in a temporary install folder that
    /// is the current directory, with stubs/ first on PATH. Controls are reached by their field names.
    /// </summary>
    sealed class FormHarness : IDisposable
    {
        public static readonly string Stubs = FindStubs();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "miteren-tests", Guid.NewGuid().ToString("N"));
        public MiteRen Form;

        static FormHarness()
        {
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <param name="driver">registers the CH340 driver, so that showing the form brings no prompt</param>
        public FormHarness(bool driver = true)
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            if (driver)
                Plug("Win32_SystemDriver", "CH341SER_A64", "Name=CH341SER_A64");
        }

        static string FindStubs()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, "stubs", "board")))
                    return Path.Combine(dir.FullName, "stubs");
            throw new DirectoryNotFoundException("stubs/ not found above the test assembly");
        }

        /// <summary>Writes a WMI instance for the stand-in, whole at once as a poll may read it.</summary>
        public string Plug(string wmiClass, string instance, string properties)
        {
            string path = Path.Combine(Dir, "wmi", wmiClass, instance);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path + ".tmp", properties + "\n");
            File.Move(path + ".tmp", path);
            return path;
        }

        public void Firmware(string name, string hex)
        {
            Directory.CreateDirectory(Path.Combine(Dir, "firmware"));
            File.WriteAllText(Path.Combine(Dir, "firmware", name), hex);
        }

        public MiteRen Show()
        {
            Form = new MiteRen();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        public T Get<T>(string field)
        {
            return (T)typeof(MiteRen).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Raises a control's mouse event ("MouseEnter", "MouseLeave") as the pointer would.</summary>
        public void Mouse(string control, string eventName)
        {
            typeof(Control).GetMethod("On" + eventName, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
        }

        /// <summary>Pumps the form's messages until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
                Form.Close();
            Application.DoEvents();
        }
    }
}
