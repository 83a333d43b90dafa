/*
 * Stand-in for the WiX Burn engine, the native host that loads the bootstrapper UI and does not run
 * here. BootstrapperCore's Engine wraps it the way it wraps Burn's own IBootstrapperEngine. It keeps
 * what the UI hands it: log lines, string variables, the detect, plan and apply requests and the
 * exit code. It runs no package; members that the UI does not call throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace CynoDor.Stubs
{
    public class BurnEngine : IBootstrapperEngine
    {
        public List<string> LogLines { get; } = new List<string>();
        public Dictionary<string, string> StringVariables { get; } = new Dictionary<string, string>();
        public int DetectCount { get; private set; }
        public List<LaunchAction> PlannedActions { get; } = new List<LaunchAction>();
        public int ApplyCount { get; private set; }
        public int? ExitCode { get; private set; }

        public void Log(LogLevel level, string wzMessage)
        {
            LogLines.Add(level + ": " + wzMessage);
        }

        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            StringVariables[wzVariable] = Marshal.PtrToStringUni(wzValue);
        }

        public void Detect(IntPtr hwndParent)
        {
            // Only counts the call. Burn's Detect starts detection and reports through the
            // application's detect callbacks, such as DetectComplete, and this stub raises none of
            // them.
            DetectCount++;
        }

        public void Plan(LaunchAction action)
        {
            PlannedActions.Add(action);
        }

        public void Apply(IntPtr hwndParent)
        {
            // Only counts the call. Burn's Apply runs the plan and reports progress through
            // callbacks.
            ApplyCount++;
        }

        public void Quit(int dwExitCode)
        {
            // Only records the code. Burn's Quit ends the engine's run, and the process exits with
            // that code.
            ExitCode = dwExitCode;
        }

        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue) { throw new NotSupportedException(); }
        public void GetPackageCount(out int pcPackages) { throw new NotSupportedException(); }
        public int GetVariableNumeric(string wzVariable, out long pllValue) { throw new NotSupportedException(); }
        public int GetVariableVersion(string wzVariable, out long pqwValue) { throw new NotSupportedException(); }
        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotSupportedException(); }
        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotSupportedException(); }
        public void EvaluateCondition(string wzCondition, out bool pf) { throw new NotSupportedException(); }
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { throw new NotSupportedException(); }
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { throw new NotSupportedException(); }
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { throw new NotSupportedException(); }
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { throw new NotSupportedException(); }
        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { throw new NotSupportedException(); }
        public void SetVariableNumeric(string wzVariable, long llValue) { throw new NotSupportedException(); }
        public void SetVariableVersion(string wzVariable, long qwValue) { throw new NotSupportedException(); }
        public void CloseSplashScreen() { throw new NotSupportedException(); }
        public int Elevate(IntPtr hwndParent) { throw new NotSupportedException(); }
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { throw new NotSupportedException(); }
    }
}
