using System;
using UnityEngine;

// The player: loads "Main Menu" and reads commands, one a line, from standard input.
Driver driver = new Driver();
string line;
while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected && line.Trim().Length > 0)
        Console.WriteLine("> " + line);
    driver.Run(line.Trim());
}
