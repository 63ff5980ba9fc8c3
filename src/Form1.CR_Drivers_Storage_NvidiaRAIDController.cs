/*
 * Removes two storage driver components, matched by the texts "nvraid" and "nvstor", from an
 * offline Windows image mounted at WR8_MountFolder. When boot_Wim is "1", it removes them from a
 * second image under TEMP_Boot in the current directory too. Each step stores the search text and
 * search root in the shared fields component_Removed and folder_Removed, builds a cmd-syntax
 * command from them into Remove_Process.StartInfo.Arguments, then starts the process and waits for
 * it. Each command lists matching folders, files or registry keys and, for each match, runs SetACL
 * twice (owner, then full access) before deleting the match. For each text, folders go first, then
 * files, then registry keys, and the mounted-image pass for both texts ends before the boot
 * section begins.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Win8Reducer
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Process exit codes are never read, so a command that fails or matches nothing does not stop
    /// the steps after it. The method leaves component_Removed at "nvstor" and folder_Removed at
    /// the last key path it used. Any code that reads those fields after this call sees those
    /// values.
    /// </summary>
    private void CR_Drivers_Storage_NvidiaRAIDController()
    {
      //---------------------------------------------------------- DRIVER - STORAGE CONTROLLER - NVIDIA RAID CONTROLLER ------------------------------------------------

      // Removing files and folders related to the component...
      component_Removed = "nvraid";
      // Worked example: with WR8_MountFolder set to D:\Mount and WR8_Architecture set to x64, the
      // search root becomes D:\Mount\Windows\System32\DriverStore\FileRepository. The tool run is
      // APPS\x64\SetACL_x64.exe, a relative path, so it resolves against the working directory of
      // the started process.
      folder_Removed = @"Windows\System32\DriverStore\FileRepository";
      // DIR /A:D /B /S prints the full path of every folder below the root, one per line. The
      // caret before the pipe keeps it inside the quoted FOR command, so findstr filters that
      // folder list. findstr /C: takes the text literally and, without /I, matches
      // case-sensitively against the whole path line, so a folder whose path holds the text only
      // in capitals is not listed.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
      // Each Start launches a new process with the arguments set just above and returns at once.
      // The WaitForExit after it waits for the process, so none is still running when the next one
      // begins.
      Remove_Process.Start();
      // The SetACL and RD runs for every match happen inside this one command process, one after
      // another, so when WaitForExit returns, all of this step's deletions have finished.
      Remove_Process.WaitForExit();
      // The winsxs folder pass removes only folders whose path contains the text. The Manifests
      // folder's own path lacks it, so manifest files inside it survive this pass and are handled
      // by the WHERE pass on Windows\winsxs\Manifests below.
      folder_Removed = @"Windows\winsxs";
      // FOR /F with tokens=* and an empty delimiter set hands each whole output line to %X, and
      // blank lines are skipped. The commands after DO are joined by a single &, so each one runs
      // even if the one before it fails. Ownership is set first because the owner can rewrite the
      // access list; the full-access entry, applied with -rec cont_obj to the folder and what it
      // contains, then lets RD remove the tree.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\Inf";
      // WHERE /r searches the root and every folder below it for file names matching the wildcard
      // pattern and prints their full paths. For example, a file named abc_nvraid.inf anywhere
      // under Windows\Inf is listed. If nothing matches, or the root does not exist, WHERE writes
      // only to the error stream, FOR receives no lines, and no SetACL or DEL runs.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // This pass covers the whole tree below System32\Drivers, so a matching file in any
      // subfolder is deleted too, not only one directly in Drivers.
      folder_Removed = @"Windows\System32\Drivers";
      // DEL /A with no attribute selects files whatever their attributes. A matching file without
      // the archive attribute is deleted too, once its owner and ACL have been changed.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // WHERE recurses into FileRepository as well. The folders removed by the first step are gone
      // by now, though, so the matches left are files elsewhere under DriverStore or inside
      // folders whose path did not contain the text.
      folder_Removed = @"Windows\System32\DriverStore";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // This is the last file pass for this text. It must run after the winsxs folder pass, which
      // leaves the Manifests folder in place, so the files deleted here are still present when it
      // runs.
      folder_Removed = @"Windows\winsxs\Manifests";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // Removing registry keys and/or values related to the component...
      folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
      // REG QUERY with /S /K /F and a wildcard pattern searches only key names, not value names or
      // data, in the given key and all its subkeys. It prints each match as a full path starting
      // with HKEY_LOCAL_MACHINE, which both SetACL with -ot reg and REG DELETE accept. /F on REG
      // DELETE skips the confirmation prompt, so the command does not wait for input.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // As with the folder roots, each registry step changes only folder_Removed.
      // component_Removed still holds "nvraid" from the first assignment, so every search in this
      // block uses that text.
      folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Only ControlSet001 is searched. Service keys with matching names under any other control
      // set in that hive are left in place.
      folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // REG DELETE on a key removes all its subkeys with it. The query output is complete before
      // any deletion, so a matching key nested inside an already deleted one is still listed, and
      // its SetACL and delete find nothing to act on.
      folder_Removed = @"HKLM\WR8_System\DriverDatabase";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // component_Removed is read at the moment each Arguments string is built, so this assignment
      // must come before the next string is built. The ten steps that follow repeat the "nvraid"
      // steps with the new text. A name containing both texts is already gone after the first
      // pass.
      component_Removed = "nvstor";
      folder_Removed = @"Windows\System32\DriverStore\FileRepository";
      // Same folder search as for "nvraid". Since findstr matches anywhere in the path line, a
      // folder is removed if its own name or any parent folder's name holds "nvstor".
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\winsxs";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\Inf";
      // Inf files whose names contain "nvstor" are removed by this pass, regardless of extension,
      // since the pattern wraps the text in wildcards on both sides.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\System32\Drivers";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\System32\DriverStore";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\winsxs\Manifests";
      // After this step, no file pass remains for the mounted image. The registry steps that
      // follow use the same four keys as for "nvraid", in the same order.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // Removing registry keys and/or values related to the component...
      folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
      // The Winners key is searched again with the new text. Keys already deleted in the "nvraid"
      // pass no longer appear in this query's output.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"HKLM\WR8_System\DriverDatabase";
      // This is the last step on the mounted image. After its WaitForExit, any later step either
      // works on the boot image or closes the process.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // -------------------------------------------------------------------------------- WIM (BOOT) CLEAN-UP ---------------------------------------------------------

      if (boot_Wim == "1")
      {
        // boot_Wim is compared as a string, so only the exact value "1" runs this section; any
        // other value, including null, skips it. The boot root is built from
        // Directory.GetCurrentDirectory() each time a command string is made, so it follows
        // whatever the current directory is at that moment.
        component_Removed = "nvraid";
        // Here the folder search covers all of System32 rather than only FileRepository. A
        // matching folder anywhere below System32, including inside DriverStore, is removed.
        folder_Removed = @"Windows\System32";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"Windows\winsxs";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"Windows\Inf";
        // The Inf pass works as in the mounted-image section, but on the boot image's Windows\Inf
        // under TEMP_Boot.
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // This single WHERE pass over all of System32 takes in both Drivers and DriverStore. It
        // replaces the two separate file passes used for the mounted image.
        folder_Removed = @"Windows\System32";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"Windows\winsxs\Manifests";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        // REG accepts both the long HKEY_LOCAL_MACHINE form and HKLM, so both spellings in this
        // section reach the same root. The boot hives are searched under the names
        // WR8_Boot_Software and WR8_Boot_System. Setup is queried before Winners here, and each
        // query runs its own search, so that order does not change what either finds.
        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // As in the mounted-image section, only ControlSet001 of the boot system hive is searched
        // for matching service key names.
        folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        // The second text runs through the same nine boot-image steps. As at the earlier switch,
        // the assignment has to come before the next Arguments string is built.
        component_Removed = "nvstor";
        folder_Removed = @"Windows\System32";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"Windows\winsxs";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"Windows\Inf";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // Files below System32 whose names contain "nvstor" are removed here, but only those left
        // outside the folders deleted by the System32 folder pass above.
        folder_Removed = @"Windows\System32";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"Windows\winsxs\Manifests";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        // The long hive prefix again matches the spelling used in the "nvraid" boot steps, so both
        // texts search the same Setup key.
        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
        // This is the final command of the boot section. Its WaitForExit makes sure this deletion
        // has finished before the process object is closed below.
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
      }
      // Close releases the resources the Process object holds. No command is still running
      // by then, since each one was waited for.
      Remove_Process.Close();
    }
  }
}
