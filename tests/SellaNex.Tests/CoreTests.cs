/*
 * Exercises the SellaNex session lifecycle and its core engine calls as xUnit facts. Most facts
 * run inside Session.Run, which marks the session opened, runs the body on the calling thread and
 * closes the session afterwards if it is still open. Values assigned in one step can therefore be
 * read back in a later step of the same body. The lifecycle facts set or check
 * SellaNexUtils.IsSoldemexOpened directly, and the process-exit fact calls the private handler
 * through reflection. Failures are read through ierr outputs or Lasterror(0), where code 2 pairs
 * with the text "not found".
 */
using System;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Soldemex.Api.Tests
{
    public class CoreTests
    {
        [Fact]
        public void OpenIsRefusedWithoutALicence()
        {
            // A licence key the engine refuses makes Open report ierr 1 and an empty run id. It
            // must also leave the opened flag false and the native thread null, because a second
            // Open while the flag is set throws instead of trying again.
            SellaNex.Open("", "user", "/tmp", "NO-KEY", "", "", "", out string runId, out int ierr);

            Assert.Equal(1, ierr);
            Assert.Equal("", runId);
            Assert.False(SellaNexUtils.IsSoldemexOpened);
            Assert.Null(SellaNexUtils.SoldemexNativeThread);
        }

        [Fact]
        public void CloseEndsTheSession()
        {
            // The flag is set directly so that Close has a session to end without a successful
            // Open. Afterwards any core call, Getnvar here, must throw rather than reach the
            // engine.
            SellaNexUtils.IsSoldemexOpened = true;
            SellaNex.Close("", out int ierr);

            Assert.Equal(0, ierr);
            Assert.False(SellaNexUtils.IsSoldemexOpened);
            var e = Assert.Throws<InvalidOperationException>(() => SellaNex.Getnvar("X"));
            Assert.Equal("Soldemex is not opened.", e.Message);
        }

        [Fact]
        public void CallsStayOnTheSessionThread()
        {
            Session.Run(() =>
            {
                Exception fromOther = null;
                // Record.Exception captures the failure on the second thread, because an exception
                // thrown there would not reach xUnit. Join guarantees that fromOther is written
                // before it is checked.
                var other = new Thread(() => fromOther = Record.Exception(() => SellaNex.Asgnvar("X", 1)));
                other.Start();
                other.Join();
                var e = Assert.IsType<InvalidOperationException>(fromOther);
                Assert.StartsWith("Soldemex's core functions must be executed in the same thread.", e.Message);

                // A second Open inside a live session throws and must leave the flag set. The
                // finally block in Session.Run then still closes the session.
                e = Assert.Throws<InvalidOperationException>(
                    () => SellaNex.Open("", "user", "/tmp", "NO-KEY", "", "", "", out _, out _));
                Assert.Equal("Soldemex is already opened.", e.Message);
                Assert.True(SellaNexUtils.IsSoldemexOpened);
            });
        }

        [Fact]
        public void ProcessExitClosesASessionLeftOpenAndReportsIt()
        {
            // CurrentDomain_ProcessExit is private and static, so the test reaches it through
            // reflection. The null sender and EventArgs.Empty fit an event handler's two
            // parameters.
            var handler = typeof(SellaNexUtils).GetMethod("CurrentDomain_ProcessExit", BindingFlags.NonPublic | BindingFlags.Static);
            Session.Run(() =>
            {
                SellaNex.Asgnvar("X", 1);

                // MethodInfo.Invoke wraps whatever the handler throws in a
                // TargetInvocationException, so the handler's own ApplicationException is checked
                // as the inner exception. The flag is already false when the exception arrives, so
                // Session.Run's finally skips Close.
                var e = Assert.Throws<TargetInvocationException>(() => handler.Invoke(null, new object[] { null, EventArgs.Empty }));

                var inner = Assert.IsType<ApplicationException>(e.InnerException);
                Assert.Equal("'Soldemex.Api.SellaNex.Close' not called before process exit.", inner.Message);
                Assert.False(SellaNexUtils.IsSoldemexOpened);
            });
        }

        [Fact]
        public void NamedVariablesKeepNumbersTextsAndPointers()
        {
            Session.Run(() =>
            {
                // The pointer variable only needs a live array handle, so the array's contents are
                // never read.
                IntPtr array = SellaNex.Createarr(IntPtr.Zero, 2, 2);
                SellaNex.Asgnvar("SHIP.LENGTH", 182.5);
                // The name holds characters outside ASCII, so the round trip checks that text
                // passes to and from the engine unchanged.
                SellaNex.Asgsvar("SHIP.NAME", "Æsa Øresund – Straße №1");
                SellaNex.Asgpvar("SHIP.FRAMES", array);

                Assert.Equal(182.5, SellaNex.Getnvar("SHIP.LENGTH"));
                SellaNex.Getsvar("SHIP.NAME", out string name);
                Assert.Equal("Æsa Øresund – Straße №1", name);
                Assert.Equal(array, SellaNex.Getpvar("SHIP.FRAMES"));
                // Vartype gives 1 for a number, 2 for a text and 3 for a pointer. It gives 0 for
                // SHIP.BEAM, which was never assigned.
                Assert.Equal(new[] { 1, 2, 3, 0 },
                    new[] { SellaNex.Vartype("SHIP.LENGTH"), SellaNex.Vartype("SHIP.NAME"), SellaNex.Vartype("SHIP.FRAMES"), SellaNex.Vartype("SHIP.BEAM") });
            });
        }

        [Fact]
        public void EngineArraysTakeAndGiveIntegersRealsAndTexts()
        {
            Session.Run(() =>
            {
                // An array created with type 1 holds integers. Asgiarr writes int, long or IntPtr
                // element arrays, and Asgiarrv writes single values of the same three kinds, each
                // at a 1-based position.
                IntPtr ints = SellaNex.Createarr(IntPtr.Zero, 0, 1);
                SellaNex.Asgiarr(ints, new[] { 7, -5 }, 1, 2);
                // 1L << 40 is 1099511627776, which is beyond int range. Slots 3 and 6 therefore
                // show that a long keeps its full value in the array.
                SellaNex.Asgiarr(ints, new[] { 1L << 40 }, 3, 1);
                SellaNex.Asgiarr(ints, new[] { new IntPtr(9) }, 4, 1);
                SellaNex.Asgiarrv(ints, 5, -3);
                SellaNex.Asgiarrv(ints, 6, 1L << 41);
                SellaNex.Asgiarrv(ints, 7, new IntPtr(11));
                var got = new IntPtr[7];
                // Getiarr reads elements 1 to 7 into a buffer whose length, 7, is passed as the
                // last argument. The IntPtr results are widened with ToInt64 before they are
                // compared.
                SellaNex.Getiarr(ints, got, 1, 7, 7);
                Assert.Equal(new long[] { 7, -5, 1L << 40, 9, -3, 1L << 41, 11 }, Array.ConvertAll(got, p => p.ToInt64()));
                Assert.Equal(new IntPtr(-5), SellaNex.Getiarrv(ints, 2));

                IntPtr reals = SellaNex.Createarr(IntPtr.Zero, 0, 2);
                SellaNex.Asgrarr(reals, new[] { 1.0, 2.0, 4.0 }, 1, 3);
                SellaNex.Asgrarrv(reals, 4, 8.0);
                var drafts = new double[4];
                SellaNex.Getrarr(reals, drafts, 1, 4, 4);
                Assert.Equal(new[] { 1.0, 2.0, 4.0, 8.0 }, drafts);
                Assert.Equal(4.0, SellaNex.Getrarrv(reals, 3));
                // Getrarrvi interpolates at a fractional index: 2.5 lies halfway between element 2
                // (2.0) and element 3 (4.0), which gives 3.0. Locatereal works the other way,
                // mapping the value 3.0 back to index 2.5 and 8.0 to the exact index 4.
                Assert.Equal(3.0, SellaNex.Getrarrvi(reals, 2.5));
                Assert.Equal(2.5, SellaNex.Locatereal(reals, 3.0, 1e-9, 1));
                Assert.Equal(4.0, SellaNex.Locatereal(reals, 8.0, 1e-9, 1));

                IntPtr texts = SellaNex.Createarr(IntPtr.Zero, 0, 3);
                SellaNex.Asgsarrv(texts, 1, "KEEL");
                SellaNex.Asgsarrv(texts, 2, "DECK");
                SellaNex.Asgsarrv(texts, 3, "BILGE");
                SellaNex.Getsarrv(texts, 2, out string deck);
                Assert.Equal("DECK", deck);
                // Locate returns the 1-based index of the first match at or after the start index,
                // or 0 if there is none. KEEL sits at index 1, so a search that starts at 2 misses
                // it.
                Assert.Equal(3, SellaNex.Locate(texts, "BILGE", 1, ""));
                Assert.Equal(0, SellaNex.Locate(texts, "KEEL", 2, ""));

                IntPtr order = SellaNex.Createarr(IntPtr.Zero, 0, 1);
                // Order fills an integer array with the indices of the texts in sorted order:
                // BILGE (3), DECK (2), KEEL (1).
                SellaNex.Order(texts, order, "");
                var sorted = new IntPtr[3];
                SellaNex.Getiarr(order, sorted, 1, 3, 3);
                Assert.Equal(new[] { 3, 2, 1 }, Array.ConvertAll(sorted, p => p.ToInt32()));

                Assert.Equal(3, SellaNex.Arrsize(texts));
                // Setarrsize shrinks the array from 3 elements to 1, and Arrsize reports the new
                // size.
                SellaNex.Setarrsize(texts, 1);
                Assert.Equal(1, SellaNex.Arrsize(texts));
                // Ptype reports the type each array was given in Createarr's third argument.
                Assert.Equal(new[] { 1, 2, 3 }, new[] { SellaNex.Ptype(ints), SellaNex.Ptype(reals), SellaNex.Ptype(texts) });
                SellaNex.Spointer(texts, out string text);
                // Spointer renders the handle as 0x followed by unpadded lower-case hex, which
                // matches ToString("x").
                Assert.Equal("0x" + texts.ToInt64().ToString("x"), text);
            });
        }

        [Fact]
        public void RecordsAreFoundNumberedAndDeleted()
        {
            Session.Run(() =>
            {
                // The type-4 array holds record handles. Each record is created with size 1, as
                // Arrsize(first) confirms at the end.
                IntPtr list = SellaNex.Createarr(IntPtr.Zero, 0, 4);
                IntPtr first = SellaNex.Createarr(IntPtr.Zero, 1, 2), second = SellaNex.Createarr(IntPtr.Zero, 1, 2);
                SellaNex.Asgiarrv(list, 1, first);
                SellaNex.Asgiarrv(list, 2, second);

                // Getrecord maps a list index to a record handle, and Recordnr maps a handle back
                // to a number. The test expects 2 for the second record and 0 for the first.
                Assert.Equal(second, SellaNex.Getrecord(list, 2));
                Assert.Equal(2, SellaNex.Recordnr(second));
                Assert.Equal(0, SellaNex.Recordnr(first));

                // After Deleterecord the record reports size 0 and Lasterror holds 3. Deletedescr
                // on the list leaves the list with type 0, while the first record it held keeps
                // size 1.
                SellaNex.Deleterecord(second);
                Assert.Equal(0, SellaNex.Arrsize(second));
                Assert.Equal(3, SellaNex.Lasterror(0));
                SellaNex.Deletedescr(list);
                Assert.Equal(0, SellaNex.Ptype(list));
                Assert.Equal(1, SellaNex.Arrsize(first));
            });
        }

        [Fact]
        public void EngineFunctionsGetTheirParametersAndGiveTheirResult()
        {
            Session.Run(() =>
            {
                IntPtr hull = SellaNex.Createarr(IntPtr.Zero, 0, 2);
                IntPtr pars = SellaNex.Createarr(IntPtr.Zero, 0, 4);
                // Asgnumpar, Asgstrpar and Asgpntpar put a number, a text and a pointer at 1-based
                // positions in one type-4 array, which every call below shares.
                SellaNex.Asgnumpar(1, 2.5, pars);
                SellaNex.Asgstrpar(2, "HULL", pars);
                SellaNex.Asgpntpar(3, hull, pars);

                // Execute stores each of its first 3 parameters as a variable named
                // function.position, so FUNC.1 to FUNC.3 read them back.
                SellaNex.Execute("FUNC", 3, pars);
                Assert.Equal(2.5, SellaNex.Getnvar("FUNC.1"));
                SellaNex.Getsvar("FUNC.2", out string text);
                Assert.Equal("HULL", text);
                Assert.Equal(hull, SellaNex.Getpvar("FUNC.3"));

                // Executer, Executes and Executep return the variable named function.RESULT of
                // their own kind. That is why the results are assigned before the calls.
                SellaNex.Asgnvar("VOLUME.RESULT", 812.25);
                SellaNex.Asgsvar("LABEL.RESULT", "done");
                SellaNex.Asgpvar("SECTION.RESULT", hull);
                Assert.Equal(812.25, SellaNex.Executer("VOLUME", 1, pars));
                SellaNex.Executes("LABEL", 1, pars, out string label);
                Assert.Equal("done", label);
                Assert.Equal(hull, SellaNex.Executep("SECTION", 1, pars));

                // Runmacro exposes its parameters the same way, under MACRO.2 for the second one,
                // and reports success as ierr 0.
                SellaNex.Runmacro("MACRO", 2, pars, "", out int ierr);
                Assert.Equal(0, ierr);
                SellaNex.Getsvar("MACRO.2", out text);
                Assert.Equal("HULL", text);
            });
        }

        [Fact]
        public void FunctionParametersAreReadByTheirKind()
        {
            Session.Run(() =>
            {
                IntPtr target = SellaNex.Createarr(IntPtr.Zero, 0, 2);
                IntPtr kinds = SellaNex.Createarr(IntPtr.Zero, 0, 1);
                // The kinds array declares parameter 1 as a number, 2 as a text and 3 as a
                // pointer. This uses the same 1, 2, 3 coding that Vartype reports.
                SellaNex.Asgiarr(kinds, new[] { 1, 2, 3 }, 1, 3);
                IntPtr values = SellaNex.Createarr(IntPtr.Zero, 0, 4);
                SellaNex.Asgnumpar(1, 4.5, values);
                SellaNex.Asgstrpar(2, "PORT", values);
                SellaNex.Asgpntpar(3, target, values);

                Assert.Equal(4.5, SellaNex.Sfnumpar(1, "F", kinds, values, out int ierr));
                Assert.Equal(0, ierr);
                SellaNex.Sfstrpar(2, "F", kinds, values, out string side, out ierr);
                Assert.Equal(("PORT", 0), (side, ierr));
                // The fifth argument is the array type the pointer must have. target was created
                // with type 2, so the check passes and ierr is 0.
                Assert.Equal(target, SellaNex.Sfpointerpar(3, "F", kinds, values, 2, out ierr));
                Assert.Equal(0, ierr);

                // Sferror records its code, 42, as the last error and keeps its message, which
                // Errortext returns for that code.
                SellaNex.Sferror("F", 1, "draught out of range", 42);
                Assert.Equal(42, SellaNex.Lasterror(0));
                SellaNex.Errortext(42, out string message, "");
                Assert.Equal("draught out of range", message);
            });
        }

        [Fact]
        public void ExpressionsGiveTheirTypeAndValue()
        {
            Session.Run(() =>
            {
                // Expr reports type 1 for a number and 2 for a text, together with the value as
                // text. A bare variable name evaluates to that variable's value.
                SellaNex.Expr("12.5", out int type, out string value);
                Assert.Equal((1, "12.5"), (type, value));

                SellaNex.Asgnvar("DRAUGHT", 6.25);
                SellaNex.Expr("DRAUGHT", out type, out value);
                Assert.Equal((1, "6.25"), (type, value));
                SellaNex.Asgsvar("HOLD", "CARGO");
                SellaNex.Expr("HOLD", out type, out value);
                Assert.Equal((2, "CARGO"), (type, value));
            });
        }

        [Fact]
        public void DatesSplitJoinAndFormat()
        {
            Session.Run(() =>
            {
                // Date returns Unix seconds. The 5-second window absorbs the time that passes
                // between the two clock reads.
                long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                Assert.InRange(SellaNex.Date(), now - 5, now + 5);

                // Idate joins a day given as YYYYMMDD and a time given as HHMMSS into Unix seconds
                // read as UTC, and Dattim splits them back. Fdate and Ftime format the same value
                // with their own patterns, where MM means month in Fdate and minutes in Ftime.
                long date = SellaNex.Idate(20270105, 134502);
                Assert.Equal(new DateTimeOffset(2027, 1, 5, 13, 45, 2, TimeSpan.Zero).ToUnixTimeSeconds(), date);
                SellaNex.Dattim(date, out int day, out int time);
                Assert.Equal((20270105, 134502), (day, time));
                SellaNex.Fdate(date, "DD.MM.YYYY", out string formatted);
                Assert.Equal("05.01.2027", formatted);
                SellaNex.Ftime(date, "HH:MM:SS", out formatted);
                Assert.Equal("13:45:02", formatted);
            });
        }

        [Fact]
        public void ErrorsAreKeptAndExplained()
        {
            Session.Run(() =>
            {
                // A missing name reads as 0.0 rather than throwing. The failure shows only through
                // Lasterror, and Errortext explains its code 2 as not found.
                Assert.Equal(0.0, SellaNex.Getnvar("SHIP.NOTHING"));

                int code = SellaNex.Lasterror(0);
                SellaNex.Errortext(code, out string text, "");
                Assert.Equal((2, "not found"), (code, text));
            });
        }

        [Fact]
        public void FramesConvertWithTheSystemsSpacing()
        {
            Session.Run(() =>
            {
                // FRSYS holds the frame spacing 0.6. Fr turns 3.0 into 3.0 / 0.6 = 5.0, and Xfr
                // turns 5.0 back into 5.0 * 0.6 = 3.0. Both results are compared to 9 decimal
                // places to absorb rounding.
                SellaNex.Asgnvar("FRSYS", 0.6);

                Assert.Equal(5.0, SellaNex.Fr(3.0, "FRSYS"), 9);
                Assert.Equal(3.0, SellaNex.Xfr(5.0, "FRSYS"), 9);
            });
        }

        [Fact]
        public void ProjectsOpenAndCatalogsListByPrefix()
        {
            Session.Run(() =>
            {
                // Openproject stores the version under project.VERSION and reports success as ierr
                // 0.
                SellaNex.Openproject("SHIP1", "A", "", out int ierr);
                Assert.Equal(0, ierr);
                SellaNex.Getsvar("SHIP1.VERSION", out string version);
                Assert.Equal("A", version);

                SellaNex.Asgnvar("SHIP2.LENGTH", 99);
                IntPtr list = SellaNex.Createarr(IntPtr.Zero, 0, 3);
                // Catalog with the prefix SHIP1. lists only that project's two names, VERSION and
                // OPT, which only Openproject has set. SHIP2.LENGTH is left out.
                SellaNex.Catalog(0, "SHIP1.", null, null, list, IntPtr.Zero, IntPtr.Zero, "");
                Assert.Equal(2, SellaNex.Arrsize(list));
                Assert.Equal(1, SellaNex.Locate(list, "SHIP1.VERSION", 1, ""));
                Assert.Equal(2, SellaNex.Locate(list, "SHIP1.OPT", 1, ""));
            });
        }

        [Fact]
        public void OutputRoutingIsStoredForItsReceiver()
        {
            Session.Run(() =>
            {
                // Each routing call stores its arguments as variables of its receiver. Listcontrol
                // keys the destination by class number, so class 2 lands in SCREEN.DEST2, and
                // Endcatch stores its class under the fixed name ENDCATCH.
                SellaNex.Listcontrol(2, "SCREEN", "report.lst");
                SellaNex.Catchoutput(3, "CATCHER", "");
                SellaNex.Endcatch(3, "");
                SellaNex.Errorcontrol("STOP");

                SellaNex.Getsvar("SCREEN.DEST2", out string dest);
                Assert.Equal("report.lst", dest);
                Assert.Equal(2.0, SellaNex.Getnvar("SCREEN.LISTCLASS"));
                Assert.Equal(3.0, SellaNex.Getnvar("CATCHER.LISTCLASS"));
                Assert.Equal(3.0, SellaNex.Getnvar("ENDCATCH.LISTCLASS"));
                SellaNex.Getsvar("ERRORCONTROL.OPT", out string opt);
                Assert.Equal("STOP", opt);
            });
        }

        [Fact]
        public void NamesThatAreMissingOrEmptyFail()
        {
            Session.Run(() =>
            {
                // Lasterror reads 2 after a name that does not exist and 3 after an empty name.
                // Openproject reports the same code 3 through ierr, and Expr on a missing name
                // gives type 0.
                SellaNex.Getsvar("NO.SUCH", out _);
                Assert.Equal(2, SellaNex.Lasterror(0));
                SellaNex.Asgnvar("", 1);
                Assert.Equal(3, SellaNex.Lasterror(0));
                SellaNex.Openproject("", "A", "", out int ierr);
                Assert.Equal(3, ierr);
                SellaNex.Expr("NO.SUCH", out int type, out _);
                Assert.Equal((0, 2), (type, SellaNex.Lasterror(0)));
            });
        }

        [Fact]
        public void ParametersOfAnotherKindAreRefused()
        {
            Session.Run(() =>
            {
                // Only parameters 1 and 2 have declared kinds, text and pointer. Each request
                // below therefore fails with ierr 3: a number asked from a text slot, a pointer
                // whose array has type 1 where type 2 is required, and a position past the end of
                // kinds.
                IntPtr kinds = SellaNex.Createarr(IntPtr.Zero, 0, 1);
                SellaNex.Asgiarr(kinds, new[] { 2, 3 }, 1, 2);
                IntPtr values = SellaNex.Createarr(IntPtr.Zero, 0, 4);
                SellaNex.Asgstrpar(1, "PORT", values);
                SellaNex.Asgpntpar(2, kinds, values);

                SellaNex.Sfnumpar(1, "F", kinds, values, out int ierr);
                Assert.Equal(3, ierr);
                SellaNex.Sfpointerpar(2, "F", kinds, values, 2, out ierr);
                Assert.Equal(3, ierr);
                SellaNex.Sfstrpar(3, "F", kinds, values, out _, out ierr);
                Assert.Equal(3, ierr);
            });
        }

        [Fact]
        public void ANullTextReachesTheEngineAsNull()
        {
            Session.Run(() =>
            {
                // An empty string and null stay distinct in the engine, so Locate finds null at
                // index 2 and the empty text at index 1.
                IntPtr texts = SellaNex.Createarr(IntPtr.Zero, 0, 3);
                SellaNex.Asgsarrv(texts, 1, "");
                SellaNex.Asgsarrv(texts, 2, null);

                Assert.Equal(2, SellaNex.Locate(texts, null, 1, ""));
                Assert.Equal(1, SellaNex.Locate(texts, "", 1, ""));
            });
        }
    }
}
