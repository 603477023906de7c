/*
 * Appends one line per call to PCWLog.txt, whose location comes from a directory prefix field; the
 * file is created when missing, and any exception is swallowed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Aspose.Email;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using System.Resources;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        void Log(string str)
        {
            try
            {
                FileStream outputFile = null;
                FileInfo logFile;
                // The prefix is concatenated directly, so it must already end with a path
                // separator.
                String sFile = c25722729f2926f361fb3521046eaa3d2 + @"PCWLog.txt";


                logFile = new FileInfo(sFile);
                if (logFile.Exists)
                {
                    // Append mode writes after the existing content, so earlier lines are kept.
                    outputFile = new FileStream(sFile, FileMode.Append);
                }
                else
                {
                    outputFile = logFile.Create();
                }
                StreamWriter writer = new StreamWriter(outputFile);
                writer.WriteLine(str);
                // Closing the writer flushes the line and closes the underlying file stream.
                writer.Close();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
