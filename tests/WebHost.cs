/*
 * Starts a python3 web host over tests/Data/web and reads the port it prints on its first output
 * line. It then points http_proxy and the default web proxy at that port. Dispose kills the server
 * and puts the previous proxy back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace Reducer.Tests
{
    /// <summary>The web host stand-in serving tests/Data/web, reached through http_proxy.</summary>
    sealed class WebHost : IDisposable
    {
        /// <summary>
        /// Because this is a field initializer, the server has already started when the constructor
        /// body reads its output.
        /// </summary>
        readonly Process server = Process.Start(new ProcessStartInfo("python3")
        {
            Arguments = "\"" + Path.Combine(RunFolder.Stubs, "webhost.py") + "\" \"" + Path.Combine(RunFolder.Stubs, "..", "tests", "Data", "web") + "\"",
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        });

        readonly string previous = Environment.GetEnvironmentVariable("http_proxy");

        public WebHost()
        {
            server.ErrorDataReceived += (s, e) => { };
            // Draining stderr keeps its redirected pipe from filling and stalling the server.
            server.BeginErrorReadLine();
            // Blocks until the server prints its port.
            Proxy("http://127.0.0.1:" + server.StandardOutput.ReadLine().Trim());
        }

        // The default proxy is read from http_proxy once per process: read it again.
        static void Proxy(string address)
        {
            Environment.SetEnvironmentVariable("http_proxy", address);
            WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            // previous may be null, and setting null removes http_proxy again.
            Proxy(previous);
        }
    }
}
