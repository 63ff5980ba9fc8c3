/*
 * Strips components out of the offline Windows image mounted at WR8_MountFolder by running a
 * series of cmd command lines through the shared Remove_Process. Each step sets the shared fields
 * component_Removed and folder_Removed, builds an argument string from them, then starts the
 * process and waits, so each search-and-delete ends before the next begins. Each step lists
 * matching winsxs folders, files or registry keys, and for every match runs SetACL to take
 * ownership and grant full access before deleting it. The first method handles the
 * optional-features component and its resources; the second repeats the same steps for the fondue
 * component.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
public partial class Form1 : Form
{
#region "Accessories"
/// <summary>
/// Runs three steps (winsxs folders, manifest files, SideBySide registry keys) for each of the two
/// winsxs component names, then file steps in System32 and SysWOW64 and one registry step under
/// Classes.
/// </summary>
private void CR_Accessories_WindowsFeatures()
{
// component_Removed is read only when an argument string is built, so it must be set before the
// matching StartInfo.Arguments assignment.
component_Removed = "windows-optionalfeatures";
folder_Removed = "Windows\\winsxs";
// FOR /F with "tokens=* delims= " takes each output line whole as %X, spaces included. DIR /A:D /B
// /S lists every directory under winsxs as a full path, and findstr keeps those containing the
// component text. The ^ escapes the pipe so it runs inside the FOR's command rather than splitting
// the outer line. The & joins commands so each runs even if the one before fails. SetACL's -rec
// cont_obj extends the new owner and access entry to everything inside the folder, so RD can then
// remove the tree.
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
// Start launches a new cmd on the same Process object, and WaitForExit follows it. The commands
// started here end before those started next.
Remove_Process.Start();
// Without this wait, the next Arguments assignment and Start could overlap a deletion still in
// progress.
Remove_Process.WaitForExit();
folder_Removed = "Windows\\winsxs\\Manifests";
// WHERE /r searches recursively for files matching the wildcard pattern. DEL /A takes the
// matching files whatever their attributes.
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
// This path is a registry key, not a folder under WR8_MountFolder, so REG QUERY searches it
// directly. If the key is missing, the query lists nothing and the loop body never runs.
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
// REG QUERY /S /K /F "*name*" searches key names only, recursively. Each key path it prints is
// passed to SetACL with -ot reg, and then REG DELETE /F removes it without asking.
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
Remove_Process.Start();
// WaitForExit applies to the most recently started process. Earlier starts in this group were
// each awaited right after their Start.
Remove_Process.WaitForExit();
// A new component_Removed starts a second pass of the same three steps. The WHERE pattern becomes
// "*windows-o..lfeatures.resources*", in which only the asterisks are wildcards.
component_Removed = "windows-o..lfeatures.resources";
folder_Removed = "Windows\\winsxs";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "Windows\\winsxs\\Manifests";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// This name is searched with WHERE /r over whole system folders, so any file whose name contains
// it is deleted, wherever it sits in the tree.
component_Removed = "OptionalFeatures";
folder_Removed = "Windows\\System32";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
// If the image has no SysWOW64 folder, WHERE prints no paths, so FOR has nothing to loop over.
folder_Removed = "Windows\\SysWOW64";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
// The search moves from file names to registry key names. Any key under Classes whose name
// contains this string is deleted with all its subkeys.
component_Removed = "67718415-c450-4f3c-bf8a-b487642dc39b";
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// The process is closed only after the last wait, once no command line started here is still
// running.
Remove_Process.Close();
}
/// <summary>
/// Follows the same steps and order as CR_Accessories_WindowsFeatures, minus the Classes registry
/// step, and reuses the same Remove_Process and shared fields.
/// </summary>
private void CR_Accessories_WindowsFeaturesFONDUE()
{
// Because DIR output is filtered by substring, a folder whose name contains this text anywhere in
// its full path is matched and removed.
component_Removed = "windows-o..onalfeatures-fondue";
folder_Removed = "Windows\\winsxs";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "Windows\\winsxs\\Manifests";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Starts the second group of three steps, for the resources variant, in the same order: folders,
// then manifests, then registry keys.
component_Removed = "windows-o..es-fondue.resources";
folder_Removed = "Windows\\winsxs";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "Windows\\winsxs\\Manifests";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Unlike the winsxs names above, this short name goes into a recursive WHERE /r over System32 and
// then SysWOW64. For example, a file named "fondue.exe" matches "*Fondue*" and is deleted.
component_Removed = "Fondue";
folder_Removed = "Windows\\System32";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
folder_Removed = "Windows\\SysWOW64";
Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Called after the final SysWOW64 step has finished, ending this method's use of the process.
Remove_Process.Close();
}
#endregion
}
}
