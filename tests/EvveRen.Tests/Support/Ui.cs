using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EvveRen.Tests
{
    /// <summary>
    /// Drives the real forms: reaches their controls by field name, clicks their toolbar items, and answers the modal
    /// message boxes and dialogs they open, recording each message box's text.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes shown since the last Answer call.</summary>
        public static readonly List<string> Messages = new List<string>();
        private static readonly Queue<object> steps = new Queue<object>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        private static Timer timer;

        /// <summary>
        /// Sets what the next modal windows get: a DialogResult answers a message box, an Action&lt;Form&gt; handles a dialog
        /// (it fills fields and closes it). A message box with no step left is answered Yes/OK; a dialog with none is cancelled.
        /// </summary>
        public static void Answer(params object[] script)
        {
            Messages.Clear();
            steps.Clear();
            foreach (object s in script) steps.Enqueue(s);
            if (timer == null)
            {
                timer = new Timer { Interval = 40 };
                timer.Tick += Tick;
                timer.Start();
            }
        }

        private static void Tick(object sender, EventArgs e)
        {
            seen.RemoveWhere(f => !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || seen.Contains(f)) continue;
                seen.Add(f);
                if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    var buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    DialogResult r = steps.Count > 0 && steps.Peek() is DialogResult ? (DialogResult)steps.Dequeue()
                        : buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                    f.DialogResult = r;
                }
                else if (steps.Count > 0 && steps.Peek() is Action<Form>)
                {
                    Form dialog = f;
                    ((Action<Form>)steps.Dequeue())(dialog);
                }
                else
                {
                    Messages.Add("unexpected dialog: " + f.GetType().FullName);
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>A field of a form or control (private ones too), looked up along its base classes.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return (T)p.GetValue(owner, null);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private method of a form, e.g. a context-menu handler.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>Creates and shows a form as the main window's menu does, and lets it load.</summary>
        public static T Open<T>(Action<T> beforeShow = null) where T : Form, new()
        {
            T form = new T();
            if (beforeShow != null) beforeShow(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Clicks the toolbar item at this index of an EditBaseForm (0 add, 1 edit, 2 delete, 4 save, 5 cancel, 7 search, 10 confirm, 15 close).</summary>
        public static void Tool(Form form, int index)
        {
            Get<ToolStrip>(form, "TLSP_OptManage").Items[index].PerformClick();
            Application.DoEvents();
        }

        /// <summary>With EVVEREN_SHOTS set to a folder, saves a screenshot of the display there (to look at a form).</summary>
        public static void Shot(Form form, string name)
        {
            string dir = Environment.GetEnvironmentVariable("EVVEREN_SHOTS");
            if (dir == null) return;
            form.Bounds = new System.Drawing.Rectangle(0, 0, 1000, 640);
            form.Refresh();
            Application.DoEvents();
            System.Diagnostics.Process.Start("import", "-window root " + System.IO.Path.Combine(dir, name + ".png")).WaitForExit();
        }
    }
}
