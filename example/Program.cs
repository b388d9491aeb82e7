// The example: the host's part for the app on the Android stand-in. It starts LogIn (or the activity
// and extras NAME=VALUE named in its arguments; --offline turns the network off), prints the screen,
// and takes a user's commands from standard input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

static class Program
{
    static void Main(string[] args)
    {
        // --offline only sets the network state and is dropped from the words. Of the remaining
        // words, the first one without "=" names the activity, and LogIn starts when there is
        // none. For example, SeleccionCamion UserName=jperez Puesto=1 starts Truck.SeleccionCamion
        // with two extras.
        AndroidHost.NetworkUp = !args.Contains("--offline");
        string[] words = args.Where(a => a != "--offline").ToArray();
        string name = words.FirstOrDefault(w => !w.Contains("=")) ?? "LogIn";
        // GetType is told to throw, so an unknown activity name ends the program here with an
        // exception, before the command loop, which is the only place errors are caught.
        var intent = new Intent(Application.Context, typeof(Truck.LogIn).Assembly.GetType("Truck." + name, true));
        // Each extra is split at its first "=", so a value may itself hold "=". A value that
        // parses as an int is stored as an int, the only type GetIntExtra accepts, so Puesto=1
        // reads as 1 while Patente=AB123CD stays a string.
        foreach (string[] extra in words.Where(w => w.Contains("=")).Select(w => w.Split(new[] { '=' }, 2)))
            intent.PutExtra(extra[0], int.TryParse(extra[1], out int number) ? (object)number : extra[1]);
        AndroidHost.Start(intent);
        Print();
        string line;
        while (!AndroidHost.Ended && (line = Console.ReadLine()) != null)
        {
            // Splitting into at most 3 words for type, and 2 words for click and photo, lets TEXT,
            // ID-or-TEXT and FILE hold spaces. For example, type txtComentario sin novedad gives
            // {type, txtComentario, sin novedad}, and click Inicia Control gives rest = Inicia
            // Control. An empty line gives {""}, which falls to default.
            string[] command = line.Trim().Split(new[] { ' ' }, 3);
            string rest = line.Trim().Split(new[] { ' ' }, 2).ElementAtOrDefault(1);
            try
            {
                switch (command[0])
                {
                    case "type": AndroidHost.Type(command[1], command.ElementAtOrDefault(2) ?? ""); break;
                    case "click": AndroidHost.Click(rest); break;
                    case "select": AndroidHost.Select(command[1], int.Parse(command[2])); break;
                    case "photo": AndroidHost.Pictures.Enqueue(Path.GetFullPath(rest)); break;
                    case "quit": return;
                    default: Console.WriteLine("Commands: type ID TEXT, click ID-or-TEXT, select ID N, photo FILE, quit"); continue;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            Print();
        }
    }

    static void Print()
    {
        if (AndroidHost.Ended)
        {
            Console.WriteLine("(the app has ended)");
            return;
        }
        Console.WriteLine("== " + AndroidHost.Top.GetType().GetCustomAttribute<ActivityAttribute>().Label + " ==");
        foreach (View view in AndroidHost.Views.Skip(1))
        {
            string line = (AndroidHost.IdName(view.Id) ?? "-") + " " + view.GetType().Name;
            if (view is TextView text)
                line += " \"" + text.Text + "\"";
            if (view is Spinner spinner && spinner.Adapter != null)
                line += " [" + string.Join(" | ", spinner.Adapter.Items) + "] selected: " + spinner.Adapter.Items.ElementAtOrDefault(spinner.SelectedItemPosition);
            if (!view.Enabled)
                line += " (disabled)";
            if (view.Visibility != ViewStates.Visible)
                line += " (invisible)";
            if ((view as CheckBox)?.Checked == true)
                line += " (checked)";
            Console.WriteLine("  " + line);
        }
        AlertDialog dialog = AndroidHost.Dialog;
        if (dialog != null)
            Console.WriteLine("[dialog] " + dialog.Title + ": " + dialog.Message + " [" + string.Join("] [", dialog.Buttons) + "]");
        foreach (string toast in AndroidHost.Toasts)
            Console.WriteLine("[toast] " + toast);
        // Toasts are cleared once printed, so each one shows under a single screen.
        AndroidHost.Toasts.Clear();
    }
}
