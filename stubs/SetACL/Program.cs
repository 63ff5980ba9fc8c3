// SetACL stand-in: stands in for SetACL, the tool the user picks in the Options dialog (copied to
// APPS\<arch>\SetACL_<arch>.exe) and the program runs to take ownership of and grant access to
// files and registry keys before it removes them. Ownership and ACLs mean nothing here, so it only
// checks that it was told which object to work on (-on <object>) and succeeds. It is a managed
// program with a 3.x file version because the Options dialog accepts only SetACL 3 or newer.
using System;
using System.Reflection;

[assembly: AssemblyFileVersion("3.0.6.0")]

static class SetACL
{
    static int Main(string[] args)
    {
        int on = Array.IndexOf(args, "-on");
        if (on < 0 || on + 1 >= args.Length)
        {
            Console.Error.WriteLine("SetACL: missing -on <object>");
            return 1;
        }
        return 0;
    }
}
