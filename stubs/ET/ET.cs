// Stands in for the game's executable (ET.exe), which can't be had here. It only writes the
// arguments it was started with, as one line, to ET-args.txt in its working directory.
using System;
using System.IO;

namespace ET
{
    static class Program
    {
        static void Main(string[] args)
        {
            File.WriteAllText("ET-args.txt", String.Join(" ", args) + Environment.NewLine);
        }
    }
}
