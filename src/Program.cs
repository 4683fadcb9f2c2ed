/*
 * Renames a local printer through WMI. Main takes the old and new names from the bracketed parts
 * of two fixed strings and passes them to RenamePrinter. RenamePrinter lists the Win32_Printer
 * objects in the default scope and renames the first one whose Name contains the old name, showing
 * an error message box when no printer matches or WMI returns a nonzero code.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace Rename_Printer
{
    internal class Program
    {
        public static string Find_this = "[OKI C831(PS)]c8d9e0f1g2h3i4j5k6l7m8n9o0";
        public static string Replace_with = "[iColor 600]g7h8i9j0k1l2m3n4o5p6q7r8s9t0";
        
        static void Main(string[] args)
        {
            
            // Only the text between the first "[" and the next "]" is kept, so "[OKI C831(PS)]…"
            // yields "OKI C831(PS)". With no "]" after it, Substring gets a negative length and
            // throws.
            int pos2 = Find_this.IndexOf("[") + 1;
            int pos3 = Find_this.IndexOf("]", pos2);            
            string printerName = Find_this.Substring(pos2, pos3 - pos2);
           
            int pos2_ = Replace_with.IndexOf("[") + 1;
            int pos3_ = Replace_with.IndexOf("]", pos2_);
            string newName = Replace_with.Substring(pos2_, pos3_ - pos2_);

            RenamePrinter(printerName, newName);

            // Exits with code 0 whether or not the rename worked.
            Environment.Exit(0);

        }


        public static void RenamePrinter(string sPrinterName, string newName)
        {
            ManagementScope Scope = new ManagementScope(ManagementPath.DefaultPath);
            Scope.Connect();
            //Create object to query given scope.

            SelectQuery Query = new SelectQuery();
            Query.QueryString = "SELECT * FROM Win32_Printer";

            ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Scope, Query);


            ManagementObjectCollection queryCollection = Searcher.Get();
            // An empty result and a result with no matching printer both show the same "Printer
            // Not Found" message.
            if (queryCollection.Count != 0)
            {
                foreach (ManagementObject Printer in queryCollection)
                {
                    // This is a substring test, so a longer name such as "OKI C831(PS) Copy" also
                    // matches, and the first match in enumeration order wins.
                    if (Printer["Name"].ToString().Contains(sPrinterName))
                    {
                        // A return code of 0 means success. The return after the call stops the
                        // search after the first match, whether or not the rename succeeded.
                        if ((uint)Printer.InvokeMethod("RenamePrinter", new object[] { newName }) != 0)
                            MessageBox.Show("Printer Not Renamed", "Renaming Sequence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                MessageBox.Show("Printer Not Found", "Renaming Sequence", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else { MessageBox.Show("Printer Not Found", "Renaming Sequence", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
