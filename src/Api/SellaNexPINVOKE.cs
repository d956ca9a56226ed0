/*
 * Declares the native SellaNex routines that the managed wrapper calls, one static extern per
 * routine, with no managed logic of its own. The runtime resolves each declaration the first time
 * it is called. A missing library therefore shows up as DllNotFoundException, and a missing
 * routine as EntryPointNotFoundException, at that call rather than at startup. Handles come back
 * from the engine as IntPtr values, which later declarations take again as nPointer, nDescr,
 * nList, nTdescr and similar arguments, so callers thread them from one call into the next. Scalar
 * results travel as return values or through out parameters, which the marshaller passes as
 * pointers to the caller's variables.
 */
namespace Soldemex.Api {
    using System;

    /// <summary>
    /// The native entry points of the Soldemex engine (libSellaNex), one for each call the wrapper
    /// makes. Texts travel as zero-terminated UTF-8 byte arrays, which the marshaller pins, so the
    /// engine writes output buffers in place.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static class SellaNexPINVOKE {
    /// <summary>
    /// Takes a handle, an int position and a second pointer-sized value, all by value. Nothing is
    /// written back into managed memory, and the void return gives the caller no status from this
    /// call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgiarrv(IntPtr nPointer, int nIndex, IntPtr nIvalue);

    /// <summary>
    /// Only the address of pnIarr's first element reaches the engine. The marshaller never compares
    /// nStind or nN with pnIarr.Length, so the caller must keep them consistent with the array it
    /// passes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgiarr(IntPtr nPointer, IntPtr[] pnIarr, int nStind, int nN);

    /// <summary>
    /// The handle is passed through unchanged. No managed check stands in front of any of these
    /// declarations, so IntPtr.Zero or a stale handle reaches the engine as it is.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Arrsize(IntPtr nPointer);

    /// <summary>
    /// Its nPardes argument has the same type and name as in Asgpntpar, Asgstrpar, the four Execute
    /// routines and Runmacro. In those routines it sits next to a count nNpar.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgnumpar(int nInd, double fValue, IntPtr nPardes);

    /// <summary>
    /// The name must end in a zero byte. Without one, the engine keeps reading past the end of the
    /// pinned array until it happens to meet a zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgnvar(byte[] szName, double fValue);

    /// <summary>
    /// Same shape as Asgnumpar, except that the second argument is an IntPtr handle instead of a
    /// double.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgpntpar(int nInd, IntPtr nPointer, IntPtr nPardes);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgpvar(byte[] szName, IntPtr nPvalue);

    /// <summary>
    /// pfRarr is pinned only for the length of this call. The engine must not keep its address
    /// afterwards, because the garbage collector is free to move the array once the call returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgrarr(IntPtr nPointer, double[] pfRarr, int nStind, int nN);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgrarrv(IntPtr nPointer, int nIndex, double fRvalue);

    /// <summary>
    /// Like Asgrarrv, but the value goes in as a text array rather than a double, so it needs its
    /// own terminating zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgsarrv(IntPtr nPointer, int nIndex, byte[] szSvalue);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgstrpar(int nInd, byte[] szValue, IntPtr nPardes);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Asgsvar(byte[] szName, byte[] szSvalue);

    /// <summary>
    /// Takes an int, four texts and three handles that the caller supplies. There is no return
    /// value and no out parameter, so anything it produces can reach managed code only through
    /// those handles or the pinned arrays.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Catalog(int nUnit, byte[] szPrefix, byte[] szVersion, byte[] szFilter, IntPtr nList, IntPtr nNotes, IntPtr nDates, byte[] szOpt);

    /// <summary>
    /// nListclass comes first here, as it does in Endcatch and Listcontrol. The same int can be
    /// handed to all three.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Catchoutput(int nListclass, byte[] szReceiver, byte[] szOpt);

