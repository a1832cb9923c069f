/*
 * Opens the MudahMy settings dialog on a new session with default AppSettings. Only if it closes
 * with OK, it prints each AppSettings property with its value from the session's configuration.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var session = new AppSession("MudahMy", "MudahMy", new AppSettings());
            using (var form = new FrmMudahMySetting(session))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }
            foreach (var property in typeof(AppSettings).GetProperties())
                Console.WriteLine($"{property.Name} = {property.GetValue(session.Cfg)}");
        }
    }
}
