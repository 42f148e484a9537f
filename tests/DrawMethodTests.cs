/*
 * Runs xUnit checks of the plug-in against the in-memory drawing in the stubs. Both tests share
 * the static Objects table, so the constructor empties it before each test. The first test checks
 * the names, that a single object remains, its circle centres, the XData copied from every input
 * and the colour taken from the hex string. The second test shows that a missing "color" key
 * throws only after the solid is already in the drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

namespace Tests
{
    public class DrawMethodTests
    {
        private readonly Dictionary<string, double> numbers = new Dictionary<string, double>
        {
            ["DZD"] = 2, ["DZH1"] = 1, ["DZH2"] = 3, ["DZW"] = 4, ["P"] = 45, ["a"] = 30,
            ["W"] = 1, ["x"] = 10, ["y"] = 20, ["z"] = 5, ["北偏角"] = 0
        };

        private readonly IDrawMethod plugin = new DrawMethod_ZSD_ZJ_Z_DZ.DrawMethod_ZSD_ZJ_Z_DZ();

        public DrawMethodTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test. It does
            // not reset lastId, so ids keep growing across tests.
            CCreateObject.Objects.Clear();
        }

        [Fact]
        public void DrawsTheTurnedAndMovedSeatWithItsInputsAndColour()
        {
            var (name, draw) = plugin.DrawMethod();
            draw(new Dictionary<string, string> { ["color"] = "#102030" }, numbers, new List<ulong>());

            Assert.Equal(new[] { "ZSD_ZJ_Z_DZ" }, name);
            DrawingObject solid = Assert.Single(CCreateObject.Objects.Values);
            // Centres are rounded to three places because the stub's rotation uses Math.Cos and
            // Math.Sin, which leave floating-point residue. The comparison is order-sensitive.
            Assert.Equal(new[] { (6.0, 26.928, -2.0, 1.0), (6.0, 26.928, -5.0, 1.0) },
                solid.Circles.Select(c => (Math.Round(c.Centre.X, 3), Math.Round(c.Centre.Y, 3), Math.Round(c.Centre.Z, 3), c.Radius)));
            Assert.Equal("#102030", solid.XData["color"]);
            foreach (var item in numbers)
            {
                // Every number input must come back as XData under the same key, in its default
                // ToString form, for example 45 as "45".
                Assert.Equal(item.Value.ToString(), solid.XData[item.Key]);
            }
            Assert.Equal(((byte)0x10, (byte)0x20, (byte)0x30), solid.Color);
        }

        [Fact]
        public void WithoutColourThrowsAfterTheSolidIsPlaced()
        {
            var draw = plugin.DrawMethod().DrawMethod;

            Assert.Throws<KeyNotFoundException>(() => draw(new Dictionary<string, string>(), numbers, new List<ulong>()));
            // The object count stays at one even though the call threw.
            Assert.Single(CCreateObject.Objects.Values);
        }
    }
}
