/*
 * Checks the loading, steel, table, voyage and weather-map calls the same way. Each fact presets
 * the variables a call returns, or reads back the variables a call stores from its inputs. Every
 * fact runs in Session.Run. Calls without an ierr output are checked through Lasterror, which
 * holds 2 for a missing entry and 3 for empty names.
 */
using System;
using Xunit;

namespace Soldemex.Api.Tests
{
    public class PlanningTests
    {
        [Fact]
        public void LoadingConditionsStoreTheirLoadsAndGiveTheirQuantities()
        {
            Session.Run(() =>
            {
                // Ldqnt, Ldlqnt and Ldsqntx read name.LDQNT, the SVALUE and RVALUE pair, and the
                // AREC and FREC handles, so these are assigned before the calls.
                IntPtr arec = SellaNex.Createarr(IntPtr.Zero, 0, 2), frec = SellaNex.Createarr(IntPtr.Zero, 0, 2);
                SellaNex.Asgnvar("DISPL.LDQNT", 14250);
                SellaNex.Asgsvar("LC1.SVALUE", "INTACT");
                SellaNex.Asgnvar("LC1.RVALUE", 1.85);
                SellaNex.Asgpvar("GZ.AREC", arec);
                SellaNex.Asgpvar("GZ.FREC", frec);

                // Ldnew, Ldload and Ldmass store their inputs under the condition's name. Ldmass
                // has no ierr output, and its last argument, 7, is stored as LC2.IERR.
                SellaNex.Ldnew("LC1", "ARRIVAL");
                SellaNex.Getsvar("LC1.OPT", out string opt);
                Assert.Equal("ARRIVAL", opt);
                SellaNex.Ldload("LC1", "FUEL", 120.5, 0.95, "TANK", 0.98, "", out int ierr);
                SellaNex.Getsvar("LC1.LOAD", out string load);
                Assert.Equal(("FUEL", 120.5, 0), (load, SellaNex.Getnvar("LC1.AMOUNT"), ierr));
                SellaNex.Ldmass("LC2", "CARGO", 500, 60, 0, 8, 50, 70, "HOLD2", "", 7);
                SellaNex.Getsvar("LC2.DES", out string des);
                Assert.Equal(("HOLD2", 500.0, 7.0), (des, SellaNex.Getnvar("LC2.MASS"), SellaNex.Getnvar("LC2.IERR")));

                Assert.Equal(14250.0, SellaNex.Ldqnt("DISPL", "", out ierr));
                SellaNex.Ldlqnt("LC1", "STATE", out string state, out double gm, "", out ierr);
                Assert.Equal(("INTACT", 1.85, 0), (state, gm, ierr));
                SellaNex.Ldsqntx("GZ", out IntPtr gotA, out IntPtr gotF, "", out ierr);
                Assert.Equal((arec, frec, 0), (gotA, gotF, ierr));
            });
        }

        [Fact]
        public void SteelLimitsAndQuantitiesComeBack()
        {
            Session.Run(() =>
            {
                var limits = new[] { 10.0, -8, 0, 40, 8, 12 };
                // Stsetlimits and Stgetlimits round-trip six values, and the status is 0 once
                // limits are set.
                SellaNex.Stsetlimits(limits);
                var got = new double[6];
                SellaNex.Stgetlimits(got, out int status);
                Assert.Equal(limits, got);
                Assert.Equal(0, status);

                SellaNex.Asgsvar("PLATE7.SVALUE", "S355");
                SellaNex.Asgnvar("PLATE7.RVALUE", 0.012);
                // Stqnt returns the text and the number held in PLATE7.SVALUE and PLATE7.RVALUE,
                // with ierr 0.
                SellaNex.Stqnt("PLATE7", "GRADE", "", out string grade, out double thickness, out int ierr);
                Assert.Equal(("S355", 0.012, 0), (grade, thickness, ierr));
            });
        }

        [Fact]
        public void TablesGiveTheirAttributesAndColumns()
        {
            Session.Run(() =>
            {
                // Tabattrr, Tabattrs and Tabcolumns read TABATTRR, VALUE and TABCOLUMNS under the
                // table's name.
                SellaNex.Asgnvar("TANKS.TABATTRR", 3.5);
                SellaNex.Asgsvar("TANKS.VALUE", "WB1");
                SellaNex.Asgnvar("TANKS.TABCOLUMNS", 6);

                Assert.Equal(3.5, SellaNex.Tabattrr("TANKS", "CAP", "WB1", out int ierr));
                SellaNex.Tabattrs("TANKS", "NAME", "1", out string name, out ierr);
                Assert.Equal(("WB1", 0), (name, ierr));
                Assert.Equal(6, SellaNex.Tabcolumns("TANKS"));
            });
        }

        [Fact]
        public void VoyageDataIsSetAndGotBack()
        {
            Session.Run(() =>
            {
                // Waypoint and voyage data round-trip as text through their set and get calls.
                SellaNex.Shnsetwpdata(1, "SPEED", "14.5", "");
                SellaNex.Shngetwpdata(1, "SPEED", out string speed, "");
                Assert.Equal("14.5", speed);
                SellaNex.Shnsetvoydata("ETA", "2027-01-05", "");
                SellaNex.Shngetvoydata("ETA", out string eta, "");
                Assert.Equal("2027-01-05", eta);

                // Shngetvc returns the CVC and CPSCU variables stored under the name given as its
                // first argument.
                SellaNex.Asgsvar("2027010512.CVC", "0.8 kn");
                SellaNex.Asgsvar("2027010512.CPSCU", "045");
                SellaNex.Shngetvc("2027010512", "54.3", "10.1", out string cvc, out string cpscu, "");
                Assert.Equal(("0.8 kn", "045"), (cvc, cpscu));
            });
        }

        [Fact]
        public void WeatherMapSettingsAreTakenBySetAndDraw()
        {
            Session.Run(() =>
            {
                // Shnw_settings returns the same empty handle on each call. Shnw_set stores that
                // handle under the option's DESC variable, and Shnw_draw stores all three handles
                // under SHNW.
                IntPtr gen = SellaNex.Shnw_settings();
                IntPtr levels = SellaNex.Shnw_leveldata_settings(), colormap = SellaNex.Shnw_colormapdata_settings();
                Assert.Equal(gen, SellaNex.Shnw_settings());
                Assert.Equal(0, SellaNex.Arrsize(gen));

                SellaNex.Shnw_set(gen, "WAVES", "ON");
                SellaNex.Shnw_draw(gen, levels, colormap);

                Assert.Equal(gen, SellaNex.Getpvar("WAVES.DESC"));
                Assert.Equal((gen, levels, colormap), (SellaNex.Getpvar("SHNW.GEN"), SellaNex.Getpvar("SHNW.LEVELS"), SellaNex.Getpvar("SHNW.COLORMAP")));
            });
        }

        [Fact]
        public void CallsWithoutAnErrorOutputReportThroughLasterror()
        {
            Session.Run(() =>
            {
                // Stgetlimits gives status 2 when no Stsetlimits call comes earlier in the fact.
                // The two calls after it have no error output: Lasterror then holds 2 for a
                // missing voyage entry, which reads as empty text, and 3 for empty names.
                SellaNex.Stgetlimits(new double[6], out int status);
                Assert.Equal(2, status);

                SellaNex.Shngetvoydata("NONE", out string value, "");
                Assert.Equal(("", 2), (value, SellaNex.Lasterror(0)));
                SellaNex.Ldget("", "", 0);
                Assert.Equal(3, SellaNex.Lasterror(0));
            });
        }
    }
}
