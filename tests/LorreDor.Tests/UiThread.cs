using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the settings file beside the program and the console, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorreDor.Tests
{
    /// <summary>
    /// Runs test bodies on one thread of their own, as the program's UI thread: Mono's
    /// WindowsFormsSynchronizationContext posts to the thread that made the first control. It
    /// also reaches the form's private members the way its designer and handlers do.
    /// </summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> bodies = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                foreach (Action body in bodies.GetConsumingEnumerable())
                    body();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                bodies.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or ten seconds pass.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(10))
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Answers the next modal dialog, a message box or InsertMnemonic, once it is shown.
        /// </summary>
        public static void OnNextDialog(Action<Form> answer)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                answer(dialog);
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// Writes the settings file beside the program, which MainForm loads when it is created.
        /// </summary>
        public static void SaveSettings(Action<Settings.LKWSettingsClass> change)
        {
            var settings = new Settings();
            change(settings.LKWSettings);
            Call(settings, "SaveSettings");
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
