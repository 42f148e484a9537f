// Stand-in for the CAD system's API: the drawing is kept in memory, in Objects.
using System;
using System.Collections.Generic;

namespace Mrx.Plugin
{
    public class Point
    {
        public double X, Y, Z;

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    // A circle, or a solid with the circles it was lofted from.
    public class DrawingObject
    {
        public List<(Point Centre, double Radius)> Circles = new List<(Point, double)>();
        public Dictionary<string, string> XData = new Dictionary<string, string>();
        public (byte R, byte G, byte B) Color;
    }

    public static class CCreateObject
    {
        public static Dictionary<ulong, DrawingObject> Objects = new Dictionary<ulong, DrawingObject>();
        private static ulong lastId;

        private static ulong Add(DrawingObject item)
        {
            Objects[++lastId] = item;
            return lastId;
        }

        public static ulong CreateCircle(Point centre, double radius)
        {
            var circle = new DrawingObject();
            circle.Circles.Add((centre, radius));
            return Add(circle);
        }

        public static unsafe ulong LoftSolid(ref ulong firstId, int count)
        {
            var solid = new DrawingObject();
            fixed (ulong* ids = &firstId)
            {
                for (int i = 0; i < count; i++)
                {
                    solid.Circles.AddRange(Objects[ids[i]].Circles);
                }
            }
            return Add(solid);
        }

        public static void ObjectDelete(ulong id)
        {
            Objects.Remove(id);
        }

        // Counter-clockwise about the Z axis through the origin, angle in radians.
        public static void ObjectTransform_Z(ulong id, double angle)
        {
            foreach (var (c, _) in Objects[id].Circles)
            {
                double x = c.X;
                c.X = x * Math.Cos(angle) - c.Y * Math.Sin(angle);
                c.Y = x * Math.Sin(angle) + c.Y * Math.Cos(angle);
            }
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            foreach (var (c, _) in Objects[id].Circles)
            {
                c.X += to.X - from.X;
                c.Y += to.Y - from.Y;
                c.Z += to.Z - from.Z;
            }
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value)
        {
            CCreateObject.Objects[id].XData[key] = value;
        }

        public static void SetObjectColor(ulong id, byte r, byte g, byte b)
        {
            CCreateObject.Objects[id].Color = (r, g, b);
        }
    }
}
