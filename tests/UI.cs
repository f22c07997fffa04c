using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs test code on one UI thread and answers the modal windows the code opens, as a user would:
    /// each expected window gets a handler, in the order the windows appear.
    /// </summary>
    public static class UI
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> expected = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        public static readonly List<string> Messages = new List<string>();
        public static readonly List<string> Unexpected = new List<string>();
        private static int running;

        static UI()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => AnswerOpenWindows();
                    timer.Start();
                    try { test(); }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        timer.Dispose();
                        if (error == null && Unexpected.Count > 0)
                            error = new Exception("unexpected message: " + string.Join(" / ", Unexpected));
                        expected.Clear();
                        running = 0;
                        Messages.Clear();
                        Unexpected.Clear();
                        foreach (Form f in new List<Form>(OpenForms())) f.Dispose();
                        done.Set();
                    }
                });
                done.WaitOne();
            }
            if (error != null)
                throw new Exception(error.Message, error);
        }

        private static IEnumerable<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
                forms.Add(f);
            return forms;
        }

        private static void AnswerOpenWindows()
        {
            foreach (Form f in OpenForms())
            {
                if (!f.Visible || f.IsDisposed)
                    continue;
                if (f.GetType().Name == "MessageBoxForm" && (expected.Count == 0 || !expected.Peek().Key(f)))
                {
                    Unexpected.Add(MessageText(f));
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (expected.Count > 0 && expected.Peek().Key(f))
                {
                    // Run the handler after this tick, so that the timer answers a window the handler opens in turn.
                    Action<Form> handler = expected.Dequeue().Value;
                    running++;
                    f.BeginInvoke((Action)(() =>
                    {
                        try { handler(f); }
                        catch (Exception ex)
                        {
                            // A failed handler closes its window, so that the test ends and reports it.
                            Unexpected.Add("handler failed: " + ex.Message);
                            if (f.Modal) f.DialogResult = DialogResult.Cancel; else f.Close();
                        }
                        finally { running--; }
                    }));
                    return;
                }
            }
        }

        /// <summary>The next window of type T that shows is handed to the action.</summary>
        public static void When<T>(Action<T> action) where T : Form
        {
            expected.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
        }

        /// <summary>The next message box is answered with the result; its text goes into Messages.</summary>
        public static void Answer(DialogResult result)
        {
            expected.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Messages.Add(MessageText(f));
                f.DialogResult = result;
            }));
        }

        public static int Pending { get { return expected.Count; } }

        /// <summary>Lets the UI work until every expected window was answered.</summary>
        public static void WaitAnswered()
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while ((expected.Count > 0 || running > 0) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(expected.Count == 0, "a window that the test expected did not show");
        }

        private static string MessageText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? f.Text : (string)field.GetValue(f);
        }

        /// <summary>What a desktop's window manager does when the window shows: the form's Activated is raised.</summary>
        public static void Activate(Form form)
        {
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
        }

        /// <summary>Chooses a product in the tree picker as a user does: its category opened, the product selected, 选择.</summary>
        public static void Pick(Form picker, string merchandiseID)
        {
            Activate(picker);
            TreeView tree = Get<TreeView>(picker, "treeViewMerchandise");
            TreeNode node = tree.Nodes.Find("\\" + merchandiseID, true)[0];
            node.Parent.Expand(); // opening the category selects it, so the product is selected after
            tree.SelectedNode = node;
            Click(picker, "buttonOK");
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string buttonName)
        {
            Get<Button>(owner, buttonName).PerformClick();
        }

        public static void Type(object owner, string textBoxName, string text)
        {
            Get<TextBox>(owner, textBoxName).Text = text;
        }
    }
}
