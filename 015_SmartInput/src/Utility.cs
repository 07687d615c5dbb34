using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SmartInput {
  class Utility {
    [DllImport("user32.dll")]
    private static extern IntPtr GetForegroundWindow();
    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

    /// <summary>
    /// The office programs a received item is pasted into.
    /// </summary>
    private static readonly string[] officeApps = { "Hwp", "HShow", "HCell", "HWord" };

    /// <summary>
    /// The default save folder, Documents\SmartInput, created when missing; it ends with a
    /// separator so a file name can be appended.
    /// </summary>
    public static string getSmartInputFolder() {
      string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "SmartInput");
      Directory.CreateDirectory(folder);
      return folder + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Deletes the .bin files the phone link leaves in %TEMP%\PhoneLink for items not moved.
    /// </summary>
    public static void DeleteBinFile() {
      string receiveFolder = Path.Combine(Path.GetTempPath(), "PhoneLink");
      if (!Directory.Exists(receiveFolder))
        return;
      foreach (string file in Directory.GetFiles(receiveFolder, "*.bin")) {
        try {
          File.Delete(file);
        }
        catch (IOException) {
        }
      }
    }

    /// <summary>
    /// The path itself when free, else the first free "name (n).ext" beside it.
    /// </summary>
    public static string getNextFileName(string path) {
      string folder = Path.GetDirectoryName(path);
      string name = Path.GetFileNameWithoutExtension(path);
      string extension = Path.GetExtension(path);
      string next = path;
      for (int i = 1; File.Exists(next); i++)
        next = Path.Combine(folder, name + " (" + i + ")" + extension);
      return next;
    }

    public static bool IsOfficeApp() {
      uint processId;
      GetWindowThreadProcessId(GetForegroundWindow(), out processId);
      try {
        return officeApps.Contains(Process.GetProcessById((int)processId).ProcessName, StringComparer.OrdinalIgnoreCase);
      }
      catch (ArgumentException) {
        return false;
      }
    }

    /// <summary>
    /// A text file goes on the clipboard as its text, any other file as a file to paste; the tag
    /// format marks the data as SmartInput's.
    /// </summary>
    public static void setClipboardData(string file) {
      DataObject dataObject = new DataObject();
      if (Path.GetExtension(file).Equals(".txt", StringComparison.OrdinalIgnoreCase)) {
        dataObject.SetText(File.ReadAllText(file));
      }
      else {
        StringCollection files = new StringCollection();
        files.Add(file);
        dataObject.SetFileDropList(files);
      }
      dataObject.SetData(View.Consts.CLIPBOARD_TAG, file);
      Clipboard.SetDataObject(dataObject, true);
    }
  }
}
