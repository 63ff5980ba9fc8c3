/*
 * Removes the lsi_sss storage driver from a Windows image by deleting folders, files and registry
 * keys whose names contain that text. Each step writes a cmd command line into the shared
 * Remove_Process, starts it and waits for it, so the steps run strictly one after another. A step
 * first lists the matches. For each match it makes the Administrators group (well-known SID
 * S-1-5-32-544) the owner, grants that group full control, then deletes the item. When boot_Wim is
 * "1", the same kind of file and registry steps are repeated against a second tree under TEMP_Boot
 * and the boot hives.
 */
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Leaves component_Removed and folder_Removed holding the last values used, so code that reads
    /// those fields afterwards sees the final step's target. No wait has a timeout, so the calling
    /// thread blocks until every cmd process has ended.
    /// </summary>
    private void CR_Drivers_Storage_LSISolidStateController()
    {
      // The name is matched as a substring. findstr /C: takes it literally and, without /I,
      // compares case-sensitively. The WHERE and REG QUERY steps wrap it in asterisks as a
      // wildcard.
      this.component_Removed = "lsi_sss";
      // Folders are handled before files. FOR /F collects the whole DIR listing before its body
      // runs, so the listing is a snapshot. A matching child inside a matching parent is still
      // visited after the parent is gone, and its commands then find nothing.
      this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
      // Each Start launches a new cmd instance only after the previous one has ended, so these
      // steps never run at the same time. A single percent sign on %X is correct because the text
      // runs through cmd /C, not from a batch file. tokens=* with an empty delims keeps whole
      // paths that contain spaces. The pipe is escaped with ^ so it belongs to the inner DIR
      // command. If nothing matches, the loop body never runs.
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
      // Worked example: with WR8_MountFolder "C:\Mount" and WR8_Architecture "x64", the listing is
      // DIR /A:D /B /S "C:\Mount\Windows\System32\DriverStore\FileRepository" piped to findstr
      // /C:"lsi_sss", and each match is passed to APPS\x64\SetACL_x64.exe. That relative tool path
      // resolves against the working directory cmd starts in.
      this.Remove_Process.Start();
      // The & separators run each command whether or not the one before it succeeded, so RD still
      // runs when SetACL fails. Exit codes are never read, so a failed step does not stop the
      // later ones.
      this.Remove_Process.WaitForExit();
      // DIR /A:D lists only directories, so this pass removes matching winsxs folders and nothing
      // else.
      this.folder_Removed = "Windows\\winsxs";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      // From here on the matches are files, so each one is removed with DEL instead of RD. For
      // example, a file named lsi_sss.inf matches the pattern *lsi_sss*.
      this.folder_Removed = "Windows\\Inf";
      // WHERE /r lists matching files recursively. DEL with /A deletes them whatever their
      // attributes.
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      // Drivers lies under System32 and is searched on its own, separately from the DriverStore
      // step.
      this.folder_Removed = "Windows\\System32\\Drivers";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      // This search covers all of DriverStore, including FileRepository. Matching files that sit
      // in folders whose names lack lsi_sss were skipped by the directory step and are removed
      // here one by one.
      this.folder_Removed = "Windows\\System32\\DriverStore";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      // Manifest files are files rather than folders, so the earlier DIR /A:D pass over winsxs
      // could not reach them.
      this.folder_Removed = "Windows\\winsxs\\Manifests";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      // Registry steps pass -ot reg so SetACL treats %X as a key. REG QUERY /S /K /F searches key
      // names only, recursively below the given key, so values whose names contain lsi_sss are not
      // matched. It prints full paths starting with HKEY_LOCAL_MACHINE, a form that both SetACL
      // and REG DELETE accept. If the key is absent, REG QUERY writes only to stderr, which FOR /F
      // does not read, so the loop body does not run.
      this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      // REG DELETE with /F removes the key together with its subkeys and values, without a prompt.
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      // Only ControlSet001 is searched, so any other numbered control set in this hive keeps its
      // entries.
      this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      this.Remove_Process.Start();
      this.Remove_Process.WaitForExit();
      this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
      this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      this.Remove_Process.Start();
      // This waits for the last process started. Earlier Start calls on the same Process
      // object were each awaited already.
      this.Remove_Process.WaitForExit();
      // boot_Wim is compared as a string, so only the exact text "1" enables this block. Null or
      // any other value skips it, and the method goes straight to Close.
      if (this.boot_Wim == "1")
      {
        this.component_Removed = "lsi_sss";
        // Paths in this block are built from Directory.GetCurrentDirectory() plus TEMP_Boot
        // instead of WR8_MountFolder. The directory pass here covers all of System32 rather than
        // only DriverStore\FileRepository.
        this.folder_Removed = "Windows\\System32";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
        this.folder_Removed = "Windows\\winsxs";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
        this.folder_Removed = "Windows\\Inf";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
        // A single WHERE pass over System32 covers what the main image handles with separate
        // Drivers and DriverStore steps, since both lie under System32.
        this.folder_Removed = "Windows\\System32";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
        this.folder_Removed = "Windows\\winsxs\\Manifests";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        this.Remove_Process.Start();
        // This waits for the most recently started file step before the boot registry steps
        // begin.
        this.Remove_Process.WaitForExit();
        // HKEY_LOCAL_MACHINE and HKLM are interchangeable root names for REG. The boot hives get
        // the same four key searches as the main hives, with Setup searched first. Each search
        // targets a separate subtree, so their order does not change the result.
        this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
        this.folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
        this.folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
        this.folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        this.Remove_Process.Start();
        this.Remove_Process.WaitForExit();
      }
      // Close releases the Process resources. Every process started was awaited, so none keeps
      // running.
      this.Remove_Process.Close();
    }
  }
}
