/*
 * Prints the command help, starts the game, then runs each console line as a command until input
 * ends.
 */
using System;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine(Commands.Help);
        Launcher.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Commands.Execute(line);
    }
}
