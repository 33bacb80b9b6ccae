/*
 * STAND-IN for Windows' Task Scheduler and the TaskScheduler package that wraps it (its TaskService
 * fails under Mono). It holds only the members SetupUtils.startApplication calls. Registered tasks
 * live in memory for the life of the process; RunEx starts the program of each of the task's
 * ExecActions, as the real scheduler would start it in the user's session. Triggers are
 * accepted but never fire on their own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Win32.TaskScheduler
{
    [Flags]
    public enum TaskRunFlags { IgnoreConstraints = 2 }

    [Flags]
    public enum MonthsOfTheYear { AllMonths = 0xFFF }

    public class TaskService : IDisposable
    {
        internal static readonly Dictionary<string, Task> Registered = new Dictionary<string, Task>();

        public TaskFolder RootFolder { get; } = new TaskFolder();

        public string UserName => Environment.UserName;

        public TaskDefinition NewTask() => new TaskDefinition();

        public void Dispose() { }
    }

    public class TaskFolder
    {
        public void DeleteTask(string name)
        {
            lock (TaskService.Registered)
            {
                if (!TaskService.Registered.Remove(name))
                    throw new System.IO.FileNotFoundException("No task named " + name);
            }
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            Task task = new Task(definition);
            lock (TaskService.Registered)
                TaskService.Registered[path] = task;
            return task;
        }
    }

    public class TaskDefinition
    {
        public TaskSettings Settings { get; } = new TaskSettings();
        public List<Action> Actions { get; } = new List<Action>();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
    }

    public class TaskSettings
    {
        public bool StopIfGoingOnBatteries { get; set; }
        public bool DisallowStartIfOnBatteries { get; set; }
        public bool RunOnlyIfIdle { get; set; }
        public ProcessPriorityClass Priority { get; set; }
        public bool AllowDemandStart { get; set; }
        public bool AllowHardTerminate { get; set; }
        public bool Hidden { get; set; }
    }

    public abstract class Action { }

    public class ExecAction : Action
    {
        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; }
        public string Arguments { get; }
        public string WorkingDirectory { get; }
    }

    public abstract class Trigger { }

    public class MonthlyTrigger : Trigger
    {
        public MonthlyTrigger(int dayOfMonth, MonthsOfTheYear months) { }
    }

    public class Task
    {
        internal Task(TaskDefinition definition)
        {
            Definition = definition;
        }

        public TaskDefinition Definition { get; }

        /// <summary>Starts every ExecAction's program now; a program that cannot start throws.</summary>
        public void RunEx(TaskRunFlags flags, int sessionID, string user)
        {
            if (!Definition.Settings.AllowDemandStart && (flags & TaskRunFlags.IgnoreConstraints) == 0)
                throw new InvalidOperationException("The task does not allow a start on demand");
            foreach (Action action in Definition.Actions)
            {
                if (action is ExecAction exec)
                {
                    ProcessStartInfo info = new ProcessStartInfo(exec.Path, exec.Arguments ?? "");
                    if (!string.IsNullOrEmpty(exec.WorkingDirectory))
                        info.WorkingDirectory = exec.WorkingDirectory;
                    Process.Start(info);
                }
            }
        }
    }
}
