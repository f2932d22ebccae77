using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartAssignmentTest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the user on the program's windows: each step given to Expect runs once, inside the
/// message loop of the next window that opens modally.
/// </summary>
static class Gui
{
    static readonly Queue<Action<Form>> steps = new Queue<Action<Form>>();
    static readonly HashSet<Form> seen = new HashSet<Form>();

    static Gui()
    {
        Application.Idle += delegate
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (top == null || !top.Modal || !top.Visible || !seen.Add(top))
                return;
            if (steps.Count == 0)
            {
                top.Close();
                throw new InvalidOperationException("Unexpected window: " + top.Text);
            }
            steps.Dequeue()(top);
        };
    }

    /// <summary>The main window, shown and loaded as the program starts it.</summary>
    public static MainForm Start()
    {
        steps.Clear();
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>Fails when a step was left over, then closes the main window.</summary>
    public static void End(MainForm form)
    {
        Assert.Empty(steps);
        form.Dispose();
    }

    public static void Expect(Action<Form> step)
    {
        steps.Enqueue(step);
    }

    /// <summary>
    /// Runs the action once the form's own loop has gone round again after a message box, past
    /// the check where Mono closes a form whose DialogResult is set.
    /// </summary>
    public static void AfterLoop(Form form, Action action)
    {
        form.BeginInvoke((Action)(() => form.BeginInvoke(action)));
    }

    /// <summary>The text of the last message box answered.</summary>
    public static string Message;

    /// <summary>Answers the next message box with the given button.</summary>
    public static void Answer(string button)
    {
        Expect(box =>
        {
            Message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            Click(box, button);
        });
    }

    /// <summary>
    /// Types a path into the next file dialog and confirms it. Mono's file dialog opens in the
    /// folder it remembers from earlier runs, and refuses any path once that folder is gone, so
    /// the remembered folder is first set to the file's own.
    /// </summary>
    public static void ChooseFile(string path, string button)
    {
        typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")
            .GetMethod("SetValue", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { "FileDialog", "LastFolder", System.IO.Path.GetDirectoryName(path) });
        Expect(dialog =>
        {
            Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
            Click(dialog, button);
        });
    }

    public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            T found = child as T;
            if (found == null || !match(found))
                found = Find(child, match);
            if (found != null)
                return found;
        }
        return null;
    }

    public static T Get<T>(Control parent, string name) where T : Control
    {
        return Find<T>(parent, c => c.Name == name);
    }

    /// <summary>Clicks the button of that name, or else of that text.</summary>
    public static void Click(Control parent, string nameOrText)
    {
        (Get<Button>(parent, nameOrText) ?? Find<Button>(parent, b => b.Text == nameOrText)).PerformClick();
    }

    public static void Menu(MainForm form, string name)
    {
        FindItem(form.MainMenuStrip.Items, name).PerformClick();
    }

    static ToolStripItem FindItem(ToolStripItemCollection items, string name)
    {
        foreach (ToolStripItem item in items)
        {
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            ToolStripItem found = item.Name == name ? item : menu == null ? null : FindItem(menu.DropDownItems, name);
            if (found != null)
                return found;
        }
        return null;
    }

    public static void DoubleClick(Control control)
    {
        typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
    }

    /// <summary>The rows of a list, each as its cells' texts.</summary>
    public static string[][] Rows(Control parent, string listName)
    {
        return Get<ListView>(parent, listName).Items.Cast<ListViewItem>()
            .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
    }

    public static void Select(Control parent, string listName, params int[] rows)
    {
        ListView list = Get<ListView>(parent, listName);
        foreach (int row in rows)
            list.Items[row].Selected = true;
    }
}
