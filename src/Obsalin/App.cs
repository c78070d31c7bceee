using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin;

public static class App
{
    /// <summary>
    /// The open forms, so that they can be translated again.
    /// </summary>
    public static List<Form> TranslateForms = new();

    public static void Debug(string message, string title) => Console.WriteLine(title + ": " + message);
}
