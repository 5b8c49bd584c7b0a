// Stand-in for the PowerShell host API (System.Management.Automation), which does not load on Mono.
// Written from its callers in AlteTiaLibrary (PSSessionManager, PSFunctions) for AlteTia on Mono;
// only the members they call. Each PowerShell instance hands its invokes to a long-lived real pwsh
// process of its own (PowerShell 7; the path is taken from the environment variable ALTETIA_PWSH,
// else pwsh is looked up in PATH). The process runs AlteTiaPwshHost.ps1 from this assembly's folder,
// which replays the commands on a real [powershell] object, so functions and variables persist
// between invokes, and sends results and stream records back as JSON lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management.Automation.Runspaces;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Script.Serialization;

namespace System.Management.Automation
{
    /// <summary>
    /// A pipeline of commands with its output streams. Create gives an instance with an empty
    /// command and empty streams; the pwsh process starts with the first Invoke and ends with
    /// Dispose or the finalizer. Stream records add up until the caller clears them.
    /// </summary>
    public sealed class PowerShell : IDisposable
    {
        private const string PwshVariable = "ALTETIA_PWSH";
        private const string HostScriptName = "AlteTiaPwshHost.ps1";

        private PSCommand commands = new PSCommand();
        private readonly PSDataStreams streams = new PSDataStreams();
        private readonly object sync = new object();
        private readonly Queue<string> errorLines = new Queue<string>();
        private readonly JavaScriptSerializer serializer = new JavaScriptSerializer();
        private Process process;
        private StreamWriter input;
        private StreamReader output;
        private bool disposed;

        private PowerShell()
        {
            serializer.MaxJsonLength = int.MaxValue;
        }

        ~PowerShell()
        {
            try
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                }
            }
            catch (Exception)
            {
            }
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

        /// <summary>
        /// Runs the commands in this instance's pwsh. Non-terminating errors go to Streams.Error;
        /// a terminating error throws after the stream records have been added.
        /// </summary>
        public Collection<PSObject> Invoke()
        {
            lock (sync)
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("PowerShell");
                }
                if (commands == null || commands.CommandList.Count == 0)
                {
                    throw new InvalidOperationException("No commands are specified.");
                }
                startProcess();

                bool answered = false;
                string line;
                try
                {
                    input.WriteLine(serializer.Serialize(buildRequest()));
                    input.Flush();
                    line = output.ReadLine();
                    answered = line != null;
                }
                finally
                {
                    // A request without its answer leaves the line out of step: that process is
                    // ended, and the next invoke starts a new one.
                    if (!answered)
                    {
                        stopProcess(false);
                    }
                }
                if (!answered)
                {
                    throw new InvalidOperationException("The pwsh process ended: " + errorText());
                }

