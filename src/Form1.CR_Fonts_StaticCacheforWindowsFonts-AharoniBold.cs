/*
 * Strips font components from an offline Windows image mounted at WR8_MountFolder by running one
 * command line after another through the shared Remove_Process. Each step writes the fields
 * component_Removed and folder_Removed, builds StartInfo.Arguments from them plus WR8_MountFolder
 * and WR8_Architecture, then calls Start and WaitForExit, so the steps run strictly in the written
 * order and never overlap. Search steps use a FOR /F loop that lists matches and, for each match,
 * gives ownership and full control to Administrators with the architecture-specific SetACL helper
 * before deleting it. The two single-value registry deletes act on one fixed key instead. Each
 * method ends by calling Close on Remove_Process, and the two name fields keep the last values it
 * set.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// This method removes the static font cache component from the mounted image: its winsxs
        /// payload and manifests, its side-by-side Winners keys, the cache files under
        /// Windows\Fonts and the LocalService profile, and the language pack DataFilePath value.
        /// Every path is built from WR8_MountFolder, and the helper is found as
        /// APPS\&lt;arch&gt;\SetACL_&lt;arch&gt;.exe relative to the working directory. Both
        /// WR8_MountFolder and WR8_Architecture must be set before this method is called.
        /// </summary>
        private void CR_Fonts_StaticCacheforWindowsFonts()
        {
            // component_Removed is read when Arguments is built, not when the process starts, so
            // it must be assigned before each string.Concat. It stays "windows-font-staticcache"
            // for the winsxs, Manifests and Winners steps that follow, and is only replaced for
            // the Fonts search.
            this.component_Removed = "windows-font-staticcache";
            // folder_Removed is relative to the image root and has no leading backslash, because
            // the steps join it to WR8_MountFolder with one. For example, a mount folder of
            // C:\mount gives C:\mount\Windows\winsxs as the root that DIR lists.
            this.folder_Removed = "Windows\\winsxs";
            // Each directory under winsxs whose full path contains the component name is given to
            // the Administrators group (well-known SID S-1-5-32-544) with full control,
            // recursively, and then removed. DIR /S /B prints full paths and findstr /C does a
            // literal substring match, so the name in component_Removed must be exact, including
            // the ".." that appears in shortened side-by-side names. The ^ keeps the pipe inside
            // the FOR command text so that it runs inside the quoted command rather than at the
            // outer cmd level.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
            // Start uses StartInfo as it is at this moment, so the Arguments just assigned are
            // what runs. In the command, tokens=* keeps each listed path whole even when it
            // contains spaces. The single % in %X is the form a FOR variable takes on a command
            // line rather than in a batch file. The & separator runs RD even when the SetACL call
            // fails.
            this.Remove_Process.Start();
            // WaitForExit blocks the calling thread until the whole FOR loop has finished,
            // including every SetACL and RD it starts, so the directory removals are complete
            // before the Manifests search begins. The exit code is never read, so an empty match
            // list or a failed delete still lets the method carry on to the next step.
            this.Remove_Process.WaitForExit();
            // Only the folder changes here. The component name from the winsxs step is reused, so
            // the manifest files that match are the ones whose names contain the same
            // "windows-font-staticcache" text.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // Manifests holds single files rather than directories, so WHERE /r lists the matching
            // files and DEL removes them. Ownership and the access entry are set in two separate
            // calls here, while the directory step sets both in one call. DEL /A selects
            // matching files whatever their attributes.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Unlike the file steps, this path is used as it stands and is not prefixed with
            // WR8_MountFolder. It has to be assigned again because folder_Removed last held a file
            // path.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F lists every key under Winners whose name contains the component,
            // and each key is deleted after ownership is taken. The path uses the WR8_Software
            // hive name, so it only resolves while the image's software hive is loaded under that
            // name in HKEY_LOCAL_MACHINE.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
            this.Remove_Process.Start();
            // WaitForExit applies to the process started most recently on Remove_Process. Steps
            // started earlier were each waited for, so none is still running when the next
            // arguments are set.
            this.Remove_Process.WaitForExit();
            // The search below matches by this short word rather than by the side-by-side name.
            // WHERE wraps it as "*staticcache*", so it removes any file under Windows\Fonts, or in
            // any subfolder, whose name contains the word.
            this.component_Removed = "staticcache";
            this.folder_Removed = "Windows\\Fonts";
            // Worked example with mount folder C:\mount and architecture x64: the loop runs WHERE
            // /r "C:\mount\Windows\Fonts" "*staticcache*". For each path it prints, the loop runs
            // APPS\x64\SetACL_x64.exe twice, once for the owner and once for the access entry, and
            // then runs DEL on that path.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The profile folder sits below Windows\ServiceProfiles and is joined to
            // WR8_MountFolder, so this search reaches the LocalService account's local application
            // data inside the image, not the profile of the running system.
            this.component_Removed = "FontCache";
            this.folder_Removed = "Windows\\ServiceProfiles\\LocalService\\AppData\\Local";
            // This pattern has no leading wildcard, unlike the other WHERE searches. It matches
            // only file names that begin with "FontCache".
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // component_Removed now holds a value name, not a search text. folder_Removed is the
            // target key itself rather than a root to search under, so SetACL and REG DELETE both
            // receive the same absolute key path.
            this.component_Removed = "DataFilePath";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\LanguagePack\\DataStore_V1.0";
            // This step removes one value, DataFilePath, and leaves the DataStore_V1.0 key in
            // place. Because the key path is fixed, it needs no FOR loop. Ownership and full
            // control are granted on the whole key tree before REG DELETE /V runs.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
            this.Remove_Process.Start();
            // Waiting first means Close only runs after the last command line has ended, not while
            // cmd or REG is still working on the key.
            this.Remove_Process.WaitForExit();
            // Close releases the process resources. Remove_Process is reused by later methods,
            // which assign new arguments and call Start again.
            this.Remove_Process.Close();
        }

        /// <summary>
        /// This method removes the Chinese (simplified and traditional), Japanese and Korean boot
        /// font components. For each language it runs the same three steps: the winsxs directories,
        /// the manifests, and the Winners keys. After that it deletes the matching .ttf-style files
        /// from Windows\Boot\Fonts by substring, so each short name such as "msyh" or "malgun"
        /// removes every file in that folder whose name contains it.
        /// </summary>
        private void CR_Fonts_Boot()
        {
            // Each language below goes through the same three steps used for the static cache. The
            // component name set here is read by its winsxs, Manifests and Winners commands and
            // changes only when the next language block starts.
            this.component_Removed = "windows-b..core-fonts-chs-boot";
            this.folder_Removed = "Windows\\winsxs";
            // With a mount folder of C:\mount, DIR lists every directory under
            // C:\mount\Windows\winsxs, and findstr keeps only the full paths that contain
            // "windows-b..core-fonts-chs-boot". Directories nested inside a matching one contain
            // the same text in their paths, so they are listed too, and the parent's RD /S removes
            // them with it.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The manifest search reuses the chs component name. WHERE takes the name with a
            // wildcard on both sides, so every manifest file whose name contains it is deleted.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The Winners path is assigned again in each language block because folder_Removed was
            // just set to the Manifests path, and REG QUERY needs the absolute key here.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Only the language code in the component name changes between blocks. The winsxs,
            // Manifests and Winners commands are character for character the same in every block,
            // so a change to one block has to be repeated in each of the others.
            this.component_Removed = "windows-b..core-fonts-cht-boot";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Third language block. The component name differs from the chs and cht names only in
            // its three-letter code. The three steps that follow read it the same way.
            this.component_Removed = "windows-b..core-fonts-jpn-boot";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Last language block. After its Winners step, component_Removed is reused for the
            // short file names searched under Windows\Boot\Fonts.
            this.component_Removed = "windows-b..core-fonts-kor-boot";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
            this.Remove_Process.Start();
            // This wait keeps the last Winners deletion from overlapping the first Boot\Fonts file
            // search that follows.
            this.Remove_Process.WaitForExit();
            // The boot font files are matched with a wildcard on both sides. A name like
            // "chs_boot" therefore also matches any longer file name that contains it.
            this.component_Removed = "chs_boot";
            // folder_Removed is set again for every short name even though it stays
            // Windows\Boot\Fonts. Each step builds its command from the two fields alone, so what
            // matters is that both are assigned before the string.Concat that reads them.
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Each language gets two file searches here, one for its *_boot name and one for
            // another short name. WHERE /r also descends into subfolders of Boot\Fonts. A file
            // removed by an earlier search is not listed again.
            this.component_Removed = "msyh";
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The second pair of searches is cht_boot followed by msjh. It uses the same command
            // text as the pair before it, with only component_Removed changed.
            this.component_Removed = "cht_boot";
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "msjh";
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The third pair is jpn_boot and meiryo. Because both wildcards stay in place, any
            // longer file name that contains either text is deleted as well.
            this.component_Removed = "jpn_boot";
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "meiryo";
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The last pair is kor_boot and malgun. After malgun the method closes Remove_Process
            // and does no further file or registry work.
            this.component_Removed = "kor_boot";
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "malgun";
            this.folder_Removed = "Windows\\Boot\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Close comes after the final wait. A later method that uses Remove_Process sets its
            // own Arguments before calling Start.
            this.Remove_Process.Close();
        }

        /// <summary>
        /// This method removes the Aharoni Bold font: its winsxs component, manifests and Winners
        /// keys, the files matching "ahronbd" under Windows\Fonts, and its registration value in
        /// the image's Fonts key.
        /// </summary>
        private void CR_Fonts_AharoniBold()
        {
            // This winsxs-style name feeds the winsxs directory, Manifests and Winners steps
            // below. The ".." is part of the literal text that findstr, WHERE and REG QUERY look
            // for.
            this.component_Removed = "windows-f..ruetype-aharonibold";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The Manifests step keeps the Aharoni component name and changes only the folder. The
            // Winners path that follows has to be assigned again for the same reason as in the
            // other methods.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The font file search uses "ahronbd", not the side-by-side name. WHERE /r matches it
            // as "*ahronbd*" anywhere under Windows\Fonts and its subfolders, so every file whose
            // name contains it is taken over and deleted.
            this.component_Removed = "ahronbd";
            this.folder_Removed = "Windows\\Fonts";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The value name contains spaces and parentheses. The command wraps it in quotes so
            // that REG receives it as a single /V argument.
            this.component_Removed = "Aharoni Bold (TrueType)";
            // The Fonts key is given to Administrators with full control over its whole subtree
            // before the single value is deleted. The key stays in place with its other values.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            // The value name must match the registry entry exactly, including " (TrueType)",
            // because REG DELETE /V does not take wildcards.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, "\\SetACL_", this.WR8_Architecture, ".exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Closing here leaves component_Removed as "Aharoni Bold (TrueType)" and
            // folder_Removed as the Fonts key until another method assigns them.
            this.Remove_Process.Close();
        }
    }
}
