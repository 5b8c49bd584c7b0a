// Stand-in for the PowerShell host API (System.Management.Automation), which does not load on Mono.
// Written from its callers in 002_AlteTiaLibrary (PSSessionManager, PSFunctions) for AlteTia on Mono;
// only the members they call. PowerShell.Invoke, the one call that needs a PowerShell engine, throws
// NotImplementedException until the bridge to a real pwsh process is written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;

namespace System.Management.Automation
{
    /// <summary>
    /// A pipeline of commands with its output streams. Create gives an instance with an empty
    /// command and empty streams; nothing runs until Invoke.
    /// </summary>
    public sealed class PowerShell
    {
        private PSCommand commands = new PSCommand();
        private readonly PSDataStreams streams = new PSDataStreams();

        private PowerShell()
        {
        }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public PSCommand Commands
        {
            get { return commands; }
            set { commands = value; }
        }

        public PSDataStreams Streams
        {
            get { return streams; }
        }

        public Collection<PSObject> Invoke()
        {
            throw new NotImplementedException("PowerShell.Invoke: the bridge to a pwsh process is not written yet.");
        }
    }

    /// <summary>
    /// The list of commands and scripts to run, each with its parameters and positional
    /// arguments. AddParameter and AddArgument apply to the command added last.
    /// </summary>
    public sealed class PSCommand
    {
        private readonly List<Command> commands = new List<Command>();

        public PSCommand()
        {
        }

        internal List<Command> CommandList
        {
            get { return commands; }
        }

        public PSCommand AddCommand(string command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            commands.Add(new Command(command, false));
            return this;
        }

        public PSCommand AddScript(string script)
        {
            if (script == null)
            {
                throw new ArgumentNullException("script");
            }
            commands.Add(new Command(script, true));
            return this;
        }

        public PSCommand AddParameter(string parameterName, object value)
        {
            if (commands.Count == 0)
            {
                throw new InvalidOperationException("A command is required to add a parameter.");
            }
            commands[commands.Count - 1].Parameters.Add(new CommandParameter(parameterName, value));
            return this;
        }

        public PSCommand AddArgument(object value)
        {
            if (commands.Count == 0)
            {
                throw new InvalidOperationException("A command is required to add an argument.");
            }
            commands[commands.Count - 1].Parameters.Add(new CommandParameter(null, value));
            return this;
        }

        public void Clear()
        {
            commands.Clear();
        }
    }

    /// <summary>
    /// The output streams besides the results. All start empty; Error can be replaced.
    /// </summary>
    public sealed class PSDataStreams
    {
        private PSDataCollection<ErrorRecord> error = new PSDataCollection<ErrorRecord>();
        private readonly PSDataCollection<WarningRecord> warning = new PSDataCollection<WarningRecord>();
        private readonly PSDataCollection<DebugRecord> debug = new PSDataCollection<DebugRecord>();
        private readonly PSDataCollection<VerboseRecord> verbose = new PSDataCollection<VerboseRecord>();
        private readonly PSDataCollection<ProgressRecord> progress = new PSDataCollection<ProgressRecord>();

        internal PSDataStreams()
        {
        }

        public PSDataCollection<ErrorRecord> Error
        {
            get { return error; }
            set { error = value; }
        }

        public PSDataCollection<WarningRecord> Warning
        {
            get { return warning; }
        }

        public PSDataCollection<DebugRecord> Debug
        {
            get { return debug; }
        }

        public PSDataCollection<VerboseRecord> Verbose
        {
            get { return verbose; }
        }

        public PSDataCollection<ProgressRecord> Progress
        {
            get { return progress; }
        }
    }

    /// <summary>
    /// A list of stream records, enumerated in the order they were added.
    /// </summary>
    public class PSDataCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        public PSDataCollection()
        {
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(T item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
