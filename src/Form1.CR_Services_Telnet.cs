/*
 * Strips Telnet-related component folders, manifest files, registry keys and registry values out
 * of an offline Windows image by running a long series of command lines through the shared
 * Remove_Process, one after another. Each step sets component_Removed and folder_Removed, builds
 * StartInfo.Arguments from them plus WR8_MountFolder and WR8_Architecture, starts the process and
 * blocks until it exits. Most steps run a FOR /F loop whose search command lists matching paths,
 * and for each match run SetACL twice (owner, then a full-control ACE) before RD, DEL or REG
 * DELETE. File searches are rooted at WR8_MountFolder, while registry steps address
 * HKEY_LOCAL_MACHINE\WR8_Software and HKEY_LOCAL_MACHINE\WR8_System, so those names must already
 * exist when this runs.
 */
using System.Windows.Forms;
namespace Win8Reducer
{
public partial class Form1 : Form
{
      /// <summary>
      /// Returns only after every command line has ended, since each Start() is paired with a
      /// blocking WaitForExit(). No exit code is read, so a step whose search matches nothing, or
      /// whose commands fail, simply lets the next step run.
      /// </summary>
      void CR_Services_Telnet()
      {
          // component_Removed and folder_Removed are fields, not locals. Each is assigned before
          // the argument string that reads it is built, and after the method returns they keep the
          // last values assigned below.
          component_Removed = "windows-telnet";
          // In the command built next, FOR /F with tokens=* hands each output line to %X whole,
          // with leading spaces dropped by delims, so paths containing spaces still reach SetACL
          // and RD intact. The pipe is written ^| so that it belongs to the quoted inner command
          // rather than splitting the outer one. DIR /A:D /B /S lists every folder under the root
          // as a full path, and findstr /C: keeps the lines that contain the component string as
          // plain text.
          folder_Removed = @"Windows\winsxs";
          // Start() is followed by WaitForExit() for every step, so no two cmd.exe instances ever
          // overlap. StartInfo.Arguments is read when Start() is called, and it is rewritten for
          // the next step only after the previous one has ended. Each step finishes before the
          // next one starts because of its own WaitForExit().
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
          // & runs the next command whatever the previous one returned, so RD is still tried when
          // SetACL fails. Ownership is set before the ACE because the owner of an object can
          // rewrite its DACL even when the current one grants no access. -rec cont_obj applies
          // both changes to the folder and to everything beneath it.
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // This path is relative to the image root as well. With a mount folder of C:\Mount, the
          // WHERE root becomes C:\Mount\Windows\winsxs\Manifests. Because this step searches for
          // files rather than folders, it ends in DEL instead of RD.
          folder_Removed = @"Windows\winsxs\Manifests";
          // WHERE /r searches recursively with the wildcard pattern *name*, so every manifest file
          // whose name contains the component string is found. DEL /A with no attribute selects
          // files whatever their attributes, so a file without the archive attribute is not skipped.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // Registry steps do not use WR8_MountFolder; this path reaches the image's data only if
          // a hive is loaded under HKEY_LOCAL_MACHINE\WR8_Software. REG QUERY /S /K /F searches
          // key names, not values or data, through every subkey. Each reported key path becomes %X
          // for the two SetACL calls with -ot reg, and REG DELETE /F then removes that key and its
          // subkeys without a prompt.
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // The dots are literal in both file searches. findstr /C: takes the string as plain
          // text, and WHERE treats only * and ? as wildcards, so a name must contain exactly this
          // text to match. Each component repeats the same three steps in order: winsxs folders,
          // Manifests files, then keys under Winners.
          component_Removed = "windows-t..et-server.resources";
          folder_Removed = @"Windows\winsxs";
          // findstr matches against the whole path line that DIR prints, not just the last folder
          // name. Every subfolder beneath a matching folder is therefore listed as well, because
          // its path also contains the string.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"Windows\winsxs\Manifests";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          // This waits for the most recently started process, like every wait in this method.
          // The earlier server-resources and telnet runs were each waited for already, so none is
          // still going.
          Remove_Process.WaitForExit();
          // For this string, the Manifests pattern becomes *windows-t..-tlntsess.resources*. A
          // file matches when that text appears anywhere in its name, with any prefix or suffix.
          component_Removed = "windows-t..-tlntsess.resources";
          folder_Removed = @"Windows\winsxs";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"Windows\winsxs\Manifests";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          component_Removed = "windows-t..et-client.resources";
          folder_Removed = @"Windows\winsxs";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"Windows\winsxs\Manifests";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // This is the last component handled with the folder, manifest and Winners triple. The
          // steps after it use different search shapes.
          component_Removed = "windows-t..r-tlntsvr.resources";
          folder_Removed = @"Windows\winsxs";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"Windows\winsxs\Manifests";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // From here the string is matched as a prefix. The WHERE patterns below are "Telnet*"
          // without a leading *, so only names that begin with it are found, and a name that
          // merely contains it further in is left alone.
          component_Removed = "Telnet";
          folder_Removed = @"Windows\System32";
          // WHERE /r walks every subfolder of System32 and lists files only. Each match is removed
          // with DEL, so any folder stays in place.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // This is the same file search under SysWOW64. If the image has no such folder, WHERE
          // lists nothing and the FOR body never runs.
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // Unlike the earlier winsxs steps, this one looks for files across all of winsxs rather
          // than folders, and it deletes each matched file on its own.
          folder_Removed = @"Windows\winsxs";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // From here the steps target fixed registry paths, so no FOR loop is needed and SetACL
          // runs on the path directly. The key lies under WR8_System\ControlSet001, so only that
          // control set within the loaded hive is changed. REG DELETE /F removes the key together
          // with its subkeys.
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TlntSvr";
          Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // This uses the same fixed-path pattern for a subkey of the EventLog\System key. If the
          // key is absent, SetACL and REG DELETE find nothing and the next step still runs.
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\TlntSvr";
          Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // These three steps remove single values, not keys. REG DELETE with /V names the value
          // held in component_Removed, so the key at folder_Removed and its other values remain.
          // SetACL still runs recursively on the whole key before each deletion, so its owner and
          // ACE are written three times.
          component_Removed = "telnetServer-TcpIn";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
          Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          component_Removed = "telnetServer-OthersIn";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
          Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          component_Removed = "telnetServer-OthersOut";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
          Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // The steps return to searching here. REG QUERY /S /K /F "*…*" walks every key under the
          // image's Classes and picks each one whose name contains this string, including names
          // that hold it inside a longer identifier. Each match is deleted along with its subkeys.
          component_Removed = "A014-11D1-855C-00A0C944138C";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // This string is also matched as a substring of key names under Classes. REG QUERY /F
          // ignores case unless /C is given, and it is not given here.
          component_Removed = "TlntSvr.Exe";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();
          // The full string is used here, so only keys whose names contain all of it are matched
          // under Classes and deleted.
          component_Removed = "034634FD-BA3F-11D1-856A-00A0C944138C";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
          Remove_Process.Start();
          // The last WaitForExit covers the final class-key query, the earlier steps having been
          // waited for already. Close() then releases the component's handle, so Remove_Process
          // must have its next Start() called after this with fresh arguments.
          Remove_Process.WaitForExit();
          // Close comes once, after the final wait, so no started process is released while it is
          // still running. This method does not assign Remove_Process anew.
          Remove_Process.Close();
      }
}
}
