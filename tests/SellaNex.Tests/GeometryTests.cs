/*
 * Checks the geometry, compartment and topology calls in two ways. Each fact presets the engine
 * variables a call reads and asserts that the call returns them, or reads back the variables a
 * call stores from its inputs. Every fact runs in Session.Run. The two helpers build 1-based
 * engine arrays of reals (type 2) and integers (type 1), whose handles are then stored as pointer
 * variables. Error paths use the same codes as the core calls: 2 for an unknown object and 3 for
 * an empty name.
 */
using System;
using Xunit;

namespace Soldemex.Api.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Creates a type-2 array and writes the values to positions 1 to values.Length.
        /// </summary>
        static IntPtr Reals(params double[] values)
        {
            IntPtr array = SellaNex.Createarr(IntPtr.Zero, 0, 2);
            SellaNex.Asgrarr(array, values, 1, values.Length);
            return array;
        }

        static IntPtr Integers(params long[] values)
        {
            IntPtr array = SellaNex.Createarr(IntPtr.Zero, 0, 1);
            SellaNex.Asgiarr(array, values, 1, values.Length);
            return array;
        }

        [Fact]
        public void SurfaceQuantitiesAndItemsAreReadBack()
        {
            Session.Run(() =>
            {
                // Gmvoldata, Gmareadata, Gmtype and Gmbbox read these object.QUANTITY variables.
                // HULL.CGX serves as the centre for both the volume and the area.
                SellaNex.Asgnvar("HULL.VOL", 1200);
                SellaNex.Asgnvar("HULL.CGX", 52.5);
                SellaNex.Asgnvar("HULL.CGY", 0);
                SellaNex.Asgnvar("HULL.CGZ", 4.25);
                SellaNex.Asgnvar("HULL.AREA", 640);
                SellaNex.Asgsvar("HULL.GTYPE", "SURFACE");
                SellaNex.Asgpvar("HULL.BOX", Reals(0, -10, -2, 100, 10, 12));
                SellaNex.Asgnvar("HULL.TYPE", 5);
                SellaNex.Asgnvar("HULL.NITEM", 2);
                SellaNex.Asgpvar("HULL.LW", Integers(77));
                SellaNex.Asgpvar("GM.IT", Integers(3));
                SellaNex.Asgpvar("GM.RT", Reals(0.5));
                SellaNex.Asgnvar("GM.NR", 1);

                SellaNex.Gmvoldata("HULL", out double vol, out double cgx, out _, out double cgz, out int ierr);
                Assert.Equal((1200.0, 52.5, 4.25, 0), (vol, cgx, cgz, ierr));
                SellaNex.Gmareadata("HULL", out double area, out cgx, out _, out _, out _);
                Assert.Equal((640.0, 52.5), (area, cgx));
                SellaNex.Gmtype("HULL", "", out string type);
                Assert.Equal("SURFACE", type);
                var box = new double[6];
                SellaNex.Gmbbox("HULL", box, out ierr);
                Assert.Equal(new double[] { 0, -10, -2, 100, 10, 12 }, box);

                var lw = new IntPtr[1];
                // Gmopen returns the first element of HULL.LW in lw[0], and HULL.TYPE and
                // HULL.NITEM as the type and the item count.
                SellaNex.Gmopen("HULL", IntPtr.Zero, lw, out int gtype, out int nitem);
                Assert.Equal((new IntPtr(77), 5, 2), (lw[0], gtype, nitem));
                var it = new int[1];
                var rt = new double[1];
                int nr = 0;
                // Each pass reads GM.IT and GM.RT through Gmitem and GM.NR through Gmdata. After
                // the loop, GM.ITEM holds 2, the last item index, and GM.LW holds the handle array
                // that was passed in.
                for (int item = 1; item <= nitem; item++)
                {
                    SellaNex.Gmitem(lw, item, it, rt, out ierr);
                    SellaNex.Gmdata(lw, rt, 1, out nr, 0, 0);
                }
                SellaNex.Gmclose(lw);
                Assert.Equal((3, 0.5, 1, 0), (it[0], rt[0], nr, ierr));
                Assert.Equal(2.0, SellaNex.Getnvar("GM.ITEM"));
                Assert.Equal(new IntPtr(77), SellaNex.Getiarrv(SellaNex.Getpvar("GM.LW"), 1));

                // Gmsection stores the result name, the axis and the coordinate under the object's
                // name.
                SellaNex.Gmsection("HULL", 1, 50.0, "SEC50", "", out _);
                SellaNex.Getsvar("HULL.RNAME", out string rname);
                Assert.Equal(("SEC50", 1.0, 50.0), (rname, SellaNex.Getnvar("HULL.AXIS"), SellaNex.Getnvar("HULL.COORD")));
            });
        }

        [Fact]
        public void CompartmentVolumesComeBackAndTheirInputsAreStored()
        {
            Session.Run(() =>
            {
                // Cpgvol, Cpvolg and Cpvarred return the preset TANK1 values. They also store
                // their device, volume, gauge and fill inputs under TANK1.
                SellaNex.Asgnvar("TANK1.CPGVOL", 0.75);
                SellaNex.Asgnvar("TANK1.CPVOLG", 120);
                SellaNex.Asgnvar("TANK1.CPVARRED", 0.02);

                Assert.Equal(0.75, SellaNex.Cpgvol("TANK1", "SOUND", 12.5, 0.1, 0, "RED", "", out int ierr));
                Assert.Equal(0, ierr);
                Assert.Equal(120.0, SellaNex.Cpvolg("TANK1", "SOUND", 3.2, 0.1, 0, "RED", "", out ierr));
                Assert.Equal(0.02, SellaNex.Cpvarred("TANK1", 0.5));

                SellaNex.Getsvar("TANK1.DEVICE", out string device);
                Assert.Equal("SOUND", device);
                Assert.Equal((12.5, 3.2, 0.5), (SellaNex.Getnvar("TANK1.VOL"), SellaNex.Getnvar("TANK1.GAUGE"), SellaNex.Getnvar("TANK1.FILL")));
            });
        }

        [Fact]
        public void TopologyStoresItsInputsAndGivesItsQuantities()
        {
            Session.Run(() =>
            {
                // Topinit keeps the node set and the tolerance under DECK. Topaddp keeps the
                // description, the point count and a 2-element copy of the z coordinates under the
                // point name P1.
                IntPtr tdescr = SellaNex.Createarr(IntPtr.Zero, 0, 4), nset = SellaNex.Createarr(IntPtr.Zero, 0, 3);
                SellaNex.Asgnvar("TOP.TOPCOUNT", 4);
                SellaNex.Asgnvar("TOP.AREA", 36);
                SellaNex.Asgnvar("TOP.CGX", 3);
                SellaNex.Asgpvar("TOP.X", Reals(1.5));

                SellaNex.Topinit("DECK", nset, tdescr, 0.01, "", out int ierr);
                Assert.Equal((nset, 0.01), (SellaNex.Getpvar("DECK.NSET"), SellaNex.Getnvar("DECK.TOL")));
                SellaNex.Topaddp(tdescr, "P1", new[] { 1.0, 2.0 }, new[] { 0.0, 0.5 }, new[] { 9.0, 9.5 }, 2, "", out ierr);
                Assert.Equal((tdescr, 2.0), (SellaNex.Getpvar("P1.TDESCR"), SellaNex.Getnvar("P1.NP")));
                Assert.Equal(2, SellaNex.Arrsize(SellaNex.Getpvar("P1.ZP")));
                Assert.Equal(9.5, SellaNex.Getrarrv(SellaNex.Getpvar("P1.ZP"), 2));

                Assert.Equal(4, SellaNex.Topcount(nset, 1));
                // Toparea returns TOP.AREA and TOP.CGX, and the test expects it to report ierr 2.
                SellaNex.Toparea(tdescr, nset, out double area, out double cgx, out _, out _, out ierr);
                Assert.Equal((36.0, 3.0, 2), (area, cgx, ierr));
                var x = new double[1];
                SellaNex.Topnode(tdescr, nset, 1, x, new double[1], new double[1], "", out ierr);
                Assert.Equal(1.5, x[0]);
            });
        }

        [Fact]
        public void GeometryOutputsFollowTheObjectAndTheBuffers()
        {
            Session.Run(() =>
            {
                // An object with no variables gives ierr 2, and an empty compartment name gives
                // ierr 3.
                SellaNex.Gmvoldata("NOWHERE", out _, out _, out _, out _, out int ierr);
                Assert.Equal(2, ierr);
                SellaNex.Cpgvol("", "SOUND", 1, 0, 0, "", "", out ierr);
                Assert.Equal(3, ierr);

                // A type text of 32 characters must come back whole, not cut short by the output
                // buffer.
                string full = new string('S', 32);
                SellaNex.Asgsvar("HULL.GTYPE", full);
                SellaNex.Gmtype("HULL", "", out string type);
                Assert.Equal(full, type);

                // 4294967297 is 2^32 + 1. Read into an int buffer, only its low 32 bits remain,
                // which is 1.
                SellaNex.Asgpvar("GM.IT", Integers(4294967297L));
                var it = new int[1];
                SellaNex.Gmitem(new IntPtr[1], 1, it, new double[1], out _);
                Assert.Equal(1, it[0]);
            });
        }
    }
}
