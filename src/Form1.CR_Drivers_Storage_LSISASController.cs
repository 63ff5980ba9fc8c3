/*
 * Deletes every folder, file and registry key whose name contains lsi_sas from a Windows image
 * mounted at WR8_MountFolder and from its hives loaded under HKLM\WR8_Software and
 * HKLM\WR8_System. When boot_Wim is "1", it does the same for a second image under TEMP_Boot in
 * the current directory, whose hives are loaded under WR8_Boot_Software and WR8_Boot_System. Each
 * pass writes the search root into folder_Removed, builds one command line around it and
 * component_Removed, then runs it through the shared Remove_Process. Each command lists its
 * matches, makes the built-in Administrators group (S-1-5-32-544) owner with full control, then
 * deletes each match.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
namespace Win8Reducer
{
    public partial class Form1 : Form
    {
    /// <summary>
    /// Only the exact string "0" lets CR_Drivers_Storage_LSISASController remove anything; any
    /// other value, null included, skips straight to Remove_Process.Close().
    /// </summary>
    private string Presets_VMware;
    private string Presets_VirtualBox;
    private string Presets_Protect_WinSearch;
    private string Presets_Protect_Sysprep;
    private string Presets_Action_Center;

    /// <summary>
    /// Takes no arguments and returns nothing. Its inputs are all fields: WR8_MountFolder,
    /// WR8_Architecture, boot_Wim, Presets_VMware, and a Remove_Process whose StartInfo must
    /// already name the program, since only Arguments is set here. The exit code of each run is
    /// never read, so a failed pass does not stop the later ones.
    /// </summary>
    private void CR_Drivers_Storage_LSISASController()
{
//LSI Logic SAS Controller
if (Presets_VMware == "0")
{
// component_Removed is matched as a plain substring. findstr /C: looks for it literally anywhere
// in a full path, and the WHERE and REG QUERY passes wrap it in * wildcards. findstr without /I is
// case-sensitive, so the folder passes only catch the lowercase form.
component_Removed = "lsi_sas";
folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
// Each Start launches a separate cmd.exe from the current StartInfo and is awaited right away, so
// these removals run one after another rather than at the same time. The
// StartInfo must therefore be fully rebuilt before every Start, because the Arguments are read
// when Start is called.
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + '\u005C' + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
// If the root is missing or no path contains lsi_sas, findstr prints no lines and the DO body
// never runs, so an absent component is not an error.
Remove_Process.WaitForExit();
// DIR /A:D /B /S lists every folder below winsxs as a full path. Any side-by-side folder whose
// path contains lsi_sas is therefore removed, and so is any folder below a matching parent.
folder_Removed = "Windows\\winsxs";
// Inside the loop, ownership is set before the full-control ACE is added, because only the owner
// can rewrite the ACL. Only after both steps can RD /S /Q remove the tree. -rec cont_obj applies
// each step to every folder and file beneath the match.
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + '\u005C' + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "Windows\\Inf";
// WHERE /r matches files recursively by the wildcard pattern, so this branch deletes files rather
// than folders. DEL /A with no attribute selects files whatever their attributes.
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + '\u005C' + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
// The pattern "*lsi_sas*" given to WHERE is tested against file names only, unlike the findstr
// filter above, which matched anywhere in the path. A file named lsi_sas.inf would qualify.
Remove_Process.Start();
Remove_Process.WaitForExit();
// Drivers is searched recursively too, so matching files in its subfolders are deleted as well.
folder_Removed = "Windows\\System32\\Drivers";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + '\u005C' + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// This pass covers all of DriverStore, including FileRepository, whose matching folders the first
// pass removed. Any file left there, at any depth, whose name contains lsi_sas is deleted here.
folder_Removed = "Windows\\System32\\DriverStore";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + '\u005C' + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Manifests lies inside winsxs, whose matching folders went in the second pass. This pass removes
// matching files kept directly in Manifests or below it.
folder_Removed = "Windows\\winsxs\\Manifests";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + '\u005C' + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// The registry passes need the image's hives already loaded at HKLM\WR8_Software and
// HKLM\WR8_System, because WR8_MountFolder plays no part in them. REG QUERY /S /K /F "*lsi_sas*"
// recursively lists keys whose names match, each as a full key path that becomes %X.
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
// -ot reg makes the ACL tool treat %X as a registry key. REG DELETE /F then removes that key and
// all its subkeys without prompting.
Remove_Process.Start();
Remove_Process.WaitForExit();
// SideBySide\Winners was handled first, and Setup gets the same key filter and deletion.
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// ControlSet001 is named directly because an offline hive has no CurrentControlSet link; that link
// exists only in a running system.
folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Any key under DriverDatabase whose name contains lsi_sas is deleted with its subkeys, the same
// way as the passes before it.
folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
Remove_Process.Start();
// This waits for the process started by the line before it. The earlier file and registry
// passes were already waited for, so none is still running when execution continues.
Remove_Process.WaitForExit();
// This check is nested in the Presets_VMware check, so the boot image is processed only when both
// hold, and boot_Wim must be exactly "1".
if (boot_Wim == "1")
{
// component_Removed is set again to the same value, so this block does not depend on what the
// main-image passes left in it.
component_Removed = "lsi_sas";
// Here the folder pass starts at all of System32 rather than just DriverStore\FileRepository. Any
// matching folder anywhere below System32 is removed.
folder_Removed = "Windows\\System32";
// The root is Directory.GetCurrentDirectory() plus \TEMP_Boot\, read each time the string is
// built. With a current directory of C:\Work, the search starts at
// C:\Work\TEMP_Boot\Windows\System32. The APPS\ tool path is relative too, so both depend on the
// working directory.
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('DIR /A:D /B /S " + '\u0022' + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// This is the same winsxs folder pass as for the main image, only rooted under TEMP_Boot.
folder_Removed = "Windows\\winsxs";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('DIR /A:D /B /S " + '\u0022' + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Matching files anywhere below the boot image's Inf folder are deleted after ownership and full
// control are granted.
folder_Removed = "Windows\\Inf";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('WHERE /r " + '\u0022' + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// This file pass over System32 also covers its Drivers and DriverStore subtrees, which the main
// image handled in separate passes.
folder_Removed = "Windows\\System32";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('WHERE /r " + '\u0022' + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// This clears files still matching under Manifests after the winsxs folder pass above.
folder_Removed = "Windows\\winsxs\\Manifests";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('WHERE /r " + '\u0022' + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
Remove_Process.Start();
Remove_Process.WaitForExit();
// REG treats HKEY_LOCAL_MACHINE and HKLM as the same root, so this path behaves like the shorter
// ones. The boot hives must already be loaded as WR8_Boot_Software and WR8_Boot_System, otherwise
// the query lists nothing and nothing is deleted.
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// The boot passes take Setup first and then SideBySide\Winners, the reverse of the main image.
// Each pass is independent, so this order does not change which keys are removed.
folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// ControlSet001 is named directly again, because the boot system hive is also offline.
folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// This deletes keys under the boot image's DriverDatabase whose names contain lsi_sas, together
// with their subkeys.
folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " " + '\u0025' + "X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
Remove_Process.Start();
// Waits for the last boot registry pass. The earlier boot passes were already waited for.
Remove_Process.WaitForExit();
}
}
// This line runs on every call, including when Presets_VMware is not "0", and frees the resources
// Remove_Process holds from its last run.
Remove_Process.Close();
}
    }
}
