using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using EasyFNSearch;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyFNSearch.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived STA thread, as the program runs its window on one UI
    /// thread. Exceptions raised inside event handlers are rethrown to the test.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Exception handlerError;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => handlerError = handlerError ?? e.Exception;
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private static volatile bool busy;

        public static void Run(Action body)
        {
            Assert.False(busy, "the UI thread is still held by an earlier test");
            busy = true;
            Exception error = null;
            // Not disposed: a test that overruns still sets it later.
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                handlerError = null;
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    App.StopAnswering();
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        open.Dispose();
                    }
                    error = error ?? handlerError;
                    busy = false;
                    done.Set();
                }
            });
            Assert.True(done.Wait(TimeSpan.FromSeconds(90)), "UI thread did not finish");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Pumps messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30, Func<string> state = null)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > limit)
                {
                    Assert.Fail("timed out waiting" + (state == null ? "" : ": " + state()));
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// The main window as Main creates it, with the process-wide state of a fresh start.
    /// </summary>
    internal sealed class App
    {
        public static readonly string SettingsFile = Path.Combine(Application.StartupPath, "EasyFNSearch.inf");

        public Form1 Form { get; private set; }

        public List<string> Messages { get; } = new List<string>();

        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private System.Windows.Forms.Timer answerTimer;

        /// <summary>Starts the program; the settings file is removed first unless keepSettings.</summary>
        public static App Start(bool keepSettings = false)
        {
            if (!keepSettings)
            {
                File.Delete(SettingsFile);
            }
            // A new process starts with fresh statics; the type initializers are run again.
            typeof(Setting).TypeInitializer.Invoke(null, null);
            typeof(Method).TypeInitializer.Invoke(null, null);
            Form1.backgroundWorker = new BackgroundWorker();

            var app = new App();
            started.Add(app);
            app.answerTimer = new System.Windows.Forms.Timer { Interval = 50 };
            app.answerTimer.Tick += (s, e) => app.AnswerOpenDialogs();
            app.answerTimer.Start();
            app.Form = new Form1();
            app.Form.Show();
            Ui.Pump(100);
            return app;
        }

        private static readonly List<App> started = new List<App>();

        /// <summary>Ends the dialog answering of every window the test started.</summary>
        public static void StopAnswering()
        {
            started.ForEach(app => app.answerTimer.Stop());
            started.Clear();
        }

        /// <summary>Starts the program with a search folder, and searches for the text if one is given.</summary>
        public static App StartWith(string folder, string search = null)
        {
            App app = Start();
            app.AddFolders(folder);
            if (search != null)
            {
                app.Search(search);
            }
            return app;
        }

        /// <summary>The next confirmations are answered with these results, in order; others get OK.</summary>
        public App Answer(params DialogResult[] results)
        {
            foreach (DialogResult r in results)
            {
                answers.Enqueue(r);
            }
            return this;
        }

        /// <summary>The next shown window of type T is handed to the handler (a modal dialog, too).</summary>
        public App When<T>(Action<T> handler) where T : Form
        {
            handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType() == typeof(T), f => handler((T)f)));
            return this;
        }

        /// <summary>The next shown window of a common dialog (the dialog's own form) goes to the handler.</summary>
        public App WhenDialog(Action<Form> handler)
        {
            handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().FullName.StartsWith("System.Windows.Forms."), handler));
            return this;
        }

        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();

        private void AnswerOpenDialogs()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                int index = handlers.FindIndex(h => h.Key(open));
                if (index >= 0)
                {
                    Action<Form> handler = handlers[index].Value;
                    handlers.RemoveAt(index);
                    // Posted, so that a dialog the handler opens is still answered by this timer.
                    open.BeginInvoke(handler, open);
                }
                else if (open is CustomMsgBox box)
                {
                    Messages.Add(box.Controls.OfType<Label>().First().Text);
                    DialogResult wanted = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                    List<Button> buttons = box.Controls.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.DialogResult == wanted) ?? buttons.First()).PerformClick();
                }
            }
        }

        /// <summary>Opens the menu that holds the item (or the context menu named), as the user does, and clicks the item.</summary>
        public void Click(string item, string contextMenu = null)
        {
            ToolStripItem menuItem = Get<ToolStripItem>(item);
            FieldInfo[] fields = typeof(Form1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            ContextMenuStrip menu = contextMenu != null ? Get<ContextMenuStrip>(contextMenu)
                : fields.Select(f => f.GetValue(Form)).OfType<ContextMenuStrip>().FirstOrDefault(m => m.Items.Contains(menuItem));
            if (menu != null)
            {
                RaiseOpening(menu);
            }
            else
            {
                // Mono raises DropDownOpening from OnDropDownShow.
                ToolStripMenuItem parent = fields.Select(f => f.GetValue(Form)).OfType<ToolStripMenuItem>()
                    .First(m => m.DropDownItems.Contains(menuItem));
                typeof(ToolStripDropDownItem).GetMethod("OnDropDownShow", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(parent, new object[] { EventArgs.Empty });
            }
            Assert.True(menuItem.Enabled, item + " is disabled");
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(menuItem, new object[] { EventArgs.Empty });
        }

        /// <summary>Raises a context menu's Opening event, as right-clicking does before it shows.</summary>
        public static void RaiseOpening(ContextMenuStrip menu)
        {
            typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(menu, new object[] { new CancelEventArgs() });
        }

        /// <summary>A private field of a window other than the main one.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Closes the window as the user does; the settings are saved.</summary>
        public void Close()
        {
            Form.Close();
            Ui.Pump(50);
            answerTimer.Stop();
            Form.Dispose();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public string Status => Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text;

        /// <summary>Hands folder names to the folder list as the dialog, a paste or a drop does.</summary>
        public void AddFolders(params string[] folders)
        {
            Call("PasteFolderNames", new object[] { folders });
        }

        /// <summary>Starts a search with the search button and waits until it has ended.</summary>
        public void Search(string text)
        {
            Get<ComboBox>("comboBoxStr").Text = text;
            Get<Button>("buttonSearchStart").PerformClick();
            Ui.WaitFor(() => !Setting.searchingFlag);
            Ui.Pump(50);
        }

        /// <summary>Selects exactly the result rows with these file names.</summary>
        public void SelectRows(params string[] names)
        {
            foreach (ListViewItem item in Get<ListViewEx>("listViewResult").Items)
            {
                item.Selected = names.Contains(item.SubItems[1].Text);
            }
        }

        /// <summary>Result rows as their column texts.</summary>
        public List<string[]> Rows => Get<ListViewEx>("listViewResult").Items.Cast<ListViewItem>()
            .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray())
            .ToList();
    }

    /// <summary>A temporary folder of files for one test; removed afterwards.</summary>
    internal sealed class TempFolder : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "efns-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        /// <summary>Creates a file of the given size; returns its full path.</summary>
        public string File(string relative, int size = 0)
        {
            string full = System.IO.Path.Combine(Path, relative);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(full));
            System.IO.File.WriteAllBytes(full, new byte[size]);
            return full;
        }

        /// <summary>The folder column text of rows in this folder or a sub-folder.</summary>
        public string Column(string relative = "")
        {
            return System.IO.Path.Combine(Path, relative).TrimEnd('/') + "/";
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Path, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
