/*
 * Strips selected fonts out of a mounted Windows image by building cmd command lines and running
 * them one at a time on the shared Remove_Process. Each CR_Fonts_ method sets the shared fields
 * component_Removed and folder_Removed and joins them with WR8_MountFolder and WR8_Architecture
 * into StartInfo.Arguments. It then calls Start and WaitForExit, so each step finishes before the
 * next one is built and started. Winsxs folders, manifest files and SideBySide\Winners keys are
 * matched by a package id, font files under Windows\Fonts by a shorter name fragment, and font
 * registry values by exact name. Before each delete, the bundled SetACL tool gives ownership and
 * full control to the built-in Administrators group (SID S-1-5-32-544), and each method ends by
 * calling Close on the process.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Removes the Ebrima font in three phases. First it removes the winsxs package folders,
        /// manifest files and Winners keys whose names contain the package id. Then it removes
        /// files under Windows\Fonts whose names contain "ebrima". Last, it removes the exact
        /// "Ebrima" and "Ebrima Bold" values from the Fonts key.
        /// </summary>
        private void CR_Fonts_Ebrima()
        {
            //THE PACKAGE ID NAME
            component_Removed = "windows-font-truetype-ebrima";

            //THE PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs";
            // FOR /F takes each line the inner command prints as one %X, kept whole because of
            // tokens=*. The ^ escapes the pipe so that it belongs to the inner DIR | findstr
            // command instead of splitting the outer line. DIR /A:D /B /S prints the full path of
            // every folder below winsxs, and findstr /C: keeps those containing the id; without
            // /I, findstr matches case-sensitively. A single % is used because /C runs a command
            // line, not a batch file. With WR8_Architecture set to x86 the tool runs as
            // APPS\x86\SetACL_x86.exe, a path relative to the working directory.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start is called again on the same Process object. The WaitForExit right after it
            // waits on this cmd before the next one is started.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE MANIFESTS PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches recursively, and the surrounding asterisks match any file whose
            // name contains component_Removed. DEL /A selects matching files whatever their
            // attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // For each matched manifest, SetACL runs twice, setting the owner first and then
            // adding the full-control entry, before DEL. The commands are joined with &, so each
            // one runs even if the one before it fails.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches subkey names below Winners recursively for the wildcard
            // pattern. FOR /F passes each output line as %X to SetACL with -ot reg and then to REG
            // DELETE /F, which removes the key with its subkeys without asking. The path expects a
            // key tree at HKEY_LOCAL_MACHINE\WR8_Software; if it is absent, REG writes its error
            // to stderr, which FOR /F does not read, so no delete runs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            //WAIT FOR DIRECTORIES TO BE REMOVED - OTHERWISE NEXT COMMAND LINES WILL RETURN NO RESULTS
            Remove_Process.WaitForExit();


            //THE PACKAGE PROGRAM NAME
            component_Removed = "ebrima";

            //THE PACKAGE FILE PATH - THAT TRESPASSES ARCHITECTURE PREFIX
            folder_Removed = @"Windows\Fonts";
            // Here component_Removed is only a name fragment, so WHERE /r deletes every file under
            // Windows\Fonts and its subfolders whose name contains it, not just one file. Traced
            // with WR8_MountFolder set to D:\Mnt, the search becomes WHERE /r
            // "D:\Mnt\Windows\Fonts" "*ebrima*".
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "Ebrima (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // This step has no loop. SetACL takes ownership of the whole Fonts key and grants full
            // control on it, recursively through -rec cont_obj, and then REG DELETE /V removes
            // only the one named value. The value name is quoted because it holds spaces and
            // parentheses.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "Ebrima Bold (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // Arguments is a plain string built when this line runs, so component_Removed and
            // folder_Removed must be assigned before it. Changing them afterwards does not alter
            // the command already stored.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();

            //WAIT FOR FILES TO BE REMOVED - OTHERWISE THE COMMAND LINE WILL BLOCK THE ISO CREATION
            Remove_Process.WaitForExit();

            //CLOSE THE PROCESS
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes Estrangelo Edessa with the same three phases as CR_Fonts_Ebrima: the package id
        /// for winsxs, manifests and Winners keys, the fragment "estre" for Windows\Fonts, then a
        /// single value from the Fonts key. It writes the same shared fields and process, so it
        /// cannot overlap with another of these methods.
        /// </summary>
        private void CR_Fonts_EstrangeloEdessa()
        {
            //THE PACKAGE ID NAME
            component_Removed = "windows-f..pe-estrangeloedessa";

            //THE PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs";
            // The package id, the file fragment and the registry value name are three separate
            // strings, so each phase matches only on its own text, and a change of font needs all
            // three updated.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE MANIFESTS PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs\Manifests";
            // component_Removed still holds the package id here, since it is reassigned only after
            // the registry pass.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            //WAIT FOR DIRECTORIES TO BE REMOVED - OTHERWISE NEXT COMMAND LINES WILL RETURN NO RESULTS
            Remove_Process.WaitForExit();


            //THE PACKAGE PROGRAM NAME
            component_Removed = "estre";

            //THE PACKAGE FILE PATH - THAT TRESPASSES ARCHITECTURE PREFIX
            folder_Removed = @"Windows\Fonts";
            // The fragment "estre" is matched anywhere inside file names, so any file under
            // Windows\Fonts whose name contains it is removed in this step.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "Estrangelo Edessa (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // Only one Fonts value is removed for this font, and the wait below is the last before
            // Close.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();

            //WAIT FOR FILES TO BE REMOVED - OTHERWISE THE COMMAND LINE WILL BLOCK THE ISO CREATION
            Remove_Process.WaitForExit();

            //CLOSE THE PROCESS
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes EucrosiaUPC with the same package passes and the fragment "upce" for font files.
        /// It then removes four values from the Fonts key, one per style (regular, Bold, Bold
        /// Italic, Italic), each with its own SetACL and REG DELETE command and its own wait.
        /// </summary>
        private void CR_Fonts_Eucrosia()
        {
            //THE PACKAGE ID NAME
            component_Removed = "windows-f..ruetype-eucrosiaupc";

            //THE PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs";
            // RD /S /Q removes the matched folder and everything in it without prompting. The &
            // after it then runs the second RD on the same path whatever the first one returned.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE MANIFESTS PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            //WAIT FOR DIRECTORIES TO BE REMOVED - OTHERWISE NEXT COMMAND LINES WILL RETURN NO RESULTS
            Remove_Process.WaitForExit();


            //THE PACKAGE PROGRAM NAME
            component_Removed = "upce";

            //THE PACKAGE FILE PATH - THAT TRESPASSES ARCHITECTURE PREFIX
            folder_Removed = @"Windows\Fonts";
            // The pattern becomes "*upce*", and because of /r, a matching file in any subfolder of
            // Windows\Fonts is found as well.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "EucrosiaUPC (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "EucrosiaUPC Bold (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // Each style's value name is exact, including the " (TrueType)" suffix. REG DELETE /V
            // does no wildcard matching, so a name that is not present leaves the key unchanged.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "EucrosiaUPC Bold Italic (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "EucrosiaUPC Italic (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();

            //WAIT FOR FILES TO BE REMOVED - OTHERWISE THE COMMAND LINE WILL BLOCK THE ISO CREATION
            Remove_Process.WaitForExit();

            //CLOSE THE PROCESS
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes Euphemia with the same sequence. After the package passes, it deletes files
        /// whose names contain "euphemia" and then one value from the Fonts key.
        /// </summary>
        private void CR_Fonts_Euphemia()
        {
            //THE PACKAGE ID NAME
            component_Removed = "windows-font-truetype-euphemia";

            //THE PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE MANIFESTS PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // The Winners search pattern has wildcards on both sides, so every key whose name
            // contains the id is deleted together with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            //WAIT FOR DIRECTORIES TO BE REMOVED - OTHERWISE NEXT COMMAND LINES WILL RETURN NO RESULTS
            Remove_Process.WaitForExit();

            
            //THE PACKAGE PROGRAM NAME
            component_Removed = "euphemia";

            //THE PACKAGE FILE PATH - THAT TRESPASSES ARCHITECTURE PREFIX
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "Euphemia (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();

            //WAIT FOR FILES TO BE REMOVED - OTHERWISE THE COMMAND LINE WILL BLOCK THE ISO CREATION
            Remove_Process.WaitForExit();

            //CLOSE THE PROCESS
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes FangSong, whose package id and file fragment use simfang rather than the display
        /// name. Besides the Fonts value, its last step removes the FangSong_GB2312 value from the
        /// FontSubstitutes key, with SetACL run on that key first.
        /// </summary>
        private void CR_Fonts_FangSong()
        {
            //THE PACKAGE ID NAME
            component_Removed = "windows-font-truetype-simfang";

            //THE PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE MANIFESTS PACKAGE FOLDER PATH
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            //WAIT FOR DIRECTORIES TO BE REMOVED - OTHERWISE NEXT COMMAND LINES WILL RETURN NO RESULTS
            Remove_Process.WaitForExit();


            //THE PACKAGE PROGRAM NAME
            component_Removed = "simfang";

            //THE PACKAGE FILE PATH - THAT TRESPASSES ARCHITECTURE PREFIX
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "FangSong (TrueType)";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //THE PACKAGE NAME REGISTRY
            component_Removed = "FangSong_GB2312";

            //THE PACKAGE REGISTRY FOLDER PATH
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";
            // The FontSubstitutes key gets its own owner and ACE change, since the earlier SetACL
            // calls in this method touched only the Fonts key.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();

            //WAIT FOR FILES TO BE REMOVED - OTHERWISE THE COMMAND LINE WILL BLOCK THE ISO CREATION
            Remove_Process.WaitForExit();

            //CLOSE THE PROCESS
            Remove_Process.Close();
        }
    }
}
