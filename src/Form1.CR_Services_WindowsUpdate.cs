/*
 * Removes update-related folders, files and registry keys from an offline Windows image by running
 * a fixed series of command lines through the shared Remove_Process object. Each step writes the
 * shared fields component_Removed and folder_Removed, joins them with WR8_MountFolder and
 * WR8_Architecture into StartInfo.Arguments, then calls Start and WaitForExit, so only one command
 * runs at a time. Three command shapes recur: DIR filtered by findstr for winsxs folders, WHERE
 * for files, and REG QUERY for keys in the loaded image hives. Each hit goes to SetACL, which
 * gives Administrators ownership and full control, and is then deleted. The Process is closed at
 * the end.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
    #region OldCode
            /// <summary>
            /// Removes the update components from the image mounted at WR8_MountFolder and from the
            /// image hives loaded as HKLM\WR8_Software and HKLM\WR8_System. Every step is an
            /// argument string for the shared Remove_Process, written in cmd syntax (/C, FOR /F,
            /// &amp;). Each step is started and then waited for with WaitForExit before the next.
            /// Preconditions: the image must be mounted writable, both hives must be loaded, and
            /// APPS\&lt;WR8_Architecture&gt;\SetACL_&lt;WR8_Architecture&gt;.exe must exist
            /// relative to cmd's working directory. The method never reads an exit code or any
            /// output. A wrong path, a search with no hits and a failed delete all look the same to
            /// it, and running it a second time only repeats the searches over whatever is left.
            /// </summary>
            private void CR_Services_WindowsUpdate()
            {
                /* --- DIRECTORY CONTENTS [1] --- */
                component_Removed = "windows-windowsupdate";
                // The folder pass below lists every directory under the winsxs tree with DIR /A:D
                // /B /S, one full path per line. It then keeps the lines in which findstr /C:
                // finds component_Removed anywhere in the path. findstr is case-sensitive without
                // /I, so the letters must match the folder names exactly as written. The ^ escapes
                // the pipe, so the outer cmd hands it to the FOR's inner command instead of
                // splitting the command line there. With "tokens=* delims= " each whole line
                // becomes %X, so paths containing spaces stay one value. A single % is correct
                // because this text is a command line, not a batch file. Example: with
                // WR8_MountFolder "D:\Mount" the listing starts at "D:\Mount\Windows\winsxs".
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-WINDOWSUPDATE FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // For every matched folder the loop body runs three steps joined by &. First it
                // makes the Administrators group (S-1-5-32-544, a well-known SID) the owner. Then
                // it adds a full-control ACE for that group. Then it deletes the folder. Ownership
                // comes first because an owner can always rewrite the access list, so the ACE step
                // relies on it, and the delete relies on the ACE. The & runs each step whatever
                // the previous one returned, so a failing SetACL call is still followed by a
                // delete attempt. The -rec cont_obj option applies both changes to every subfolder
                // and file below %X, and -silent keeps SetACL from printing. RD appears twice: the
                // second run removes whatever the first left and, when the folder is already gone,
                // only prints an error. FOR /F reads DIR's whole output before the loop starts, so
                // subfolders of a matched folder are still in the list after that folder is
                // deleted, and their RD calls simply fail.
                Remove_Process.Start();
                // Blocking here stops the folder pass and the manifest pass from running side by
                // side under the same winsxs tree, where both would run SetACL and delete.
                // WaitForExit only reports that the process ended. ExitCode is never read, so a
                // DIR that failed because WR8_MountFolder pointed at nothing ends this wait
                // exactly as one that removed every match would. The calling thread stays in this
                // call for the whole recursive listing of winsxs and every delete that follows it.
                // If that thread is the form's own, the window cannot respond meanwhile.
                Remove_Process.WaitForExit();
                
                // The manifest pass uses WHERE /r, which walks the Manifests folder recursively
                // and prints the full path of each file whose name matches "*component*". The
                // stars on both sides allow the name to sit anywhere in the file name. File-name
                // matching here is case-insensitive. When nothing matches, WHERE writes only to
                // its error stream, FOR /F gets no lines, and the loop body never runs.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-WINDOWSUPDATE FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // DEL /F also removes read-only files, and /Q suppresses the prompt. /A
                // with no attribute lets the delete take every matched file, whatever its attributes,
                // once SetACL has run on it. On a
                // single file, -rec cont_obj changes only that file.
                Remove_Process.Start();
                // When this wait returns, the manifest pass for windows-windowsupdate has ended,
                // whether WHERE found files or not. The registry pass that follows works on keys
                // only, so what it matches does not depend on these deletes. The wait is still
                // needed, because the next step overwrites StartInfo.Arguments and calls Start on
                // the same Process object. Every step in the method assumes that the step before
                // it has finished before its own command begins.
                Remove_Process.WaitForExit();
    
                // The registry pass searches key names only (/K), at every level below Winners
                // (/S), and prints the full path of each key that contains component_Removed. This
                // /F match is case-insensitive, unlike the findstr filter of the folder pass. REG
                // prints the paths in the long HKEY_LOCAL_MACHINE\ form, and that is the form
                // SetACL and REG DELETE receive. The path is not joined with WR8_MountFolder
                // because it points into the loaded image hive. If that hive is not loaded, REG
                // QUERY fails, prints no key lines, and nothing is deleted.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-WINDOWSUPDATE REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG DELETE /F removes the key with all its subkeys and does not ask. When a key
                // and one of its subkeys both match, deleting the outer key also removes the inner
                // one, and the line for the inner key then fails. Start returns as soon as cmd has
                // been launched, so WaitForExit follows it. This registry pass starts only after the
                // two passes above it have ended.
                Remove_Process.Start();
                // After this wait the three passes for windows-windowsupdate are done: winsxs
                // folders, Manifests files and Winners keys, in that order. The blocks that follow
                // repeat the same three passes once per winsxs component. In each repetition only
                // the text in component_Removed differs from this first block, while
                // folder_Removed cycles through the same three values. A new component can
                // therefore be added by copying one whole block and changing that one text.
                Remove_Process.WaitForExit();
                
                // component_Removed is read while the argument string is being built, not when cmd
                // runs it. Changing it right after Start therefore cannot affect the command that
                // was just launched.
                component_Removed = "windows-w..wsupdateclient-core";
                // folder_Removed must be set again for each component, because the registry pass
                // just above left it holding a registry path that DIR and WHERE cannot use.
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..WSUPDATECLIENT-CORE FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The SetACL path is relative, so cmd resolves it against its working directory.
                // That directory is StartInfo.WorkingDirectory, or this program's current
                // directory when that property is empty. With WR8_Architecture "x64" the tool
                // resolves to APPS\x64\SetACL_x64.exe, and the same string selects both the
                // subfolder and the file name.
                Remove_Process.Start();
                // Worked example: with WR8_MountFolder set to D:\Mount, a DIR line reading
                // D:\Mount\Windows\winsxs\abc_windows-w..wsupdateclient-core_1 contains the search
                // text, so FOR /F passes that whole line to the loop as %X. SetACL then receives
                // -on "D:\Mount\Windows\winsxs\abc_windows-w..wsupdateclient-core_1", and both RD
                // calls receive the same quoted path. This wait holds the method until every kept
                // line has gone through its owner, ACE and two RD steps.
                Remove_Process.WaitForExit();
                
                // The folder pass just waited for used DIR /A:D, which lists directories only, and
                // its RD calls removed files only inside folders whose path contained the search
                // text. The path of Manifests does not contain that text, so neither the folder
                // nor the manifest files in it were touched. This separate file pass is the only
                // one that reaches those manifests.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..WSUPDATECLIENT-CORE FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // Example: with WR8_MountFolder D:\Mount, the inner command is WHERE /r
                // "D:\Mount\Windows\winsxs\Manifests" "*windows-w..wsupdateclient-core*". WHERE
                // treats * and ? as wildcards and every other character as part of the name. Each
                // full path it prints goes through the two SetACL calls and then DEL, one file
                // after another, in the order WHERE listed them.
                Remove_Process.Start();
                // The method has no try or catch anywhere. If Start throws at any step, for
                // example because the process cannot be launched, the exception leaves the method
                // at that step and none of the later passes run. Nothing deleted by earlier steps
                // is restored, so the image is left partly processed, and the only record of how
                // far it got is what remains on disk and in the hives.
                Remove_Process.WaitForExit();
                
                // The REG QUERY string below does not put WR8_MountFolder in front of
                // folder_Removed. Any value stored here for a registry pass must therefore be a
                // complete key path that begins with a root such as HKLM or HKEY_LOCAL_MACHINE. A
                // file-system path left in the field would make REG QUERY fail, print no key lines
                // and delete nothing.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..WSUPDATECLIENT-CORE REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // /K limits the search to key names, so a key is selected only when its own name
                // holds the text. Values elsewhere whose names or data mention the component are
                // not searched. Each printed key becomes %X. SetACL changes the owner and adds the
                // ACE on that key and on every subkey below it, and REG DELETE /F then removes the
                // whole subtree in one call.
                Remove_Process.Start();
    
                // WaitForExit blocks until the cmd instance started last has exited. Each
                // Start rebinds Remove_Process to a new instance, and the other instances started
                // before it were each waited for first. Here six commands were started
                // since the method began, and every one of them is waited on. Returning from this
                // call means the commands for the earlier folders, manifests and keys have all
                // ended. It also holds back the next group, because no new command starts until this
                // one instance ends.
                Remove_Process.WaitForExit();
                
                // As in the earlier passes, the match is a substring of the whole path. The
                // architecture prefix and version suffix around this name in a winsxs folder name
                // do not affect which folders are selected.
                component_Removed = "windows-w..pdateclient-activex";
                // Each block assigns folder_Removed again, even where the value equals one used a
                // few steps earlier, because the block before it left a registry path in the
                // field. Both fields are set inside the block, so a whole winsxs block of three
                // passes can be moved or removed without changing what the neighbouring blocks
                // search.
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..PDATECLIENT-ACTIVEX FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The tool path, the SID, the -rec cont_obj and -silent switches, and the RD and
                // DEL options are literal text repeated in every Arguments string; no shared
                // template builds them. A change to any of these, such as a different owner
                // account, has to be made in every command of the method. Otherwise some passes
                // would start to differ from the others.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Here the WHERE pattern becomes *windows-w..pdateclient-activex*. The stars are
                // added because WHERE compares each whole file name with the pattern, so without
                // them only a file named exactly like the component would match. The findstr
                // filter of the folder pass needs no stars, because it already accepts the text
                // anywhere in a line.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..PDATECLIENT-ACTIVEX FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // Only the paths that WHERE prints reach DEL, so a manifest is removed on a name
                // match alone. Its content, and the component folder it might belong to, are never
                // looked at.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // folder_Removed is set back to the Winners key path, which the file pass in
                // between had replaced with Windows\winsxs\Manifests. The path begins with
                // HKLM\WR8_Software, so it reaches only the hive loaded under that name and never
                // the running system's own SOFTWARE hive.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..PDATECLIENT-ACTIVEX REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // At this point three components have had their three passes each, nine commands
                // in all, and each was started only after the one before it had exited. Each of
                // those commands started a new cmd, and each FOR /F also started its inner listing
                // command. Even a pass that finds nothing therefore costs at least two process
                // starts.
                Remove_Process.WaitForExit();
                
                // The ".resources" ending is part of the search text, so findstr selects only
                // paths in which it follows the name directly.
                component_Removed = "windows-w..pdate-adm.resources";
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..PDATE-ADM.RESOURCES FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Example: a DIR line such as
                // D:\Mount\Windows\winsxs\abc_windows-w..pdate-adm.resources_1 contains the search
                // text and is kept. A folder whose path holds windows-w..pdate-adm without
                // .resources directly after it is not selected by this pass, so the longer text
                // narrows which folders are removed.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // For this component the WHERE pattern is *windows-w..pdate-adm.resources*. To
                // WHERE the dot before resources is just a character of the name. A manifest file
                // name must therefore contain .resources at that point to be selected, while
                // letter case plays no part.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..PDATE-ADM.RESOURCES FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // REG QUERY receives /F "*windows-w..pdate-adm.resources*". A Winners key is
                // selected when its name holds this text with any characters before and after it,
                // whatever their case. Winners keys for this name without the .resources ending
                // are not selected by this pass.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..PDATE-ADM.RESOURCES REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                // WaitForExit is called without a timeout, so the calling thread stays blocked for
                // as long as the last cmd instance runs. If that instance never ends, this method
                // never returns. Six commands were started in this group, and this wait is for the
                // sixth; the other five were waited on already.
                Remove_Process.WaitForExit();
                
                // From here the same three passes run for the diagnostic component. Because
                // findstr tests the whole path, the files inside a matched folder need no entries
                // of their own. SetACL has already reached them through -rec cont_obj, and RD /S
                // removes them with the folder.
                component_Removed = "windows-w..owsupdatediagnostic";
                // Every folder pass runs DIR /S over the whole winsxs tree again, so the method
                // lists that tree once for each component. Each listing shows the tree as the
                // earlier steps left it, so folders removed by earlier blocks no longer appear in
                // it. Folders whose RD failed are listed again, but they are processed only if
                // they match this block's text.
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..OWSUPDATEDIAGNOSTIC FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // WR8_MountFolder and WR8_Architecture are inserted into the command without
                // escaping. WR8_MountFolder always sits inside double quotes, so it may hold
                // spaces but not a double quote. WR8_Architecture is never quoted, so it must hold
                // no spaces and no characters that cmd treats specially. A percent sign in either
                // value would also be open to cmd's variable expansion before any command runs.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Manifests is searched again, now with the diagnostic text. The earlier manifest
                // passes deleted only files whose names held their own component text, so the
                // manifests of this component are still there to be found.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..OWSUPDATEDIAGNOSTIC FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // Each file found here is deleted on its own. If DEL fails for one file, the loop
                // still goes on to the next one, because nothing in the loop body stops on an
                // error.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The Winners path assumes the image's software hive is loaded as WR8_Software. If
                // it is loaded under another name, every Winners pass and every other
                // HKLM\WR8_Software search in the method finds no key and deletes nothing.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..OWSUPDATEDIAGNOSTIC REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The search text for this block ends in owsupdateclient-aux. Because the match is
                // a substring, any winsxs path that holds this text followed by more characters,
                // such as a folder ending in windows-w..owsupdateclient-aux_x, is selected too.
                component_Removed = "windows-w..owsupdateclient-aux";
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..OWSUPDATECLIENT-AUX FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start returns a bool, and it is discarded here and at every other step, just as
                // no exit code is read. The outcome of a pass is never looked at by the method.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // This file pass also looks only in Manifests. Files of this component stored
                // elsewhere under winsxs are removed only if they lie inside a folder matched by
                // the folder pass above, or later by the WindowsUpdate search over the whole
                // winsxs tree if their names contain that text.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..OWSUPDATECLIENT-AUX FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // This is the same Winners path as in every earlier block. The key search runs
                // after the folder and manifest passes only because of the order of the
                // statements; nothing in the registry pass reads what those passes left behind.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..OWSUPDATECLIENT-AUX REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                // After this wait six components have had all three passes, eighteen commands in
                // all. The calling thread has been blocked since the method began, because no step
                // gives control back before its cmd instance exits.
                Remove_Process.WaitForExit();
                
                // This text differs from the aux text of the block above right after the two dots.
                // A path that holds windows-w..owsupdateclient-aux does not contain
                // windows-w..lient-aux.resources, and neither does the reverse hold, so the two
                // blocks select different folders. A folder is kept here only if .resources
                // follows aux directly.
                component_Removed = "windows-w..lient-aux.resources";
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..LIENT-AUX.RESOURCES FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Each matched folder's steps run in the order written: owner, ACE, RD, RD. FOR /F
                // finishes all four for one line before it takes the next line, so only one folder
                // is being changed at any moment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Example: with WR8_MountFolder D:\Mount, WHERE searches
                // D:\Mount\Windows\winsxs\Manifests for *windows-w..lient-aux.resources*. A file
                // named abc_windows-w..lient-aux.resources_1.manifest matches. A file named
                // abc_windows-w..lient-aux_1.manifest does not, because .resources is missing
                // after aux.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..LIENT-AUX.RESOURCES FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Because of /S the key search reaches every level below Winners, so a matching
                // key nested more than one level down is still found and then deleted by its full
                // path.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..LIENT-AUX.RESOURCES REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Once this wait returns, seven components are done. Any error text printed by
                // REG, SetACL, RD or DEL during them went to the output streams of those
                // processes, and nothing in this method ever read it.
                Remove_Process.WaitForExit();
                
                // This text ends in core.resources. The literal text
                // windows-w..ient-core.resources does not occur inside
                // windows-w..wsupdateclient-core, and the reverse is also true. The second block's
                // folders are therefore not selected again here, and this block's folders were not
                // selected there.
                component_Removed = "windows-w..ient-core.resources";
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..IENT-CORE.RESOURCES FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // If the winsxs folder is missing, for example because no image is mounted at
                // WR8_MountFolder, DIR prints no folder lines and findstr has nothing to keep. FOR
                // /F then gets no lines, and neither SetACL nor RD runs for this component.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..IENT-CORE.RESOURCES FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..IENT-CORE.RESOURCES REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                // This wait ends the block for the eighth component. The next two blocks repeat
                // the same passes for two more resource names before the wusa block.
                Remove_Process.WaitForExit();
                
                // With the iagnostic.resources text, a folder is selected only if .resources
                // follows iagnostic directly. The folders matched by the diagnostic block hold
                // owsupdatediagnostic instead, so the two blocks select different folders unless
                // one path happens to contain both texts.
                component_Removed = "windows-w..iagnostic.resources";
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..IAGNOSTIC.RESOURCES FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // SetACL runs on every selected folder whether or not its current owner and access
                // list would already allow the delete. The method checks nothing first, so each
                // selected folder always costs two SetACL starts before its RD calls.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Manifests is searched for *windows-w..iagnostic.resources*. WHERE ignores letter
                // case, so capital letters in a manifest name do not stop it from matching.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..IAGNOSTIC.RESOURCES FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The Winners search for this component runs after its manifests have been
                // handled. Key names are matched on their own and are never checked against any
                // file.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..IAGNOSTIC.RESOURCES REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The text ends in client-ui.resources. As with the other .resources names, the
                // match needs the dot and the word resources right after client-ui. A folder that
                // holds only windows-w..client-ui is not selected by this block.
                component_Removed = "windows-w..client-ui.resources";
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-W..LIENT-UI.RESOURCES FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // FOR /F runs one loop body for each kept DIR line, so the time this pass takes
                // grows with the number of matched folders. Each folder costs two SetACL starts
                // and two RD calls.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Every manifest pass searches the same Manifests folder, so that folder is walked
                // once per component. Files deleted by earlier passes are already gone from each
                // new walk.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-W..LIENT-UI.RESOURCES FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // After this pass Winners has been searched once for each of ten components. The
                // wusa block below makes the eleventh and last Winners search by component name.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-W..LIENT-UI.RESOURCES REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // The match is a substring, so any winsxs path that contains "windows-wusa" is
                // selected, including longer component names that begin with it.
                component_Removed = "windows-wusa";
                // Worked example for the wusa folder pass: DIR lists D:\Mount\Windows\winsxs, and
                // findstr keeps any line holding windows-wusa in exactly these lower-case letters.
                // A folder written Windows-Wusa would not be kept, because findstr gets no /I
                // switch.
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWS-WUSA FOLDER REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The manifest pattern *windows-wusa* is wide as well. Any manifest whose name
                // holds windows-wusa anywhere, in any letter case, is deleted here.
                folder_Removed="Windows\\winsxs\\Manifests";
                /* --- WINDOWS-WUSA FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // This is the last Winners search by component name. The key searches after it use
                // other roots: CurrentVersion, NameSpace, Classes and the system hive.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                /* --- WINDOWS-WUSA REG_KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                // Three commands were started for the one wusa component, each waited on in turn;
                // this wait is for the third.
                Remove_Process.WaitForExit();
                
                /* --- DIRECTORY CONTENTS [2] --- */
                component_Removed = "WindowsUpdate";
                // findstr compares case-sensitively, so only paths containing "WindowsUpdate" with
                // exactly this capitalization are selected. A folder spelled in another case is
                // left alone.
                folder_Removed="Windows\\diagnostics\\system";
                /* --- WINDOWSUPDATE FOLDER REMOVAL [2] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Example: with WR8_MountFolder D:\Mount, DIR lists folders from
                // D:\Mount\Windows\diagnostics\system downward. findstr keeps a line such as
                // D:\Mount\Windows\diagnostics\system\WindowsUpdate and every line below it, since
                // each of those paths also holds the text.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The folder pass above is waited for before this file pass starts, so the two never
                // overlap. Files in Windows\diagnostics that the RD left behind can be
                // found and deleted here as well. The pattern has no leading star, so only file names
                // that begin with WindowsUpdate match. WHERE /r still descends into every subfolder.
                component_Removed = "WindowsUpdate";
                // The assignment to component_Removed just above repeats the value the field
                // already holds, which keeps this pass correct even if the folder pass above is
                // removed. folder_Removed moves up to diagnostics, the parent of the folder pass
                // root.
                folder_Removed="Windows\\diagnostics";
                /* --- WINDOWSUPDATE FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
         
         
                // WHERE /r also descends into the subfolders of PolicyDefinitions. Files there
                // whose names begin with WindowsUpdate are deleted along with the ones at the top
                // level.
                folder_Removed="Windows\\PolicyDefinitions";
                /* --- WINDOWSUPDATE FILE REMOVAL [2] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // This WHERE walks every file in the whole winsxs tree, which is far larger than
                // the Manifests folder, so this pass can take long. The match is case-insensitive,
                // so lowercase "windowsupdate" inside file names matches too. That can include
                // files left in component folders by the RD commands started earlier, which have
                // all ended by then.
                folder_Removed="Windows\\winsxs";
                /* --- WINDOWSUPDATE FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                // After this wait all three WindowsUpdate file passes, in diagnostics,
                // PolicyDefinitions and winsxs, have ended. The next group leaves winsxs and works
                // in System32 and then SysWOW64, one pair of passes per name and always in that
                // order.
                Remove_Process.WaitForExit();
    
    
                /* --- GLOBAL FILE REMOVAL --- */
                component_Removed = "wucltux";
                // The WHERE recursion covers every subfolder of System32, not just its top level.
                // Every file below it whose name begins with wucltux is deleted, wherever it sits.
                folder_Removed="Windows\\System32";
                /* --- WUCLTUX FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // Example: WHERE /r "D:\Mount\Windows\System32" "wucltux*" matches a name such as
                // wucltux.dll at the top level. It also matches wucltux.dll.mui inside a
                // subfolder, because WHERE compares each file name with the pattern whatever
                // folder holds it.
                Remove_Process.Start();
                // The System32 pass ends before the SysWOW64 pass for the same name starts, so the
                // two never run SetACL or DEL at the same time.
                Remove_Process.WaitForExit();
                // On a 32-bit image SysWOW64 does not exist. WHERE then reports an error, FOR /F
                // gets no lines, and no SetACL or DEL runs for this folder. The same holds for
                // every SysWOW64 pass below.
                folder_Removed="Windows\\SysWOW64";
                /* --- WUCLTUX FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
    
                // The six commands started in this group cover the diagnostics,
                // PolicyDefinitions, winsxs and first System32/SysWOW64 file passes. This wait is
                // for the sixth, for SysWOW64; the others were waited on already.
                Remove_Process.WaitForExit();
                
                // The pattern wushareduxresources* has no leading star, so only file names that
                // start with these letters match. A name that holds them in the middle is left
                // alone.
                component_Removed = "wushareduxresources";
                folder_Removed="Windows\\System32";
                /* --- WUSHAREDUXRESOURCES FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This step changes only folder_Removed and relies on component_Removed still
                // holding wushareduxresources from the System32 step just above. A step placed
                // between the two that assigns component_Removed would make this SysWOW64 pass
                // search for the wrong name.
                folder_Removed="Windows\\SysWOW64";
                /* --- WUSHAREDUXRESOURCES FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // WHERE ignores letter case in file names, so the capitals do not narrow the
                // match. With the pattern WUSettingsProvider*, a file named wusettingsprovider.dll
                // would be selected as well.
                component_Removed = "WUSettingsProvider";
                folder_Removed="Windows\\System32";
                /* --- WUSETTINGSPROVIDER FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // As with every SysWOW64 step in this group, the component text comes from the
                // System32 step above. The command is the same apart from the folder, which on a
                // 64-bit image holds the 32-bit system files.
                folder_Removed="Windows\\SysWOW64";
                /* --- WUSETTINGSPROVIDER FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // Example: the pattern wuaext* selects wuaext.dll, and also any other name that
                // starts with wuaext, such as wuaext.dll.mui in a language subfolder of System32.
                component_Removed = "wuaext";
                folder_Removed="Windows\\System32";
                /* --- WUAEXT FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUAEXT FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Worked example: WHERE /r "D:\Mount\Windows\System32" "wuaueng*" prints paths
                // such as D:\Mount\Windows\System32\wuaueng.dll. Each of these lines becomes %X,
                // SetACL runs on that one file twice, and DEL /F /Q /A removes it.
                component_Removed = "wuaueng";
                folder_Removed="Windows\\System32";
                /* --- WUAUENG FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUAUENG FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // Each System32 and SysWOW64 pair walks both folder trees in full. Every name in
                // this group therefore costs two complete recursive listings, one per folder, even
                // when nothing matches.
                component_Removed = "wups2";
                folder_Removed="Windows\\System32";
                /* --- WUPS2 FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUPS2 FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Example: wuauclt* selects wuauclt.exe and any longer name that starts with
                // wuauclt, in System32 and in all of its subfolders.
                component_Removed = "wuauclt";
                folder_Removed="Windows\\System32";
                /* --- WUAUCLT FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUAUCLT FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The hyphen in WindowsUpdateClient-Core is an ordinary character to WHERE. Only
                // names that start with exactly these letters and the hyphen match, while letter
                // case still plays no part.
                component_Removed = "WindowsUpdateClient-Core";
                folder_Removed="Windows\\System32";
                /* --- WINDOWSUPDATECLIENT-CORE FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WINDOWSUPDATECLIENT-CORE FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
        
                // This wait ends the file passes of this group. The steps that follow move from
                // the mounted file tree to the loaded hives and do not use WR8_MountFolder at all.
                Remove_Process.WaitForExit();
                
                /* --- REGISTRY KEY REMOVAL --- */
                folder_Removed="HKLM\\WR8_System\\ControlSet001\\Services\\wuauserv";
                /* --- HKLM\\WR8_SYSTEM WUAUSERV KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \""+ folder_Removed +"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \""+ folder_Removed +"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+ folder_Removed +"\" /F";
                // The service key path is exact, so no FOR loop or search is needed: SetACL and
                // REG DELETE get folder_Removed directly, in quotes. ControlSet001 is named
                // explicitly because a hive loaded from an image has no CurrentControlSet link.
                // That link is created by a running system at boot.
                Remove_Process.Start();
                // The three parts of the command are joined with &, so REG DELETE runs even when
                // the key does not exist and both SetACL calls failed. In that case REG only
                // reports an error. After this wait the service key and all its subkeys are gone
                // from ControlSet001, or were never there.
                Remove_Process.WaitForExit();
                
                // This is the event log entry under the same service name. It is removed by exact
                // path, just like the service key above.
                folder_Removed="HKLM\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\wuauserv";
                /* --- HKLM\\WR8_SYSTEM WUAUSERV KEY REMOVAL [2] --- */
                Remove_Process.StartInfo.Arguments = "/C APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \""+ folder_Removed +"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \""+ folder_Removed +"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+ folder_Removed +"\" /F";
                // This path has no wildcard and is not searched for, so it must match the hive
                // layout exactly. A key of the same name under any other control set is not
                // touched.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
    
                // The NameSpace search uses /S, so a key carrying the GUID is found at any depth
                // below NameSpace, not only as a direct child.
                component_Removed = "36eef7db-88ad-4e81-ad49-0e313f0c35f8";
                // The pattern becomes *36eef7db-88ad-4e81-ad49-0e313f0c35f8*, so a key name with
                // braces around the GUID also matches. The same GUID is searched again later over
                // the whole Classes tree.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                /* --- 36EEF7DB-88AD-4E81-AD49-0E313F0C35F8 REGISTRY KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Wow6432Node holds the 32-bit registry view of a 64-bit image. On a 32-bit image
                // the key does not exist, REG QUERY prints no key lines, and the loop body never
                // runs.
                folder_Removed="HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                /* --- 36EEF7DB-88AD-4E81-AD49-0E313F0C35F8 REGISTRY KEY REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // The Wow6432Node search uses the same component_Removed as the NameSpace search
                // above; only folder_Removed changed between the two.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                component_Removed = "WindowsUpdate";
                // This search covers every key at any depth below CurrentVersion, and it is
                // case-insensitive. Any key whose name merely contains WindowsUpdate is therefore
                // deleted, wherever it sits. That includes lowercase names under
                // SideBySide\Winners that the earlier Winners passes matched by their own
                // component names.
                folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion";
                /* --- WINDOWSUPDATE REGISTRY KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                // Five commands were started in this group, each waited on in turn. The two
                // service-key deletes were run by exact path, so they do not depend on any search.
                Remove_Process.WaitForExit();
                
                // component_Removed goes back to the GUID already searched under NameSpace,
                // because the CurrentVersion pass just before had replaced it with WindowsUpdate.
                component_Removed = "36eef7db-88ad-4e81-ad49-0e313f0c35f8";
                // A search of the whole Classes tree reaches every place where this text appears
                // as a key name, such as CLSID, Interface, TypeLib and AppID subkeys. It also
                // reaches Classes\Wow6432Node on 64-bit images, so the 32-bit registrations are
                // covered by the same pass. The stars on both sides let "*guid*" match key names
                // written as "{guid}". Each of these Classes passes walks the entire Classes tree
                // again, one full traversal per name.
                folder_Removed="HKLM\\WR8_Software\\Classes";
                /* --- 36EEF7DB-88AD-4E81-AD49-0E313F0C35F8 REGISTRY KEY REMOVAL [5] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Example: for this GUID the inner command is REG QUERY
                // "HKLM\WR8_Software\Classes" /S /K /F "*36eef7db-88ad-4e81-ad49-0e313f0c35f8*". A
                // hit is printed as a full path such as
                // HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{36eef7db-88ad-4e81-ad49-0e313f0c35f8}.
                // That line becomes %X, and REG DELETE /F removes the key with everything under
                // it.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "cfbc05bc-1b9e-4693-a49c-4e7181d69e0a";
                // REG and SetACL receive the long HKEY_LOCAL_MACHINE form here, while the earlier
                // passes use HKLM. Both forms name the same root, so the loaded hive is reached
                // either way.
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- CFBC05BC-1B9E-4693-A49C-4E7181D69E0A REGISTRY KEY REMOVAL [4] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // From here the method runs one Classes search per identifier, each built the same
                // way. Every block sets both fields itself, so blocks can be added, removed or
                // reordered one at a time. A new block needs its two assignments, the Arguments
                // string, Start and WaitForExit. The wait must stay so that two searches never
                // overlap.
                component_Removed = "f62fdd2e-66d2-423b-9a04-f71ea00f892a";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- F62FDD2E-66D2-423B-9A04-F71EA00F892A REGISTRY KEY REMOVAL [4] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "1138506a-b949-46a7-b6c0-ee26499fdeaf";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 1138506A-B949-46A7-B6C0-EE26499FDEAF REGISTRY KEY REMOVAL [4] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // Each identifier is placed between the stars exactly as written, with no check
                // that it is a well-formed GUID. A typing error in one of these strings simply
                // matches no key, and nothing in the method reports it.
                component_Removed = "A14BCA20-45C0-11E0-82F6-18A905ED82C3";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- A14BCA20-45C0-11E0-82F6-18A905ED82C3 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "7C09D778-E310-490C-A68C-5B3227F4A382";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 7C09D778-E310-490C-A68C-5B3227F4A382 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The Classes searches do not depend on each other. If a key deleted by one search
                // also held a subkey whose name carries a later identifier, REG DELETE /F removed
                // that subkey too, and the later search finds nothing there.
                component_Removed = "45CE3146-B912-4205-97F1-93409EC742FB";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 45CE3146-B912-4205-97F1-93409EC742FB REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "B4F78B84-3C10-4E48-B31C-D36E4884F462";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B4F78B84-3C10-4E48-B31C-D36E4884F462 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // Example: with component_Removed 6391902E-5708-4BF7-9F0F-C77C677F8710, a key
                // named {6391902E-5708-4BF7-9F0F-C77C677F8710} matches. So does a key named
                // 6391902e-5708-4bf7-9f0f-c77c677f8710 without braces, because the stars allow the
                // braces and REG ignores case.
                component_Removed = "6391902E-5708-4BF7-9F0F-C77C677F8710";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 6391902E-5708-4BF7-9F0F-C77C677F8710 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "9920C724-C8BA-4035-9D4A-1956536DC6F9";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 9920C724-C8BA-4035-9D4A-1956536DC6F9 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "AC6410D2-429E-4AE3-964F-90E7355C7545";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- AC6410D2-429E-4AE3-964F-90E7355C7545 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // /K searches key names only. An identifier that appears only as value data, for
                // example as the text of a value under some other key, is not found by these
                // passes and stays in the hive.
                component_Removed = "E3717169-B341-4462-95FE-3FCF4448DD67";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- E3717169-B341-4462-95FE-3FCF4448DD67 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "1D09D9E1-DF40-45EE-B281-08A8AEC91FED";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 1D09D9E1-DF40-45EE-B281-08A8AEC91FED REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "939e4616-fd06-414e-9a80-4dd44f2ca581";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 939E4616-FD06-414E-9A80-4DD44F2CA581 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "653C5148-4DCE-4905-9CFD-1B23662D3D9E";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 653C5148-4DCE-4905-9CFD-1B23662D3D9E REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // SetACL is run with -rec cont_obj on each matched key, so a key with many subkeys
                // has its owner and ACE rewritten on every subkey before REG DELETE removes them
                // all. The time this takes grows with the size of the subtree.
                component_Removed = "ACD883FE-C0E6-4293-AD35-B3ACBD3EF3B3";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- ACD883FE-C0E6-4293-AD35-B3ACBD3EF3B3 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // A key whose name holds two of the listed identifiers is selected by both
                // searches. The first search deletes it and the second no longer finds it, so
                // overlapping identifiers only cost time.
                component_Removed = "6eb9f9b2-b096-426f-9188-2ab4fd281ed9";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 6EB9F9B2-B096-426F-9188-2AB4FD281ED9 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "b8fc52f5-cb03-4e10-8bcb-e3ec794c54a5";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B8FC52F5-CB03-4E10-8BCB-E3EC794C54A5 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "f3b4e234-7a68-4e43-b813-e4ba55a065f6";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- F3B4E234-7A68-4E43-B813-E4BA55A065F6 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // If HKEY_LOCAL_MACHINE\WR8_Software is not loaded when these steps run, every
                // Classes search fails the same way, each costing a cmd start and an error. The
                // method still goes through all of them before it returns.
                component_Removed = "784E29F4-5EBE-4279-9948-1E8FE941646D";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 784E29F4-5EBE-4279-9948-1E8FE941646D REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                /* --- WINDOWS UPDATE SETTINGS REMOVAL --- */
                component_Removed = "wuwebv";
                // The method returns to file passes here. component_Removed is a plain prefix
                // again, so the WHERE pattern is wuwebv*, used first in System32 and then in
                // SysWOW64.
                folder_Removed="Windows\\System32";
                /* --- WUWEBV FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUWEBV FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // Example: wuapp* selects wuapp.exe and any other name that starts with wuapp, in
                // System32 or in any of its subfolders.
                component_Removed = "wuapp";
                folder_Removed="Windows\\System32";
                /* --- WUAPP FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUAPP FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // No earlier System32 pass covers WindowsUpdateDiagnostic*, because the earlier
                // System32 prefixes were other names and the WindowsUpdate searches ran only under
                // diagnostics, PolicyDefinitions and winsxs.
                component_Removed = "WindowsUpdateDiagnostic";
                folder_Removed="Windows\\System32";
                /* --- WINDOWSUPDATEDIAGNOSTIC FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WINDOWSUPDATEDIAGNOSTIC FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // The prefix "wups*" also matches every file that begins with wups2. Any wups2
                // files left by the earlier pass are caught here as well.
                component_Removed = "wups";
                folder_Removed="Windows\\System32";
                /* --- WUPS FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUPS FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The prefix "wusa*" matches wusa.exe and any other file in System32 or its
                // subfolders whose name begins with those four letters.
                component_Removed = "wusa";
                folder_Removed="Windows\\System32";
                /* --- WUSA FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUSA FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // wudriver* follows the same pairing: component_Removed is set once, then System32
                // is searched first and SysWOW64 second with the same text.
                component_Removed = "wudriver";
                folder_Removed="Windows\\System32";
                /* --- WUDRIVER FILE REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed="Windows\\SysWOW64";
                /* --- WUDRIVER FILE REMOVAL [3] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+ WR8_MountFolder +"\\"+ folder_Removed +"\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This GUID is searched under WDI\Scenarios in the system hive, so keys of that
                // name in the software hive are not touched by this step. The Classes searches
                // that follow return to the software hive.
                component_Removed = "945a8954-c147-4acd-923f-40c45405a658";
                // This search runs in the hive loaded as HKLM\WR8_System. It names ControlSet001
                // explicitly, for the same reason as the service keys above.
                folder_Removed="HKLM\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                /* --- 945A8954-C147-4ACD-923F-40C45405A658 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                
                // Three commands were started in this group: two file passes and one WDI key pass.
                // This wait is for the WDI key pass; the file passes were waited on already.
                Remove_Process.WaitForExit();
                
                // The Classes searches resume here with the same two assignments in every block,
                // and folder_Removed always names HKEY_LOCAL_MACHINE\WR8_Software\Classes.
                component_Removed = "B596CC9F-56E5-419E-A622-E01BB457431E";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B596CC9F-56E5-419E-A622-E01BB457431E REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "aef771da-f489-423e-bb0f-634ba8b0c56d";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- AEF771DA-F489-423E-BB0F-634BA8B0C56D REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "650503CF-9108-4DDC-A2CE-6C2341E1C582";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 650503CF-9108-4DDC-A2CE-6C2341E1C582 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "BFE18E9C-6D87-4450-B37C-E02F0B373803";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- BFE18E9C-6D87-4450-B37C-E02F0B373803 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // REG prints each matching key on its own line as a full path that starts with
                // HKEY_LOCAL_MACHINE\WR8_Software\Classes. FOR /F passes each line unchanged,
                // spaces included, as %X to SetACL and to REG DELETE.
                component_Removed = "72C97D74-7C3B-40AE-B77D-ABDB22EBA6FB";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 72C97D74-7C3B-40AE-B77D-ABDB22EBA6FB REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "85074451-173D-4091-8648-C0E196BB363E";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 85074451-173D-4091-8648-C0E196BB363E REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "26D32566-760A-40A2-AA82-A40366528916";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 26D32566-760A-40A2-AA82-A40366528916 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // REG QUERY /F compares without regard to case unless /C is given. The mixed
                // letter case inside this GUID string therefore does not affect which keys match.
                component_Removed = "F8D253D9-89A4-4daa-87B6-1168369F0B21";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- F8D253D9-89A4-4DAA-87B6-1168369F0B21 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "C01B9BA0-BEA7-41BA-B604-D0A36F469133";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- C01B9BA0-BEA7-41BA-B604-D0A36F469133 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "5BAF654A-5A07-4264-A255-9FF54C7151E7";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 5BAF654A-5A07-4264-A255-9FF54C7151E7 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "BB82C84F-2E85-42bd-B0E4-152EF5DD5F6F";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- BB82C84F-2E85-42BD-B0E4-152EF5DD5F6F REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "D2E0FE7F-D23E-48E1-93C0-6FA8CC346474";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- D2E0FE7F-D23E-48E1-93C0-6FA8CC346474 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "B699E5E8-67FF-4177-88B0-3684A3388BFB";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B699E5E8-67FF-4177-88B0-3684A3388BFB REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "C2E88C2F-6F5B-4AAA-894B-55C847AD3A2D";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- C2E88C2F-6F5B-4AAA-894B-55C847AD3A2D REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "317E92FC-1679-46FD-A0B5-F08914DD8623";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 317E92FC-1679-46FD-A0B5-F08914DD8623 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "32F1EEA8-D64C-4c24-8247-26E648A1D202";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 32F1EEA8-D64C-4C24-8247-26E648A1D202 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // None of these searches depends on the file passes above. If the file steps were
                // moved after them, each search would still select the same keys.
                component_Removed = "21690A61-3629-4E3B-A72D-BBC8A88DB81F";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 21690A61-3629-4E3B-A72D-BBC8A88DB81F REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "11c058e0-9f3e-4c90-a459-2553f2f9e011";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 11C058E0-9F3E-4C90-A459-2553F2F9E011 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "12a66224-5e8a-4679-8941-0b9b960bf5ea";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 12A66224-5E8A-4679-8941-0B9B960BF5EA REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The search text contains dots and no GUID, but the same "*text*" rule applies:
                // any key name that contains this text, including longer names that extend it, is
                // deleted.
                component_Removed = "SoftwareDistribution.VistaWebControl";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- SOFTWAREDISTRIBUTION.VISTAWEBCONTROL REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "058F2991-6ADD-4948-89AF-82F58BCF2CCD";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 058F2991-6ADD-4948-89AF-82F58BCF2CCD REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "FB451BA6-8EF1-4816-BAEF-418315514939";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- FB451BA6-8EF1-4816-BAEF-418315514939 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The trailing dot is part of the pattern "*Microsoft.Update.*". A key name
                // matches only if a dot follows "Microsoft.Update"; a name that ends right after
                // "Update" does not match.
                component_Removed = "Microsoft.Update.";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- MICROSOFT.UPDATE. REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The order of the Classes searches matters only where keys overlap. Each search
                // reads the hive as the previous ones left it and looks for its own text only.
                component_Removed = "6A92B07A-D821-4682-B423-5C805022CC4D";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 6A92B07A-D821-4682-B423-5C805022CC4D REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "8C3F1CDD-6173-4591-AEBD-A56A53CA77C1";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 8C3F1CDD-6173-4591-AEBD-A56A53CA77C1 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "345C8244-43A3-4E32-A368-65F073B76F36";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 345C8244-43A3-4E32-A368-65F073B76F36 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A700A634-2850-4C47-938A-9E4B6E5AF9A6";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- A700A634-2850-4C47-938A-9E4B6E5AF9A6 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "816858A4-260D-4260-933A-2585F1ABC76B";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 816858A4-260D-4260-933A-2585F1ABC76B REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // Each Start launches a new process for this one Process object. Within this
                // method only Arguments is ever assigned; all other StartInfo settings come from
                // wherever Remove_Process was configured, so only the Arguments text changes
                // between steps.
                component_Removed = "9B0353AA-0E52-44FF-B8B0-1F7FA0437F88";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 9B0353AA-0E52-44FF-B8B0-1F7FA0437F88 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "5C209F0B-BAD5-432A-9556-4699BED2638A";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 5C209F0B-BAD5-432A-9556-4699BED2638A REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "E7A4D634-7942-4DD9-A111-82228BA33901";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- E7A4D634-7942-4DD9-A111-82228BA33901 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "2EE48F22-AF3C-405F-8970-F71BE12EE9A2";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 2EE48F22-AF3C-405F-8970-F71BE12EE9A2 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Worked example: this lower-case GUID becomes the pattern
                // *6abc136a-c3ca-4384-8171-cb2b1e59b8dc*. A key such as
                // Classes\CLSID\{6ABC136A-C3CA-4384-8171-CB2B1E59B8DC} would be printed and then
                // deleted, because the comparison ignores case.
                component_Removed = "6abc136a-c3ca-4384-8171-cb2b1e59b8dc";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 6ABC136A-C3CA-4384-8171-CB2B1E59B8DC REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "b587f5c3-f57e-485f-bbf5-0d181c5cd0dc";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B587F5C3-F57E-485F-BBF5-0D181C5CD0DC REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "C574DE85-7358-43F6-AAE8-8697E62D8BA7";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- C574DE85-7358-43F6-AAE8-8697E62D8BA7 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "503626A3-8E14-4729-9355-0FE664BD2321";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 503626A3-8E14-4729-9355-0FE664BD2321 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "54A2CB2D-9A0C-48B6-8A50-9ABB69EE2D02";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 54A2CB2D-9A0C-48B6-8A50-9ABB69EE2D02 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "B383CD1A-5CE9-4504-9F63-764B1236F191";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B383CD1A-5CE9-4504-9F63-764B1236F191 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // The blocks keep the same shape to the end of the method, so what holds for one
                // block holds for the others; only the identifier in component_Removed changes.
                component_Removed = "A43C56D6-7451-48D4-AF96-B6CD2D0D9B7A";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- A43C56D6-7451-48D4-AF96-B6CD2D0D9B7A REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "68F1C6F9-7ECC-4666-A464-247FE12496C3";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 68F1C6F9-7ECC-4666-A464-247FE12496C3 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "e30984f1-b02b-4c27-a40f-23d11b8c1212";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- E30984F1-B02B-4C27-A40F-23D11B8C1212 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "BF99AF76-B575-42AD-8AA4-33CBB5477AF1";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- BF99AF76-B575-42AD-8AA4-33CBB5477AF1 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "E4F14E1E-689D-4218-A0B9-BC189C484A01";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- E4F14E1E-689D-4218-A0B9-BC189C484A01 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // A key selected here may hold the identifier with other text around it. With
                // stars on both sides, REG does not require the identifier to fill the whole key
                // name.
                component_Removed = "EFF90582-2DDC-480F-A06D-60F3FBC362C3";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- EFF90582-2DDC-480F-A06D-60F3FBC362C3 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "174C81FE-AECD-4DAE-B8A0-2C6318DD86A8";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 174C81FE-AECD-4DAE-B8A0-2C6318DD86A8 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "45F4F6F3-D602-4F98-9A8A-3EFA152AD2D3";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 45F4F6F3-D602-4F98-9A8A-3EFA152AD2D3 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "673425BF-C082-4C7C-BDFD-569464B8E0CE";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 673425BF-C082-4C7C-BDFD-569464B8E0CE REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "4A2F5C31-CFD9-410E-B7FB-29A653973A0F";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 4A2F5C31-CFD9-410E-B7FB-29A653973A0F REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "324FF2C6-4981-4B04-9412-57481745AB24";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 324FF2C6-4981-4B04-9412-57481745AB24 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "BE56A644-AF0E-4E0E-A311-C1D8E695CBFF";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- BE56A644-AF0E-4E0E-A311-C1D8E695CBFF REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // This block and the next stand alone between waits. Each wait still follows the
                // single Start just before it, so no two searches ever overlap.
                component_Removed = "7366EA16-7A1A-4EA2-B042-973D3E9CD99B";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 7366EA16-7A1A-4EA2-B042-973D3E9CD99B REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                // Only one command was started since the previous wait, so the instance waited on
                // here is that single command.
                Remove_Process.WaitForExit();
                
                // The method keeps no count of matches or deletions. After these searches, the
                // only record of what was removed is the state of the hive itself.
                component_Removed = "3A56BFB8-576C-43F7-9335-FE4838FD7E37";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 3A56BFB8-576C-43F7-9335-FE4838FD7E37 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ED8BFE40-A60B-42ea-9652-817DFCFA23EC";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- ED8BFE40-A60B-42EA-9652-817DFCFA23EC REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "0D521700-A372-4bef-828B-3D00C10ADEBD";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 0D521700-A372-4BEF-828B-3D00C10ADEBD REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A376DD5E-09D4-427F-AF7C-FED5B6E1C1D6";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- A376DD5E-09D4-427F-AF7C-FED5B6E1C1D6 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "D31A5BAC-F719-4178-9DBB-5E2CB47FD18A";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- D31A5BAC-F719-4178-9DBB-5E2CB47FD18A REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "FA565B23-498C-47A0-979D-E7D5B1813360";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- FA565B23-498C-47A0-979D-E7D5B1813360 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "7C907864-346C-4AEB-8F3F-57DA289F969F";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 7C907864-346C-4AEB-8F3F-57DA289F969F REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "D940F0F8-3CBB-4FD0-993F-471E7F2328AD";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- D940F0F8-3CBB-4FD0-993F-471E7F2328AD REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "88AEE058-D4B0-4725-A2F1-814A67AE964C";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 88AEE058-D4B0-4725-A2F1-814A67AE964C REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "81DDC1B8-9D35-47A6-B471-5B80F519223B";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 81DDC1B8-9D35-47A6-B471-5B80F519223B REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "BC5513C8-B3B8-4BF7-A4D4-361C0D8C88BA";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- BC5513C8-B3B8-4BF7-A4D4-361C0D8C88BA REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "DAA4FDD0-4727-4DBE-A1E7-745DCA317144";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- DAA4FDD0-4727-4DBE-A1E7-745DCA317144 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // If the SetACL executable is missing from the working directory, both SetACL
                // calls fail in every loop body. REG DELETE is still tried on each key with
                // whatever rights the running account already has.
                component_Removed = "B366DEBE-645B-43A5-B865-DDD82C345492";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B366DEBE-645B-43A5-B865-DDD82C345492 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "D9A59339-E245-4DBD-9686-4D5763E39624";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- D9A59339-E245-4DBD-9686-4D5763E39624 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "ADE87BF7-7B56-4275-8FAB-B9B0E591844B";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- ADE87BF7-7B56-4275-8FAB-B9B0E591844B REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A7F04F3C-A290-435B-AADF-A116C3357A5C";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- A7F04F3C-A290-435B-AADF-A116C3357A5C REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "07F7438C-7709-4CA5-B518-91279288134E";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 07F7438C-7709-4CA5-B518-91279288134E REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "77254866-9F5B-4C8E-B9E2-C77A8530D64B";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 77254866-9F5B-4C8E-B9E2-C77A8530D64B REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // Between two waits the blocks differ only in their identifier. The blank lines
                // around the waits mark no change in behaviour.
                component_Removed = "E01402D5-F8DA-43BA-A012-38894BD048F1";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- E01402D5-F8DA-43BA-A012-38894BD048F1 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "D40CFF62-E08C-4498-941A-01E25F0FD33C";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- D40CFF62-E08C-4498-941A-01E25F0FD33C REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "46297823-9940-4C09-AED9-CD3EA6D05968";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 46297823-9940-4C09-AED9-CD3EA6D05968 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "250E2106-8EFB-4705-9653-EF13C581B6A1";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 250E2106-8EFB-4705-9653-EF13C581B6A1 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                // The identifiers are placed between stars, so a star or question mark inside one
                // of them would act as a wildcard to REG. None of the strings here contains either
                // character.
                component_Removed = "7B929C68-CCDC-4226-96B1-8724600B54C2";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 7B929C68-CCDC-4226-96B1-8724600B54C2 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A37D00F5-7BB0-4953-B414-F9E98326F2E8";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- A37D00F5-7BB0-4953-B414-F9E98326F2E8 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The closing brace is part of the search text. Only key names in which the brace
                // immediately follows the GUID match, and a name holding the GUID without that
                // brace is not selected.
                component_Removed = "8F45ABF1-F9AE-4B95-A933-F0F66E5056EA}";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 8F45ABF1-F9AE-4B95-A933-F0F66E5056EA} REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "9B1F122C-2982-4e91-AA8B-E071D54F2A4D";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 9B1F122C-2982-4E91-AA8B-E071D54F2A4D REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "e60687f7-01a1-40aa-86ac-db1cbf673334";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- E60687F7-01A1-40AA-86AC-DB1CBF673334 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ECE5A19C-53BB-496F-9AE3-2283FBFAB78C";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- ECE5A19C-53BB-496F-9AE3-2283FBFAB78C REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "094B316F-7C55-404E-A0C2-17A589FA7A2E";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 094B316F-7C55-404E-A0C2-17A589FA7A2E REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "b65679e2-b9b7-45fd-b1c4-1dc5431973a1";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- B65679E2-B9B7-45FD-B1C4-1DC5431973A1 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "600C0561-3A61-4D83-A0E3-C33022312645";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 600C0561-3A61-4D83-A0E3-C33022312645 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "AFCE43E5-977B-4B8A-B7B6-E26ECEC26DDF";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- AFCE43E5-977B-4B8A-B7B6-E26ECEC26DDF REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "91CAF7B0-EB23-49ED-9937-C52D817F46F7";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 91CAF7B0-EB23-49ED-9937-C52D817F46F7 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "918EFD1E-B5D8-4c90-8540-AEB9BDC56F9D";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 918EFD1E-B5D8-4c90-8540-AEB9BDC56F9D REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A976C28D-75A1-42AA-94AE-8AF8B872089A";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- A976C28D-75A1-42AA-94AE-8AF8B872089A REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "C97AD11B-F257-420B-9D9F-377F733F6F68";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- C97AD11B-F257-420B-9D9F-377F733F6F68 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "C2BFB780-4539-4132-AB8C-0A8772013AB6";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- C2BFB780-4539-4132-AB8C-0A8772013AB6 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "DDE02280-12B3-4E0B-937B-6747F6ACB286";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- DDE02280-12B3-4E0B-937B-6747F6ACB286 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Each loop body quotes %X, so a key path that holds spaces stays one argument for
                // SetACL and for REG DELETE.
                component_Removed = "23857E3C-02BA-44A3-9423-B1C900805F37";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 23857E3C-02BA-44A3-9423-B1C900805F37 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "0BB8531D-7E8D-424F-986C-A0B8F60A3E7B";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 0BB8531D-7E8D-424F-986C-A0B8F60A3E7B REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "85713FA1-7796-4FA2-BE3B-E2D6124DD373";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 85713FA1-7796-4FA2-BE3B-E2D6124DD373 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "144FE9B0-D23D-4A8B-8634-FB4457533B7A";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 144FE9B0-D23D-4A8B-8634-FB4457533B7A REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "112EDA6B-95B3-476F-9D90-AEE82C6B8181";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 112EDA6B-95B3-476F-9D90-AEE82C6B8181 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "27e94b0d-5139-49a2-9a61-93522dc54652";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 27E94B0D-5139-49A2-9A61-93522DC54652 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "C1C2F21A-D2F4-4902-B5C6-8A081C19A890";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- C1C2F21A-D2F4-4902-B5C6-8A081C19A890 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "615C4269-7A48-43BD-96B7-BF6CA27D6C3E";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 615C4269-7A48-43BD-96B7-BF6CA27D6C3E REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "49EBD502-4A96-41BD-9E3E-4C5057F4250C";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 49EBD502-4A96-41BD-9E3E-4C5057F4250C REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "004C6A2B-0C19-4c69-9F5C-A269B2560DB9";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 004C6A2B-0C19-4C69-9F5C-A269B2560DB9 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "70CF5C82-8642-42bb-9DBC-0CFD263C6C4F";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 70CF5C82-8642-42BB-9DBC-0CFD263C6C4F REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "76B3B17E-AED6-4DA5-85F0-83587F81ABE3";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 76B3B17E-AED6-4DA5-85F0-83587F81ABE3 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "1518B460-6518-4172-940F-C75883B24CEB";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 1518B460-6518-4172-940F-C75883B24CEB REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "4CBDCB2D-1589-4BEB-BD1C-3E582FF0ADD0";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 4CBDCB2D-1589-4BEB-BD1C-3E582FF0ADD0 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "04C6895D-EAF2-4034-97F3-311DE9BE413A";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 04C6895D-EAF2-4034-97F3-311DE9BE413A REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "3442D4FE-224D-4CEE-98CF-30E0C4D229E6";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 3442D4FE-224D-4CEE-98CF-30E0C4D229E6 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Every identifier search so far ran to completion before the next one started.
                // The last few blocks below do the same with search texts that are not GUIDs.
                component_Removed = "dd8d4a1a-8187-41e9-ac76-5d128f0aa0f5";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- DD8D4A1A-8187-41E9-AC76-5D128F0AA0F5 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "925CBC18-A2EA-4648-BF1C-EC8BADCFE20A";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 925CBC18-A2EA-4648-BF1C-EC8BADCFE20A REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                Remove_Process.WaitForExit();
                
                component_Removed = "37724650-C156-4FCE-87B0-2C622FD67BE6";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- 37724650-C156-4FCE-87B0-2C622FD67BE6 REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // With stars on both sides, any key name that contains ".msu" anywhere is
                // selected, not only a key named exactly ".msu".
                component_Removed = ".msu";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- .MSU REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // With stars on both sides, this also matches longer names that begin or end
                // around "Microsoft.System.Update".
                component_Removed = "Microsoft.System.Update";
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- MICROSOFT.SYSTEM.UPDATE REGISTRY KEY REMOVAL --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This searches key names under Classes that contain "wusa.exe". It is unrelated
                // to the wusa* file passes, which deleted files of that name from System32 and
                // SysWOW64.
                component_Removed = "wusa.exe";
                // Both shared fields keep the values of this last step after the method returns.
                // Other code that reads them later sees wusa.exe and the Classes path.
                folder_Removed="HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                /* --- wusa.exe REGISTRY KEY REMOVAL [1] --- */
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+ folder_Removed +"\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture +"\\SetACL_"+ WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
    
                // This wait covers the last of the four Classes passes in this group; the other
                // three were waited on already.
                Remove_Process.WaitForExit();
                // Close releases the handle that Remove_Process holds for the last started cmd
                // instance. Every other instance was already waited for, so none is still
                // running.
                Remove_Process.Close();
            }
        }
    #endregion
}