                Dictionary<string, object> answer = (Dictionary<string, object>)serializer.DeserializeObject(line);
                Collection<PSObject> results = new Collection<PSObject>();
                foreach (object node in (object[])answer["out"])
                {
                    object value = fromWire(node);
                    results.Add(value == null ? null : (value as PSObject ?? new PSObject(value)));
                }
                addRecords(answer);
                if (answer["fail"] != null)
                {
                    // In this stub a terminating error surfaces as an InvalidOperationException
                    // carrying only the message text from the host. The real Invoke throws a
                    // RuntimeException, or a type derived from it, that keeps the error record.
                    throw new InvalidOperationException((string)answer["fail"]);
                }
                return results;
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                disposed = true;
                stopProcess(true);
            }
            GC.SuppressFinalize(this);
        }

        private void startProcess()
        {
            if (process != null)
            {
                return;
            }
            string pwsh = Environment.GetEnvironmentVariable(PwshVariable);
            if (string.IsNullOrEmpty(pwsh))
            {
                pwsh = "pwsh";
            }
            string folder = Path.GetDirectoryName(new Uri(typeof(PowerShell).Assembly.CodeBase).LocalPath);
            ProcessStartInfo info = new ProcessStartInfo(pwsh, "-NoLogo -NoProfile -NonInteractive -File \"" + Path.Combine(folder, HostScriptName) + "\"");
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.StandardOutputEncoding = new UTF8Encoding(false);
            info.StandardErrorEncoding = new UTF8Encoding(false);
            info.EnvironmentVariables["POWERSHELL_TELEMETRY_OPTOUT"] = "1";
            info.EnvironmentVariables["POWERSHELL_UPDATECHECK"] = "Off";
            lock (errorLines)
            {
                errorLines.Clear();
            }
            Process started = Process.Start(info);
            started.ErrorDataReceived += delegate (object sender, DataReceivedEventArgs e)
            {
                if (e.Data != null)
                {
                    lock (errorLines)
                    {
                        errorLines.Enqueue(e.Data);
                        while (errorLines.Count > 20)
                        {
                            errorLines.Dequeue();
                        }
                    }
                }
            };
            started.BeginErrorReadLine();
            process = started;
            input = new StreamWriter(started.StandardInput.BaseStream, new UTF8Encoding(false));
            output = started.StandardOutput;
        }

        /// <summary>
        /// Closing stdin ends the host loop; a process that does not end soon (or at once, when
        /// wait is false) is killed.
        /// </summary>
        private void stopProcess(bool wait)
        {
            if (process == null)
            {
                return;
            }
            try
            {
                input.Close();
            }
            catch (Exception)
            {
            }
            try
            {
                if (!wait || !process.WaitForExit(5000))
                {
                    process.Kill();
                }
            }
            catch (Exception)
            {
            }
            try
            {
                process.Dispose();
            }
            catch (Exception)
            {
            }
            process = null;
            input = null;
            output = null;
        }

        private string errorText()
        {
            lock (errorLines)
            {
                return string.Join(Environment.NewLine, errorLines.ToArray());
            }
        }

        private Dictionary<string, object> buildRequest()
        {
            List<object> list = new List<object>();
            foreach (Command command in commands.CommandList)
            {
                List<object> parameters = new List<object>();
                foreach (CommandParameter parameter in command.Parameters)
                {
                    Dictionary<string, object> entry = new Dictionary<string, object>();
                    entry["name"] = parameter.Name;
                    entry["value"] = toWire(parameter.Value);
                    parameters.Add(entry);
                }
                Dictionary<string, object> item = new Dictionary<string, object>();
                item["text"] = command.CommandText;
                item["script"] = command.IsScript;
                item["params"] = parameters;
                list.Add(item);
            }
            Dictionary<string, object> request = new Dictionary<string, object>();
            request["commands"] = list;
            return request;
        }

        private static Dictionary<string, object> node(string kind, object value)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            result["t"] = kind;
            result["v"] = value;
            return result;
        }

        /// <summary>
        /// An argument as the host reads it: a PSObject that came from pwsh goes back as its
        /// handle, a credential as user and password, a list item by item.
        /// </summary>
        private static object toWire(object value)
        {
            if (value == null)
            {
                return null;
            }
            PSObject psObject = value as PSObject;
            if (psObject != null)
            {
                return psObject.Handle != 0 ? node("h", psObject.Handle) : toWire(psObject.ImmediateBaseObject);
            }
            PSCredential credential = value as PSCredential;
            if (credential != null)
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                result["t"] = "cred";
                result["u"] = credential.UserName;
                IntPtr plain = Marshal.SecureStringToGlobalAllocUnicode(credential.Password);
                try
                {
                    result["p"] = Marshal.PtrToStringUni(plain);
                }
                finally
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(plain);
                }
                return result;
            }
            if (value is string)
            {
                return node("s", value);
            }
            if (value is bool)
            {
                return node("b", value);
            }
            if (value is DateTime || value is Guid || value is decimal || value.GetType().IsPrimitive)
            {
                Dictionary<string, object> result = node("v", value is DateTime ? ((DateTime)value).ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture));
                result["c"] = value.GetType().FullName;
                return result;
            }
            IEnumerable list = value as IEnumerable;
            if (list != null)
            {
                List<object> items = new List<object>();
                foreach (object item in list)
                {
                    items.Add(toWire(item));
                }
                return node("a", items);
            }
            return node("s", value.ToString());
        }

        /// <summary>
        /// A value sent by the host: a list becomes a PSObject around an ArrayList, an object a
        /// PSObject around its text with its properties and handle.
        /// </summary>
        private static object fromWire(object wireNode)
        {
            Dictionary<string, object> wire = (Dictionary<string, object>)wireNode;
            switch ((string)wire["t"])
            {
                case "n":
                    return null;
                case "s":
                    return (string)wire["v"];
                case "b":
                    return (bool)wire["v"];
                case "v":
                    {
                        Type type = Type.GetType((string)wire["c"], true);
                        string text = (string)wire["v"];
                        if (type == typeof(Guid))
                        {
                            return new Guid(text);
                        }
                        if (type == typeof(DateTime))
                        {
                            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                        }
                        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                    }
                case "l":
                    {
                        ArrayList items = new ArrayList();
                        foreach (object item in (object[])wire["v"])
                        {
                            items.Add(fromWire(item));
                        }
                        return new PSObject(items);
                    }
                default:
                    {
                        // In this stub an object result is a PSObject around the object's text,
                        // with its properties copied in as values. In the real PowerShell the
                        // PSObject wraps the live .NET object, so here the base object is that
                        // string, not the original object.
                        PSObject result = new PSObject((string)wire["s"]);
                        if (wire.ContainsKey("h"))
                        {
                            result.Handle = (int)wire["h"];
                        }
                        foreach (object pair in (object[])wire["p"])
                        {
                            object[] property = (object[])pair;
                            result.Properties.Add(new PSPropertyInfo((string)property[0], fromWire(property[1])));
                        }
                        return result;
                    }
            }
        }

        private void addRecords(Dictionary<string, object> answer)
        {
            foreach (Dictionary<string, object> record in (object[])answer["err"])
            {
                ErrorDetails details = null;
                Dictionary<string, object> wireDetails = record["det"] as Dictionary<string, object>;
                if (wireDetails != null)
                {
                    details = new ErrorDetails((string)wireDetails["m"], (string)wireDetails["a"]);
                }
                ErrorCategoryInfo category = new ErrorCategoryInfo((ErrorCategory)(int)record["cat"], (string)record["act"], (string)record["reason"]);
                // In this stub each error record is rebuilt around a plain Exception holding only
                // the message. The real ErrorRecord's Exception is the original exception object,
                // with its own type.
                streams.Error.Add(new ErrorRecord(new Exception((string)record["m"]), (string)record["id"], category, details));
            }
            foreach (Dictionary<string, object> record in (object[])answer["warn"])
            {
                streams.Warning.Add(new WarningRecord((string)record["m"], invocationInfo(record)));
            }
            foreach (Dictionary<string, object> record in (object[])answer["verb"])
            {
                streams.Verbose.Add(new VerboseRecord((string)record["m"], invocationInfo(record)));
            }
            foreach (Dictionary<string, object> record in (object[])answer["dbg"])
            {
                streams.Debug.Add(new DebugRecord((string)record["m"], invocationInfo(record)));
            }
            foreach (Dictionary<string, object> record in (object[])answer["prog"])
            {
                streams.Progress.Add(new ProgressRecord((int)record["pct"], (string)record["status"], (string)record["op"]));
            }
        }

        private static InvocationInfo invocationInfo(Dictionary<string, object> record)
        {
            if (record["cmd"] == null && record["line"] == null)
            {
                return null;
            }
            return new InvocationInfo(new CommandInfo((string)record["cmd"]), (string)record["line"]);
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
        /// <summary>
        /// In this stub only Error can be replaced, and there is no Information stream or
        /// ClearStreams. The real PSDataStreams gives Error, Warning, Verbose, Debug and Progress
        /// setters and also has Information.
        /// </summary>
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
        /// <summary>
        /// This stub backs the collection with a plain List and no locking. The real
        /// PSDataCollection synchronizes its members and also offers indexing, ReadAll, Complete
        /// and the DataAdded event.
        /// </summary>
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
