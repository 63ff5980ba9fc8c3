/*
 * Strips Windows Media Video codec pieces from an offline Windows image by passing a long series
 * of one-line shell commands to the shared Remove_Process. Every command follows one template. An
 * enumerating command (DIR piped to findstr, WHERE /r, or REG QUERY) runs inside FOR /F. For each
 * path it prints, SetACL takes ownership, SetACL grants full control, and RD, DEL or REG DELETE
 * removes the item. Between commands the C# code only rewrites component_Removed, folder_Removed
 * and the StartInfo arguments, then waits, so the commands run strictly one after another. No exit
 * code or output is read, and the next step starts as soon as the previous process has exited.
 */
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the Windows Media Video codec from the mounted image in three passes:
        /// side-by-side folders and manifests, the codec libraries in System32 and SysWOW64, then
        /// the matching keys under Classes. Each step sets component_Removed and folder_Removed,
        /// builds one cmd line into Remove_Process.StartInfo.Arguments, and calls Start. The same
        /// Process object is reused, so each step's arguments must be set before its Start.
        /// </summary>
        private void CR_Multimedia_CodecWMV()
        {
            // CODEC Windows Media Video

            //Folders
            #region SET_FOLDERS_MANIFESTs
            component_Removed = "windows-wmv";
            // component_Removed and folder_Removed are fields, not locals, so each assignment
            // overwrites whatever the previous step left behind. Every Arguments line reads both
            // at the moment it is built. In the file steps folder_Removed is a path relative to
            // the mount root, while in the registry steps it holds a complete key path.
            folder_Removed = @"Windows\winsxs";
            // The arguments use cmd syntax. For each match, SetACL first makes the built-in
            // Administrators group (well-known SID S-1-5-32-544) the owner. It then grants that
            // group full control, and finally the entry is removed. Ownership comes first because
            // an owner can always rewrite the access list, so the following ACE grant cannot be
            // refused on a protected winsxs entry. For example, with WR8_MountFolder "C:\Mount"
            // and WR8_Architecture "x64", this lists every folder under "C:\Mount\Windows\winsxs"
            // and runs "APPS\x64\SetACL_x64.exe" for each one. That tool path is relative, so the
            // working directory must contain the APPS folder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+@"%X"+"\"" + " -ot file -actn setowner -ownr \""+"n:S-1-5-32-544" + "\""+@" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"" ;
            // Each call to Start on this same Process object launches a new process from the
            // current StartInfo, so the Arguments string just assigned is what runs. The returned
            // bool is ignored. FOR /F runs its quoted inner command to completion and reads all of
            // its output before the loop body handles the first line. Deleting a folder therefore
            // does not change the list being walked. A nested match listed after its parent no
            // longer exists, so its three commands just fail.
            Remove_Process.Start();            
            // WaitForExit with no timeout blocks the calling thread until the process exits.
            // Without it, the next Arguments assignment and Start could launch the manifests
            // search while folders were still being deleted, and two commands would be changing
            // the same winsxs tree at once.
            Remove_Process.WaitForExit();
            
            // DIR /A:D in the step above lists directories only, so the loose manifest files in
            // this folder are matched separately by name with WHERE /r.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches the folder and all its subfolders for file names containing the
            // component text. Unlike findstr, this match is not case-sensitive. DEL /A deletes
            // the matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            // The loop variable is written %X with a single percent sign, the form cmd accepts
            // when FOR is given on the command line rather than in a batch file. "tokens=* delims=
            // " passes the whole line after any leading spaces to %X, so a path containing spaces
            // stays in one piece.
            Remove_Process.Start();
            // Each WaitForExit is paired with the Start just before it. Calling WaitForExit on a
            // Process with no started process throws InvalidOperationException, so a Start must
            // never be removed while its wait is kept.
            Remove_Process.WaitForExit();

            // folder_Removed holds a registry path here, not a folder, so no mount prefix is
            // added. The image's SOFTWARE hive has to be loaded as HKLM\WR8_Software before this
            // runs. Otherwise REG QUERY finds nothing and no key is touched.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F matches key names only, searching the whole subtree. SetACL is
            // given "-ot reg" so that ownership and the ACE apply to keys instead of files. REG
            // DELETE /F removes each key and its subkeys without prompting.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            // The " & " separators chain the three commands for one match unconditionally. REG
            // DELETE runs even if either SetACL call failed, and a failed REG DELETE does not stop
            // the loop from moving on to the next listed key.
            Remove_Process.Start();         
            // For example, with component_Removed "windows-wmv", REG QUERY lists keys under the
            // Winners path whose names match "*windows-wmv*". Each printed key path becomes %X for
            // both SetACL calls and for REG DELETE.
            Remove_Process.WaitForExit();
            
            // The second component repeats the same three steps used for windows-wmv: winsxs
            // folders, manifests and SideBySide Winners keys.
            component_Removed = "windows-wmcodecdspps";
            // Only the component changed, but folder_Removed must be set back to the winsxs root
            // here. The previous step left it holding the Winners registry path, so without this
            // line DIR would be pointed at the mount folder joined to a registry path.
            folder_Removed = @"Windows\winsxs";
            // ^| escapes the pipe so the outer cmd passes it into the FOR command instead of
            // acting on it. The inner command pipes DIR /A:D /B /S, which prints the bare full
            // path of every directory below winsxs, into findstr /C:, which keeps the lines
            // containing the component text as one literal string. The whole path is filtered, so
            // text in a parent folder's name counts as a match too.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+@"\"+folder_Removed+"\" ^| findstr /C:\""+ component_Removed+"\"') DO APPS\\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+".exe -on \""+"%X"+"\"" + " -ot file -actn setowner -ownr \""+"n:S-1-5-32-544"+"\""+@" -rec cont_obj -silent" + " & APPS\\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+".exe -on "+"\""+"%X"+"\""+" -ot file -actn ace -ace \""+"n:S-1-5-32-544;p:full"+"\""+ @" -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\""; 
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            // This manifests step relies on component_Removed still holding windows-wmcodecdspps
            // from above. The three steps for one component must stay together after that
            // assignment.
            folder_Removed = @"Windows\winsxs\Manifests";
            // DEL /F also removes read-only files and /Q suppresses the confirmation prompt, so
            // the command never stops to wait for input that nobody can give it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();
            
            // Both SetACL calls in this step pass -ot reg. Reusing a file step's argument line
            // here would make SetACL treat the key path as a file path.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            // Start launches the registry search for the second component. Its matching wait
            // follows the comment below.
            Remove_Process.Start();   
                     
            // Blocks until the command started by the preceding Start has finished before the next
            // group of deletions is launched.
            Remove_Process.WaitForExit();
            
            // From here on, each name is searched in both System32 and SysWOW64 with the same
            // WHERE /r and DEL line. The pattern "*WMVXENCD*" matches any file whose name contains
            // this text, in any subfolder of the searched folder.
            component_Removed = "WMVXENCD";
            // WHERE /r takes a single root, so System32 and SysWOW64 each need a separate step.
            // For every name the System32 pass runs first and the SysWOW64 pass second.
            folder_Removed = @"Windows\System32";
            // Example: with WR8_MountFolder "D:\Img" and WR8_Architecture "x86", the inner command
            // is WHERE /r "D:\Img\Windows\System32" "*WMVXENCD*". Each file it prints is passed to
            // APPS\x86\SetACL_x86.exe twice and then to DEL.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();              
            // This wait keeps the System32 deletions for WMVXENCD from overlapping the SysWOW64
            // search that is built next.
            Remove_Process.WaitForExit();

            // The loop body runs only for paths WHERE writes to standard output. A mounted image
            // with no SysWOW64 folder therefore deletes nothing in this step.
            folder_Removed = @"Windows\SysWOW64";
            // Only folder_Removed differs from the System32 line above. component_Removed is
            // reused as it was set before the System32 pass, so the two steps of a pair must stay
            // in this order.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
         
            // Pauses on the last command started, so each pair of System32 and SysWOW64 searches
            // finishes before the next name's searches are started.
            Remove_Process.WaitForExit();
         
            component_Removed = "WMVSENCD";
            // Each new name begins by resetting folder_Removed to System32, because the pair
            // before it left SysWOW64 in the field.
            folder_Removed = @"Windows\System32";
            // For example, "*WMVSENCD*" matches a file named WMVSENCD.DLL directly in System32. It
            // also matches a file whose longer name contains that text inside any language or
            // other subfolder, because /r descends into every subfolder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
           
            folder_Removed = @"Windows\SysWOW64";
            // The SysWOW64 pass for WMVSENCD matches by the same substring rule as the System32
            // pass, only rooted at the other folder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            component_Removed = "WMVSDECD";
            // Giving the files as patterns rather than exact names means no file extension has to
            // be known. Any extension or suffix around the text still matches.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\SysWOW64";
            // -rec cont_obj has SetACL apply the change to the object and, for a container, to
            // what lies below it. For a single file this is the file itself, which DEL then
            // removes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();            

            Remove_Process.WaitForExit();
         
            // Unlike the names above, COLORCNV and VIDRESZR do not contain "WMV". They are still
            // matched by the same substring rule, so any file containing either text is removed.
            component_Removed = "COLORCNV";
            // Each added name costs one more pair of Start and WaitForExit calls. Leaving out the
            // SysWOW64 half would leave the 32-bit copy in place on images that have that folder.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();              
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            // VIDRESZR follows the same two-pass pattern. Any file whose name contains this text,
            // in either folder tree, is deleted.
            component_Removed = "VIDRESZR";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
           
            folder_Removed = @"Windows\SysWOW64";
            // -silent keeps SetACL from writing its own progress text. FOR /F only reads the inner
            // command's output, so the loop is not affected either way.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();   
            
            Remove_Process.WaitForExit();         
            
            component_Removed = "WMVENCOD";
            folder_Removed = @"Windows\System32";
            // As with every name here, a search that finds nothing leaves the FOR loop empty. The
            // step then ends with nothing owned, changed or deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();                  
            Remove_Process.WaitForExit();

            // The lowercase name makes no difference to WHERE, which matches file names regardless
            // of case.
            component_Removed = "wmvdspa";
            folder_Removed = @"Windows\System32";
            // Giving the trustee as the SID string, not a group name, means ownership and the ACE
            // do not depend on how the Administrators group is named on a localized system.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();   
           
            Remove_Process.WaitForExit();
         
            // WMVDECOD is searched separately from WMVSDECD above. Neither text contains the
            // other, so one pattern could not cover both files.
            component_Removed = "WMVDECOD";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            folder_Removed = @"Windows\SysWOW64";
            // SetACL runs before DEL for each file because DEL /F clears only the read-only
            // attribute. It cannot get past an access list that denies deletion to the caller.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the System32 and SysWOW64 counterpart of the windows-wmcodecdspps
            // side-by-side entries removed earlier. The shorter text also matches any file whose
            // name merely contains it.
            component_Removed = "wmcodecdspps";
            // wmcodecdspps is a substring of windows-wmcodecdspps, so this search would also catch
            // a file named with the longer text. It does so only inside System32 and SysWOW64,
            // never winsxs.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + "%X" + "\"" + " -ot file -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();                
            
            // This is the last wait of the file section. Every System32 and SysWOW64 deletion has
            // finished before the Classes searches begin.
            Remove_Process.WaitForExit();
            #endregion
         
            //Registries
            #region SET_REGISTRIES_MANIFESTs
            component_Removed = "7e320092-596a-41b2-bbeb-175d10504eb6";
            // Each identifier below is matched as a substring of key names anywhere under the
            // image's Classes hive. Every key whose name contains it is handed to SetACL and
            // deleted, including keys in several branches at once.
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // This is the same registry command as in the SideBySide step, with only the search
            // root and pattern changed. The pattern is wrapped in "*...*" so that REG QUERY /F
            // also finds keys whose names contain the identifier in braces.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            // Start launches the first Classes search. REG QUERY /S walks the whole Classes
            // subtree of the loaded hive, once for each identifier step.
            Remove_Process.Start(); 
            // A key found by more than one identifier is removed by whichever step reaches it
            // first. Later steps no longer list it, so running these steps in a different order
            // removes the same set of keys.
            Remove_Process.WaitForExit();

            component_Removed = "f7ffe0a0-a4f5-44b5-949e-15ed2bc66f9d";
            // folder_Removed is reassigned to the same Classes path before every identifier. Each
            // step therefore keeps working even if the steps around it are reordered or removed.
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // For example, the inner command here is REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_Software\Classes" /S /K /F
            // "*f7ffe0a0-a4f5-44b5-949e-15ed2bc66f9d*". With /K only key names are compared, so a
            // value name or value data containing the text does not make its key a match.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "7bafb3b1-d8f4-4279-9253-27da423108de";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // REG DELETE receives the full key path exactly as REG QUERY printed it, starting with
            // HKEY_LOCAL_MACHINE. REG accepts that root name in the same way as the HKLM short
            // form.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            component_Removed = "98230571-0087-4204-b020-3282538e57d3";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // -rec cont_obj applies the new owner and the ACE to the matched key and to every key
            // below it. REG DELETE /F can then remove the whole subtree instead of stopping at a
            // protected subkey.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();   
           
            // Lets the most recent registry command finish before the next batch of key searches
            // starts. The searches that follow walk the same Classes subtree.
            Remove_Process.WaitForExit();

            component_Removed = "1ea1ea14-48f4-4054-ad1a-e8aee10ac805";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // FOR /F skips the blank lines in the REG QUERY output, so only non-empty lines reach
            // the loop body.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "d23b90d0-144f-46bd-841d-59e4eb19dc59";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // Any text REG QUERY writes to standard error, such as a message that the root key
            // cannot be found, is not read by FOR /F. That output never becomes a %X value.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();   
            Remove_Process.WaitForExit();
                    
            // REG QUERY /F is not case-sensitive by default, so mixed-case identifiers like this
            // one still match keys stored in another case.
            component_Removed = "4DDA1941-77A0-4fb1-A518-E2185041D70C";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // This identifier follows the same search-and-delete template as the others. Only
            // component_Removed differs from the previous step.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "559C6BAD-1EA8-4963-A087-8A6810F9218B";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // When a matched key sits below another matched key, the parent is listed first and
            // deleted with its subtree. The child's later commands then fail, and the loop carries
            // on to the next line.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            
            Remove_Process.WaitForExit();
            
            component_Removed = "11993195-1244-4840-AB44-480975C4FFE4";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // This identifier shares its last three blocks with one searched a few steps below.
            // Because the whole string is the search text, neither search matches the other's
            // keys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();   
            Remove_Process.WaitForExit();
           
            component_Removed = "9B77C0F2-8735-46c5-B90F-5F0B303EF6AB";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // Each step starts a new process for the command interpreter, REG and two SetACL runs
            // per match. The cost grows with the number of matches as well as the number of
            // identifiers.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "3ADCE5CC-13C8-4573-B328-ED438EB694F9";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // Every Classes step shares its whole argument template with the SideBySide registry
            // steps. A change to that template has to be made in each copy to keep the steps
            // alike.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            component_Removed = "499EAEEA-2737-4849-8BB6-47F107EAF358";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // As in the file steps, the wildcard on both sides means keys named with or without
            // braces around the identifier are matched alike.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();   
           
            // Another pause on the last started command. The remaining identifiers are then
            // queried in the same way against the same Classes root.
            Remove_Process.WaitForExit();
            
            // Only the first block of this identifier differs from the one two steps earlier. Each
            // identifier is searched on its own, so both sets of keys are matched.
            component_Removed = "5058292D-A244-4840-AB44-480975C4FFE4";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();   
            Remove_Process.WaitForExit();

            component_Removed = "4FE24495-28CE-4920-A4C4-E556E1F0DF2A";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // The registry changes land in the loaded hive of the image, not in the running
            // system. They take effect for the image only once that hive is saved and unloaded.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "3A8CCCBC-0EFD-43a3-B838-F38A552BA237";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // Mixed-case identifiers such as this one are matched regardless of the case the key
            // name was stored in.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            component_Removed = "F22F5E05-585C-4def-8523-6555CFBC0CB3";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // If the hive was not loaded under WR8_Software, this query lists nothing and the step
            // ends without touching any key, as every other Classes step does.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();   
           
            Remove_Process.WaitForExit();
         
            component_Removed = "47354492-827E-4b8a-B318-C80EBA1381F0";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // The same three chained commands run for each key this identifier matches. The first
            // two change ownership and permissions, and only the third deletes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start(); 
            Remove_Process.WaitForExit();

            component_Removed = "82d353df-90bd-4382-8bc2-3f6192b76e34";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // A lowercase identifier is searched exactly like the uppercase ones, because the /F
            // match ignores case.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
         
            component_Removed = "04A578B2-E778-422A-A805-B3EE54D90BD9";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // Each step rebuilds the whole argument string from the shared fields. StartInfo keeps
            // only the most recent assignment, so nothing from earlier steps carries over.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();   
            Remove_Process.WaitForExit();
                    
            component_Removed = "CEE3DEF2-3808-414D-BE66-FAFD472210BC";
            folder_Removed =@"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
         
            // This is the final Classes search. After it no further command is started, so the
            // Process only has to be waited for and closed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \""+"%X"+"\"" + " -ot reg -actn setowner -ownr \"" + "n:S-1-5-32-544" + "\"" + @" -rec cont_obj -silent" + " & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace \"" + "n:S-1-5-32-544;p:full" + "\"" + @" -rec cont_obj -silent" + " & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            // This wait covers the final registry command, so its deletions are complete before
            // the region ends.
            Remove_Process.WaitForExit();
            #endregion
            
            // The final registry command was already waited for above, so this second wait returns at
            // once. No command launched from here is still running when this method returns.
            Remove_Process.WaitForExit();
            // Releases the resources held for the last started command. Every step in this method
            // must have called Start before this line.
            Remove_Process.Close();
        }

    }
}
