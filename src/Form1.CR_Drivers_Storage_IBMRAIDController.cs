/*
 * Deletes every trace of the "nfrd960" driver from an offline Windows image by running a chain of
 * shell commands through the shared Remove_Process object. Each pass writes a target location into
 * folder_Removed, builds one cmd-style argument string from it, starts the process and waits for
 * it to end, so the passes run strictly one after another. A pass finds matching directories,
 * files or registry keys, makes the built-in Administrators group (SID S-1-5-32-544) their owner,
 * grants that group full control and then deletes them. When boot_Wim is "1" the same kinds of
 * passes run again on a second image under TEMP_Boot and on its WR8_Boot_ registry hives.
 */
#region "Shared"

using System.Windows.Forms;

#endregion
#region "File Operations"


#endregion

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region "| Removal - Storage - IBM RAID Controller |"
        #region "-- X-86bit and X-64bit --"
        /// <summary>
        /// Runs synchronously on the caller's thread and returns only after every pass has ended.
        /// It expects Remove_Process, WR8_MountFolder, WR8_Architecture and boot_Wim to be set
        /// before it is called. Nothing checks exit codes, so a failing pass does not stop the
        /// later ones.
        /// </summary>
        private void CR_Drivers_Storage_IBMRAIDController()
        {
            // Every pass below uses this value, either as a literal substring for findstr or
            // between the * wildcards for WHERE and REG QUERY.
            component_Removed = "nfrd960";
            #region "ICON: OFF"
            // Paths are relative to the image root. They are joined to WR8_MountFolder with a
            // backslash, so the mount folder must not end in one.
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // FOR /F runs the quoted command and loops over each line of its output. "tokens=*
            // delims=" keeps the whole line in %X, so a path that contains spaces is not split at
            // the first space. The pipe is escaped with ^ so it belongs to the inner DIR command
            // instead of splitting the outer command line. DIR /A:D /B /S prints the full path of
            // each directory. findstr /C: keeps the lines that contain the component name as a
            // literal string. SetACL first makes Administrators the owner, because an owner can
            // always rewrite the DACL, and only then adds the full-control entry that lets RD
            // delete the tree.
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                  @"^| findstr /C:" + @"""" + component_Removed + @"""') " +
                                                  @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                  @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start is awaited here, so the following steps begin only after this pass has
            // ended.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region "ICON: ON"
            // Because findstr tests the whole path and not only the last folder name, any
            // directory below a matched one is listed as well. RD /S /Q on the parent already
            // removes those child directories.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                  @"^| findstr /C:" + @"""" + component_Removed + @"""') " +
                                                  @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                  @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region "LIB: OFF"
            // From here on WHERE /r is used. It walks the folder recursively and prints the full
            // path of each file whose name matches *nfrd960*, so these passes remove files rather
            // than directories.
            folder_Removed = @"Windows\Inf";
            // DEL /F removes read-only files, /Q suppresses the confirmation prompt and /A selects
            // files whatever their attributes. Each file still gets the owner and ACL change
            // first, because DEL alone could be refused access.
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The Drivers folder is searched for files of the component. The Inf pass above only
            // covers files below Windows\Inf.
            folder_Removed = @"Windows\System32\Drivers";
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This runs after the FileRepository directories were removed, so it only reaches
            // matching files that are left elsewhere in DriverStore.
            folder_Removed = @"Windows\System32\DriverStore";
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region "FIL: OFF"
            // The winsxs directory pass only listed directories. Manifest files whose names
            // contain the component are picked up here by WHERE instead.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region "REG: OFF"
            // Registry passes work on hives loaded under HKLM with the WR8_ names, not on the
            // running system's own keys. If such a hive is not loaded, REG QUERY returns no key
            // lines, FOR /F has nothing to loop over, and the pass does nothing.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // With /S /K /F REG QUERY searches only key names, recursively, for the wildcard
            // pattern. SetACL is called with -ot reg so ownership and access change on the key and
            // its subkeys. REG DELETE /F then removes each key without asking.
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Keys whose names contain the component are searched for under the Setup key of the
            // loaded software hive.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only ControlSet001 of the loaded system hive is searched for service keys named
            // after the component.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Keys under the driver database of the loaded system hive whose names contain the
            // component are deleted in the same way.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                  @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                  @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                  @" & REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            Remove_Process.WaitForExit();
            #region "NEW: Secondary Boot Wim Update"
            // The flag is compared as a string. Any value other than "1", including null, skips
            // the whole boot-image section.
            if (boot_Wim == "1")
            {
                // The same component name is written again, so this section does not depend on
                // component_Removed staying unchanged above.
                component_Removed = "nfrd960";
                #region "ICON: OFF"
                // The boot image is found under TEMP_Boot in the process's current directory, not
                // under WR8_MountFolder. This directory pass takes in all of System32, not only
                // FileRepository.
                folder_Removed = @"Windows\System32";
                // GetCurrentDirectory is read while the string is built. If the current directory
                // changes between passes, later passes look under a different TEMP_Boot.
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S " + @"""" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" " +
                                                      @"^| findstr /C:" + @"""" + component_Removed + @"""') " +
                                                      @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                      @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "ICON: ON"
                // The directories below winsxs in the boot image whose paths contain the component
                // are removed the same way as in the main image.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S " + @"""" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" " +
                                                      @"^| findstr /C:" + @"""" + component_Removed + @"""') " +
                                                      @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                      @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "LIB: OFF"
                // The boot image's Inf folder is searched for files matching *nfrd960*.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('WHERE /r " + @"""" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" " + @"""*" + component_Removed + @"*""" +
                                                      @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                      @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // WHERE /r on all of System32 also reaches Drivers and DriverStore, so here a
                // single file pass covers the three folders that the main image handles
                // separately.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('WHERE /r " + @"""" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" " + @"""*" + component_Removed + @"*""" +
                                                      @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                      @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "FIL: OFF"
                // The boot image's manifest files whose names contain the component are removed
                // here.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('WHERE /r " + @"""" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" " + @"""*" + component_Removed + @"*""" +
                                                      @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                      @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                Remove_Process.WaitForExit();
                #region "REG: OFF"
                // REG accepts both HKEY_LOCAL_MACHINE and HKLM as the root name, so this key works
                // the same as the HKLM ones below.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                      @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                      @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & REG DELETE " + @"""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The boot image's SideBySide Winners keys that match the component are searched
                // for in its loaded software hive.
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                      @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                      @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & REG DELETE " + @"""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only ControlSet001 of the loaded boot system hive is searched for service keys.
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                      @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                      @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & REG DELETE " + @"""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the last registry pass on the boot image and covers its driver database
                // keys.
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments  = @"/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('REG QUERY " + @"""" + folder_Removed + @""" /S /K /F " + @"""*" + component_Removed + @"*""" +
                                                      @"') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544"" -rec cont_obj -silent" +
                                                      @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                                                      @" & REG DELETE " + @"""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                Remove_Process.WaitForExit();
            }
            #endregion
            // This runs on both paths through the method, after the last pass has ended, and
            // releases the resources that Remove_Process holds for the process it ran.
            Remove_Process.Close();
        }
        #endregion
        #endregion
    }
}
