/*
 * Removes the recovery environment from a Windows image mounted at WR8_MountFolder and from
 * registry keys under HKLM\WR8_Software, by running a series of cmd commands through the shared
 * Remove_Process. Each step sets the fields component_Removed and folder_Removed, then builds a
 * FOR /F command that lists matching folders, files or registry keys. For each result it runs
 * SetACL to give ownership and full control to the Administrators group SID S-1-5-32-544, and then
 * deletes the item. Every Start is followed by WaitForExit, so the steps run strictly one after
 * another. The ReAgent.dll step is skipped when Presets_Protect_Sysprep equals "1", and the method
 * ends by calling Close on Remove_Process.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;

namespace Win8Reducer
{
////////////////////
public partial class Form1 : Form
{
////////////////////
// Programs - Accessories - Windows Recovery Environment
////////////////////
private void CR_Accessories_WindowsRecoveryEnvironment()
{
    // Backup new "Component Store" files...
    component_Removed = "windows-winre";

    // Component Store
    folder_Removed = "Windows\\winsxs";

    // Get name of "Component Folder" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
    // FOR /F collects all output of the quoted command before looping. tokens=* with a space
    // delimiter hands each whole line, minus leading spaces, to %X, so paths containing spaces
    // stay in one piece. DIR /A:D /B /S prints one full path per folder, and findstr /C: keeps the
    // lines containing component_Removed. The caret escapes the pipe so that it belongs to the
    // inner command and not to the outer FOR line.
    Remove_Process.Start();
    // In the body, -actn setowner first makes Administrators the owner, and -actn ace then grants
    // that group full control; -rec cont_obj applies both to the folder and everything below it.
    // Taking ownership comes first because an owner can rewrite an ACL that denies it access. The
    // parts are joined with &, so each part, including both RD calls, runs whether or not the
    // previous one succeeded.
    Remove_Process.WaitForExit();

    // Manifest
    folder_Removed = "Windows\\winsxs" + "\\" + "Manifests";

    // Get name of "Manifest" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // WHERE /r searches the Manifests folder for files whose names contain the component string.
    // DEL /A with no attribute selects files whatever their attributes, archive set or not.
    Remove_Process.Start();
    // Worked through with WR8_MountFolder as C:\Mount, this step searches
    // C:\Mount\Windows\winsxs\Manifests and its subfolders for files named *windows-winre* and
    // force-deletes each path listed.
    Remove_Process.WaitForExit();

    // Backup new "Committed Folder" Key
    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

    // Remove "Committed Keys" from "Registry"..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "REG DELETE \"%X\" /F";
    // REG QUERY /S /K /F matches key names only, at any depth below Winners, and prints full key
    // paths. REG DELETE /F then removes each such key and its subkeys without prompting. This path
    // doesn't use WR8_MountFolder, so the key must exist under HKLM\WR8_Software when this runs;
    // otherwise REG QUERY lists nothing and no key is deleted.
    Remove_Process.Start();
    // APPS\ is a relative path resolved against the working directory of the started process. If
    // WR8_Architecture were x64, the tool would be APPS\x64\SetACL_x64.exe.
    Remove_Process.WaitForExit();

    ////////////////////
    // Recovery Environment Resources
    ////////////////////

    // Backup new "Component Store" files...
    component_Removed = "windows-w..verytools.resources";

    // Component Store
    folder_Removed = "Windows\\winsxs";

    // Get name of "Component Folder" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
    // Process.Start here is called on the same Process object and then waited for, so this command
    // never runs at the same time as the earlier ones. Each step only touches paths matching its own
    // component string.
    Remove_Process.Start();
    // No exit code is read, so a failure in DIR, findstr, SetACL or RD doesn't stop the method; it
    // goes on to the next step.
    Remove_Process.WaitForExit();

    // Manifest
    folder_Removed = "Windows\\winsxs" + "\\" + "Manifests";

    // Get name of "Manifest" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // The pattern wraps component_Removed in asterisks, so a file matches if its name contains the
    // string anywhere, not only at its start.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Backup new "Committed Folder" Key
    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

    // Remove "Committed Keys" from "Registry"..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "REG DELETE \"%X\" /F";
    // WaitForExit waits for the process started most recently on this object. Commands
    // started earlier in this group were each waited on already.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Backup new "Component Store" files...
    component_Removed = "windows-w..veryagent.resources";

    // Component Store
    folder_Removed = "Windows\\winsxs";

    // Get name of "Component Folder" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
    // This group repeats the same three steps (component folders, manifests, Winners keys), and
    // only component_Removed differs. Changing a search string here therefore affects all three
    // steps of the group alike.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Manifest
    folder_Removed = "Windows\\winsxs" + "\\" + "Manifests";

    // Get name of "Manifest" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Backup new "Committed Folder" Key
    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

    // Remove "Committed Keys" from "Registry"..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "REG DELETE \"%X\" /F";
    // folder_Removed and component_Removed are shared scratch fields, so each step sets
    // folder_Removed again before building its command. A step that didn't set it would silently
    // search the previous step's location.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Backup new "Component Store" files...
    component_Removed = "windows-w..ouppolicy.resources";

    // Component Store
    folder_Removed = "Windows\\winsxs";

    // Get name of "Component Folder" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
    // findstr without /I matches case-sensitively, while REG QUERY /F without /C ignores case, so
    // the same component string can match differently in the folder step than in the registry
    // step.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Manifest
    folder_Removed = "Windows\\winsxs" + "\\" + "Manifests";

    // Get name of "Manifest" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Backup new "Committed Folder" Key
    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

    // Remove "Committed Keys" from "Registry"..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "REG DELETE \"%X\" /F";
    // This finishes the last component-store group. From here on, the searches look in plain
    // system folders instead of winsxs.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // ReAgentc.exe Utility
    // Backup new "Components" files...
    component_Removed = "ReAgentc";

    // Program Files
    folder_Removed = "Windows\\System32";

    // Remove "Program Files"...
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // WHERE /r lists every file below System32 whose name contains ReAgentc, for example
    // ReAgentc.exe, or a file of that name in a language subfolder.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Program Files
    folder_Removed = "Windows\\SysWOW64";

    // Remove "Program Files"...
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // component_Removed still holds ReAgentc from the System32 step, and only the folder changes
    // here. Moving or removing that earlier assignment would change what this step deletes.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Boot SDI Files
    component_Removed = "boot.sdi";

    // Program Files
    folder_Removed = "Windows\\System32";

    // Remove "Program Files"...
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // *boot.sdi* matches boot.sdi at any depth below System32, and also any longer file name that
    // contains that text.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Program Files
    folder_Removed = "Windows\\SysWOW64";

    // Remove "Program Files"...
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // This reuses boot.sdi from the System32 step above and applies the same search to SysWOW64.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Recovery Environment Files
    if (Presets_Protect_Sysprep != "1") {
    // Backup new "Components" files...
    component_Removed = "ReAgent.dll";

    // Program Files
    folder_Removed = "Windows\\System32";

    // Remove "Program Files"...
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // This step and the SysWOW64 step after it run only when Presets_Protect_Sysprep is not
    // exactly the string "1"; null, empty or any other value lets them run. The pattern
    // *ReAgent.dll* also matches names such as ReAgent.dll.mui.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Program Files
    folder_Removed = "Windows\\SysWOW64";

    // Remove "Program Files"...
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // This step is still inside the Presets_Protect_Sysprep check and reuses ReAgent.dll from the
    // System32 step.
    Remove_Process.Start();
    Remove_Process.WaitForExit();
    }

    // ReAgent.Administrative.Templates
    component_Removed = "ReAgent";

    // Administrative Templates
    folder_Removed = "Windows\\PolicyDefinitions";

    // Remove "Administrative Templates"...
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "DEL /F /Q /A \"%X\"";
    // *ReAgent* is broader than the earlier file names. It matches files such as ReAgent.admx
    // directly in PolicyDefinitions and any ReAgent.adml in its subfolders, because WHERE /r
    // descends into them.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Recovery Environment Folder
    component_Removed = "Recovery";

    // System32
    folder_Removed = "Windows\\System32";

    // Get name of "Recovery Environment Folder" and remove..
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
    // This keeps every folder under System32 whose full path contains Recovery with a capital R.
    // Folders beneath a match carry that text in their path too, so they are listed as well; by
    // the time the loop reaches them, RD has already removed them along with their parent.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // SysWOW64
    folder_Removed = "Windows\\SysWOW64";

    // Get name of "Recovery Environment Folder" and remove
    Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
    // This reuses the Recovery value of component_Removed that was set before the System32 step.
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Remove "WinRE.Registry Keys" from Registry...
    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Reliability\\WinRE";

    // There is no search here: the fixed WinRE key is taken over directly, and REG DELETE /F
    // removes it together with all its subkeys. If the key is absent, SetACL and REG DELETE fail
    // without stopping the method.
    Remove_Process.StartInfo.Arguments =
    "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
    Remove_Process.Start();
    Remove_Process.WaitForExit();

    // Remove "WinRE.Registry Keys" from Registry (32bit)...
    folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Reliability\\WinRE";

    // The Wow6432Node copy is handled the same way in a separate command, so a missing key in one
    // place doesn't affect the deletion in the other.
    Remove_Process.StartInfo.Arguments =
    "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
    Remove_Process.Start();
    // Waiting here makes sure the final registry deletion has ended before Close releases the
    // resources of Remove_Process.
    Remove_Process.WaitForExit();

    // Dispose Process...
    Remove_Process.Close();
}
}
}
