/*
 * Strips the Open With feature from an offline Windows image by running a chain of shell commands
 * through the shared Remove_Process, one pass at a time. Each pass sets component_Removed as the
 * name filter and folder_Removed as the search root. It then builds a command line that lists
 * matching folders, files or registry keys, makes the Administrators group (S-1-5-32-544) the
 * owner with full control using SetACL, and deletes each match. File passes root their search
 * under WR8_MountFolder, while registry passes use folder_Removed as a complete key path under the
 * WR8_Software branch. The process object is closed after the last pass.
 */
namespace Win8Reducer
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Reads WR8_MountFolder and WR8_Architecture and reuses Remove_Process. Only Arguments is set
    /// here, so every other StartInfo setting must already be in place before the call. If
    /// WR8_Architecture were x86, the tool path would be APPS\x86\SetACL_x86.exe, relative to the
    /// process working directory.
    /// </summary>
    void CR_Accessories_OpenWith()
    {
      // Windows-OpenWith
      component_Removed = "windows-openwith";
      // For file passes this root is relative and is joined to WR8_MountFolder with a backslash.
      // For example, C:\Mount gives C:\Mount\Windows\winsxs.
      folder_Removed = "Windows\\winsxs";
      // tokens=* with a space delimiter keeps each output line whole, so paths containing spaces
      // survive. ^| escapes the pipe so findstr filters DIR inside the FOR rather than splitting
      // the outer line. findstr /C: matches the literal string without /I, so case counts.
      // Ownership is taken first so the next SetACL call can grant full control, and -rec cont_obj
      // carries both changes to subfolders and files. Each & runs the next command whatever the
      // previous result.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
      // Start is followed by WaitForExit, so the manifest and registry passes below start only
      // after the folder pass has ended. Every process started is awaited before
      // component_Removed changes.
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Manifests sits inside winsxs, but the pass above removed only directories whose path
      // matched. Loose manifest files need this separate file pass.
      folder_Removed = "Windows\\winsxs\\Manifests";
      // WHERE /r matches file names with the wildcard pattern, while the DIR pass above matched
      // anywhere in the path. DEL /A takes matching files whatever their attributes.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Registry paths get no mount prefix. The key path itself names the hive branch.
      folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
      // REG QUERY /S /K /F limits the wildcard match to key names in the whole subtree. Each key
      // path it prints goes to SetACL with -ot reg and then to REG DELETE /F, which removes the
      // key and its subkeys without prompting.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      // This waits for the registry pass. The two winsxs passes were each waited for
      // already.
      Remove_Process.WaitForExit();
      // Accessories
      component_Removed = "OpenWith";
      folder_Removed = "Windows\\ToastData";
      // The name filter switches to "OpenWith", without a hyphen, for plain system files. The
      // three passes below are again each waited for before the next one starts.
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // System32 and SysWOW64 are scanned as separate roots, because a recursive WHERE under one
      // does not reach the other.
      folder_Removed = "Windows\\System32";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = "Windows\\SysWOW64";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // OEMDefaultAssociations
      component_Removed = "OEMDefaultAssociations";
      // The root is the same as two passes earlier, but the new filter needs its own full scan.
      folder_Removed = "Windows\\System32";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // OpenWith.exe
      component_Removed = "Open With";
      // The * in Classes\* is the literal name of a key, not a wildcard, because REG QUERY takes
      // the key path as given. The filter contains a space, which tokens=* keeps intact in each
      // returned path.
      folder_Removed = "HKLM\\WR8_Software\\Classes\\*\\shellex\\ContextMenuHandlers";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // The filter returns to the unhyphenated OpenWith for the verbs under Unknown\shell.
      component_Removed = "OpenWith";
      folder_Removed = "HKLM\\WR8_Software\\Classes\\Unknown\\shell";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Searches every key name under the whole Classes tree for this string, so this pass covers
      // far more keys than the others.
      component_Removed = "e44e9428-bdbc-4987-a099-40dc8fd255e7";
      folder_Removed = "HKLM\\WR8_Software\\Classes";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Windows.SystemToast.OpenWith
      component_Removed = "Windows.SystemToast.OpenWith";
      // Any key under Applications whose name contains the toast name is taken over and deleted.
      folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PushNotifications\\Applications";
      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // No search here. The fixed key path goes straight to SetACL and REG DELETE, so the key is
      // removed with its subkeys if it exists.
      folder_Removed = "HKLM\\WR8_Software\\Classes\\Applications\\OpenWith.exe";
      Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // The full root name HKEY_LOCAL_MACHINE is accepted by REG and SetACL in the same way as
      // HKLM.
      folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\OpenWith";
      Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      component_Removed = "4D0471B859942316_Windows_SystemToast_OpenWith_lnk_amd64.lnk";
      folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
      // /V deletes only the named value under InboxApp and leaves the key itself in place. The
      // ownership and full-control changes still apply to the whole InboxApp key and its subkeys.
      Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Runs only after the final WaitForExit, releasing the resources the process object holds
      // once every pass has finished.
      Remove_Process.Close();
    }
  }
}
