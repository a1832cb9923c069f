/*
 * Keeps a shared list of forms and prints debug messages to the console, prefixed with a local
 * timestamp and their source.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string source)
        {
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {source}: {message}");
        }
    }
}
