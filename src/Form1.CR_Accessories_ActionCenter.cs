/*
 * Deletes a fixed set of files, winsxs folders and registry keys from the Windows tree under
 * WR8_MountFolder and from the hives reached as HKLM\WR8_Software and HKLM\WR8_System, one pass
 * per name and location. Each pass writes one command line into
 * Remove_Process.StartInfo.Arguments. That line is a FOR /F loop that lists matches with WHERE,
 * with DIR piped to findstr, or with REG QUERY, then for every listed path runs
 * SetACL_<WR8_Architecture>.exe twice, to set the owner and to add a full-permission entry, and
 * finally runs DEL, RD or REG DELETE. The fields component_Removed and folder_Removed carry the
 * name and location from pass to pass, so a pass that resets only folder_Removed searches a new
 * place for the previous name. Only the opening ActionCenterCPL group depends on
 * Presets_Action_Center; every later pass runs on each call, and Remove_Process is closed at the
 * end.
 */
using System.IO;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs every pass on the calling thread and returns only after the last command has ended,
        /// so if it is called from the form's UI thread the window stays unresponsive for the whole
        /// removal. Only StartInfo.Arguments is written here, so Remove_Process must already be set
        /// up to run the command interpreter that understands these /C lines. ExitCode is never
        /// read, so a pass that finds nothing and a pass whose deletes fail end the same way, and
        /// the method reports neither.
        /// </summary>
        private void CR_Accessories_ActionCenter()
        {
            // An exact, case-sensitive string comparison: only the value "0" runs the group of
            // four ActionCenterCPL passes below, while "1", "", " 0" or null skip it without an
            // exception, since == between strings accepts null. The code after this block runs
            // whatever the value is.
            if (Presets_Action_Center == "0")
            {
                
                //<File Name = "ActionCenterCPL.dll" Path="\Windows\System32"/> 
                //<File Name = "ActionCenterCPL.dll" Path="\Windows\SysWOW64"/> 
                component_Removed = "ActionCenterCPL";
                // Relative to the mount point: the argument line below joins WR8_MountFolder, a
                // backslash and this value inside one pair of quotes, so with WR8_MountFolder =
                // "M:\Img" WHERE searches "M:\Img\Windows\System32", and a space in either part
                // stays inside the quoted path.
                folder_Removed = "Windows\\System32";                
                // The quoted "tokens=* delims= " makes each whole output line one %X value, so a
                // path with spaces stays whole. WHERE /r walks the folder and every folder below
                // it, printing the full path of each file matching "ActionCenterCPL*"; a file
                // ActionCenterCPL.dll.mui in a subfolder would be listed as well as
                // ActionCenterCPL.dll. Per path, SetACL first makes the account with SID
                // S-1-5-32-544 the owner, then grants it full access; an owner may always rewrite
                // an object's permissions, so the grant also works where the current entries
                // refuse it. %X has one percent sign because this is a /C line, not a batch file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder
                    + "\\"
                    + folder_Removed + "\" \"" 
                    + component_Removed + "*\"') DO APPS\\" 
                    + WR8_Architecture + "\\SetACL_" 
                    + WR8_Architecture +".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                    + WR8_Architecture + "\\SetACL_" 
                    + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // Process.Start on this reused instance lets go of the command started before and
                // binds to the new one. Every Start here is followed by a WaitForExit, which waits
                // for the command started just before it. Each command has therefore ended before
                // the next one starts, so no two run at the same time, and each may depend on the
                // result of the ones before it.
                Remove_Process.Start();
                // FOR /F runs WHERE to completion and reads its whole output before the loop body
                // runs, so the list of paths is fixed before anything is deleted. When nothing
                // matches, WHERE writes its message to the error stream, the loop receives no
                // lines and the pass ends without touching the image.
                Remove_Process.WaitForExit();

                // Only the folder changes: component_Removed still holds "ActionCenterCPL", so the
                // SysWOW64 tree is searched for the same prefix, and on an image with no SysWOW64
                // folder the pass does nothing. The & between the three commands runs each one
                // regardless of how the one before ended, so DEL is tried even when both SetACL
                // steps fail.
                folder_Removed = "Windows\\SysWOW64";
                // DEL /F also removes read-only files, and /Q suppresses the wildcard prompt. /A
                // with no attribute lets the delete take a match whatever its attributes, archive
                // set or not, once its owner and permissions have changed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder
                    + "\\"
                    + folder_Removed + "\" \""
                    + component_Removed + "*\"') DO APPS\\"
                    + WR8_Architecture + "\\SetACL_"
                    + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                    + WR8_Architecture + "\\SetACL_"
                    + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // StartInfo is read when Start is called, so the Arguments written just above
                // define this command, and the next assignment to Arguments cannot change it once
                // it is running.
                Remove_Process.Start();
                // Waits for the SysWOW64 pass started just above; the System32 pass was waited for
                // before it started. WaitForExit has no time limit, so a command that never ends blocks
                // the calling thread here.
                Remove_Process.WaitForExit();


                //<RegistryKey Name="{BB64F8A7-BEE7-4E1A-AB8D-7D8273F7FDB6}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
                component_Removed = "BB64F8A7-BEE7-4E1A-AB8D-7D8273F7FDB6";
                // Registry passes take a full key path that is not joined with WR8_MountFolder;
                // they rely on the image's software hive being reachable as HKLM\WR8_Software. If
                // that key is absent, REG QUERY fails, the loop gets no lines and nothing is
                // deleted. The GUID is stored without braces and wrapped in * on both sides, so
                // "*BB64F8A7-…*" matches a key named "{BB64F8A7-…}" at any depth below Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";             
                // /S searches every subkey, /K restricts the match to key names rather than value
                // names or data, and /F gives the pattern; without /C the match ignores letter
                // case. Each printed key path becomes %X, -ot reg tells both SetACL steps that %X
                // names a registry key, and REG DELETE /F removes that key with all its subkeys
                // and values without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*" 
                    + component_Removed + "*\"') DO APPS\\" 
                    + WR8_Architecture + "\\SetACL_"
                    + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                    + WR8_Architecture + "\\SetACL_"
                    + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // When one matched key contains another and the outer one is deleted first, the
                // later REG DELETE on the inner path finds nothing; its message goes to the
                // command's output and the loop carries on with the next line.
                Remove_Process.WaitForExit();
                                
                //<RegistryKey Name="{BB64F8A7-BEE7-4E1A-AB8D-7D8273F7FDB6}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace"/> 
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";              
                // Second location for the GUID that component_Removed still holds. This path is
                // written with HKEY_LOCAL_MACHINE rather than HKLM; REG accepts both root names,
                // so both reach the same WR8_Software key. A match under NameSpace is removed with
                // its whole subtree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO APPS\\"
                    + WR8_Architecture + "\\SetACL_"
                    + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                    + WR8_Architecture + "\\SetACL_"
                    + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Whether or not the preset group ran, both component_Removed and folder_Removed
                // are set again before the next pass starts, so nothing assigned inside the if
                // block carries over into the passes below.
                Remove_Process.WaitForExit();
            }
            
            //<File Name = "windows-shell-healthcenter-dc5eab174861cb59137b46daa0283025d3a1f41c.manifest" Path="\Windows\winsxs"/> 
            //<File Name = "windows-shell-healthcenter-dc5eab174861cb59137b46daa0283025d3a1f41c.cat" Path="\Windows\winsxs"/>              
            component_Removed = "windows-shell-healthcenter";
            // First of seven winsxs components, each removed by the same three passes in this
            // order: folders below winsxs, files below winsxs\Manifests, and keys below
            // SideBySide\Winners, all matched on the text in component_Removed. Only the two
            // fields change between components; the command strings are built the same way each
            // time.
            folder_Removed = "Windows\\winsxs";
            // DIR /A:D /B /S prints the full path of every folder below winsxs, one per line; the
            // caret escapes the pipe so it joins DIR and findstr inside the parentheses instead of
            // ending the FOR line. findstr /C: keeps lines containing the text anywhere in the
            // path and, without /I, compares letter case exactly. Since the whole path is tested,
            // folders nested under a matching folder are listed too; once RD /S /Q has removed the
            // parent, the RD calls on those deeper paths only report them missing. The second RD
            // on each line repeats the first on the same path.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" ^| findstr /C:\""
                + component_Removed + "\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Waited on at once. The manifest and Winners passes below start only after this
            // directory pass has ended, though they touch different locations and need no
            // particular order.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Files rather than folders: WHERE searches winsxs\Manifests and every folder below
            // it. The pattern has * on both sides, "*windows-shell-healthcenter*", so any text may
            // come before the name, unlike the System32 patterns, which begin with the name. With
            // WR8_MountFolder = "M:\Img" the search root is "M:\Img\Windows\winsxs\Manifests".
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" \"*" 
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // The same key-name search as the Classes passes, here below SideBySide\Winners. REG
            // QUERY /F ignores letter case while the findstr filter of the directory pass does
            // not, so a key spelled "Windows-Shell-HealthCenter" would be matched here although a
            // folder with that spelling would not be.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                + folder_Removed + "\" /S /K /F \"*"
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<File Name = "windows-healthcenter-8b3dd7e4ecbb608aeb848dfa23ace4ed8b0e6c40.cat" Path="\Windows\winsxs"/> 
            //<File Name = "windows-healthcenter-8b3dd7e4ecbb608aeb848dfa23ace4ed8b0e6c40.manifest" Path="\Windows\winsxs"/> 
            component_Removed = "windows-healthcenter";
            // Second component. "windows-healthcenter" is not a substring of
            // "windows-shell-healthcenter", so these passes do not pick up the previous
            // component's folders again; they list any path that contains this exact text.
            folder_Removed = "Windows\\winsxs";
            // RD /S removes the folder with all its files and subfolders, and /Q stops RD from
            // asking for confirmation, so the loop never waits for input. If findstr passes no
            // line, no RD runs at all.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" ^| findstr /C:\""
                + component_Removed + "\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifests pass for "windows-healthcenter"; as in the pass before, the * at each end
            // lets the text sit anywhere in a file name, so names with other text around it are
            // taken too.
            folder_Removed = "Windows\\winsxs\\Manifests";           
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" \"*" 
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // folder_Removed must be reassigned here because it still holds the Manifests file
            // path from the pass above, which REG QUERY could not open as a key; the literal is
            // the same Winners key as for the previous component.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                + folder_Removed + "\" /S /K /F \"*"
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            // Waits for the Winners pass just started. The directory and manifest passes of
            // this component and the one before have already ended when the next component
            // begins.
            Remove_Process.WaitForExit();


            //<File Name = "windows-h..ter-instrumentation-b3109227d458924bd279184221eb8db12d50a236.cat" Path="\Windows\winsxs"/> 
            //<File Name = "windows-h..ter-instrumentation-b3109227d458924bd279184221eb8db12d50a236.manifest" Path="\Windows\winsxs"/> 
            component_Removed = "windows-h..ter-instrumentation";
            // Third component. The name has two literal dots where part of a longer name is left
            // out; for WHERE and REG QUERY /F only * and ? act as wildcards, so those passes list
            // only names that contain the two dots as written.
            folder_Removed = "Windows\\winsxs";
            // An empty listing is the normal outcome when the image holds no such folder: findstr
            // passes no line, the loop body never runs, and the pass ends with nothing changed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" ^| findstr /C:\""
                + component_Removed + "\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifests pass; the WHERE pattern is "*windows-h..ter-instrumentation*", built from
            // the same component_Removed as the directory pass.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" \"*" 
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // Winners pass. Each key whose name contains the text is deleted with its subkeys,
            // including a key whose name holds this text inside a longer name.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                + folder_Removed + "\" /S /K /F \"*"
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            

            //<File Name = "windows-h..providers.resources-b670cee006bde786d7d9106c343dbd2f84355aa0.cat" Path="\Windows\winsxs"/> 
            //<File Name = "windows-h..providers.resources-b670cee006bde786d7d9106c343dbd2f84355aa0.manifest" Path="\Windows\winsxs"/> 
            component_Removed = "windows-h..providers.resources";
            // Fourth component, "windows-h..providers.resources". Both the pair of dots and the
            // dot before "resources" are ordinary characters in the WHERE and REG QUERY patterns,
            // as with the previous component.
            folder_Removed = "Windows\\winsxs";
            // The folder pass keeps the same double RD; it differs from the earlier components'
            // folder passes only in the text handed to findstr.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" ^| findstr /C:\""
                + component_Removed + "\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";                
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            folder_Removed = "Windows\\winsxs\\Manifests";                        
            // Each matching file is listed on its own line and handled on its own: a .cat and a
            // .manifest file that both contain the text cost two rounds of SetACL and DEL within
            // this one pass.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" \"*" 
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // Winners pass for this component. REG QUERY /S walks the whole Winners branch again
            // for each component, so each component adds one full scan of it.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                + folder_Removed + "\" /S /K /F \"*"
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();


            //<File Name = "windows-h..nter-shellproviders-1131cc40dcbd1a911ede8a9c79556d8c938e734a.manifest" Path="\Windows\winsxs"/> 
            //<File Name = "windows-h..nter-shellproviders-1131cc40dcbd1a911ede8a9c79556d8c938e734a.cat" Path="\Windows\winsxs"/> 
            component_Removed = "windows-h..nter-shellproviders";
            // Fifth component. Its text shares the start "windows-h.." with the two components
            // before it, but because each pattern includes the rest of the name, none of the three
            // matches another's text.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" ^| findstr /C:\""
                + component_Removed + "\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";                
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Manifests pass for "*windows-h..nter-shellproviders*".
            folder_Removed = "Windows\\winsxs\\Manifests";                                      
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" \"*" 
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // Winners pass for the same text; folder_Removed goes back from the Manifests path to
            // the registry key.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                + folder_Removed + "\" /S /K /F \"*"
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();


            //<File Name = "windows-h..cpl-instrumentation-15424755d3bc85a6052944d2866b2b873c979e5e.cat" Path="\Windows\winsxs"/> 
            //<File Name = "windows-h..cpl-instrumentation-15424755d3bc85a6052944d2866b2b873c979e5e.manifest" Path="\Windows\winsxs"/> 
            component_Removed = "windows-h..cpl-instrumentation";
            // Sixth component, "windows-h..cpl-instrumentation". It is not a substring of
            // "windows-h..ter-instrumentation" nor the other way round, so the third component's
            // passes did not already take these folders, files or keys.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" ^| findstr /C:\""
                + component_Removed + "\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Manifests pass; the text between the stars includes "cpl-", so the earlier
            // instrumentation files do not match here.
            folder_Removed = "Windows\\winsxs\\Manifests";                        
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" \"*" 
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                + folder_Removed + "\" /S /K /F \"*"
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<File Name = "windows-h..centercpl.resources-87f11c09ff51b92966b4cae08aa2ce5e3790fddf.cat" Path="\Windows\winsxs"/>
            //<File Name = "windows-h..centercpl.resources-87f11c09ff51b92966b4cae08aa2ce5e3790fddf.manifest" Path="\Windows\winsxs"/> 
            component_Removed = "windows-h..centercpl.resources";
            // Seventh and last winsxs component; after its Winners pass the method turns to single
            // files in System32, SysWOW64 and their wdi\perftrack folders.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" ^| findstr /C:\""
                + component_Removed + "\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            folder_Removed = "Windows\\winsxs\\Manifests";            
            // Built like the other Manifests passes, with the last SetACL and DEL parts on one
            // source line; the resulting command text has the same form.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" 
                + WR8_MountFolder + "\\" 
                + folder_Removed + "\" \"*" 
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // Winners pass for "windows-h..centercpl.resources", ending the winsxs group.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                + folder_Removed + "\" /S /K /F \"*"
                + component_Removed + "*\"') DO APPS\\" 
                + WR8_Architecture + "\\SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture + "\\SetACL_" 
                + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();                        
            Remove_Process.WaitForExit();
                   

            //<File Name = "ActionCenter.dll" Path="\Windows\System32"/> 
            component_Removed = "ActionCenter.dll";
            // component_Removed keeps its ".dll", so the WHERE pattern "ActionCenter.dll*" takes
            // ActionCenter.dll and names that continue after it, such as ActionCenter.dll.mui, but
            // not ActionCenterCPL.dll, which only the preset group deletes. Unlike that group,
            // these passes run whatever Presets_Action_Center holds.
            folder_Removed = "Windows\\System32";
            // The pattern has no leading *, so a name must start with "ActionCenter.dll"; WHERE /r
            // still searches System32 and every folder under it, however deep, so a match in any
            // subfolder is deleted too.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder 
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<File Name = "ActionCenter.dll" Path="\Windows\SysWOW64"/> 
            folder_Removed = "Windows\\SysWOW64";
            // SysWOW64 pass for the same "ActionCenter.dll" prefix; only folder_Removed changed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" 
                + WR8_MountFolder 
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<File Name = "HealthCenterInstrumentation" Path="\Windows\System32\wdi\perftrack"/> 
            component_Removed = "HealthCenterInstrumentation";
            // The search starts in the perftrack folder itself. "HealthCenterInstrumentation*"
            // takes files whose names begin with that text, with or without an extension, but not
            // HealthCenterCPLInstrumentation, where "CPL" breaks the prefix; that name gets its
            // own two passes below.
            folder_Removed = "Windows\\System32\\wdi\\perftrack";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder 
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";            
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<File Name = "HealthCenterInstrumentation" Path="\Windows\SysWOW64\wdi\perftrack"/> 
            folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack";
            // Same name, searched in the SysWOW64 copy of the perftrack folder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";            
            Remove_Process.Start();
            // Waits for the SysWOW64 perftrack pass. The ActionCenter.dll and System32
            // perftrack passes started before it were each waited for already.
            Remove_Process.WaitForExit();


            //<File Name = "HealthCenterCPLInstrumentation" Path="\Windows\System32\wdi\perftrack"/> 
            component_Removed = "HealthCenterCPLInstrumentation";
            // "HealthCenterCPLInstrumentation*" does not begin with "HealthCenterInstrumentation",
            // and the reverse holds too, so the two perftrack names never match each other's
            // files.
            folder_Removed = "Windows\\System32\\wdi\\perftrack";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder 
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<File Name = "HealthCenterCPLInstrumentation" Path="\Windows\SysWOW64\wdi\perftrack"/> 
            folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack";
            // SysWOW64 perftrack pass for the CPL name.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder 
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            
            //<File Name = "hcproviders.dll" Path="\Windows\System32"/> 
            component_Removed = "hcproviders";
            // No extension in the name: "hcproviders*" takes hcproviders.dll and any other file
            // whose name starts with those letters, such as hcproviders.dll.mui, wherever it sits
            // below System32.
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder 
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<File Name = "hcproviders.dll" Path="\Windows\SysWOW64"/> 
            folder_Removed = "Windows\\SysWOW64";
            // SysWOW64 pass for "hcproviders*"; this is the last file pass, and every pass after
            // it works on registry keys only.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                + WR8_MountFolder 
                + "\\"
                + folder_Removed 
                + "\" \"" 
                + component_Removed 
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";            
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<RegistryKey Name="{05F3561D-0358-4687-8ACD-A34D24C488DF}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/>
            component_Removed = "05F3561D-0358-4687-8ACD-A34D24C488DF";
            // From here on each pass searches for a GUID; braces are left out and the pattern adds
            // * on both sides, so "*05F3561D-…*" matches the braced key name. Each Classes pass
            // walks the whole Classes branch again with /S, so the run time grows with that branch
            // once per GUID.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<RegistryKey Name="{2C673043-FC2E-4d67-8920-517D24DEBD2C}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "2C673043-FC2E-4d67-8920-517D24DEBD2C";
            // Classes only; no other location is searched for this GUID.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_" 
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<RegistryKey Name="{F56F6FDD-AA9D-4618-A949-C1B91AF43B1A}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "F56F6FDD-AA9D-4618-A949-C1B91AF43B1A";
            // This GUID is searched in three places: Classes, ShellServiceObjects in the 64-bit
            // view, and the same key below Wow6432Node. The two later passes change only
            // folder_Removed.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<RegistryKey Name="{F56F6FDD-AA9D-4618-A949-C1B91AF43B1A}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ShellServiceObjects"/> 
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";            
            // A match here is a subkey of ShellServiceObjects whose name contains the GUID,
            // deleted with everything beneath it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{F56F6FDD-AA9D-4618-A949-C1B91AF43B1A}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ShellServiceObjects"/> 
            folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";             
            // The Wow6432Node copy of the same key. On a hive with no Wow6432Node branch, REG
            // QUERY fails and the pass deletes nothing.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<RegistryKey Name="{a3b3c46c-05d8-429b-bf66-87068b4ce563}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "a3b3c46c-05d8-429b-bf66-87068b4ce563";
            // Lower-case GUID. REG QUERY /F without /C ignores case, so this text also matches a
            // key written in upper case, and the mix of cases across these GUIDs has no effect on
            // matching.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{01afc156-f2eb-4c1c-a722-8550417d396f}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "01afc156-f2eb-4c1c-a722-8550417d396f";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            
            //<RegistryKey Name="{824f0d64-069c-4383-9107-f18fc40c3ca6}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "824f0d64-069c-4383-9107-f18fc40c3ca6";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{418ee892-56f0-4c3b-9238-696ba0cef799}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "418ee892-56f0-4c3b-9238-696ba0cef799";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            
            //<RegistryKey Name="{7cbc33db-7a53-45c3-a0cc-610292bd7b9e}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "7cbc33db-7a53-45c3-a0cc-610292bd7b9e";
            // The wildcard is * on both sides, so not only the braced key itself but any key whose
            // name holds this GUID together with other text is matched and deleted.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();
            
            //<RegistryKey Name="{FAE9CE59-7621-4208-8BC3-2ACECD58FED2}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "FAE9CE59-7621-4208-8BC3-2ACECD58FED2";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();                        
            Remove_Process.WaitForExit();
            
            //<RegistryKey Name="{3d2eafc0-96d0-4925-9f7d-ff80b168f243}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "3d2eafc0-96d0-4925-9f7d-ff80b168f243";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();                                    
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{b387c51b-7fe4-4252-8cd4-585592b4dc7e}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "b387c51b-7fe4-4252-8cd4-585592b4dc7e";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();                                    
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{e90aad8b-7f0c-480d-b33e-16779c4cf59d}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/>
            component_Removed = "e90aad8b-7f0c-480d-b33e-16779c4cf59d";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<RegistryKey Name="{8025d477-47d3-449c-9350-c676140ee829}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/>
            component_Removed = "8025d477-47d3-449c-9350-c676140ee829";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<RegistryKey Name="{db62c52c-dbae-476c-aeac-fa9966e85326}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "db62c52c-dbae-476c-aeac-fa9966e85326";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{1cf5e433-3cf8-498e-8b5a-f47e23200e07}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "1cf5e433-3cf8-498e-8b5a-f47e23200e07";
            folder_Removed = "HKLM\\WR8_Software\\Classes";                 
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();                        
            Remove_Process.WaitForExit();
            
            //<RegistryKey Name="{58d879fe-5b40-46aa-ab68-d146ff6a68a0}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "58d879fe-5b40-46aa-ab68-d146ff6a68a0";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();                        
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{0acabbb8-8f37-4605-9d41-eec1c33eeb95}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "0acabbb8-8f37-4605-9d41-eec1c33eeb95";
            folder_Removed = "HKLM\\WR8_Software\\Classes";           
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();
            
            
            //<RegistryKey Name="{0cc6fe25-a88b-480d-956a-a9a20bd2c65a}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "0cc6fe25-a88b-480d-956a-a9a20bd2c65a";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
                        
            //<RegistryKey Name="{8db6ae56-7ea1-421c-9c22-d3247c12c6c4}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "8db6ae56-7ea1-421c-9c22-d3247c12c6c4";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            //<RegistryKey Name="{014a1425-828b-482a-a386-5763b23531c3}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "014a1425-828b-482a-a386-5763b23531c3";
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            
            //<RegistryKey Name="{B066DDE3-445D-45dc-BF2A-BC7BAA74C5C5}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/>
            component_Removed = "B066DDE3-445D-45dc-BF2A-BC7BAA74C5C5";
            // "B066DDE3-445D-45dc-…" mixes upper and lower case; since matching ignores case, it
            // finds the key however the hive spells it.
            folder_Removed = "HKLM\\WR8_Software\\Classes";           
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start(); 
            Remove_Process.WaitForExit();
     
            //<RegistryKey Name="{588c5c5a-ffc5-44a2-9a7f-d5e8dbe6efd7}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/>
            component_Removed = "588c5c5a-ffc5-44a2-9a7f-d5e8dbe6efd7";
            // This GUID is searched in three places: Classes, then WINEVT\Publishers, then the WDI
            // Instrumentation key; the next two passes change only folder_Removed.
            folder_Removed = "HKLM\\WR8_Software\\Classes";           
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start(); 
            Remove_Process.WaitForExit();
     
            // Written with HKEY_LOCAL_MACHINE, which reaches the same WR8_Software key as HKLM; a
            // Publishers subkey whose name contains the GUID is deleted with its subtree.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers";         
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            // This key is in the hive reached as HKLM\WR8_System, and only ControlSet001 is
            // searched; other control sets in that hive are left as they are. The braced GUID in
            // this path is a fixed part of the key path, not a search pattern, so if that
            // Scenarios key is missing the pass does nothing.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            //<RegistryKey Name="2683b597-3cca-410a-97fe-6f7ee3d09b94" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "2683b597-3cca-410a-97fe-6f7ee3d09b94";
            // Same three places as the GUID before: Classes, Publishers, then the WDI
            // Instrumentation key.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            // component_Removed still holds "2683b597-…" from the Classes pass just above.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();
            
            // The Instrumentation key is queried once per GUID with the same fixed path; only
            // component_Removed differs between these WDI passes.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation";         
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<RegistryKey Name="959f1fac-7ca8-4ed1-89dc-cdfa7e093cb0" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "959f1fac-7ca8-4ed1-89dc-cdfa7e093cb0";
            // Third GUID searched in Classes, Publishers and the WDI Instrumentation key.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers";         
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation";           
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Waits for the last WDI pass. The Classes and Publishers passes for the same
            // GUIDs have already ended.
            Remove_Process.WaitForExit();



            //<RegistryKey Name="{c8e6f269-b90a-4053-a3be-499afcec98c4}" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/>
            component_Removed = "c8e6f269-b90a-4053-a3be-499afcec98c4";
            // Classes only; no further location follows for this GUID.
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture
                + "\\SetACL_"
                + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture
                + "\\SetACL_"
                + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            //<RegistryKey Name="900c0763-5cad-4a34-bc1f-40cd513679d5" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "900c0763-5cad-4a34-bc1f-40cd513679d5";
            // Searched in Classes and then in both ShellServiceObjects views, the same three
            // places as the F56F6FDD GUID above.
            folder_Removed = "HKLM\\WR8_Software\\Classes";           
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();            
            Remove_Process.WaitForExit();

            // 64-bit ShellServiceObjects pass for "900c0763-…".
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Wow6432Node pass, the last of the three places for this GUID.
            folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";          
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            

            //<RegistryKey Name="088E8DFB-2464-4C21-BAD2-F0AA6DB5D4BC" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "088E8DFB-2464-4C21-BAD2-F0AA6DB5D4BC";
            // Classes only.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            //<RegistryKey Name="D26DE5C1-C061-43F7-9C40-7517526CF1C1" Path="HKEY_LOCAL_MACHINE\SOFTWARE\Classes"/> 
            component_Removed = "D26DE5C1-C061-43F7-9C40-7517526CF1C1";
            // Last pass of the method: the Classes search for this GUID is the final command it
            // starts.
            folder_Removed = "HKLM\\WR8_Software\\Classes";            
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                + folder_Removed 
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\" 
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture 
                + "\\SetACL_"
                + WR8_Architecture 
                + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Waits for the last Classes pass. The pass for the GUID just above has already
            // ended, so nothing is still running when Close is called.
            Remove_Process.WaitForExit();
            // Close releases this object's hold on the last command only. Commands from earlier
            // Start calls were all waited for, so none is still running or carries on after the
            // method returns.
            Remove_Process.Close();
        }
    }
}
