using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Learn.Tests
{
    /// <summary>
    /// Drives the program's forms as a user's clicks do: private handlers and controls by name,
    /// message boxes answered, and the program's folders laid again from the shipped files.
    /// </summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static string Dir
        {
            get { return Application.StartupPath; }
        }

        /// <summary>Lays config/ and data/ anew from the shipped files and empties the rest.</summary>
        public static void Reset()
        {
            foreach (string d in new[] { "config", "data", "language", "sound", "help" })
            {
                string path = Path.Combine(Dir, d);
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            foreach (string d in new[] { "config", "data" })
            {
                string seed = Path.Combine(Dir, "seed", d);
                Directory.CreateDirectory(Path.Combine(Dir, d));
                foreach (string f in Directory.GetFiles(seed))
                {
                    File.Copy(f, Path.Combine(Dir, d, Path.GetFileName(f)));
                }
            }
            Directory.CreateDirectory(Path.Combine(Dir, "help"));
        }

        /// <summary>Changes one key=value line of config/setting.ini.</summary>
        public static void SetSetting(string key, object value)
        {
            string file = Path.Combine(Dir, "config", "setting.ini");
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith(key + "="))
                {
                    lines[i] = key + "=" + value;
                }
            }
            File.WriteAllLines(file, lines);
        }

        /// <summary>Starts FrmMain as Program.Main does, on the files in the test's folder.</summary>
        public static FrmMain StartMain()
        {
            FrmMain main = new FrmMain(new string[0]);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Closes a form without the questions FormClosing asks.</summary>
        public static void Close(Form form)
        {
            Answer(DialogResult.No, () => form.Close());
            form.Dispose();
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Calls a handler the way its control raises it.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            Type t = target.GetType();
            while (t != null)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null)
                {
                    return (T)f.GetValue(target);
                }
                PropertyInfo p = t.GetProperty(field, All);
                if (p != null)
                {
                    return (T)p.GetValue(target);
                }
                t = t.BaseType;
            }
            throw new MissingMemberException(target.GetType().Name, field);
        }

        public static void Set(object target, string field, object value)
        {
            Type t = target.GetType();
            while (t.GetField(field, All) == null)
            {
                t = t.BaseType;
            }
            t.GetField(field, All).SetValue(target, value);
        }

        /// <summary>
        /// Runs the action; every message box it opens is answered with the given result, and
        /// the texts of the boxes are returned.
        /// </summary>
        public static List<string> Answer(DialogResult result, Action action)
        {
            return Answer(new[] { result }, action);
        }

        /// <summary>Answers the boxes in turn with the given results; the last one repeats.</summary>
        public static List<string> Answer(DialogResult[] results, Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        FieldInfo msg = f.GetType().GetField("msgbox_text", All);
                        texts.Add(msg != null ? (string)msg.GetValue(f) : f.Text);
                        f.DialogResult = results[Math.Min(texts.Count - 1, results.Length - 1)];
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>Opens the dialog the action shows; while it is open, work runs on it and then it is closed.</summary>
        public static void WithDialog<T>(Action open, Action<T> work) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            bool done = false;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null || done)
                {
                    return;
                }
                done = true;
                timer.Stop();
                work(dialog);
                if (dialog.Visible)
                {
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
