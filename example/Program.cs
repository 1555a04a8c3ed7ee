/*
 * Runs Host from the console, one command per input line, until input ends or the game quits, and
 * prints "quit" in the latter case.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Host.Out = Console.Out;
        Host.Start();
        string line;
        while (!Engine.Quitted && (line = Console.ReadLine()) != null)
        {
            Host.Command(line);
        }
        if (Engine.Quitted)
        {
            Console.WriteLine("quit");
        }
    }
}
