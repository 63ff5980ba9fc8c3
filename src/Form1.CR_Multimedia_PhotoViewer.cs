/*
 * Strips the photo viewer out of an offline Windows image by running a chain of cmd commands
 * through the one shared Remove_Process object. Each step sets two shared fields,
 * component_Removed as the search text and folder_Removed as the search root or target key, builds
 * Arguments from them plus WR8_MountFolder and WR8_Architecture, then starts and waits. In most
 * steps a search lists matching folders, files or keys, and for every hit SetACL makes the
 * Administrators group owner, grants it full control, and then the item is deleted. The fields
 * must be set before Arguments is built, because the string takes their values at that moment.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the photo viewer from the mounted image in three groups: component-store folders
        /// and manifests, program folders, and registry keys in the image's software hive loaded as
        /// WR8_Software. Remove_Process is reused for every step. Start() launches a new cmd
        /// instance with the current Arguments. Each Start is followed by WaitForExit, so
        /// steps never run at the same time.
        /// </summary>
        private void CR_Multimedia_PhotoViewer()
        {
            // PHOTOVIEWER
            component_Removed = "windows-photoviewer";
            // The search root is joined to WR8_MountFolder, so a mount folder of C:\Mount gives
            // C:\Mount\Windows\winsxs.
            folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every folder under the root, and ^| escapes
            // the pipe so findstr runs inside the FOR's quoted command instead of splitting the
            // outer command line. findstr /C: matches the text literally and case-sensitively, so
            // only paths containing lowercase windows-photoviewer pass. tokens=* with empty delims
            // keeps each path whole even when it has spaces. A single %X works because cmd /C
            // parses a command line, not a batch file.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // The commands after DO are joined with &, not &&, so the delete still runs when a
            // SetACL call fails. n:S-1-5-32-544 is the built-in Administrators group SID;
            // ownership is set before the ACE is added, and -rec cont_obj applies both to the
            // folder and everything beneath it before RD removes the tree. APPS\ is relative, so
            // it resolves against the cmd process's working directory.
            Remove_Process.Start();
            // Waiting here makes sure the winsxs folder pass has finished before the manifest
            // files are searched.
            Remove_Process.WaitForExit();
            // component_Removed is left unchanged, so the same lowercase name is now matched
            // against manifest file names.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches recursively and returns files, not folders, so DEL is used here.
            // The *name* wildcard matches the component name anywhere in the file name. /A
            // with no attribute lets DEL take files whatever their attributes.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Registry steps use no mount path, because WR8_Software is a hive already loaded
            // under HKEY_LOCAL_MACHINE and the key path alone reaches the image. That hive must be
            // loaded before this method runs, or these queries have nothing to read.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F with *name* searches key names only, recursively, and without /C
            // the match ignores case. Each printed key path goes to SetACL with -ot reg, then REG
            // DELETE /F removes that key and its subkeys without a prompt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // PHOTOVIEWER
            component_Removed = "Windows Photo Viewer";
            folder_Removed = @"Program Files";
            // The component name changes here, so findstr now matches the program folder and the
            // folders below it. The search root is the image's Program Files, not the host's.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only the search root changes here; component_Removed still holds Windows Photo
            // Viewer, so the 32-bit program folder is matched the same way.
            folder_Removed = @"Program Files (x86)";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            // Waits for the x86 folder step. Earlier steps were each waited for already.
            Remove_Process.WaitForExit();
            // PHOTOVIEWER
            component_Removed = "Windows Photo Viewer";
            // No search runs in this step: folder_Removed is one fixed key, so SetACL and REG
            // DELETE take it directly. /V removes only the value named Windows Photo Viewer, and
            // the key's other values stay. SetACL with -rec cont_obj still changes the owner and
            // permissions of the whole RegisteredApplications key tree, not just that value.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\RegisteredApplications";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows Photo Viewer";
            // Without /V, REG DELETE removes this whole key and everything under it.
            // component_Removed is not part of this command.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // PHOTOVIEWER
            component_Removed = "Microsoft.Photos.Viewer";
            // From here to the end, every step searches the whole Classes key of the image hive
            // and only component_Removed changes. Each term is wrapped in asterisks, so it matches
            // anywhere in a key name: a key named A.Microsoft.Photos.Viewer.B matches.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // These terms are used only as search text. Each one runs a separate full recursive
            // query of Classes, so this section scans Classes once per term.
            component_Removed = "32624F4B-F1D5-4877-989E-555640109D2B";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "76D0CB12-7604-4048-B83C-1005C7DDC503";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // /K limits the match to key names, so a key whose name contains photoviewer.dll is
            // removed, but a key that only holds that file name in its value data is not found.
            component_Removed = "photoviewer.dll";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "FFE2A43C-56B9-4bf5-9A79-CC6D4285608A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "E598560B-28D5-46aa-A14A-8A3BEA34B576";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The dot is part of the search text, so a key named PhotoViewer.A matches, but a key
            // named plain PhotoViewer does not.
            component_Removed = "PhotoViewer.";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Waits for the final search, like every step before it. Close() then releases the
            // process handle, so no later code here can read that process's exit state.
            Remove_Process.WaitForExit();
            // FINISH
            Remove_Process.Close();
        }
    }
}
