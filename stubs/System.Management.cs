// A stand-in for Windows' WMI (System.Management), which these machines lack. It serves the
// Win32_Printer class from the file printers.txt in the current folder, one printer name a line,
// in the file's order; RenamePrinter writes the new name into that printer's line of the file,
// unless it is in use.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementPath
    {
        public static ManagementPath DefaultPath { get { return new ManagementPath(); } }
    }

    public class ManagementScope
    {
        public ManagementScope(ManagementPath path) { }
        public void Connect() { }
    }

    public class SelectQuery
    {
        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query) { }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection printers = new ManagementObjectCollection();
            string[] names = File.ReadAllLines(ManagementObject.PrintersFile);
            for (int line = 0; line < names.Length; line++)
            {
                printers.Add(new ManagementObject(line, names[line]));
            }
            return printers;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementObject
    {
        internal const string PrintersFile = "printers.txt";
        private readonly int line;
        private readonly string name;

        internal ManagementObject(int line, string name)
        {
            this.line = line;
            this.name = name;
        }

        public object this[string property] { get { return name; } }

        public object InvokeMethod(string methodName, object[] args)
        {
            string[] names = File.ReadAllLines(PrintersFile);
            if (Array.IndexOf(names, args[0]) >= 0) return 1802u;
            names[line] = (string)args[0];
            File.WriteAllLines(PrintersFile, names);
            return 0u;
        }
    }
}
