using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace RenneNex.Common.Excecutors.AppDomainBasedStatic
{
    /// <summary>
    /// Runs tasks of modeless windows in Revit's API context: a modeless window registers a Revit
    /// external event under its name, kept in the AppDomain so every component of the session
    /// finds it.
    /// </summary>
    public static class TaskExecutor
    {
        private class TaskEventHandler : IExternalEventHandler
        {
            private readonly Queue<Action> _tasks = new Queue<Action>();

            public ExternalEvent ExternalEvent { get; set; }

            public void Enqueue(Action task)
            {
                lock (_tasks) _tasks.Enqueue(task);
            }

            public void Execute(UIApplication app)
            {
                while (true)
                {
                    Action task;
                    lock (_tasks)
                    {
                        if (_tasks.Count == 0) return;
                        task = _tasks.Dequeue();
                    }
                    task();
                }
            }

            public string GetName() => nameof(TaskExecutor);
        }

        /// <summary>
        /// Registers an external event under the name; call it from Revit's API context, as a
        /// command does.
        /// </summary>
        public static void RegisterExternalEvent(string domainName)
        {
            var handler = new TaskEventHandler();
            handler.ExternalEvent = ExternalEvent.Create(handler);
            AppDomain.CurrentDomain.SetData(domainName, handler);
        }

        public static void UnregisterExternalEvent(string domainName)
        {
            (AppDomain.CurrentDomain.GetData(domainName) as TaskEventHandler)?.ExternalEvent.Dispose();
            AppDomain.CurrentDomain.SetData(domainName, null);
        }

        /// <summary>
        /// Through the external event registered under the name, else at once (a modal window
        /// already runs in the API context).
        /// </summary>
        public static void ExecuteTaskModalOrModlessWithExternalEvent(Action task, string domainName)
        {
            if (AppDomain.CurrentDomain.GetData(domainName) is TaskEventHandler handler)
            {
                handler.Enqueue(task);
                handler.ExternalEvent.Raise();
            }
            else
            {
                task();
            }
        }
    }
}
