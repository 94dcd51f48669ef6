using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The tests share forms, the message loop and HashTable.bin in the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MøllBitBoard.Tests
{
    /// <summary>
    /// Runs code that opens modal windows: each window that opens meanwhile, other than the
    /// ones named as own, is handed to handle (by default it is closed) and its title recorded.
    /// </summary>
    static class Dialogs
    {
        public static List<string> Run(Action action, Action<Form> handle = null, params Form[] own)
        {
            List<string> titles = new List<string>();
            HashSet<Form> handled = new HashSet<Form>(own);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && handled.Add(f))
                    {
                        titles.Add(f.Text);
                        if (handle == null)
                            f.Close();
                        else
                            handle(f);
                    }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return titles;
        }

        public static NotG NewNotG(out List<string> titles)
        {
            NotG notG = null;
            titles = Run(() => notG = new NotG());
            return notG;
        }

        public static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
