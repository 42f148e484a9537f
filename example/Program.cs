/*
 * Runs the plug-in from the command line: each argument of the form key=value goes into the
 * numbers table if its value parses as a double, otherwise into the strings table. It then calls
 * the plug-in's drawing delegate with those tables and an empty id list, and prints the plug-in's
 * names and every object left in the in-memory drawing.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Mrx.Plugin;

namespace Example
{
    // Does the host program's part.
    public static class Program
    {
        public static void Main(string[] args)
        {
            IDrawMethod plugin = new DrawMethod_ZSD_ZJ_Z_DZ.DrawMethod_ZSD_ZJ_Z_DZ();
            var (name, draw) = plugin.DrawMethod();
            var strings = new Dictionary<string, string>();
            var numbers = new Dictionary<string, double>();
            foreach (string arg in args)
            {
                // Split cuts at every '=', so "a=b=c" keeps only "b". An argument with no '=' has
                // no pair[1] and throws IndexOutOfRangeException.
                string[] pair = arg.Split('=');
                // "x=10" lands in numbers and "color=#102030" in strings; a repeated key keeps its
                // last value.
                if (double.TryParse(pair[1], out double number))
                {
                    numbers[pair[0]] = number;
                }
                else
                {
                    strings[pair[0]] = pair[1];
                }
            }
            draw(strings, numbers, new List<ulong>());

            Console.WriteLine(string.Join(", ", name));
            foreach (var item in CCreateObject.Objects)
            {
                DrawingObject o = item.Value;
                Console.WriteLine($"object {item.Key}");
                foreach (var (c, radius) in o.Circles)
                {
                    Console.WriteLine($"  circle ({c.X:0.###}, {c.Y:0.###}, {c.Z:0.###}) radius {radius}");
                }
                Console.WriteLine($"  colour {o.Color.R}, {o.Color.G}, {o.Color.B}");
                Console.WriteLine("  XData " + string.Join(", ", o.XData));
            }
        }
    }
}
