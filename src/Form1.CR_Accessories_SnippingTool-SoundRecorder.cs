/*
 * Deletes the folders, files, shortcuts and registry entries that match Snipping Tool and Sound
 * Recorder names from a Windows image mounted under WR8_MountFolder. It does this by running a
 * chain of shell command lines through the shared Remove_Process object. Before each stage the
 * code sets component_Removed (the text to match) and folder_Removed (where to look), then builds
 * an Arguments string from them. Each command lists its matches with DIR and findstr, WHERE, or
 * REG QUERY. For each match it makes the Administrators group (SID S-1-5-32-544) the owner, grants
 * that group full control, and deletes the item.
 */
namespace Win8Reducer
{
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        // Categories Removal Functions
        private void CR_Accessories_SnippingTool()
        {
            // The two fields are read only while an Arguments string is being concatenated, so
            // each must hold the intended value before its string is built. Later stages that
            // change only folder_Removed rely on component_Removed keeping the value set earlier.
            this.component_Removed = "windows-snippingtool";
            // This is relative to the image root; the command puts WR8_MountFolder in front,
            // giving a search root such as <mount>\Windows\winsxs.
            this.folder_Removed = "Windows\\winsxs";
            // All three stages (winsxs folders, manifests, SideBySide keys) go through this one
            // Process object. Each Start() points Remove_Process at a new cmd instance, and each
            // is followed by its own WaitForExit, so no earlier one is still running when the
            // next starts.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // FOR /F runs DIR /A:D /B /S, which lists every folder below winsxs as a full path,
            // and findstr keeps only the paths that contain the component text. The ^ keeps the
            // pipe inside the quoted subcommand. tokens=* passes each whole line, spaces included,
            // as %X. For each path, SetACL sets the owner and then adds a full-control entry
            // recursively, and RD removes the tree. Because & ignores failures, RD is tried even
            // when SetACL fails.
            Remove_Process.Start();
            // A subfolder of a matching folder also contains the text in its path, so it is listed
            // as well. FOR /F collects the whole list before the loop starts, so that child's RD
            // fails once its parent is gone, and the loop carries on.
            Remove_Process.WaitForExit();

            // The folder pass lists only directories, and the Manifests path itself does not
            // contain the component text. Matching manifest files therefore need this WHERE pass.
            // WHERE /r finds file names matching *text* at any depth, and DEL /F /Q /A removes
            // them whatever their attributes.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // When WHERE finds nothing it writes only to stderr, so FOR receives no lines and this
            // stage deletes nothing.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /S /K /F searches key names only, at any depth below Winners, using the
            // *text* wildcard. Registry paths are not joined to WR8_MountFolder, so matches appear
            // only if a hive is present under HKLM\WR8_Software when this runs. SetACL works with
            // -ot reg here, and REG DELETE /F removes each key and its subkeys without a prompt.
            this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // A second component text goes through the same three passes in the same order: winsxs
            // folders, then manifests, then Winners keys. The text is used exactly as written,
            // both as the findstr /C: string and inside the WHERE and REG wildcards.
            this.component_Removed = "windows-s..gtool-app.resources";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Only the search root changes here; component_Removed still holds the text set for
            // the folder pass.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // As with the first name, this registry path has no mount-folder prefix.
            this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            
            // This waits for the process started most recently (line 38). The five commands
            // started before it were each awaited already, so none is still deleting when the
            // shortcut stage begins.
            this.Remove_Process.WaitForExit(); 

            // The pattern becomes *Snipping Tool.lnk*, searched recursively under the image's
            // all-users Start Menu Programs folder, so a shortcut in any subfolder matches. The
            // quotes around the pattern stop its space from splitting the WHERE argument.
            this.component_Removed = "Snipping Tool.lnk";
            this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // The same shortcut pattern is searched again under Users\All Users. A match on either
            // path is deleted, and a path with no match gives FOR no lines.
            this.folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This pattern has no leading star, so "SnippingTool*" matches only names that begin
            // with the text. SnippingTool.exe matches at any depth below System32, while a name
            // such as xSnippingTool.dll would not.
            this.component_Removed = "SnippingTool";
            this.folder_Removed = "Windows\\System32";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // The same prefix pattern is used in SysWOW64. On an image without that folder, WHERE
            // reports an error and the stage removes nothing.
            this.folder_Removed = "Windows\\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            
            this.Remove_Process.WaitForExit();

            // Here the target is a registry value, not a key, so there is no FOR loop. SetACL
            // changes the owner and permissions of the whole InboxApp key and its subkeys. REG
            // DELETE /V then removes only the value with this exact name, leaving the key and its
            // other values in place.
            this.component_Removed = "56230F2FD0CC3EB4_Snipping_Tool_lnk_amd64.lnk";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // This returns to key search: every key below TabletPC whose name contains Snipping
            // Tool is taken over and deleted, at any depth because of /S.
            this.component_Removed = "Snipping Tool";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\TabletPC";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Keys under App Paths whose names contain SnippingTool.exe are removed. A key named
            // exactly SnippingTool.exe matches, as would a longer name that contains it.
            this.component_Removed = "SnippingTool.exe";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            
            this.Remove_Process.WaitForExit();

            // Close releases the resources held for the last command, which has already exited
            // because of the wait above.
            Remove_Process.Close();
        }
        /// <summary>
        /// Follows the same sequence for Sound Recorder: winsxs passes for windows-soundrec, file
        /// deletions in PolicyDefinitions, System32 and SysWOW64, Start Menu shortcuts, registry
        /// keys, then two single values. It uses Remove_Process, WR8_MountFolder and
        /// WR8_Architecture as they are when it is called, and ends with Close.
        /// </summary>
        private void CR_Accessories_SoundRecorder()
        {
            // windows-soundrec is matched as a substring of the full folder path. Any winsxs
            // folder whose name holds it, and every folder beneath such a folder, is listed for
            // removal.
            this.component_Removed = "windows-soundrec";
            this.folder_Removed = "Windows\\winsxs";
            // The SetACL path is relative, so it resolves against the started process's working
            // directory. WR8_Architecture names both the folder and the file suffix; a value of
            // x86 would give APPS\x86\SetACL_x86.exe.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matching manifest files are removed in this pass, because the folder pass above
            // lists directories only.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Keys below SideBySide\Winners whose names contain windows-soundrec are removed, at
            // any depth.
            this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            
            // As on line 40, this awaits the command started at line 94.
            this.Remove_Process.WaitForExit();

            // *SoundRec* matches any file name containing the text, for example SoundRecorder.exe,
            // in PolicyDefinitions and all of its subfolders. The same text then drives the
            // System32 and SysWOW64 passes below.
            this.component_Removed = "SoundRec"; 
            this.folder_Removed = "Windows\\PolicyDefinitions";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Because of the leading star, a name like xSoundRec.dll would also match here, unlike
            // the prefix-only pattern used for the Snipping Tool binaries.
            this.folder_Removed = "Windows\\System32";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // On an image without SysWOW64, WHERE finds nothing and this stage removes nothing.
            this.folder_Removed = "Windows\\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WavDest.dll is searched first under System32 and then under SysWOW64 with the *name*
            // wildcard, so copies in subfolders such as language folders are deleted too.
            this.component_Removed = "WavDest.dll";
            this.folder_Removed = "Windows\\System32";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            this.Remove_Process.WaitForExit();

            // This shortcut search starts at the Accessories subfolder of the all-users Programs
            // menu and still recurses below it.
            this.component_Removed = "Sound Recorder.lnk";
            this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();
            
            // The same shortcut pattern is applied to the Accessories folder under Users\All
            // Users.
            this.folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Any key beneath Classes whose name contains this text is found at any depth, and REG
            // DELETE removes it together with its subkeys.
            this.component_Removed = "E882F102-F626-49E9-BD68-CE2BE7E59EA0";
            this.folder_Removed = "HKLM\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The value name contains forward slashes but is passed whole to /V, so REG treats it
            // as one value name under WindowsFeatureCategories, not as a key path.
            this.component_Removed = "COMMONSTART/Programs/Accessories/Sound Recorder.lnk";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Management\\WindowsFeatureCategories";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This uses the same single-value form for InboxApp as the Snipping Tool method. If
            // the value is absent, REG DELETE reports an error, but the SetACL owner and
            // permission changes to the key have already been made.
            this.component_Removed = "56232F17EB1E3FC2_Sound_Recorder_lnk_amd64.lnk";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            Remove_Process.Start();

            // This waits for the command from line 144. The earlier shortcut and registry
            // commands in this group were each waited for already.
            this.Remove_Process.WaitForExit();

            // This closes the process after the final command has been waited for, matching the
            // end of the Snipping Tool method.
            Remove_Process.Close();
        }
    }
}
