// Stand-in for the PowerShell host API (System.Management.Automation.Runspaces), which does not load
// on Mono. Written from its callers in AlteTiaLibrary for AlteTia on Mono; only the members they
// call, plus the command records PSCommand keeps (internal; PowerShell.cs replays them in pwsh).
using System;
using System.Collections.Generic;

namespace System.Management.Automation.Runspaces
{
    /// <summary>
    /// A runspace that has not been opened. PSSessionManager creates one and disposes it unused.
    /// </summary>
    public class Runspace : IDisposable
    {
        internal Runspace()
        {
        }

        public void Dispose()
        {
        }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace()
        {
            return new Runspace();
        }
    }

    /// <summary>
    /// One command or script of a PSCommand. A script runs in the caller's scope, so what it
    /// defines stays for later invokes.
    /// </summary>
    internal sealed class Command
    {
        private readonly List<CommandParameter> parameters = new List<CommandParameter>();

        internal Command(string commandText, bool isScript)
        {
            CommandText = commandText;
            IsScript = isScript;
        }

        internal string CommandText { get; private set; }

        internal bool IsScript { get; private set; }

        internal List<CommandParameter> Parameters
        {
            get { return parameters; }
        }
    }

    /// <summary>
    /// A named parameter, or a positional argument when Name is null.
    /// </summary>
    internal sealed class CommandParameter
    {
        internal CommandParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; private set; }

        internal object Value { get; private set; }
    }
}