    /// <summary>
    /// EntryPoint binds the native export named Close to the managed name CloseInternal. The export
    /// is looked up by that exact name, so renaming this method does not change which routine runs.
    /// Program.Main turns the status it gets back from SellaNex.Close into its exit code.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex", EntryPoint = "Close")]
    public static extern void CloseInternal(byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Returns a double and writes status separately into pnIerr. The status is not folded into the
    /// return value, so a caller has to read both.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Cpgvol(byte[] szName, byte[] szDevice, double fVol, double fTrim, double fHeel, byte[] szRed, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Cpvarred(byte[] szName, double fFill);

    /// <summary>
    /// Same parameter list as Cpgvol, with fGauge where Cpgvol has fVol. The return value and the
    /// pnIerr status work the same way.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Cpvolg(byte[] szName, byte[] szDevice, double fGauge, double fTrim, double fHeel, byte[] szRed, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Returns a plain IntPtr rather than a SafeHandle. Nothing on the managed side releases what
    /// it refers to, and the finaliser never sees it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Createarr(IntPtr nDescr, int nRecnr, int nType);

    /// <summary>
    /// Takes no arguments and returns a long. Dattim, Fdate, Ftime and Idate take or return the
    /// same long type, as does Gmdate.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern long Date();

    /// <summary>
    /// The two out ints are written through pointers to the caller's variables. They are the same
    /// pair of types that Idate takes back as inputs.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Dattim(long nDate, out int pnIdate, out int pnItime);

    /// <summary>
    /// The handle is passed by value, so the caller's IntPtr still holds the same number after the
    /// call. Clearing or discarding it is up to the caller.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Deletedescr(IntPtr nPointer);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Deleterecord(IntPtr nPointer);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Endcatch(int nListclass, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Errorcontrol(byte[] szOpt);

    /// <summary>
    /// pszText has no length beside it. Its capacity is whatever array the caller allocates, and
    /// the engine is given no way to learn that size.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Errortext(int nErrornr, byte[] pszText, byte[] szOpt);

    /// <summary>
    /// Execute, Executep, Executer and Executes share the same three leading arguments. They differ
    /// only in how the result comes back: nothing, an IntPtr, a double, or bytes left in the pinned
    /// pszValue array.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Execute(byte[] szFunc, int nNpar, IntPtr nPardes);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Executep(byte[] szFunc, int nNpar, IntPtr nPardes);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Executer(byte[] szFunc, int nNpar, IntPtr nPardes);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Executes(byte[] szFunc, int nNpar, IntPtr nPardes, byte[] pszValue);

    /// <summary>
    /// pnType is written through an out pointer in the same call that may fill pszValue. Both are
    /// available together when the call returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Expr(byte[] szExpr, out int pnType, byte[] pszValue);

    /// <summary>
    /// szForm goes in and pszFdate comes back. Ftime has the identical shape, so the same
    /// buffer-sizing rule applies to both.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Fdate(long nDate, byte[] szForm, byte[] pszFdate);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Fr(double fCoord, byte[] szSystem);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ftime(long nDate, byte[] szForm, byte[] pszFtime);

    /// <summary>
    /// Returns an int computed from a name and an option text. No separate status parameter exists.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Getdescription(byte[] szName, byte[] szOpt);

    /// <summary>
    /// Both nN and nNmax are plain ints that the marshaller never checks against pnIarr.Length.
    /// Asgiarr has only nN.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Getiarr(IntPtr nPointer, IntPtr[] pnIarr, int nStind, int nN, int nNmax);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Getiarrv(IntPtr nPointer, int nIndex);

    /// <summary>
    /// Returns a bare double and has no status parameter. Program.Main catches
    /// InvalidOperationException around SellaNex.Getnvar when no session is open; that exception
    /// type does not come from this declaration, whose only way back is the double.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Getnvar(byte[] szName);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Getpvar(byte[] szName);

    /// <summary>
    /// Takes a handle and a text id and returns another IntPtr. The result can then be used
    /// wherever these declarations accept a handle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Getquantity(IntPtr nPointer, byte[] szQid);

    /// <summary>
    /// The double counterpart of Getiarr. It has the same nStind, nN and nNmax ints and the same
    /// lack of any length check on the pinned array.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Getrarr(IntPtr nPointer, double[] pfRarr, int nStind, int nN, int nNmax);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Getrarrv(IntPtr nPointer, int nIndex);

    /// <summary>
    /// Takes its position as the double fRindex, where Getrarrv takes the int nIndex.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Getrarrvi(IntPtr nPointer, double fRindex);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Getrecord(IntPtr nPointer, int nRecnr);

    /// <summary>
    /// pszValue is pinned, so whatever the engine writes into it is visible in the caller's array
    /// after the call. The array must be allocated before the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Getsarrv(IntPtr nPointer, int nIndex, byte[] pszValue);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Getsvar(byte[] szName, byte[] pszValue);

    /// <summary>
    /// Writes five values through out pointers: four doubles and the status pnIerr. The caller
    /// receives all of them from this one call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmareadata(byte[] szName, out double pfArea, out double pfCgx, out double pfCgy, out double pfCgz, out int pnIerr);

    /// <summary>
    /// pfBox has no length parameter. The number of slots the engine fills is fixed on the native
    /// side, and the caller has to allocate at least that many.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmbbox(byte[] szName, double[] pfBox, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmboundary(byte[] szName, int nBnr, byte[] szRname, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmbranches(byte[] szName, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmcalcsect(byte[] szName, byte[] szRname, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmclear(byte[] szOpt);

    /// <summary>
    /// Takes the same IntPtr array pnLw as Gmopen, Gmitem and Gmdata. Passing the same array object
    /// lets whatever the engine leaves in it carry over between those calls.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmclose(IntPtr[] pnLw);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmconnections(byte[] szName, byte[] szSet, IntPtr nList, IntPtr nSpec, int nBnr, IntPtr nWork, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmconnline(byte[] szName, byte[] szNname, byte[] szRname, IntPtr nWork, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmconntype(byte[] szName, byte[] szNname, out int pnSide, out int pnBnr, IntPtr nWork, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// pfK travels with its count nNk. pfD comes back with pnNd written through an out pointer and
    /// the bound nNdmax beside it. Only pnNd and the pinned array contents change on the managed
    /// side.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmcurvedata(byte[] szName, int nBranch, byte[] szSel, double[] pfK, int nNk, double[] pfD, out int pnNd, int nNdmax, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmcurvedir(byte[] szName, double fPp, double[] pfVn, out int pnIerr);

    /// <summary>
    /// pfRt is paired with nMr, and pnNr is written back. nSel and nOpt are plain ints passed by
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmdata(IntPtr[] pnLw, double[] pfRt, int nMr, out int pnNr, int nSel, int nOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern long Gmdate(byte[] szName, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Three coordinate arrays share the single int nNmax, and pnNp is written back. Each of pfX,
    /// pfY and pfZ therefore has to be allocated to the same size.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmgetcurve(byte[] szName, int nBranch, double[] pfX, double[] pfY, double[] pfZ, out int pnNp, int nNmax, out int pnIerr);

    /// <summary>
    /// Unlike most Gm routines it takes no name and has no pnIerr. pnHcode is its only scalar
    /// output besides the point count pnNp.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmgetfacet(double[] pfX, double[] pfY, double[] pfZ, out int pnNp, int nNmax, double[] pfVn, out int pnHcode);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmgetfacsurf(byte[] szName, byte[] szRname, double fTol, double fPtol, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmgetpcurve(byte[] szName, int nBranch, double[] pfU, double[] pfV, out int pnNp, out int pnAxis, out double pfQ, int nNmax, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmgetplane(byte[] szName, out int pnPlane, double[] pfVn, out double pfQ, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmgetpoint(byte[] szName, double[] pfX, double[] pfY, double[] pfZ, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmgsection(byte[] szName, double[] pfVn, double fD, byte[] szRname, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Five arrays share one nNmax, and the count comes back as the int return value, while pnIerr
    /// carries status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmibc(byte[] szName1, byte[] szName2, double[] pfX, double[] pfY, double[] pfZ, double[] pfPp1, double[] pfPp2, int nNmax, double fTol, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gminitfacets(byte[] szName, double fPtol, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// pnIt is an IntPtr passed by value, not an out parameter. Any result for the caller comes
    /// back through pfRt, the pinned pnLw or pnIerr.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmitem(IntPtr[] pnLw, int nItem, IntPtr pnIt, double[] pfRt, out int pnIerr);

    /// <summary>
    /// Gmopen, Gmitem, Gmdata and Gmclose all take pnLw. Each call pins the array only while that
    /// call runs, so the engine cannot rely on its address staying put in between.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmopen(byte[] szName, IntPtr nGmopt, IntPtr[] pnLw, out int pnType, out int pnNitem);

    /// <summary>
    /// pnGmopt is passed by ref. The engine receives the address of the caller's IntPtr, so it can
    /// both read the value already there and replace it; Gmopen then takes an IntPtr of this kind
    /// as nGmopt.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmopt(byte[] szId, int nNid, double[] pfR, int nNr, byte[] szS, int nNs, ref IntPtr pnGmopt, int nMode);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmornt(byte[] szName, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmownersurface(byte[] szName, byte[] pszOwner, out int pnTransf, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// The int return comes alongside four pinned output arrays and pnIerr. A non-zero pnIerr is
    /// the only explicit status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmpointoncurve(byte[] szName, int nAxis, double fCoord, int nNr, double[] pfX, double[] pfY, double[] pfZ, double[] pfPp, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmreadcurve(byte[] szName, byte[] szOpt, out int pnState);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmscurve(byte[] szSname, byte[] szCname, byte[] szRname, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmsection(byte[] szName, int nAxis, double fCoord, byte[] szRname, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// pfU, pfV and pfH share nNmax, and the int return comes back with status in pnIerr, the same
    /// pattern as Gmibc.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Gmtocircles(byte[] szName, int nBnr, double[] pfU, double[] pfV, double[] pfH, int nNmax, double fTol, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// A double goes in and a double comes back. There is no status channel.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Gmtol(double fTol);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmtype(byte[] szName, byte[] szOpt, byte[] pszGtype);

    /// <summary>
    /// Same five out parameters as Gmareadata, with pfVol in place of pfArea.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmvoldata(byte[] szName, out double pfVol, out double pfCgx, out double pfCgy, out double pfCgz, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmwhatcomp(byte[] szCollection, double fX, double fY, double fZ, byte[] pszName, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Its two int arguments have the same types and order as the two out ints Dattim writes. It
    /// returns the long type that Date, Fdate and Ftime use.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern long Idate(int nIdate, int nItime);

    /// <summary>
    /// Takes an int selector and returns an int. Nothing else is read or written on the managed
    /// side.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Lasterror(int nSel);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Ldcaldam(byte[] szDam);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldcatdam(IntPtr nList);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldcontour(byte[] szPlan, byte[] szName, IntPtr nCurve, out int pnProj, out int pnNb, byte[] szOpt);

    /// <summary>
    /// Ldcritqnt, Lddamqnt, Ldgetarg and Ldrecord return a raw IntPtr computed from text arguments
    /// alone. None of them offers a status output.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Ldcritqnt(byte[] szQnt, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Lddamqnt(byte[] szDam, byte[] szQnt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldexport(byte[] szFile, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldget(byte[] szName, byte[] szOpt, int nIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Ldgetarg(byte[] szArg);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldgete(byte[] szName, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldimport(byte[] szFile, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldload(byte[] szName, byte[] szLoad, double fAmount, double fDens, byte[] szType, double fCap, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Returns both a text, in the pinned pszSvalue, and a double, through pfRvalue, with status in
    /// pnIerr. Stqnt has the same three outputs.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldlqnt(byte[] szName, byte[] szQnt, byte[] pszSvalue, out double pfRvalue, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldmass(byte[] szName, byte[] szLoad, double fMass, double fX, double fY, double fZ, double fXmin, double fXmax, byte[] szDes, byte[] szOpt, int nIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldnew(byte[] szName, byte[] szOpt);

    /// <summary>
    /// Returns an IntPtr and also writes pnIerr. The handle and the status arrive together from one
    /// call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Ldopqnt(byte[] szQnt, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldots(byte[] szName, byte[] szState, double fVlmax, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldperm(byte[] szName, double fPerm, byte[] szOpt);

    /// <summary>
    /// Ldqnt and Ldsqnt share the same signature: two texts in, a double back, and status in
    /// pnIerr.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Ldqnt(byte[] szQnt, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Ldrecord(byte[] szQnt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldsetarg(byte[] szArg, byte[] szValue, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Ldsqnt(byte[] szQnt, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Writes two IntPtr values through out pointers, plus status. Ldstqnt has the same parameter
    /// list.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldsqntx(byte[] szQnt, out IntPtr pnArec, out IntPtr pnFrec, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Ldstqnt(byte[] szQnt, out IntPtr pnArec, out IntPtr pnFrec, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Ldvcorrf(byte[] szTable, double fDens, double fTemp, double fAlfa, byte[] szOpt);

    /// <summary>
    /// Three arguments, all passed by value, and no return value. The destination texts must carry
    /// their terminating zero like every other text here.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Listcontrol(int nListclass, byte[] szDest1, byte[] szDest2);

    /// <summary>
    /// Takes a handle, a text, a start index nStind and options, and returns an int. The handle is
    /// not checked on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Locate(IntPtr nPointer, byte[] szString, int nStind, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Locatereal(IntPtr nPointer, double fValue, double fTol, int nInd);

    /// <summary>
    /// EntryPoint binds the native export named Open to the managed name OpenInternal. Program.Main
    /// passes its user, folder and licence as the second to fourth texts of SellaNex.Open, the
    /// places szUserid, szDir and szLicense hold here, and prints the run id and status that come
    /// back. pszRunidt must be allocated before the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex", EntryPoint = "Open")]
    public static extern void OpenInternal(byte[] szOpt, byte[] szUserid, byte[] szDir, byte[] szLicense, byte[] szSysdb, byte[] szNapadb, byte[] szIof, byte[] pszRunidt, out int pnIerr);

    /// <summary>
    /// Three texts go in and only pnIerr comes back. No handle is returned.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Openproject(byte[] szProject, byte[] szVersion, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Order(IntPtr nPointer, IntPtr nOrder, byte[] szOpt);

    /// <summary>
    /// Ptype and Recordnr each turn a single handle into an int, with no status parameter.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Ptype(IntPtr nPointer);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Recordnr(IntPtr nPointer);

    /// <summary>
    /// Pairs nNpar with nPardes as the Execute routines do. Unlike those routines, it adds an
    /// option text and a pnIerr status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Runmacro(byte[] szMacro, int nNpar, IntPtr nPardes, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Setarrsize(IntPtr nPointer, int nSize);

    /// <summary>
    /// Every argument is passed by value and the return is void. Nothing comes back to managed code
    /// from this call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Sferror(byte[] szId, int nInd, byte[] szText, int nErrnr);

    /// <summary>
    /// Sfnumpar, Sfpointerpar and Sfstrpar start with the same int nInd, the text szId and the
    /// handle nTyprec. They differ in what follows and in how the value comes back: a double, an
    /// IntPtr or the pinned pszStr.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Sfnumpar(int nInd, byte[] szId, IntPtr nTyprec, IntPtr nNumrec, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Sfpointerpar(int nInd, byte[] szId, IntPtr nTyprec, IntPtr nNumrec, int nTypexp, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Sfstrpar(int nInd, byte[] szId, IntPtr nTyprec, IntPtr nStrec, byte[] pszStr, out int pnIerr);

    /// <summary>
    /// The sixteen routines from Shnclose to Shnwpnum each return an int, take szOpt as their last
    /// argument and have no pnIerr parameter.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnclose(byte[] szOpt);

    /// <summary>
    /// Three input texts surround two pinned output buffers, pszCvc and pszCpscu. Both must be
    /// allocated by the caller before the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shngetvc(byte[] szCitim, byte[] szClat, byte[] szClon, byte[] pszCvc, byte[] pszCpscu, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shngetvoydata(byte[] szQuantity, byte[] pszValue, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shngetwpdata(int nWp, byte[] szQuantity, byte[] pszValue, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shninfovc(byte[] pszInfo, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shninfowe(byte[] szCitim, byte[] pszInfo, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shninit(int nWps, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnloadvc(byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnloadwe(byte[] szOpt);

    /// <summary>
    /// Five ints are passed by value ahead of the option text. No output other than the returned
    /// int exists.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnoptimize(int nArday, int nArtime, int nFrwp, int nTowp, int nPpoints, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnroptind(int nLine, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnsetnasa(int nIzone, byte[] szValue, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnsetvoydata(byte[] szQuantity, byte[] szValue, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnsetwpdata(int nWp, byte[] szQuantity, byte[] szValue, byte[] szOpt);

    /// <summary>
    /// The engine writes an IntPtr and the int pnRsiz through out pointers. To the marshaller the
    /// IntPtr is raw unmanaged memory: reading behind it needs Marshal calls, and its lifetime is
    /// outside the garbage collector's control.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnwelist(byte[] szCitim, out IntPtr pnRlist, out int pnRsiz, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Shnwpnum(byte[] szOpt);

    /// <summary>
    /// Shnw_colormapdata_settings, Shnw_leveldata_settings and Shnw_settings are the only routines
    /// here that return an IntPtr without taking any argument.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Shnw_colormapdata_settings();

    /// <summary>
    /// Takes three IntPtr handles and returns nothing. Handles from the three argument-less Shnw_
    /// routines have the same type.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Shnw_draw(IntPtr nGen, IntPtr nLevels, IntPtr nColormap);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Shnw_leveldata_settings();

    /// <summary>
    /// Takes a handle and two texts. Shnw_set_indexed_data has the same arguments with an int index
    /// added after the handle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Shnw_set(IntPtr nDesc, byte[] szName, byte[] szValue);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Shnw_settings();

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Shnw_set_indexed_data(IntPtr nDesc, int nIndex, byte[] szName, byte[] szValue);

    /// <summary>
    /// A handle goes in and the text comes back in the pinned pszSpntr. That array must be sized by
    /// the caller.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Spointer(IntPtr nPointer, byte[] pszSpntr);

    /// <summary>
    /// Stbbox, Stgetlimits and Stsetlimits all pass a pfLimits double array with no length beside
    /// it. Stbbox and Stgetlimits add a status out parameter; Stsetlimits has none.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stbbox(byte[] szObject, double[] pfLimits, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stgeometry(byte[] szObject, byte[] szRname, int nAxis, double fQ, byte[] szType, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stgetlimits(double[] pfLimits, out int pnStatus);

    /// <summary>
    /// Stiffenerqnt, Stmainqnt and Stopeningqnt share this exact parameter list. Each takes two
    /// handles and writes a third IntPtr through pnResult.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stiffenerqnt(IntPtr nList, byte[] szQnt, byte[] szQual, IntPtr nResults, out IntPtr pnResult, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stmainqnt(IntPtr nList, byte[] szQnt, byte[] szQual, IntPtr nResults, out IntPtr pnResult, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stopeningqnt(IntPtr nList, byte[] szQnt, byte[] szQual, IntPtr nResults, out IntPtr pnResult, byte[] szOpt);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stqnt(byte[] szId, byte[] szQnt, byte[] szQual, byte[] pszSvalue, out double pfRvalue, out int pnIerr);

    /// <summary>
    /// Returns an int and also writes pnIerr. It takes the handle nList by value, alongside four
    /// texts and options.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Stselect(byte[] szSource, byte[] szMcrit, byte[] szScrit, byte[] szType, IntPtr nList, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stselectmodel(byte[] szName, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stsetblock(byte[] szName, double fMarg);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stsetlimits(double[] pfLimits);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stshape(byte[] szShape, byte[] szRname, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// szSel goes in and the engine may fill the pinned pszName. No status comes back.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Stsource(byte[] szSel, byte[] pszName);

    /// <summary>
    /// Tabattrr returns a double, while Tabattrs writes text into pszValue. Otherwise their
    /// arguments match, with status in pnIerr for both.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Tabattrr(byte[] szTable, byte[] szColumn, byte[] szKey, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Tabattrs(byte[] szTable, byte[] szColumn, byte[] szKey, byte[] pszValue, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Tabclear(byte[] szOpt);

    /// <summary>
    /// Returns an IntPtr from two texts with no status. Tabcolumns returns an int from the table
    /// text alone.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern IntPtr Tabcolumn(byte[] szTable, byte[] szColumn);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Tabcolumns(byte[] szTable);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Tabget(byte[] szTable, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Tablechanged(byte[] szTable, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Tabparts(byte[] szTable, IntPtr nList, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topadd(byte[] szName, byte[] szFname, IntPtr nTdescr, double fTol, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Three coordinate arrays are passed with the single count nNp. Each of pfXp, pfYp and pfZp
    /// needs at least that many elements, since the marshaller passes only their addresses.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topaddp(IntPtr nTdescr, byte[] szName, double[] pfXp, double[] pfYp, double[] pfZp, int nNp, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Takes two handles and writes four doubles and a status through out pointers.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Toparea(IntPtr nTdescr, IntPtr nSlist, out double pfArea, out double pfCgx, out double pfCgy, out double pfCgz, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topbbox(IntPtr nTdescr, IntPtr nSlist, int nInd, double[] pfLimits, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topconnected(IntPtr nTdescr, IntPtr nSlist, int nInd, byte[] szFilter, IntPtr nSlistr, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// One of the few Top routines without a nTdescr argument. It takes only the handle nSlist and
    /// an int selector.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topcount(IntPtr nSlist, int nSel);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topcurve(IntPtr nTdescr, IntPtr nSlist, int nInd, byte[] szRname, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Returns an int and also writes an IntPtr through pnList. The caller receives a handle and a
    /// number from one call, plus pnIerr.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topelements(IntPtr nTdescr, byte[] szIfilter, byte[] szEfilter, IntPtr nEdescr, out IntPtr pnList, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topfeatures(IntPtr nTdescr, IntPtr nSlist, int nInd, byte[] szFilter, IntPtr nFlist, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topfindelement(IntPtr nTdescr, IntPtr nEdescr, int nOrnt, double fX, double fY, double fZ, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Takes the handle nCurve and the doubles fK1 and fK2 by value. Topsegpar writes an IntPtr
    /// pnCurve and fills the arrays pfK1 and pfK2 under the same names.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topfindsegment(IntPtr nTdescr, IntPtr nCurve, double fK1, double fK2, byte[] szFilter, IntPtr nSlist, IntPtr nSlistr, out int pnIndr, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topfromst(byte[] szName, byte[] szType, IntPtr nList, IntPtr nTdescr, double fTol, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topfromsti(byte[] szName, byte[] szNname, byte[] szType, byte[] szFilter, IntPtr nTdescr, double fTol, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topglobal(IntPtr nGdescr, IntPtr nTdescr, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topglobalnodes(IntPtr nTdescr, IntPtr nSlist, int nInd, IntPtr nNlist, IntPtr nPlist, IntPtr nTlist, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topinclelement(IntPtr nTd, IntPtr nEd, IntPtr nSlist, int nInd, IntPtr nElist, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topinit(byte[] szName, IntPtr nNset, IntPtr nTdescr, double fTol, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Toplengths(IntPtr nTdescr, IntPtr nSlist, IntPtr nLrec, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// Writes two ints through out pointers, pnElnr and pnSegnr, and has no pnIerr parameter.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topneighbor(IntPtr nTd, IntPtr nEd, IntPtr nSlist, int nInd, out int pnElnr, out int pnSegnr, byte[] szOpt);

    /// <summary>
    /// Topnode and Topnormal fill three pinned double arrays each. Neither passes a length, so the
    /// caller sizes them.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topnode(IntPtr nTdescr, IntPtr nSlist, int nInd, double[] pfX, double[] pfY, double[] pfZ, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topnormal(IntPtr nTdescr, IntPtr nSlist, double[] pfVx, double[] pfVy, double[] pfVz, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topobjects(IntPtr nTdescr, byte[] szFilter, IntPtr nList, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topsection(IntPtr nTd, IntPtr nSlist, int nAxis, double fCoord, byte[] szRname, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// pnCurve is written through an out pointer, while pfK1 and pfK2 are arrays rather than out
    /// doubles. The caller allocates them before the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topsegpar(IntPtr nTdescr, IntPtr nSlist, int nInd, out IntPtr pnCurve, double[] pfK1, double[] pfK2, byte[] szOpt);

    /// <summary>
    /// Takes two handles, a selector text and an int, and returns an int. Neither status nor
    /// options are passed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topsegpart(IntPtr nSlist, IntPtr nSlist2, byte[] szSel, int nInd);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topselect(IntPtr nTdescr, byte[] szFilter, IntPtr nSlist, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Topselecte(IntPtr nTdescr, IntPtr nSlist, byte[] szFilter, IntPtr nSlistr, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topsides(IntPtr nTdescr, IntPtr nSlist, int nOrnt, IntPtr nSrec, byte[] szOpt, out int pnIerr);

    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Topsurface(IntPtr nTdescr, IntPtr nSlist, byte[] szRname, byte[] szOpt, out int pnIerr);

    /// <summary>
    /// A text, a double and a handle go in, and a double comes back. There is no status channel.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Toptol(byte[] szTyp, double fTol, IntPtr nTdescr);

    /// <summary>
    /// Returns an int for a name text, the only input.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern int Vartype(byte[] szName);

    /// <summary>
    /// Takes a double and a system text and returns a double, the same argument and return types as
    /// Fr.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern double Xfr(double fFrame, byte[] szSystem);

    /// <summary>
    /// Two pinned output buffers, pszLsc and pszUsc, sit between the input texts. Both must be
    /// allocated before the call, and status returns in pnIerr.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("SellaNex")]
    public static extern void Gmacomp(byte[] szSet, byte[] szSurface, byte[] pszLsc, byte[] pszUsc, double fTol, byte[] szOpt, out int pnIerr);
}
}
