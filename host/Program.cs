// The start: builds the engine's part (Host.Start) and runs one typed command a line.
using System;
using UnityEngine;

namespace Arena
{
    public static class Program
    {
        public static void Main()
        {
            Host.Start();
            string line;
            while (!Runtime.QuitRequested && (line = Console.ReadLine()) != null)
            {
                Runtime.Print("> " + line);
                Host.Run(line);
            }
        }
    }
}
