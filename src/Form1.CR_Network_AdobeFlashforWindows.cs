/*
 * Removes from a mounted offline Windows image, and from its loaded registry hive, the folders,
 * files and keys whose names match a fixed list of component names, GUID-shaped strings, MIME
 * types and file extensions. The work is a long fixed sequence of cmd commands run on the one
 * Remove_Process: each step assigns folder_Removed and often component_Removed, builds a command
 * line from them with WR8_MountFolder and WR8_Architecture, then starts it and waits. A step
 * either feeds each hit of a search (DIR with findstr, WHERE, or REG QUERY) through FOR /F, or
 * acts on one fixed folder or key. Either way the SetACL tool first sets the owner and grants full
 * access recursively, and only then do RD, DEL or REG DELETE remove the target.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;

namespace Win8Reducer
{
  public partial class Form1 : Form
  {
    #region Mega Functions

    /// <summary>
    /// Every step reuses the one Remove_Process. Each Start() launches a new cmd instance with the
    /// arguments current at that moment. Each Start() is followed by WaitForExit(), so every
    /// instance ends before the next one starts. WaitForExit() tracks only the most recently started
    /// instance. The command text is built when Arguments is assigned, so reassigning
    /// component_Removed or folder_Removed afterwards does not change a command already started.
    /// WR8_MountFolder must name the mounted image root. The offline SOFTWARE hive must already be
    /// loaded under HKEY_LOCAL_MACHINE\WR8_Software. The APPS\ tool paths are relative, so they
    /// resolve against the process working directory.
    /// </summary>
    private void CR_Network_AdobeFlashforWindows()
    {
      // This name is matched as text inside paths and key names, not as an exact name. The same
      // value serves the directory, manifest and two registry searches that follow, until
      // component_Removed is assigned again.
      component_Removed = "adobe-flash-for-windows";
      // File-system steps hold folder_Removed relative to the image root and put WR8_MountFolder
      // plus a backslash in front of it when the command is built. Registry steps further down
      // hold a full key path instead, because the offline hive is already reachable under
      // HKEY_LOCAL_MACHINE.
      folder_Removed = @"Windows\winsxs";
      // DIR /A:D /B /S prints the full path of every directory under winsxs, one per line. findstr
      // /C: keeps the lines that contain component_Removed as a literal string. The pipe is
      // written ^| so the outer cmd passes it into the quoted FOR command instead of piping the
      // FOR itself. With tokens=* each kept line becomes %X whole, spaces included. For example,
      // with WR8_MountFolder set to C:\Mount, the line
      // C:\Mount\Windows\winsxs\x_adobe-flash-for-windows_y becomes %X: its owner and access are
      // changed along with its contents, then RD /S /Q removes the tree without prompting.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
      // The loop variable is written %X with a single percent sign because cmd /C runs the text as
      // a command line, where the doubled %% form used in batch files does not apply. If
      // WR8_Architecture were x86, the tool run would be APPS\x86\SetACL_x86.exe.
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // The search above lists directories only (DIR /A:D), so manifest files whose names contain
      // the component name are not reached by it. This step finds them as files and deletes them
      // one at a time.
      folder_Removed = @"Windows\winsxs\Manifests";
      // WHERE /r searches the Manifests tree recursively for files matching *name*. DEL /A
      // takes the matching files whatever their attributes, so files without the archive
      // attribute are deleted too.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      // DEL /F also removes read-only files, and /Q stops it from asking for confirmation. When
      // WHERE finds nothing, its message goes to the error stream, so FOR /F reads no lines and
      // the loop body does not run.
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // Registry steps pass a full key path under the loaded hive, so no mount folder is prefixed.
      // REG QUERY /S /K /F "*name*" walks every subkey of Winners and prints the full path of each
      // key whose name, not its values or data, matches the pattern. FOR /F hands each path to
      // SetACL with -ot reg and then to REG DELETE /F, which removes the key and its subkeys
      // without prompting.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // This is the same search as the Winners step, run over the Component Based Servicing tree
      // with the same component name. Only folder_Removed changes between the two steps.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      // This waits for the last instance, the Component Based Servicing query. The earlier
      // winsxs, Manifests and Winners instances have already ended.
      Remove_Process.WaitForExit();

      component_Removed = @"macromed_flash";
      // Here the whole FileMaps folder is the target. No search runs: SetACL and RD act on the
      // fixed path WR8_MountFolder\Windows\WinSxS\FileMaps, so everything in it is removed,
      // whatever its name.
      folder_Removed = @"Windows\WinSxS\FileMaps";
      // The commands are joined with &, which runs each one whether or not the previous one
      // succeeded. If the folder does not exist, SetACL and RD print errors, but cmd still exits.
      // Nothing here reads the exit code, so Start() and WaitForExit() carry on to the next step
      // either way.
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      folder_Removed = @"Windows\System32\Macromed";
      // Ownership is set before the access entry is added because the owner of an object can
      // always change its permissions. Granting access without it could be refused on a folder
      // whose current ACL shuts out the running account, and RD would then be refused too. The
      // -rec cont_obj option applies both changes to every subfolder and file, so nothing nested
      // blocks RD /S.
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      folder_Removed = @"Windows\SysWOW64\Macromed";
      // SysWOW64 is the 32-bit system folder on 64-bit Windows. On an image without this Macromed
      // folder, the SetACL and RD calls find no path and the step changes nothing.
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"FlashPlayerCPLApp";
      // Unlike the Macromed folder steps, this one searches the whole SysWOW64 tree recursively
      // for files whose names contain FlashPlayerCPLApp. It deletes only those files and leaves
      // the folders in place.
      folder_Removed = @"Windows\SysWOW64";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // From here on, each registry step takes one literal string and removes every key under
      // Classes whose name contains it. The asterisks around it in /F make a contains-match, so a
      // key named with the string inside braces, such as {73C9DFA0-...}, is found as well.
      component_Removed = @"73C9DFA0-750D-11E1-B0C4-0800200C9A66";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"FAB3E735-69C7-453B-A446-B6823C6DF1C9";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // component_Removed is not reassigned here, so this step searches ElevationPolicy for the
      // same string that was just searched under Classes.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // Each string gets its own full pass over the Classes tree. A string that matches no key
      // leaves the hive unchanged.
      component_Removed = @"D27CDB6E-AE6D-11cf-96B8-444553540000";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"6AE38AE0-750C-11E1-B0C4-0800200C9A66";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // This string is searched only under ElevationPolicy, not under Classes, unlike the earlier
      // string that was searched in both places.
      component_Removed = @"FAF199D2-BFA7-4394-A4DE-044A08E59B32";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // Dotted names are searched the same way. Because /F "*name*" is a contains-match, keys
      // whose names extend this text, for instance with a trailing .1, are matched and removed
      // too.
      component_Removed = @"MacromediaFlashPaper.MacromediaFlashPaper";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"FlashFactory.FlashFactory";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // Each dotted name needs its own step, because component_Removed holds only one string at a
      // time.
      component_Removed = @"ShockwaveFlash.ShockwaveFlash";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // ActiveX Compatibility is searched for this one string only.
      component_Removed = @"D27CDB70-AE6D-11cf-96B8-444553540000";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\ActiveX Compatibility";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"307F64C0-621D-4D56-BBC6-91EFC13CE40D";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"57A0E747-3863-4D20-A811-950C84F1DB9B";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"86230738-D762-4C50-A2DE-A753E5B1686F";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"D27CDB6C-AE6D-11CF-96B8-444553540000";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"D27CDB6D-AE6D-11CF-96B8-444553540000";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"57A0E746-3863-4D20-A811-950C84F1DB9B";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      component_Removed = @"D27CDB6B-AE6D-11CF-96B8-444553540000";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // This search covers the whole loaded hive, not one subtree. Any key anywhere in it whose
      // name contains Macromedia is removed together with its subkeys, making this the widest
      // match in the method.
      component_Removed = @"Macromedia";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // MIME types are key names under Content Type. The slash is part of the name, so the pattern
      // matches the key application/futuresplash itself and any key whose name contains that text.
      component_Removed = @"application/futuresplash";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\MIME\Database\Content Type";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // This is the same Content Type search for the second MIME type.
      component_Removed = @"application/x-shockwave-flash";
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\MIME\Database\Content Type";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // The remaining steps delete fixed file-extension keys under Classes directly, with no
      // search: SetACL gets the full key path, and REG DELETE /F removes the key with all its
      // subkeys and values. If the key is absent, each command reports an error and the step moves
      // on.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.mfp";
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.sol";
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.sor";
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      // .sor and .spl are handled exactly like .mfp; only the key name in folder_Removed changes.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.spl";
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.swf";
      Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Close() releases the Process object's resources. The .swf step has already finished, and
      // every earlier instance was waited for, so none is still running.
      Remove_Process.Close();
    }
    #endregion
  }
}
