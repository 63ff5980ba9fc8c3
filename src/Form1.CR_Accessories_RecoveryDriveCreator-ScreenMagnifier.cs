/*
 * Strips three accessory features from a Windows image mounted under WR8_MountFolder by building
 * cmd command lines and running them one after another through the shared Remove_Process. Each
 * step first sets the shared fields component_Removed (the text to match) and folder_Removed
 * (where to look). It then joins them into a FOR /F loop that lists matching folders, files or
 * registry keys. For each match, the SetACL copy under APPS\<WR8_Architecture> takes ownership and
 * grants full control before the item is deleted. Every Start is followed by WaitForExit, so the
 * steps run strictly in order, and each method ends with Close.
 */
using System;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes recovery-drive content in three groups: the windows-recoverydrive component
        /// store entries, then its resources entries, then loose RecoveryDrive files in System32
        /// and SysWOW64. Each store group covers winsxs folders, Manifests files and
        /// SideBySide\Winners keys, in that order. Every command reads the current
        /// component_Removed and folder_Removed, so each pair must be set before the Arguments that
        /// use it are built.
        /// </summary>
        private void CR_Accessories_RecoveryDriveCreator()
        {
            #region Component Remover (CR) / Accessories
            #region CR / Accessories / RecoveryDrive
            // The text is matched as a substring, so every winsxs folder whose full path contains
            // it is a target, whatever prefix or version suffix the folder carries.
            this.component_Removed = @"windows-recoverydrive";
            this.folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every folder below winsxs, and findstr keeps
            // only lines containing the component text. The caret escapes the pipe so it runs
            // inside the quoted FOR set instead of splitting the outer command. With tokens=* and
            // an empty delims, each whole line, spaces included, becomes %X. For each path, SetACL
            // sets the owner to the built-in Administrators group (its well-known SID
            // S-1-5-32-544) and then grants it full control, both recursively over the folder and
            // its contents. RD /S /Q then removes the tree.
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, @"""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            // FOR /F collects the whole listing before the loop starts, and a parent folder is
            // printed before its subfolders. When a matching subfolder comes up later in the list,
            // RD has already removed it with its parent.
            Remove_Process.WaitForExit();
            // Manifest files are plain files, not folders, so this pass switches from DIR and RD
            // to a WHERE search and DEL.
            this.folder_Removed = @"Windows\winsxs\Manifests";
            // The leading and trailing asterisks make WHERE match any file name containing the
            // component text. DEL /A deletes the files whatever their attributes.
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Unlike the file passes, no mount folder is prefixed here, so REG works on the key
            // path exactly as written under HKLM.
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches key names only, at any depth below Winners, for the
            // wildcard pattern. SetACL switches to -ot reg so ownership and the full-control grant
            // apply to the key and its subkeys. REG DELETE /F then removes each key without
            // asking.
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The concatenation yields "windows-r..verydrive.resources". The three passes below
            // repeat the previous group with this text.
            this.component_Removed = String.Concat(@"windows-r..verydrive", ".", @"resources");
            this.folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, @"""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            // WaitForExit waits for the command started most recently. The earlier Start
            // calls in this group were each awaited right after they were made.
            Remove_Process.WaitForExit();

            // Plain files outside the component store are removed here. WHERE /r walks the whole
            // System32 tree, so any file whose name contains RecoveryDrive in any subfolder is
            // deleted, not only files directly in System32.
            this.component_Removed = @"RecoveryDrive";
            this.folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only folder_Removed changes, so the same RecoveryDrive pattern is searched again
            // under SysWOW64.
            this.folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close frees the resources held for the last command run. Later methods set Arguments
            // afresh before each Start, so only StartInfo carries over.
            Remove_Process.Close();
            #endregion CR / Recovery Drive Creator
            #endregion Component Remover (CR) / Accessories
        }

        /// <summary>
        /// Removes the run-legacy-CPL-elevated feature. It follows the same component store
        /// sequence twice, once with a shortened name pattern and once with the full name. It then
        /// deletes matching files in System32 and SysWOW64 and, last, matching keys under Classes.
        /// </summary>
        private void CR_Accessories_RunLegacyCPLElevated()
        {
            #region Component Remover (CR) / Accessories
            #region CR / Accessories / Run Legacy CPL as Administrator
            // The concatenation yields "windows-r..lelevated", which is used for the winsxs,
            // Manifests and Winners passes that follow.
            this.component_Removed = String.Concat(@"windows-r.", ".", @"lelevated");
            this.folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, @"""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A second store pass uses the full lowercase name. Anything the shortened pattern
            // already removed is simply not found again, so the loop has nothing to act on.
            this.component_Removed = @"windows-runlegacycplelevated";
            this.folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, @"""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The file passes switch to the mixed-case executable name, searched as a substring
            // with WHERE /r under System32 and then SysWOW64.
            this.component_Removed = @"RunLegacyCPLElevated";
            this.folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Classes is searched with the same name text. Any key whose name contains it, at any
            // depth, is taken over and deleted along with its subkeys.
            this.component_Removed = @"RunLegacyCPLElevated";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // A second Classes search uses this identifier text as the pattern. Because the
            // pattern is wrapped in asterisks, keys whose names contain it with braces or other
            // text around it match as well.
            this.component_Removed = @"a2d9ca22-a492-400c-b875-78ac25c0a6f3";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Closes the shared process once the last Classes search has finished.
            Remove_Process.Close();
            #endregion CR / Run Legacy CPL as Administrator
            #endregion Component Remover (CR) / Accessories
        }

        /// <summary>
        /// Removes the screen magnifier in five stages. It clears the windows-magnify component
        /// store entries first, then Magnify.exe in System32 and SysWOW64, then Magnify.lnk
        /// shortcuts in ServiceProfiles and the default user's Accessibility menu. Last, it deletes
        /// one named registry value under ShellCompatibility\InboxApp.
        /// </summary>
        private void CR_Accessories_ScreenMagnifier()
        {
            #region Component Remover (CR) / Accessories
            #region CR / Accessories / Screen Magnifier
            // component_Removed becomes "windows-magnify", which is the match text for the three
            // store passes. folder_Removed is set to each search root before it is used.
            this.component_Removed = this.folder_Removed = @"windows-magnify";
            this.folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, @"""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Including the extension narrows the match: WHERE /r with *Magnify.exe* picks only
            // files whose name contains that exact text, across the System32 tree.
            this.component_Removed = @"Magnify.exe";
            this.folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The shortcut is searched under ServiceProfiles recursively, so copies in any service
            // account's profile folders are deleted.
            this.component_Removed = @"Magnify.lnk";
            this.folder_Removed = @"Windows\ServiceProfiles";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only the default user profile's Accessibility Start Menu folder is searched here.
            this.folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Accessibility";
            Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, @"*""') DO APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is a registry value name, not a key, so it is deleted on its own and the
            // InboxApp key stays in place.
            this.component_Removed = @"0E5082C2B412155B_Magnify_lnk_amd64.lnk";
            // The full HKEY_LOCAL_MACHINE root name is used here in place of HKLM, and the exact
            // key path is given with no search.
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
            // No FOR loop is needed, because the key is known. SetACL takes ownership and grants
            // full control on that key and its subkeys. REG DELETE /V then removes only the value
            // named by component_Removed, and /F skips the confirmation prompt.
            Remove_Process.StartInfo.Arguments = String.Concat(@"/C APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"", this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\", this.WR8_Architecture, @"\SetACL_", this.WR8_Architecture, ".exe -on \"", this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Closes the shared process after the value deletion, the last step of the magnifier
            // removal.
            Remove_Process.Close();
            #endregion CR / Screen Magnifier
            #endregion Component Remover (CR) / Accessories
        }
    }
}
