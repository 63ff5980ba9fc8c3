/*
 * Deletes folders, files and registry keys that match fixed name patterns from a Windows image
 * mounted under WR8_MountFolder, by running a long series of command lines through the shared
 * Remove_Process. Each step sets the fields component_Removed and folder_Removed, builds a cmd
 * argument string from them, then starts the process and waits for it. Steps therefore run one
 * after another, and each string uses what the two fields hold at that moment. Matches come from
 * DIR with findstr, from WHERE /r or from REG QUERY. Each match gets a new owner and a full-access
 * entry through SetACL before RD, DEL or REG DELETE removes it.
 */
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region CR - Windows Features ; Services - File History
        /// <summary>
        /// Takes no input and returns nothing. Everything it needs comes from fields:
        /// WR8_MountFolder for file paths, WR8_Architecture to pick the SetACL folder and file
        /// name, and Remove_Process, whose StartInfo must already be set up to run the cmd that
        /// reads these /C strings. No exit code or output is read, so a failed step does not stop
        /// the steps after it. Nothing is caught here, so an exception from Start leaves the method
        /// at once. The caller is blocked until the final step ends, and many steps walk whole
        /// folder or key trees.
        /// </summary>
        private void CR_Services_FileHistory()
        {
            // Initialize
            {
                // component_Removed is a field shared by every step, not a local. Each command
                // string copies its value when the string is built. A step that does not assign it
                // first reuses whatever the step before left there. It starts as
                // windows-filehistory, the text the first folder, manifest and Winners searches
                // look for.
                component_Removed = "windows-filehistory";
                // For file steps, folder_Removed is relative to the image and is joined as mount
                // folder, backslash, folder; e.g. a mount folder of C:\Mount gives
                // C:\Mount\Windows\winsxs. Nothing checks that WR8_MountFolder is set or exists.
                // Registry steps later store a full HKEY_LOCAL_MACHINE path in this same field
                // instead.
                folder_Removed = @"Windows\winsxs";
            }
            
            // Folders - process order : a) component folder, b) manifest, c) root catalog
            {
                // Provide admin access to root directory
                {
                    // FOR /F runs the command inside ('...') to its end and only then loops over
                    // the lines it printed, so the folder list is fixed before any RD runs. DIR
                    // /A:D /B /S prints the full path of every folder below winsxs. The caret
                    // before the pipe stops the outer cmd from splitting the line there, so the
                    // pipe stays inside the FOR command. findstr /C: keeps the lines that contain
                    // the component text. tokens=* with a space delimiter passes each whole line,
                    // leading spaces dropped, to %X, so paths with spaces stay whole.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                    // Start launches a new cmd with the current Arguments and returns at once.
                    // Arguments is read at that point, so reassigning it for the next step does
                    // not change a command already running. Every Start here is followed at once
                    // by a WaitForExit, which waits for the cmd from that Start. So each cmd has
                    // ended before the next one starts, and none is left running beside the ones
                    // that follow.
                    Remove_Process.Start();
                    // For each listed folder, the DO part calls SetACL twice: first to make the
                    // SID S-1-5-32-544 owner of %X, then to add an ace giving that SID full
                    // rights. -rec cont_obj carries both changes to every folder and file below %X
                    // before RD removes the tree. Each & runs the next command whatever the one
                    // before returned. %X has one percent sign because this is a command line;
                    // moved into a batch file it would need two.
                    Remove_Process.WaitForExit();
                }
                // Manifest
                {
                    // WHERE /r walks Manifests and all its subfolders and prints the full path of
                    // each file matching the pattern. The * on both sides lets the component text
                    // sit anywhere in the file name, and WHERE ignores case. With no match WHERE
                    // writes only to stderr, so FOR gets no lines and the DO part never runs. In
                    // the DO part, DEL /F also removes read-only files and /Q skips the prompt.
                    // /A with no attribute lets DEL take a matching file whatever its
                    // attributes.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& DEL /F /Q /A \"%X\"";
                    // The SetACL path is built from WR8_Architecture twice, once as the folder and
                    // once in the file name; e.g. a value of x86 gives APPS\x86\SetACL_x86.exe. It
                    // is a relative path, so it resolves against the cmd's working directory,
                    // whatever StartInfo sets or inherits. Each match here is a file, so the DO
                    // part ends in DEL rather than RD, and both SetACL calls act on that one file.
                    Remove_Process.Start();
                    // WaitForExit with no timeout blocks the calling thread until the cmd ends,
                    // and no exit code is read afterwards. If this method runs on the form's UI
                    // thread, the window stays unresponsive until the last step here has finished.
                    Remove_Process.WaitForExit();
                }
                // Root catalog
                {
                    // Registry steps use folder_Removed as it stands, with no mount-folder prefix,
                    // so they act on keys under HKEY_LOCAL_MACHINE\WR8_Software as it exists on
                    // the running system. REG QUERY /S searches every subkey, /K compares key
                    // names only, and /F gives the pattern. With * on both sides, the pattern
                    // matches names that contain the component text, without regard to case. Each
                    // match prints as a full path starting with HKEY_LOCAL_MACHINE, and REG DELETE
                    // /F removes that key and its subkeys without asking.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This waits for the Winners step. The winsxs folder and manifest cmds
                    // for the same component were each waited for right after their Start. The
                    // three steps per component run one after another, each ending before the
                    // next starts.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                }
                // From here the folder, manifest and Winners steps repeat for each further
                // component, without the braces used above; those braces only group lines and
                // change nothing at run time. Each repeat sets component_Removed and then
                // folder_Removed before its first string is built, because both fields still hold
                // values from the previous step.
                component_Removed = "windows-f..-core-cpl.resources";
                // folder_Removed has to go back to Windows\winsxs here. The step before left it on
                // the Winners registry path, and joining that to the mount folder would point DIR
                // at a path that is not a folder in the image.
                folder_Removed = @"Windows\winsxs";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                // The folder removal for this component is waited on, so it ends before the
                // manifest and Winners steps start.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Traced for this component, the WHERE pattern is built as quote, star, component
                // text, star, quote, giving *windows-f..-core-cpl.resources* in double quotes.
                // Only the stars act as wildcards, so the dots are matched as plain characters.
                folder_Removed = @"Windows\winsxs\Manifests";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // Start takes a fresh Arguments for each step. Every other StartInfo setting, such
                // as the file to run and the working directory, comes from wherever Remove_Process
                // was set up, so a change there applies to every step in this method at once.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The Winners pattern has the same form as the manifest one,
                // *windows-f..-core-cpl.resources* here. Because of /K it is compared only with
                // key names under Winners and below, never with value names or data.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"REG DELETE ""%X"" /F";
                // This component's Winners cleanup is waited for before the next component's
                // folder search starts.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // To add a component, copy all three steps and set folder_Removed before each one,
                // since nothing else resets it between steps. Leaving out one assignment makes
                // that step search the previous location with the new text.
                component_Removed = "windows-f..istory-ui.resources";
                folder_Removed = @"Windows\winsxs";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                // findstr compares the text with the whole path DIR prints, mount folder included.
                // A folder therefore matches when the text appears in any folder name along its
                // path, and every subfolder of a matching folder is listed too. Because FOR /F
                // holds the full list before looping, the lines for those subfolders still run
                // after RD has removed their parent; SetACL and RD then find no such path, and the
                // loop goes on.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // Waited on; it ends before this component's Winners search starts.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"REG DELETE ""%X"" /F";
                // This waits for the Winners cmd of this component.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "windows-f..story-adm.resources";
                // The text windows-f..story-adm.resources differs from the ui text above in its
                // middle part. Neither text contains the other, and each must appear whole in a
                // path for findstr to keep it, so one component's search does not pick up the
                // other's folders.
                folder_Removed = @"Windows\winsxs";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"REG DELETE ""%X"" /F";
                // Ends the fourth component. Its folder and manifest cmds were already waited
                // for.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "windows-f..tory-core.resources";
                folder_Removed = @"Windows\winsxs";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                // The DO part ends with the same RD /S /Q on %X twice, joined by &, so the second
                // RD always runs after the first whatever it returned. When the first has removed
                // the folder, the second finds no path and only prints an error, which this method
                // does not read.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"REG DELETE ""%X"" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // findstr matches with case unless /I is given, while WHERE and REG QUERY ignore
                // case. This lower-case text therefore finds winsxs folders only where the path
                // has it in lower case, but finds manifests and Winners keys in any case. For
                // example, a folder named with Windows-PreviousVersions would be missed by
                // findstr, though WHERE would match a file named that way.
                component_Removed = "windows-previousversions";
                folder_Removed = @"Windows\winsxs";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                // The folder removal is waited for before the manifest step below.
                Remove_Process.Start();
                // The manifest and Winners steps do not depend on what the folder step removed.
                // Each runs its own fresh search, so even when the folder step found nothing they
                // still run and remove whatever they match.
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"REG DELETE ""%X"" /F";
                // This waits for the Winners search of this component.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "windows-p..sions-adm.resources";
                // Only * acts as a wildcard in these patterns. The dots in
                // windows-p..sions-adm.resources are matched as plain characters by WHERE and REG
                // QUERY, so a name must contain the text exactly as written, dots included, to
                // match.
                folder_Removed = @"Windows\winsxs";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"REG DELETE ""%X"" /F";
                // The last Winners step is waited for before the task and policy removals begin.
                // Earlier cmds were each waited for already.
                Remove_Process.Start(); Remove_Process.WaitForExit();
            }
            
            // Tasks - (incl. Scheduled Tasks & policy definitions; process order : a) primary, b) secondary)
            {
                // Primary
                component_Removed = "FileHistory";
                // Task folders are found with the same DIR and findstr pair, now under
                // Windows\System32\Tasks\Microsoft\Windows. Any folder whose full path contains
                // FileHistory with that exact case is removed with all its contents by RD /S. The
                // Primary and Secondary labels only group steps, and both groups run every time.
                folder_Removed = @"Windows\System32\Tasks\Microsoft\Windows";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& " + @"RD /S /Q ""%X"" "                                                                    + @"& RD /S /Q ""%X""";
                // Waited on; the task-folder removal ends before the policy-template deletions
                // that follow.
                Remove_Process.Start();
                // RD /S also removes the task files inside a matched folder, so no separate file
                // search for tasks follows; the next steps look in PolicyDefinitions instead.
                Remove_Process.WaitForExit();
                // Secondary
                component_Removed = "PreviousVersions";
                // PolicyDefinitions is searched with PreviousVersions* and no leading star, unlike
                // the manifest searches, so only names that start with the text match. WHERE /r
                // still walks every subfolder. For example, a PreviousVersions.admx at the top and
                // a PreviousVersions.adml one level down would both be deleted.
                folder_Removed = @"Windows\PolicyDefinitions";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // Deletes the policy files beginning with PreviousVersions. It is waited on.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This value is used by two steps: the policy search just below and the first
                // System32 search, which does not set component_Removed itself. Moving or changing
                // this assignment therefore changes what both of them delete.
                component_Removed = "FileHistory";
                folder_Removed = @"Windows\PolicyDefinitions";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // The policy deletion for FileHistory is waited for before the System32
                // searches that start right after.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            
            // Executables - (process order : a) primary, b) secondary)
            {
                // Primary
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Secondary
                component_Removed = "fhengine";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // This waits for the fhengine search; the FileHistory search before it was
                // already waited for. Each WHERE /r walks the whole System32 tree, and the wait
                // after every search lets only one of them walk it at a time.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // A prefix matches any longer name that starts with it, in every subfolder WHERE
                // /r reaches. For example, fhevents* would match fhevents.dll at the top of
                // System32 and fhevents.dll.mui in a language subfolder, and both would be
                // deleted.
                component_Removed = "fhevents";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Each WHERE runs only after the cmd before it has ended, so it sees the folder as
                // the earlier deletes left it. A file already deleted by an earlier prefix is
                // simply not listed again.
                component_Removed = "fhcat";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // fhsrchapi* and fhsrchph* share the start fhsrch but part after it, so each
                // search lists only its own names. A single prefix of fhsrch would cover both, and
                // also any other name starting that way.
                component_Removed = "fhsrchapi";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhsrchph";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The Start for this prefix is followed by a WaitForExit, which waits for the
                // fhcfg search.
                component_Removed = "fhcfg";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // This waits for the fhcfg cmd. No search started earlier is still
                // running.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "fhlisten";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhmanagew";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The fhsvc prefix here deletes files in System32. The Registry section below
                // removes ControlSet001\Services\fhsvc by its full path in a separate step, so
                // changing one does not change the other.
                component_Removed = "fhsvc";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhtask";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            	component_Removed = "fhcleanup";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // This waits for fhcleanup; the searches before it were already waited for.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "fhautoplay";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhshl";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhcpl";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // fhuxadapter* and fhuxapi* agree in their first five letters and part at the
                // sixth, so neither search lists the other's files. Each prefix must match from
                // the first letter of a name.
                component_Removed = "fhuxadapter";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhuxapi";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // This waits for the fhuxapi search.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "fhuxcommon";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhuxpresentation";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "fhuxgraphics";
                folder_Removed = @"Windows\System32";
                // Provide admin access to root directory
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') " + 
                "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                "& DEL /F /Q /A \"%X\"";
                // The last System32 search is waited on, so it has finished walking System32
                // before the registry steps below begin.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }

            // Registry
            {
                // Registry - service : a) control set(s), b) system + wow default, c) system software
                {
                    // Provide admin access to root directory
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\fhsvc";
                    // Nothing is searched here: folder_Removed is one fixed key, placed in the
                    // string three times, for the owner change, the ace and REG DELETE. Only
                    // ControlSet001 is named, so a copy of this key under any other numbered
                    // control set stays in place. If the key is absent, SetACL and REG DELETE each
                    // fail, and because of & the cmd still runs all three before it exits.
                    Remove_Process.StartInfo.Arguments = "/C " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE """ + folder_Removed + "\" /F";
                    // This step is a single cmd with no loop, so one WaitForExit covers the owner
                    // change, the ace and the delete together.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Provide admin access to root directory
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\FileHistory";
                    // The FileHistory key is deleted from two places in turn: under WR8_Software,
                    // then under WR8_Default\Software. Each is a fixed path with no search, so a
                    // key of that name under any other root is not touched by these two steps.
                    Remove_Process.StartInfo.Arguments = "/C " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE """ + folder_Removed + "\" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\FileHistory";
                    Remove_Process.StartInfo.Arguments = "/C " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE """ + folder_Removed + "\" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // From here the registry steps go back to search and delete. REG QUERY lists
                    // keys below folder_Removed whose names contain the text, and REG DELETE
                    // removes each listed key with all its subkeys. Here that means any channel
                    // key under WINEVT\Channels with Windows-FileHistory anywhere in its name.
                    component_Removed = "Windows-FileHistory";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This is waited on; the task-cache search below starts once it ends.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "Windows-FileHistory";
                    // This step matches Windows-FileHistory, while the task folder step above
                    // matched FileHistory. A TaskCache\Tree key whose name has FileHistory without
                    // Windows- in front is not matched here, though the folder step would have
                    // matched a task folder named that way.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tree\Microsoft\Windows";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // Waited on; it ends before the first Classes searches.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Each GUID is searched across the whole Classes key with /S, so one step
                    // walks every subkey there. The pattern *GUID* lets a key named with the GUID
                    // in braces match, since the braces sit outside the text. A key that holds the
                    // GUID only in a value or its data is not matched, because /K limits the
                    // search to key names.
                    component_Removed = "BB0DB60E-FFA0-4756-9F04-A0FCE6A97809";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Each Classes search is one cmd. If its REG QUERY lists several keys, they
                    // are handled one after another inside that cmd, and this wait covers all of
                    // them.
                    Remove_Process.WaitForExit();
                    // Some strings in this run mix in lower-case letters, e.g. 40f7 here. REG
                    // QUERY /F ignores case unless /C is given, so writing them in upper or lower
                    // case does not change what matches.
                    component_Removed = "BBD5AFE4-1417-40f7-94B3-A10719535CB4";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C5F63621-9D4D-42DE-8003-4991231168FC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This waits for the GUID search started just before it. The earlier
                    // searches in this run were each waited for already.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "EE5C160F-7EB0-4D02-9C2E-55A45F0FAEA7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "FA1E716F-0897-47D0-BB3C-51012844DF49";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "90511715-D0AD-4DAA-A18B-254BD3AE1CF2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A7AA4814-7479-4047-BC99-32E757C8B850";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "168F4281-EC0D-46D3-951D-FBCB2F7C9079";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This is a pacing wait for the latest Classes search.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Adding a GUID means adding one more full block: set component_Removed, set
                    // folder_Removed to Classes, build the string, then Start and WaitForExit.
                    // Leaving out the first assignment would rerun the previous search. Leaving
                    // out the second would search wherever the step before pointed.
                    component_Removed = "59C88A5A-702B-4DAB-9FBE-F53140BA899B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "B5A123C0-3893-4F1C-8599-00F4B82F2C99";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "6A5FEA5B-BF8F-4EE5-B8C3-44D8A0D7331C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "ED43BB3C-09E9-498a-9DF6-2177244C6DB4";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "4D728E35-16FA-4320-9E8B-BFD7100A8846";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "614C2902-8C8F-4D8F-90A2-FB9017B19FF9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "B164BCEE-41B3-4F70-A53C-2ACA322DCCCB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A4F2A5C9-979A-4EC6-851F-341F15D3F67D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "3197ABCE-532A-44C6-8615-F3666566A720";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This string, 16D085CC further down and 16D085CE after that differ in one
                    // character. The whole text between the stars must appear in a key name, so
                    // each search finds only keys holding its own full string, not the others.
                    component_Removed = "16D085CD-5BF2-11E0-8680-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This waits for the search from the Start just before it.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "816999D7-0B2D-4C3A-A125-E46C263F75CB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "D87965FD-2BAD-4657-BD3B-9567EB300CED";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "16D085CC-5BF2-11E0-8680-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "6544A28A-F68D-47ac-91EF-16B2B36AA3EE";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "16D085CE-5BF2-11E0-8680-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This pacing wait also covers the latest Classes cmd.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "CD7143D1-915B-47D2-8E1F-B56537CB25A8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "7740E7D6-68F9-49A0-82F3-9335B9D34C46";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "B458EB8F-B827-411C-A8EB-D984E2308869";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "125B0F61-0EC3-4f07-9A49-AFB340D9E57F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This is waited on, and the ApprovedListeners search below starts once it
                    // ends.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Provide admin access to root directory
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\HomeGroupListener\ApprovedListeners";
                    // component_Removed is not set for this step, so it still holds
                    // 125B0F61-0EC3-4f07-9A49-AFB340D9E57F from the Classes search before it. This
                    // step therefore looks under
                    // ControlSet001\Services\HomeGroupListener\ApprovedListeners for keys whose
                    // names contain that GUID, and deletes them.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E49F7E50-C070-11DF-AC23-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This waits for the first GUID search after ApprovedListeners.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // 7AA809F6, 7AA809F7 and 7AA809F8, like the E49F7E50 to E49F7E53 strings
                    // around them, differ only in their first group, so each needs its own search.
                    // No shorter pattern is used here to catch several at once.
                    component_Removed = "7AA809F6-C072-11DF-AC23-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "7AA809F7-C072-11DF-AC23-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "7AA809F8-C072-11DF-AC23-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E49F7E51-C070-11DF-AC23-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E49F7E52-C070-11DF-AC23-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This waits for this GUID search.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "E49F7E53-C070-11DF-AC23-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "0F563B5F-8EE2-4516-BA0A-544DE058C75B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "89917B7C-A1A6-11DF-8BF6-18A90531A85A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "7b95d5bd-aac9-4f91-aff2-a2000aa5f42f";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C5388469-F816-40D2-9E6B-D6C68986996E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "98859A6C-02F2-43FC-ADB0-CE6D10F1A1AA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "2F6CE85C-F9EE-43CA-90C7-8A9BD53A2467";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // component_Removed still holds 2F6CE85C-F9EE-43CA-90C7-8A9BD53A2467 from the
                    // Classes step just before. This step therefore removes Desktop\NameSpace keys
                    // whose names contain that GUID, once the Classes search for the same GUID has
                    // ended.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\Desktop\NameSpace";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // Waited on; the next Classes search starts once it ends.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "F6B6E965-E9B2-444B-9286-10C9152EDBC5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Provide admin access to root directory
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\Desktop\NameSpace";
                    // component_Removed still holds F6B6E965-E9B2-444B-9286-10C9152EDBC5, set for
                    // the Classes search just above. The pair runs Classes first, then
                    // Desktop\NameSpace for the same GUID, in the same order as the pair before.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // With stars on both sides, a key named FhSearchPHLibrary.FhSearchProtocol.1
                    // would match as well, as would any key anywhere below Classes whose own name
                    // holds this text. The dot is a plain character here.
                    component_Removed = "FhSearchPHLibrary.FhSearchProtocol";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Like the step above, this matches a text rather than a GUID. Any key under
                    // Classes whose name contains FHConfig.AutoPlayHandler, in any case, is
                    // deleted with its subkeys.
                    component_Removed = "FHConfig.AutoPlayHandler";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "MSFhConfigBackup";
                    // The MSFhConfigBackup text is used in two ways. Here it is a key-name search
                    // under AutoplayHandlers\Handlers, which deletes whole keys; in the next step
                    // it is a value name, which deletes one value only.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\Handlers";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "MSFhConfigBackup";
                    // This string has no FOR loop. It changes the owner and access of the fixed
                    // StorageOnArrival key, then REG DELETE with /V removes only the value named
                    // by component_Removed, leaving the key and its other values in place. The
                    // value name is joined without quotes, so this form works only while the name
                    // has no spaces; a name with spaces would need quotes, as the key path has.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\StorageOnArrival";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE """ + folder_Removed + "\" /F /V " + component_Removed + "";
                    // Waited on; it ends before the VolumeCaches search.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This text has spaces. That works here because the pattern sits inside
                    // quotes, tokens=* keeps each printed path whole, and %X is quoted in every
                    // command. REG QUERY matches VolumeCaches keys whose names contain User file
                    // versions, in any case.
                    component_Removed = "User file versions";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // DP is short, so *DP* matches any key under PHSearchConnectors whose name
                    // holds those two letters side by side, in upper or lower case. For example, a
                    // key with adp inside its name would also be deleted, along with its subkeys.
                    component_Removed = "DP";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows Search\PHSearchConnectors";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The same DP pattern is applied to ProtocolHandlers, so every key there whose
                    // name contains dp in any case is deleted, not just one. Because of /S, the
                    // search covers all subkeys.
                    component_Removed = "DP";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows Search\ProtocolHandlers";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This waits for the ProtocolHandlers search.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // The dot in Windows.HistoryVaultRestore is a plain character. Any key below
                    // CommandStore\shell whose name contains this text is deleted with its
                    // subkeys, which ends the registry work before Remove_Process is closed.
                    component_Removed = "Windows.HistoryVaultRestore";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell";
                    // Provide admin access to root directory
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + 
                    "DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + 
                    "& " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + 
                    "& " + @"REG DELETE ""%X"" /F";
                    // This last wait covers the final search. Every step launched earlier was
                    // waited for, so none is still running when the method returns.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                }
            }
            // Close frees the Process object's handle only. It neither waits for nor ends a cmd,
            // but every cmd was waited for, so none is still deleting after this method
            // returns.
            Remove_Process.Close();
        }
        #endregion
    }
}
