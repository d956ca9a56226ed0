/*
 * Exposes a native engine as static C# methods that each convert arguments, call
 * SellaNexUtils.CheckThreadAccess and then forward to the matching SellaNexPINVOKE entry point.
 * Input strings become zero-terminated UTF-8 byte arrays. Output strings come back through
 * fixed-size byte buffers that are decoded up to the first zero byte in a finally block, so the
 * out parameter is assigned even when the call throws. Open and Close wrap OpenInternal and
 * CloseInternal to keep SellaNexUtils.IsSoldemexOpened in step with the status the engine reports,
 * and the static constructor hands Close to SellaNexUtils. Handles travel as IntPtr values and are
 * neither tracked nor released by this class.
 */
namespace Soldemex.Api {
    using System;

    /// <summary>
    /// A static class whose only field is the shared UTF-8 encoder; the open flag and the thread
    /// check live in SellaNexUtils, which is consulted before each native call.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static class SellaNex {
    /// <summary>
    /// Built with the parameterless UTF8Encoding constructor, so invalid byte sequences decode to
    /// U+FFFD instead of throwing, and GetBytes writes no byte order mark. One instance serves
    /// every string conversion in the class.
    /// </summary>
    internal readonly static System.Text.Encoding SWIG_UTF8ENCODING = new System.Text.UTF8Encoding();
    /// <summary>
    /// Runs once, before the first access to any member of SellaNex, so the Close registration is
    /// in place by the time any wrapper, Open included, has been entered.
    /// </summary>
    static SellaNex() {
      // Hands the Close method itself to SellaNexUtils, so a call made through CloseSoldemexMethod
      // takes the same path that clears IsSoldemexOpened on success, not the bare CloseInternal.
      Soldemex.Api.SellaNexUtils.CloseSoldemexMethod = Close;
    }


    /// <summary>
    /// Opens the engine session and keeps IsSoldemexOpened in step with the outcome. On return the
    /// flag is true only when OpenInternal completed and reported pnIerr equal to zero.
    /// </summary>
    public static void Open(
        string szOpt,
        string szUserid,
        string szDir,
        string szLicense,
        string szSysdb,
        string szNapadb,
        string szIof,
        out string pszRunidt,
        out int pnIerr) {
        // First set IsSoldemexOpened to true
        // To prevent the call to OpenInternal from throwing an exception
        Soldemex.Api.SellaNexUtils.IsSoldemexOpened = true;
        // The try covers both ways OpenInternal can fail: a nonzero pnIerr is handled inside it
        // and a thrown exception goes to the catch, so the flag set just above never stays true
        // after a failed open. On success both out values are the ones OpenInternal wrote, with
        // pszRunidt already decoded from its buffer.
        try
        {
            // Perform the call to OpenInternal
            Soldemex.Api.SellaNex.OpenInternal(szOpt, szUserid, szDir, szLicense, szSysdb, szNapadb, szIof, out pszRunidt, out pnIerr);

            // If the call failed, reset IsSoldemexOpened to false
            if (pnIerr != 0) 
                Soldemex.Api.SellaNexUtils.IsSoldemexOpened = false;
        }
        catch (Exception)
        {
            // Reset IsSoldemexOpened to false if the call failed
            Soldemex.Api.SellaNexUtils.IsSoldemexOpened = false;
            // Rethrow the exception
            throw;
        }
    }

    /// <summary>
    /// Clears IsSoldemexOpened only when CloseInternal reports pnIerr equal to zero. A nonzero code
    /// leaves the flag as it was, so a returned 3 leaves a true flag true, and if CloseInternal
    /// throws, the exception propagates with the flag untouched. Unlike Open, the flag is not
    /// changed before the call.
    /// </summary>
    public static void Close(
        string szOpt,
        out int pnIerr) {
        // Perform the call to CloseInternal
        Soldemex.Api.SellaNex.CloseInternal(szOpt, out pnIerr);

        // If the call succeeded, reset IsSoldemexOpened to false
        if (pnIerr == 0)
            Soldemex.Api.SellaNexUtils.IsSoldemexOpened = false;
    }
    /// <summary>
    /// The int is widened with new IntPtr(int), which cannot overflow and keeps the sign, so -1
    /// arrives as a pointer-sized -1; the native call is the same one the IntPtr overload makes.
    /// </summary>
    public static void Asgiarrv(IntPtr nPointer, int nIndex, int nIvalue) {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Asgiarrv(nPointer, nIndex, new IntPtr(nIvalue));
    }

    /// <summary>
    /// new IntPtr(long) throws OverflowException in a 32-bit process when the value lies outside
    /// the int range, for example 3000000000; in a 64-bit process every long fits. The throw comes
    /// after CheckThreadAccess and before the native call.
    /// </summary>
    public static void Asgiarrv(IntPtr nPointer, int nIndex, long nIvalue) {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Asgiarrv(nPointer, nIndex, new IntPtr(nIvalue));
    }

    /// <summary>
    /// Converts an int array into the IntPtr array the native Asgiarr takes, since that entry point
    /// works on pointer-sized elements. A null pnIarr throws NullReferenceException at the Length
    /// read, after CheckThreadAccess and before any native call.
    /// </summary>
    public static void Asgiarr(IntPtr nPointer, int[] pnIarr, int nStind, int nN) {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        // The copy spans all of pnIarr regardless of nStind and nN: with ten elements, nStind 3
        // and nN 2, all ten are converted and passed, and the native side receives the same nStind
        // and nN alongside them.
        IntPtr[] pnIarr_ = new IntPtr[pnIarr.Length];
        for (int pnIarr_i = 0; pnIarr_i < pnIarr.Length; pnIarr_i  ++) {
          unsafe {
            // Each element is widened by new IntPtr(int), so negative values keep their sign and
            // no overflow is possible.
            pnIarr_[pnIarr_i] = new IntPtr(pnIarr[pnIarr_i]);
          } 
        }
        // pnIarr_ is a fresh array, so any write the native side makes to its elements does not
        // reach the caller's pnIarr.
        Soldemex.Api.SellaNexPINVOKE.Asgiarr(nPointer, pnIarr_, nStind, nN);
    }

    /// <summary>
    /// Same copy as the int[] overload, but each element goes through new IntPtr(long), so in a
    /// 32-bit process an element beyond the int range throws OverflowException partway through the
    /// loop and the native call is never made.
    /// </summary>
    public static void Asgiarr(IntPtr nPointer, long[] pnIarr, int nStind, int nN) {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        IntPtr[] pnIarr_ = new IntPtr[pnIarr.Length];
        for (int pnIarr_i = 0; pnIarr_i < pnIarr.Length; pnIarr_i  ++) {
          unsafe {
            pnIarr_[pnIarr_i] = new IntPtr(pnIarr[pnIarr_i]);
          } 
        }
        Soldemex.Api.SellaNexPINVOKE.Asgiarr(nPointer, pnIarr_, nStind, nN);
    }

    /// <summary>
    /// Turns a managed string into a zero-terminated UTF-8 array for the native side, and null into
    /// null so an absent argument stays absent; every string input in this class passes through
    /// this overload.
    /// </summary>
    private static byte[] swigString2utf8bytes(string s) {
      byte[] bytes = null;
      if (s != null) {
        // The extra byte is the terminator: a new array is zero-filled and GetBytes fills only the
        // first GetByteCount bytes. For "abc" that gives 3 + 1 = 4 bytes ending in 0; for "é" it
        // gives 2 + 1 = 3, because that character takes two UTF-8 bytes.
        bytes = new byte[SWIG_UTF8ENCODING.GetByteCount(s)+1];
        // Encodes all s.Length chars from index 0, filling exactly GetByteCount(s) bytes and
        // leaving the last byte zero.
        SWIG_UTF8ENCODING.GetBytes(s, 0, s.Length, bytes, 0);
      }
      // A null input skips allocation and returns null, which is then passed on to the native call
      // as is.
      return bytes;
    }

    /// <summary>
    /// Same encoding, but the array is at least minBufferSize long: "ab" with minBufferSize 16
    /// gives 16 bytes, the first two holding the text and the rest zero, while minBufferSize 2
    /// gives max(3, 2) = 3 bytes.
    /// </summary>
    private static byte[] swigString2utf8bytes(string s, int minBufferSize) {
      byte[] bytes = null;
      if (s != null) {
        bytes = new byte[System.Math.Max(SWIG_UTF8ENCODING.GetByteCount(s)+1, minBufferSize)];
        SWIG_UTF8ENCODING.GetBytes(s, 0, s.Length, bytes, 0);
      }
      return bytes;
    }

    /// <summary>
    /// Decodes a buffer filled by the native side, reading up to the first zero byte; null gives
    /// null. Every out string in this class is produced here, inside a finally block.
    /// </summary>
    private static string swigUtf8bytes2string(byte[] bytes) {
      string s = null;
      if (bytes != null) {
        // A buffer holding 'O', 'K', 0 and then more zeros gives length 2 and the string "OK"; a
        // buffer nobody wrote to, all zeros, gives length 0 and an empty string.
        int length = Array.IndexOf(bytes, (byte)0);
        // No zero byte at all happens only when every byte is nonzero; then the full length is
        // decoded, for example all 32 bytes of a 32-byte buffer.
        if (length == -1) {
          length = bytes.Length;
        }
        // If the cut falls inside a multi-byte character, as it can when no terminator is found,
        // the partial sequence decodes to U+FFFD because this encoder does not throw on invalid
        // bytes.
        s = SWIG_UTF8ENCODING.GetString(bytes, 0, length);
      }
      return s;
    }
    
    /// <summary>
    /// Returns the native Arrsize result for the handle unchanged; the handle is not checked on the
    /// managed side.
    /// </summary>
    public static int Arrsize(IntPtr nPointer) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Arrsize(nPointer);
      return ret;
    }

    /// <summary>
    /// Passes the caller's IntPtr array straight through, unlike the int[] and long[] overloads
    /// above, so no conversion loop runs and no extra array is allocated.
    /// </summary>
    public static void Asgiarr(IntPtr nPointer, IntPtr[] pnIarr, int nStind, int nN) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgiarr(nPointer, pnIarr, nStind, nN);
    }

    /// <summary>
    /// nIvalue reaches the native Asgiarrv as given; the int and long overloads make this same
    /// native call after widening their value.
    /// </summary>
    public static void Asgiarrv(IntPtr nPointer, int nIndex, IntPtr nIvalue) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgiarrv(nPointer, nIndex, nIvalue);
    }

    /// <summary>
    /// nInd and nPardes go through unchanged; the same nInd and nPardes pair appears in Asgpntpar
    /// and Asgstrpar, which differ only in the assigned value's type: a double here, an IntPtr in
    /// Asgpntpar, a UTF-8 string in Asgstrpar.
    /// </summary>
    public static void Asgnumpar(int nInd, double fValue, IntPtr nPardes) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgnumpar(nInd, fValue, nPardes);
    }

    /// <summary>
    /// The name is encoded before the thread check, so a null name becomes a null array and is
    /// still passed on; the wrapper adds no validation. Asgpvar and Asgsvar follow the same order
    /// for IntPtr and string values.
    /// </summary>
    public static void Asgnvar(string szName, double fValue) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgnvar(szName_, fValue);
    }

    public static void Asgpntpar(int nInd, IntPtr nPointer, IntPtr nPardes) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgpntpar(nInd, nPointer, nPardes);
    }

    public static void Asgpvar(string szName, IntPtr nPvalue) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgpvar(szName_, nPvalue);
    }

    /// <summary>
    /// pfRarr goes to the native side as the caller's own double array, together with nStind and
    /// nN; nothing here compares them with pfRarr.Length.
    /// </summary>
    public static void Asgrarr(IntPtr nPointer, double[] pfRarr, int nStind, int nN) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgrarr(nPointer, pfRarr, nStind, nN);
    }

    public static void Asgrarrv(IntPtr nPointer, int nIndex, double fRvalue) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgrarrv(nPointer, nIndex, fRvalue);
    }

    /// <summary>
    /// The string value is encoded into a fresh zero-terminated array on each call, so the bytes
    /// the native side reads belong to this call alone.
    /// </summary>
    public static void Asgsarrv(IntPtr nPointer, int nIndex, string szSvalue) {
      byte[] szSvalue_ = swigString2utf8bytes(szSvalue);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgsarrv(nPointer, nIndex, szSvalue_);
    }

    public static void Asgstrpar(int nInd, string szValue, IntPtr nPardes) {
      byte[] szValue_ = swigString2utf8bytes(szValue);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgstrpar(nInd, szValue_, nPardes);
    }

    /// <summary>
    /// Both name and value are encoded before the thread check; a null value passes as a null array
    /// just as a null name does.
    /// </summary>
    public static void Asgsvar(string szName, string szSvalue) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szSvalue_ = swigString2utf8bytes(szSvalue);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Asgsvar(szName_, szSvalue_);
    }

    /// <summary>
    /// Four strings are encoded in parameter order and the three IntPtr arguments pass through
    /// unchanged; the method returns nothing and has no error out parameter.
    /// </summary>
    public static void Catalog(int nUnit, string szPrefix, string szVersion, string szFilter, IntPtr nList, IntPtr nNotes, IntPtr nDates, string szOpt) {
      byte[] szPrefix_ = swigString2utf8bytes(szPrefix);
      byte[] szVersion_ = swigString2utf8bytes(szVersion);
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Catalog(nUnit, szPrefix_, szVersion_, szFilter_, nList, nNotes, nDates, szOpt_);
    }

    /// <summary>
    /// As in each wrapper without an out string, all encoding happens before CheckThreadAccess and
    /// there is no try block, since no output buffer needs decoding afterwards.
    /// </summary>
    public static void Catchoutput(int nListclass, string szReceiver, string szOpt) {
      byte[] szReceiver_ = swigString2utf8bytes(szReceiver);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Catchoutput(nListclass, szReceiver_, szOpt_);
    }

    /// <summary>
    /// Internal because callers must go through Close, which also keeps IsSoldemexOpened current.
    /// </summary>
    internal static void CloseInternal(string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      // pnIerr is written by the native call and is what Close reads to decide whether to clear
      // the open flag.
      Soldemex.Api.SellaNexPINVOKE.CloseInternal(szOpt_, out pnIerr);
    }

    /// <summary>
    /// Returns the native double together with pnIerr; the wrapper inspects neither, so the double
    /// is returned whatever code comes back. Cpvolg below has the same layout with fGauge in place
    /// of fVol.
    /// </summary>
    public static double Cpgvol(string szName, string szDevice, double fVol, double fTrim, double fHeel, string szRed, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szDevice_ = swigString2utf8bytes(szDevice);
      byte[] szRed_ = swigString2utf8bytes(szRed);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Cpgvol(szName_, szDevice_, fVol, fTrim, fHeel, szRed_, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// A name and a double in, a double out, with no status parameter; the result is returned
    /// unchanged.
    /// </summary>
    public static double Cpvarred(string szName, double fFill) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Cpvarred(szName_, fFill);
      return ret;
    }

    public static double Cpvolg(string szName, string szDevice, double fGauge, double fTrim, double fHeel, string szRed, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szDevice_ = swigString2utf8bytes(szDevice);
      byte[] szRed_ = swigString2utf8bytes(szRed);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Cpvolg(szName_, szDevice_, fGauge, fTrim, fHeel, szRed_, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// The returned IntPtr is handed back untouched; this class keeps no record of it and frees
    /// nothing on its own.
    /// </summary>
    public static IntPtr Createarr(IntPtr nDescr, int nRecnr, int nType) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Createarr(nDescr, nRecnr, nType);
      return ret;
    }

    /// <summary>
    /// The native date comes back as a long; Dattim, Fdate and Ftime accept such a long, and Idate
    /// builds one from an int date and time pair.
    /// </summary>
    public static long Date() {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      long ret = Soldemex.Api.SellaNexPINVOKE.Date();
      return ret;
    }

    /// <summary>
    /// Splits a long date into two ints through out parameters assigned by the native call; if
    /// CheckThreadAccess throws, they are never written.
    /// </summary>
    public static void Dattim(long nDate, out int pnIdate, out int pnItime) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Dattim(nDate, out pnIdate, out pnItime);
    }

    /// <summary>
    /// The handle is passed as is; the managed side neither clears nor invalidates the caller's
    /// copy of it, and Deleterecord below does the same.
    /// </summary>
    public static void Deletedescr(IntPtr nPointer) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Deletedescr(nPointer);
    }

    public static void Deleterecord(IntPtr nPointer) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Deleterecord(nPointer);
    }

    /// <summary>
    /// Takes an int list class and options, the same int and option pair Catchoutput starts with.
    /// </summary>
    public static void Endcatch(int nListclass, string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Endcatch(nListclass, szOpt_);
    }

    /// <summary>
    /// Only options travel; there is no return value or status.
    /// </summary>
    public static void Errorcontrol(string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Errorcontrol(szOpt_);
    }

    /// <summary>
    /// Error text comes back in a 1024-byte buffer, so the decoded string holds at most 1023 UTF-8
    /// bytes when a terminator fits and 1024 when none does.
    /// </summary>
    public static void Errortext(int nErrornr, out string pszText, string szOpt) {
      byte[] pszText_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Errortext(nErrornr, pszText_, szOpt_);
      } finally {
        // Decoding sits in finally so pszText is assigned on every path; if the thread check or
        // the native call throws, the caller's variable gets whatever the buffer held, an empty
        // string when nothing was written.
        pszText = swigUtf8bytes2string(pszText_);
      }
    }

    /// <summary>
    /// Execute, Executep, Executer and Executes share the szFunc, nNpar and nPardes arguments and
    /// differ only in what they return: nothing, an IntPtr, a double, or a string through a
    /// 1024-byte buffer.
    /// </summary>
    public static void Execute(string szFunc, int nNpar, IntPtr nPardes) {
      byte[] szFunc_ = swigString2utf8bytes(szFunc);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Execute(szFunc_, nNpar, nPardes);
    }

    public static IntPtr Executep(string szFunc, int nNpar, IntPtr nPardes) {
      byte[] szFunc_ = swigString2utf8bytes(szFunc);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Executep(szFunc_, nNpar, nPardes);
      return ret;
    }

    public static double Executer(string szFunc, int nNpar, IntPtr nPardes) {
      byte[] szFunc_ = swigString2utf8bytes(szFunc);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Executer(szFunc_, nNpar, nPardes);
      return ret;
    }

    /// <summary>
    /// Unlike the other three Execute variants the result is a string, so the call sits in a try
    /// and pszValue is decoded in finally.
    /// </summary>
    public static void Executes(string szFunc, int nNpar, IntPtr nPardes, out string pszValue) {
      byte[] szFunc_ = swigString2utf8bytes(szFunc);
      byte[] pszValue_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Executes(szFunc_, nNpar, nPardes, pszValue_);
      } finally {
        pszValue = swigUtf8bytes2string(pszValue_);
      }
    }

    /// <summary>
    /// pnType comes straight from the native call, while pszValue is decoded from a 1024-byte
    /// buffer in finally, so pszValue is written even on the paths where the call throws.
    /// </summary>
    public static void Expr(string szExpr, out int pnType, out string pszValue) {
      byte[] szExpr_ = swigString2utf8bytes(szExpr);
      byte[] pszValue_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Expr(szExpr_, out pnType, pszValue_);
      } finally {
        pszValue = swigUtf8bytes2string(pszValue_);
      }
    }

    /// <summary>
    /// Uses a 128-byte buffer rather than 1024, so the formatted text is cut at 128 UTF-8 bytes at
    /// most; Ftime below uses the same size.
    /// </summary>
    public static void Fdate(long nDate, string szForm, out string pszFdate) {
      byte[] szForm_ = swigString2utf8bytes(szForm);
      byte[] pszFdate_ = new byte[128];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Fdate(nDate, szForm_, pszFdate_);
      } finally {
        pszFdate = swigUtf8bytes2string(pszFdate_);
      }
    }

    /// <summary>
    /// Fr and Xfr both take a double and a system name and return a double; the conversion itself
    /// happens entirely on the native side.
    /// </summary>
    public static double Fr(double fCoord, string szSystem) {
      byte[] szSystem_ = swigString2utf8bytes(szSystem);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Fr(fCoord, szSystem_);
      return ret;
    }

    public static void Ftime(long nDate, string szForm, out string pszFtime) {
      byte[] szForm_ = swigString2utf8bytes(szForm);
      byte[] pszFtime_ = new byte[128];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Ftime(nDate, szForm_, pszFtime_);
      } finally {
        pszFtime = swigUtf8bytes2string(pszFtime_);
      }
    }

    /// <summary>
    /// Two strings in, an int out, with no separate status parameter.
    /// </summary>
    public static int Getdescription(string szName, string szOpt) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Getdescription(szName_, szOpt_);
      return ret;
    }

    /// <summary>
    /// Reads into the caller's IntPtr array without a copy; nNmax travels with nStind and nN, and
    /// nothing here checks it against pnIarr.Length. Unlike Asgiarr there is no int[] or long[]
    /// overload.
    /// </summary>
    public static void Getiarr(IntPtr nPointer, IntPtr[] pnIarr, int nStind, int nN, int nNmax) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Getiarr(nPointer, pnIarr, nStind, nN, nNmax);
    }

    /// <summary>
    /// Returns the element as IntPtr; narrowing it with ToInt32 throws OverflowException in a
    /// 64-bit process when the value lies outside the int range.
    /// </summary>
    public static IntPtr Getiarrv(IntPtr nPointer, int nIndex) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Getiarrv(nPointer, nIndex);
      return ret;
    }

    /// <summary>
    /// Getnvar, Getpvar and Getsvar match Asgnvar, Asgpvar and Asgsvar by value type: double,
    /// IntPtr and string.
    /// </summary>
    public static double Getnvar(string szName) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Getnvar(szName_);
      return ret;
    }

    public static IntPtr Getpvar(string szName) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Getpvar(szName_);
      return ret;
    }

    public static IntPtr Getquantity(IntPtr nPointer, string szQid) {
      byte[] szQid_ = swigString2utf8bytes(szQid);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Getquantity(nPointer, szQid_);
      return ret;
    }

    /// <summary>
    /// Like Getiarr but with a double array; nStind, nN and nNmax are passed straight through with
    /// no length check.
    /// </summary>
    public static void Getrarr(IntPtr nPointer, double[] pfRarr, int nStind, int nN, int nNmax) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Getrarr(nPointer, pfRarr, nStind, nN, nNmax);
    }

    public static double Getrarrv(IntPtr nPointer, int nIndex) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Getrarrv(nPointer, nIndex);
      return ret;
    }

    /// <summary>
    /// Takes the index as a double, unlike the int index of Getrarrv; any handling of a fractional
    /// value is done on the native side.
    /// </summary>
    public static double Getrarrvi(IntPtr nPointer, double fRindex) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Getrarrvi(nPointer, fRindex);
      return ret;
    }

    public static IntPtr Getrecord(IntPtr nPointer, int nRecnr) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Getrecord(nPointer, nRecnr);
      return ret;
    }

    /// <summary>
    /// Reads a string element through a 1024-byte buffer; the array handle and the index go through
    /// unchanged.
    /// </summary>
    public static void Getsarrv(IntPtr nPointer, int nIndex, out string pszValue) {
      byte[] pszValue_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Getsarrv(nPointer, nIndex, pszValue_);
      } finally {
        pszValue = swigUtf8bytes2string(pszValue_);
      }
    }

    /// <summary>
    /// The value comes back through a 1024-byte buffer decoded in finally, while the name is
    /// encoded like any input string.
    /// </summary>
    public static void Getsvar(string szName, out string pszValue) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] pszValue_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Getsvar(szName_, pszValue_);
      } finally {
        pszValue = swigUtf8bytes2string(pszValue_);
      }
    }

    /// <summary>
    /// Five results come back through out parameters written by the native call; none is read here,
    /// so a nonzero pnIerr still leaves the area and coordinate values as the native side set them.
    /// Gmvoldata has the same layout with a volume.
    /// </summary>
    public static void Gmareadata(string szName, out double pfArea, out double pfCgx, out double pfCgy, out double pfCgz, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmareadata(szName_, out pfArea, out pfCgx, out pfCgy, out pfCgz, out pnIerr);
    }

    /// <summary>
    /// pfBox is passed as the caller's array and filled in place, with no length check here.
    /// </summary>
    public static void Gmbbox(string szName, double[] pfBox, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmbbox(szName_, pfBox, out pnIerr);
    }

    /// <summary>
    /// Returns an int from the native call and reports status separately through pnIerr; the same
    /// split between return value and pnIerr recurs across many Gm, Ld, St, Tab and Top wrappers.
    /// </summary>
    public static int Gmboundary(string szName, int nBnr, string szRname, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmboundary(szName_, nBnr, szRname_, szOpt_, out pnIerr);
      return ret;
    }

    public static int Gmbranches(string szName, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmbranches(szName_, out pnIerr);
      return ret;
    }

    public static void Gmcalcsect(string szName, string szRname, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmcalcsect(szName_, szRname_, szOpt_, out pnIerr);
    }

    public static void Gmclear(string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmclear(szOpt_);
    }

    /// <summary>
    /// Gmopen, Gmdata, Gmitem and Gmclose each take an IntPtr[] named pnLw that is passed through
    /// without a copy, so one array object can be handed from call to call.
    /// </summary>
    public static void Gmclose(IntPtr[] pnLw) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmclose(pnLw);
    }

    public static void Gmconnections(string szName, string szSet, IntPtr nList, IntPtr nSpec, int nBnr, IntPtr nWork, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szSet_ = swigString2utf8bytes(szSet);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmconnections(szName_, szSet_, nList, nSpec, nBnr, nWork, szOpt_, out pnIerr);
    }

    public static int Gmconnline(string szName, string szNname, string szRname, IntPtr nWork, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szNname_ = swigString2utf8bytes(szNname);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmconnline(szName_, szNname_, szRname_, nWork, szOpt_, out pnIerr);
      return ret;
    }

    public static void Gmconntype(string szName, string szNname, out int pnSide, out int pnBnr, IntPtr nWork, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szNname_ = swigString2utf8bytes(szNname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmconntype(szName_, szNname_, out pnSide, out pnBnr, nWork, szOpt_, out pnIerr);
    }

    /// <summary>
    /// pnNd is an out count written by the native side, while nNdmax is passed in; pfK and pfD are
    /// the caller's arrays, with nNk given for pfK.
    /// </summary>
    public static void Gmcurvedata(string szName, int nBranch, string szSel, double[] pfK, int nNk, double[] pfD, out int pnNd, int nNdmax, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szSel_ = swigString2utf8bytes(szSel);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmcurvedata(szName_, nBranch, szSel_, pfK, nNk, pfD, out pnNd, nNdmax, out pnIerr);
    }

    public static void Gmcurvedir(string szName, double fPp, double[] pfVn, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmcurvedir(szName_, fPp, pfVn, out pnIerr);
    }

    /// <summary>
    /// pfRt is filled in place with nMr passed alongside and pnNr returned; nSel and nOpt are plain
    /// ints, not option strings.
    /// </summary>
    public static void Gmdata(IntPtr[] pnLw, double[] pfRt, int nMr, out int pnNr, int nSel, int nOpt) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmdata(pnLw, pfRt, nMr, out pnNr, nSel, nOpt);
    }

    public static long Gmdate(string szName, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      long ret = Soldemex.Api.SellaNexPINVOKE.Gmdate(szName_, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// pfX, pfY and pfZ are parallel arrays sharing one capacity argument, nNmax, and one returned
    /// count, pnNp.
    /// </summary>
    public static void Gmgetcurve(string szName, int nBranch, double[] pfX, double[] pfY, double[] pfZ, out int pnNp, int nNmax, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmgetcurve(szName_, nBranch, pfX, pfY, pfZ, out pnNp, nNmax, out pnIerr);
    }

    /// <summary>
    /// Takes no name, unlike Gmgetcurve, and returns pnNp and pnHcode through out parameters next
    /// to the caller's coordinate and pfVn arrays.
    /// </summary>
    public static void Gmgetfacet(double[] pfX, double[] pfY, double[] pfZ, out int pnNp, int nNmax, double[] pfVn, out int pnHcode) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmgetfacet(pfX, pfY, pfZ, out pnNp, nNmax, pfVn, out pnHcode);
    }

    public static int Gmgetfacsurf(string szName, string szRname, double fTol, double fPtol, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmgetfacsurf(szName_, szRname_, fTol, fPtol, szOpt_, out pnIerr);
      return ret;
    }

    public static void Gmgetpcurve(string szName, int nBranch, double[] pfU, double[] pfV, out int pnNp, out int pnAxis, out double pfQ, int nNmax, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmgetpcurve(szName_, nBranch, pfU, pfV, out pnNp, out pnAxis, out pfQ, nNmax, out pnIerr);
    }

    public static void Gmgetplane(string szName, out int pnPlane, double[] pfVn, out double pfQ, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmgetplane(szName_, out pnPlane, pfVn, out pfQ, szOpt_, out pnIerr);
    }

    public static void Gmgetpoint(string szName, double[] pfX, double[] pfY, double[] pfZ, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmgetpoint(szName_, pfX, pfY, pfZ, out pnIerr);
    }

    public static int Gmgsection(string szName, double[] pfVn, double fD, string szRname, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmgsection(szName_, pfVn, fD, szRname_, szOpt_, out pnIerr);
      return ret;
    }

    public static int Gmibc(string szName1, string szName2, double[] pfX, double[] pfY, double[] pfZ, double[] pfPp1, double[] pfPp2, int nNmax, double fTol, string szOpt, out int pnIerr) {
      byte[] szName1_ = swigString2utf8bytes(szName1);
      byte[] szName2_ = swigString2utf8bytes(szName2);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmibc(szName1_, szName2_, pfX, pfY, pfZ, pfPp1, pfPp2, nNmax, fTol, szOpt_, out pnIerr);
      return ret;
    }

    public static void Gminitfacets(string szName, double fPtol, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gminitfacets(szName_, fPtol, szOpt_, out pnIerr);
    }

    /// <summary>
    /// Treats pnIt as an output-only array: the caller's values are never copied in, and only the
    /// native results are copied back, each narrowed from long to int.
    /// </summary>
    public static unsafe void Gmitem(IntPtr[] pnLw, int nItem, int[] pnIt, double[] pfRt, out int pnIerr) {
      // The scratch buffer lives on the stack and holds pnIt.Length longs at eight bytes each, so
      // a 100-element pnIt uses 800 bytes; a null pnIt throws NullReferenceException here, before
      // CheckThreadAccess runs.
      long* pnIt_ = stackalloc long[pnIt.Length];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        // The stack buffer is passed as a raw IntPtr; stackalloc memory does not move, so no
        // pinning is needed for the call.
        Soldemex.Api.SellaNexPINVOKE.Gmitem(pnLw, nItem, new IntPtr(pnIt_), pfRt, out pnIerr);
      } finally {
        // The copy-back runs in finally, so pnIt is overwritten even when the call throws. The
        // cast is unchecked by default: 5 stays 5, while 0x100000002 keeps only its low 32 bits
        // and becomes 2.
        for (int pnIt_i = 0; pnIt_i < pnIt.Length; pnIt_i  ++) {
          pnIt[pnIt_i] = (int)pnIt_[pnIt_i];
        }
      }
    }

    /// <summary>
    /// pnLw is the caller's own array, so whatever the native side stores in it stays visible to
    /// later calls that receive the same array; nGmopt has the IntPtr type that Gmopt updates
    /// through its ref parameter.
    /// </summary>
    public static void Gmopen(string szName, IntPtr nGmopt, IntPtr[] pnLw, out int pnType, out int pnNitem) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmopen(szName_, nGmopt, pnLw, out pnType, out pnNitem);
    }

    /// <summary>
    /// pnGmopt is passed by ref, so the caller's current value goes in and the native call can
    /// replace it in the caller's variable.
    /// </summary>
    public static void Gmopt(string szId, int nNid, double[] pfR, int nNr, string szS, int nNs, ref IntPtr pnGmopt, int nMode) {
      byte[] szId_ = swigString2utf8bytes(szId);
      byte[] szS_ = swigString2utf8bytes(szS);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmopt(szId_, nNid, pfR, nNr, szS_, nNs, ref pnGmopt, nMode);
    }

    /// <summary>
    /// An int result plus pnIerr; the int is returned unchanged whatever the status.
    /// </summary>
    public static int Gmornt(string szName, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmornt(szName_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// The owner name comes back through a 1024-byte buffer decoded in finally, while pnTransf and
    /// pnIerr are written directly by the native call.
    /// </summary>
    public static void Gmownersurface(string szName, out string pszOwner, out int pnTransf, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] pszOwner_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Gmownersurface(szName_, pszOwner_, out pnTransf, szOpt_, out pnIerr);
      } finally {
        pszOwner = swigUtf8bytes2string(pszOwner_);
      }
    }

    /// <summary>
    /// pfX, pfY, pfZ and pfPp are caller arrays filled in place, with nNr passed in; the int result
    /// is returned unchanged.
    /// </summary>
    public static int Gmpointoncurve(string szName, int nAxis, double fCoord, int nNr, double[] pfX, double[] pfY, double[] pfZ, double[] pfPp, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmpointoncurve(szName_, nAxis, fCoord, nNr, pfX, pfY, pfZ, pfPp, out pnIerr);
      return ret;
    }

    /// <summary>
    /// Reports through pnState rather than pnIerr; the wrapper does not interpret the value.
    /// </summary>
    public static void Gmreadcurve(string szName, string szOpt, out int pnState) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmreadcurve(szName_, szOpt_, out pnState);
    }

    public static void Gmscurve(string szSname, string szCname, string szRname, string szOpt, out int pnIerr) {
      byte[] szSname_ = swigString2utf8bytes(szSname);
      byte[] szCname_ = swigString2utf8bytes(szCname);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmscurve(szSname_, szCname_, szRname_, szOpt_, out pnIerr);
    }

    public static int Gmsection(string szName, int nAxis, double fCoord, string szRname, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmsection(szName_, nAxis, fCoord, szRname_, szOpt_, out pnIerr);
      return ret;
    }

    public static int Gmtocircles(string szName, int nBnr, double[] pfU, double[] pfV, double[] pfH, int nNmax, double fTol, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Gmtocircles(szName_, nBnr, pfU, pfV, pfH, nNmax, fTol, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// Gmtol takes only a tolerance value; Toptol also takes a type string and a handle. Both
    /// return the native double unchanged.
    /// </summary>
    public static double Gmtol(double fTol) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Gmtol(fTol);
      return ret;
    }

    /// <summary>
    /// The type name comes back in only 32 bytes: at most 31 UTF-8 bytes of text when a terminator
    /// fits, or all 32 when none does. Spointer, Shninfovc and Shninfowe use the same size.
    /// </summary>
    public static void Gmtype(string szName, string szOpt, out string pszGtype) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      byte[] pszGtype_ = new byte[32];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Gmtype(szName_, szOpt_, pszGtype_);
      } finally {
        pszGtype = swigUtf8bytes2string(pszGtype_);
      }
    }

    public static void Gmvoldata(string szName, out double pfVol, out double pfCgx, out double pfCgy, out double pfCgz, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Gmvoldata(szName_, out pfVol, out pfCgx, out pfCgy, out pfCgz, out pnIerr);
    }

    /// <summary>
    /// Takes a point as three separate doubles and returns the component name through a 1024-byte
    /// buffer, decoded in finally like every other string output.
    /// </summary>
    public static void Gmwhatcomp(string szCollection, double fX, double fY, double fZ, out string pszName, string szOpt, out int pnIerr) {
      byte[] szCollection_ = swigString2utf8bytes(szCollection);
      byte[] pszName_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Gmwhatcomp(szCollection_, fX, fY, fZ, pszName_, szOpt_, out pnIerr);
      } finally {
        pszName = swigUtf8bytes2string(pszName_);
      }
    }

    /// <summary>
    /// Builds a long date from an int date and an int time, the same pair of types Dattim returns
    /// through its out parameters.
    /// </summary>
    public static long Idate(int nIdate, int nItime) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      long ret = Soldemex.Api.SellaNexPINVOKE.Idate(nIdate, nItime);
      return ret;
    }

    /// <summary>
    /// nSel is passed through and the int comes back untranslated; Errortext is the wrapper that
    /// takes an int error number and returns text.
    /// </summary>
    public static int Lasterror(int nSel) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Lasterror(nSel);
      return ret;
    }

    public static int Ldcaldam(string szDam) {
      byte[] szDam_ = swigString2utf8bytes(szDam);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Ldcaldam(szDam_);
      return ret;
    }

    /// <summary>
    /// Only a list handle goes in; results, if any, are reached through that handle.
    /// </summary>
    public static void Ldcatdam(IntPtr nList) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldcatdam(nList);
    }

    public static void Ldcontour(string szPlan, string szName, IntPtr nCurve, out int pnProj, out int pnNb, string szOpt) {
      byte[] szPlan_ = swigString2utf8bytes(szPlan);
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldcontour(szPlan_, szName_, nCurve, out pnProj, out pnNb, szOpt_);
    }

    public static IntPtr Ldcritqnt(string szQnt, string szOpt) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Ldcritqnt(szQnt_, szOpt_);
      return ret;
    }

    public static IntPtr Lddamqnt(string szDam, string szQnt) {
      byte[] szDam_ = swigString2utf8bytes(szDam);
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Lddamqnt(szDam_, szQnt_);
      return ret;
    }

    /// <summary>
    /// Ldexport and Ldimport share one shape: a file name, options and pnIerr, with the file name
    /// encoded as UTF-8 like every other string.
    /// </summary>
    public static void Ldexport(string szFile, string szOpt, out int pnIerr) {
      byte[] szFile_ = swigString2utf8bytes(szFile);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldexport(szFile_, szOpt_, out pnIerr);
    }

    /// <summary>
    /// nIerr is an ordinary int input here, as in Ldmass, so no status flows back through it;
    /// Ldgete, with the same name and option arguments, returns pnIerr through an out parameter.
    /// </summary>
    public static void Ldget(string szName, string szOpt, int nIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldget(szName_, szOpt_, nIerr);
    }

    public static IntPtr Ldgetarg(string szArg) {
      byte[] szArg_ = swigString2utf8bytes(szArg);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Ldgetarg(szArg_);
      return ret;
    }

    public static void Ldgete(string szName, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldgete(szName_, szOpt_, out pnIerr);
    }

    public static void Ldimport(string szFile, string szOpt, out int pnIerr) {
      byte[] szFile_ = swigString2utf8bytes(szFile);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldimport(szFile_, szOpt_, out pnIerr);
    }

    public static void Ldload(string szName, string szLoad, double fAmount, double fDens, string szType, double fCap, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szLoad_ = swigString2utf8bytes(szLoad);
      byte[] szType_ = swigString2utf8bytes(szType);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldload(szName_, szLoad_, fAmount, fDens, szType_, fCap, szOpt_, out pnIerr);
    }

    /// <summary>
    /// Returns one quantity in two forms at once, pszSvalue through a 1024-byte buffer and pfRvalue
    /// directly; Stqnt uses the same pairing.
    /// </summary>
    public static void Ldlqnt(string szName, string szQnt, out string pszSvalue, out double pfRvalue, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] pszSvalue_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Ldlqnt(szName_, szQnt_, pszSvalue_, out pfRvalue, szOpt_, out pnIerr);
      } finally {
        pszSvalue = swigUtf8bytes2string(pszSvalue_);
      }
    }

    public static void Ldmass(string szName, string szLoad, double fMass, double fX, double fY, double fZ, double fXmin, double fXmax, string szDes, string szOpt, int nIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szLoad_ = swigString2utf8bytes(szLoad);
      byte[] szDes_ = swigString2utf8bytes(szDes);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldmass(szName_, szLoad_, fMass, fX, fY, fZ, fXmin, fXmax, szDes_, szOpt_, nIerr);
    }

    public static void Ldnew(string szName, string szOpt) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldnew(szName_, szOpt_);
    }

    /// <summary>
    /// Returns a handle and pnIerr; the handle is neither tracked nor released here.
    /// </summary>
    public static IntPtr Ldopqnt(string szQnt, string szOpt, out int pnIerr) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Ldopqnt(szQnt_, szOpt_, out pnIerr);
      return ret;
    }

    public static void Ldots(string szName, string szState, double fVlmax, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szState_ = swigString2utf8bytes(szState);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldots(szName_, szState_, fVlmax, szOpt_, out pnIerr);
    }

    public static void Ldperm(string szName, double fPerm, string szOpt) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldperm(szName_, fPerm, szOpt_);
    }

    /// <summary>
    /// Ldqnt and Ldsqnt share this signature and return a double plus pnIerr; Ldsqntx and Ldstqnt
    /// instead return two handles, pnArec and pnFrec.
    /// </summary>
    public static double Ldqnt(string szQnt, string szOpt, out int pnIerr) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Ldqnt(szQnt_, szOpt_, out pnIerr);
      return ret;
    }

    public static IntPtr Ldrecord(string szQnt) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Ldrecord(szQnt_);
      return ret;
    }

    public static void Ldsetarg(string szArg, string szValue, string szOpt) {
      byte[] szArg_ = swigString2utf8bytes(szArg);
      byte[] szValue_ = swigString2utf8bytes(szValue);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldsetarg(szArg_, szValue_, szOpt_);
    }

    public static double Ldsqnt(string szQnt, string szOpt, out int pnIerr) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Ldsqnt(szQnt_, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// Both handles are out parameters assigned by the native call; this class keeps no reference
    /// to either.
    /// </summary>
    public static void Ldsqntx(string szQnt, out IntPtr pnArec, out IntPtr pnFrec, string szOpt, out int pnIerr) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldsqntx(szQnt_, out pnArec, out pnFrec, szOpt_, out pnIerr);
    }

    public static void Ldstqnt(string szQnt, out IntPtr pnArec, out IntPtr pnFrec, string szOpt, out int pnIerr) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Ldstqnt(szQnt_, out pnArec, out pnFrec, szOpt_, out pnIerr);
    }

    public static double Ldvcorrf(string szTable, double fDens, double fTemp, double fAlfa, string szOpt) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Ldvcorrf(szTable_, fDens, fTemp, fAlfa, szOpt_);
      return ret;
    }

    /// <summary>
    /// Two destination strings are encoded separately; a null one passes on as a null array.
    /// </summary>
    public static void Listcontrol(int nListclass, string szDest1, string szDest2) {
      byte[] szDest1_ = swigString2utf8bytes(szDest1);
      byte[] szDest2_ = swigString2utf8bytes(szDest2);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Listcontrol(nListclass, szDest1_, szDest2_);
    }

    public static int Locate(IntPtr nPointer, string szString, int nStind, string szOpt) {
      byte[] szString_ = swigString2utf8bytes(szString);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Locate(nPointer, szString_, nStind, szOpt_);
      return ret;
    }

    /// <summary>
    /// Returns a double even though an int nInd is among its inputs; the value is passed back
    /// unchanged.
    /// </summary>
    public static double Locatereal(IntPtr nPointer, double fValue, double fTol, int nInd) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Locatereal(nPointer, fValue, fTol, nInd);
      return ret;
    }

    /// <summary>
    /// Internal because callers must go through Open, which manages IsSoldemexOpened around it. The
    /// run identifier comes back in a 1024-byte buffer.
    /// </summary>
    internal static void OpenInternal(string szOpt, string szUserid, string szDir, string szLicense, string szSysdb, string szNapadb, string szIof, out string pszRunidt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      byte[] szUserid_ = swigString2utf8bytes(szUserid);
      byte[] szDir_ = swigString2utf8bytes(szDir);
      byte[] szLicense_ = swigString2utf8bytes(szLicense);
      byte[] szSysdb_ = swigString2utf8bytes(szSysdb);
      byte[] szNapadb_ = swigString2utf8bytes(szNapadb);
      byte[] szIof_ = swigString2utf8bytes(szIof);
      byte[] pszRunidt_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        // pnIerr is assigned here by the native call and is what Open checks next; pszRunidt only
        // gets its value in finally.
        Soldemex.Api.SellaNexPINVOKE.OpenInternal(szOpt_, szUserid_, szDir_, szLicense_, szSysdb_, szNapadb_, szIof_, pszRunidt_, out pnIerr);
      } finally {
        // Runs even when CheckThreadAccess or the native call throws, so pszRunidt is always
        // assigned before control leaves; a buffer the call never wrote decodes to an empty
        // string.
        pszRunidt = swigUtf8bytes2string(pszRunidt_);
      }
    }

    /// <summary>
    /// Reports through pnIerr but, unlike Open, does not touch IsSoldemexOpened.
    /// </summary>
    public static void Openproject(string szProject, string szVersion, string szOpt, out int pnIerr) {
      byte[] szProject_ = swigString2utf8bytes(szProject);
      byte[] szVersion_ = swigString2utf8bytes(szVersion);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Openproject(szProject_, szVersion_, szOpt_, out pnIerr);
    }

    public static void Order(IntPtr nPointer, IntPtr nOrder, string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Order(nPointer, nOrder, szOpt_);
    }

    public static int Ptype(IntPtr nPointer) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Ptype(nPointer);
      return ret;
    }

    public static int Recordnr(IntPtr nPointer) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Recordnr(nPointer);
      return ret;
    }

    /// <summary>
    /// Uses the same nNpar and nPardes pair as the Execute family, plus options and a pnIerr
    /// status.
    /// </summary>
    public static void Runmacro(string szMacro, int nNpar, IntPtr nPardes, string szOpt, out int pnIerr) {
      byte[] szMacro_ = swigString2utf8bytes(szMacro);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Runmacro(szMacro_, nNpar, nPardes, szOpt_, out pnIerr);
    }

    /// <summary>
    /// nSize is passed as given with no range check on the managed side.
    /// </summary>
    public static void Setarrsize(IntPtr nPointer, int nSize) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Setarrsize(nPointer, nSize);
    }

    public static void Sferror(string szId, int nInd, string szText, int nErrnr) {
      byte[] szId_ = swigString2utf8bytes(szId);
      byte[] szText_ = swigString2utf8bytes(szText);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Sferror(szId_, nInd, szText_, nErrnr);
    }

    /// <summary>
    /// Sfnumpar, Sfpointerpar and Sfstrpar take nInd, szId and nTyprec and yield a double, an
    /// IntPtr or a string; Sfpointerpar adds nTypexp.
    /// </summary>
    public static double Sfnumpar(int nInd, string szId, IntPtr nTyprec, IntPtr nNumrec, out int pnIerr) {
      byte[] szId_ = swigString2utf8bytes(szId);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Sfnumpar(nInd, szId_, nTyprec, nNumrec, out pnIerr);
      return ret;
    }

    public static IntPtr Sfpointerpar(int nInd, string szId, IntPtr nTyprec, IntPtr nNumrec, int nTypexp, out int pnIerr) {
      byte[] szId_ = swigString2utf8bytes(szId);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Sfpointerpar(nInd, szId_, nTyprec, nNumrec, nTypexp, out pnIerr);
      return ret;
    }

    /// <summary>
    /// pszStr is decoded from a 1024-byte buffer in finally, while pnIerr is written directly by
    /// the call.
    /// </summary>
    public static void Sfstrpar(int nInd, string szId, IntPtr nTyprec, IntPtr nStrec, out string pszStr, out int pnIerr) {
      byte[] szId_ = swigString2utf8bytes(szId);
      byte[] pszStr_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Sfstrpar(nInd, szId_, nTyprec, nStrec, pszStr_, out pnIerr);
      } finally {
        pszStr = swigUtf8bytes2string(pszStr_);
      }
    }

    /// <summary>
    /// The Shn wrappers report through their int return value rather than a pnIerr out parameter;
    /// the value is returned unchanged.
    /// </summary>
    public static int Shnclose(string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnclose(szOpt_);
      return ret;
    }

    /// <summary>
    /// Two output strings share one call, each with its own 1024-byte buffer.
    /// </summary>
    public static int Shngetvc(string szCitim, string szClat, string szClon, out string pszCvc, out string pszCpscu, string szOpt) {
      byte[] szCitim_ = swigString2utf8bytes(szCitim);
      byte[] szClat_ = swigString2utf8bytes(szClat);
      byte[] szClon_ = swigString2utf8bytes(szClon);
      byte[] pszCvc_ = new byte[1024];
      byte[] pszCpscu_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        int ret = Soldemex.Api.SellaNexPINVOKE.Shngetvc(szCitim_, szClat_, szClon_, pszCvc_, pszCpscu_, szOpt_);
        // ret is computed first, then finally decodes both buffers, then the method returns, so
        // pszCvc and pszCpscu are set by the time the caller reads the result.
        return ret;
      } finally {
        pszCvc = swigUtf8bytes2string(pszCvc_);
        pszCpscu = swigUtf8bytes2string(pszCpscu_);
      }
    }

    /// <summary>
    /// Same return-inside-try pattern as Shngetvc with a single 1024-byte output buffer;
    /// Shngetwpdata adds an nWp int in front.
    /// </summary>
    public static int Shngetvoydata(string szQuantity, out string pszValue, string szOpt) {
      byte[] szQuantity_ = swigString2utf8bytes(szQuantity);
      byte[] pszValue_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        int ret = Soldemex.Api.SellaNexPINVOKE.Shngetvoydata(szQuantity_, pszValue_, szOpt_);
        return ret;
      } finally {
        pszValue = swigUtf8bytes2string(pszValue_);
      }
    }

    public static int Shngetwpdata(int nWp, string szQuantity, out string pszValue, string szOpt) {
      byte[] szQuantity_ = swigString2utf8bytes(szQuantity);
      byte[] pszValue_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        int ret = Soldemex.Api.SellaNexPINVOKE.Shngetwpdata(nWp, szQuantity_, pszValue_, szOpt_);
        return ret;
      } finally {
        pszValue = swigUtf8bytes2string(pszValue_);
      }
    }

    /// <summary>
    /// The info string comes back in a 32-byte buffer while the int return carries the status.
    /// </summary>
    public static int Shninfovc(out string pszInfo, string szOpt) {
      byte[] pszInfo_ = new byte[32];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        int ret = Soldemex.Api.SellaNexPINVOKE.Shninfovc(pszInfo_, szOpt_);
        return ret;
      } finally {
        pszInfo = swigUtf8bytes2string(pszInfo_);
      }
    }

    public static int Shninfowe(string szCitim, out string pszInfo, string szOpt) {
      byte[] szCitim_ = swigString2utf8bytes(szCitim);
      byte[] pszInfo_ = new byte[32];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        int ret = Soldemex.Api.SellaNexPINVOKE.Shninfowe(szCitim_, pszInfo_, szOpt_);
        return ret;
      } finally {
        pszInfo = swigUtf8bytes2string(pszInfo_);
      }
    }

    /// <summary>
    /// nWps is passed as an int with no range check here.
    /// </summary>
    public static int Shninit(int nWps, string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shninit(nWps, szOpt_);
      return ret;
    }

    public static int Shnloadvc(string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnloadvc(szOpt_);
      return ret;
    }

    public static int Shnloadwe(string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnloadwe(szOpt_);
      return ret;
    }

    public static int Shnoptimize(int nArday, int nArtime, int nFrwp, int nTowp, int nPpoints, string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnoptimize(nArday, nArtime, nFrwp, nTowp, nPpoints, szOpt_);
      return ret;
    }

    public static int Shnroptind(int nLine, string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnroptind(nLine, szOpt_);
      return ret;
    }

    public static int Shnsetnasa(int nIzone, string szValue, string szOpt) {
      byte[] szValue_ = swigString2utf8bytes(szValue);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnsetnasa(nIzone, szValue_, szOpt_);
      return ret;
    }

    public static int Shnsetvoydata(string szQuantity, string szValue, string szOpt) {
      byte[] szQuantity_ = swigString2utf8bytes(szQuantity);
      byte[] szValue_ = swigString2utf8bytes(szValue);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnsetvoydata(szQuantity_, szValue_, szOpt_);
      return ret;
    }

    public static int Shnsetwpdata(int nWp, string szQuantity, string szValue, string szOpt) {
      byte[] szQuantity_ = swigString2utf8bytes(szQuantity);
      byte[] szValue_ = swigString2utf8bytes(szValue);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnsetwpdata(nWp, szQuantity_, szValue_, szOpt_);
      return ret;
    }

    /// <summary>
    /// Besides the int return, the native call yields pnRlist and pnRsiz through out parameters;
    /// this class neither copies nor frees what pnRlist refers to.
    /// </summary>
    public static int Shnwelist(string szCitim, out IntPtr pnRlist, out int pnRsiz, string szOpt) {
      byte[] szCitim_ = swigString2utf8bytes(szCitim);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnwelist(szCitim_, out pnRlist, out pnRsiz, szOpt_);
      return ret;
    }

    public static int Shnwpnum(string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Shnwpnum(szOpt_);
      return ret;
    }

    /// <summary>
    /// Shnw_colormapdata_settings, Shnw_leveldata_settings and Shnw_settings take no arguments and
    /// return an IntPtr, the type Shnw_draw takes for its three arguments and Shnw_set and
    /// Shnw_set_indexed_data take for nDesc.
    /// </summary>
    public static IntPtr Shnw_colormapdata_settings() {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Shnw_colormapdata_settings();
      return ret;
    }

    public static void Shnw_draw(IntPtr nGen, IntPtr nLevels, IntPtr nColormap) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Shnw_draw(nGen, nLevels, nColormap);
    }

    public static IntPtr Shnw_leveldata_settings() {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Shnw_leveldata_settings();
      return ret;
    }

    /// <summary>
    /// Name and value are both strings, encoded separately; no conversion of the value to a number
    /// happens on the managed side.
    /// </summary>
    public static void Shnw_set(IntPtr nDesc, string szName, string szValue) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szValue_ = swigString2utf8bytes(szValue);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Shnw_set(nDesc, szName_, szValue_);
    }

    public static IntPtr Shnw_settings() {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Shnw_settings();
      return ret;
    }

    /// <summary>
    /// Same as Shnw_set with an added nIndex passed through as given.
    /// </summary>
    public static void Shnw_set_indexed_data(IntPtr nDesc, int nIndex, string szName, string szValue) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szValue_ = swigString2utf8bytes(szValue);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Shnw_set_indexed_data(nDesc, nIndex, szName_, szValue_);
    }

    /// <summary>
    /// Returns a string form of a handle in a 32-byte buffer; the handle is not dereferenced on the
    /// managed side.
    /// </summary>
    public static void Spointer(IntPtr nPointer, out string pszSpntr) {
      byte[] pszSpntr_ = new byte[32];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Spointer(nPointer, pszSpntr_);
      } finally {
        pszSpntr = swigUtf8bytes2string(pszSpntr_);
      }
    }

    /// <summary>
    /// pfLimits is written in place; Stgetlimits and Stsetlimits pass the same kind of array
    /// without a name argument.
    /// </summary>
    public static void Stbbox(string szObject, double[] pfLimits, out int pnIerr) {
      byte[] szObject_ = swigString2utf8bytes(szObject);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stbbox(szObject_, pfLimits, out pnIerr);
    }

    public static void Stgeometry(string szObject, string szRname, int nAxis, double fQ, string szType, string szOpt, out int pnIerr) {
      byte[] szObject_ = swigString2utf8bytes(szObject);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szType_ = swigString2utf8bytes(szType);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stgeometry(szObject_, szRname_, nAxis, fQ, szType_, szOpt_, out pnIerr);
    }

    /// <summary>
    /// pnStatus, not pnIerr, carries the outcome here.
    /// </summary>
    public static void Stgetlimits(double[] pfLimits, out int pnStatus) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stgetlimits(pfLimits, out pnStatus);
    }

    /// <summary>
    /// Stiffenerqnt, Stmainqnt and Stopeningqnt have identical parameter lists: each passes nList
    /// and nResults in and receives pnResult out, with no pnIerr.
    /// </summary>
    public static void Stiffenerqnt(IntPtr nList, string szQnt, string szQual, IntPtr nResults, out IntPtr pnResult, string szOpt) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szQual_ = swigString2utf8bytes(szQual);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stiffenerqnt(nList, szQnt_, szQual_, nResults, out pnResult, szOpt_);
    }

    public static void Stmainqnt(IntPtr nList, string szQnt, string szQual, IntPtr nResults, out IntPtr pnResult, string szOpt) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szQual_ = swigString2utf8bytes(szQual);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stmainqnt(nList, szQnt_, szQual_, nResults, out pnResult, szOpt_);
    }

    public static void Stopeningqnt(IntPtr nList, string szQnt, string szQual, IntPtr nResults, out IntPtr pnResult, string szOpt) {
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szQual_ = swigString2utf8bytes(szQual);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stopeningqnt(nList, szQnt_, szQual_, nResults, out pnResult, szOpt_);
    }

    /// <summary>
    /// Three name strings go in; the string result comes through a 1024-byte buffer and the double
    /// and pnIerr come back directly.
    /// </summary>
    public static void Stqnt(string szId, string szQnt, string szQual, out string pszSvalue, out double pfRvalue, out int pnIerr) {
      byte[] szId_ = swigString2utf8bytes(szId);
      byte[] szQnt_ = swigString2utf8bytes(szQnt);
      byte[] szQual_ = swigString2utf8bytes(szQual);
      byte[] pszSvalue_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Stqnt(szId_, szQnt_, szQual_, pszSvalue_, out pfRvalue, out pnIerr);
      } finally {
        pszSvalue = swigUtf8bytes2string(pszSvalue_);
      }
    }

    /// <summary>
    /// Five strings are encoded before the thread check; nList is passed as a handle and the int
    /// result returns unchanged.
    /// </summary>
    public static int Stselect(string szSource, string szMcrit, string szScrit, string szType, IntPtr nList, string szOpt, out int pnIerr) {
      byte[] szSource_ = swigString2utf8bytes(szSource);
      byte[] szMcrit_ = swigString2utf8bytes(szMcrit);
      byte[] szScrit_ = swigString2utf8bytes(szScrit);
      byte[] szType_ = swigString2utf8bytes(szType);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Stselect(szSource_, szMcrit_, szScrit_, szType_, nList, szOpt_, out pnIerr);
      return ret;
    }

    public static void Stselectmodel(string szName, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stselectmodel(szName_, szOpt_, out pnIerr);
    }

    public static void Stsetblock(string szName, double fMarg) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stsetblock(szName_, fMarg);
    }

    public static void Stsetlimits(double[] pfLimits) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stsetlimits(pfLimits);
    }

    public static void Stshape(string szShape, string szRname, string szOpt, out int pnIerr) {
      byte[] szShape_ = swigString2utf8bytes(szShape);
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Stshape(szShape_, szRname_, szOpt_, out pnIerr);
    }

    /// <summary>
    /// The source name comes back through a 1024-byte buffer decoded in finally.
    /// </summary>
    public static void Stsource(string szSel, out string pszName) {
      byte[] szSel_ = swigString2utf8bytes(szSel);
      byte[] pszName_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Stsource(szSel_, pszName_);
      } finally {
        pszName = swigUtf8bytes2string(pszName_);
      }
    }

    /// <summary>
    /// Tabattrr returns a double and Tabattrs a string through a 1024-byte buffer, for the same
    /// table, column and key arguments, and both report pnIerr.
    /// </summary>
    public static double Tabattrr(string szTable, string szColumn, string szKey, out int pnIerr) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      byte[] szColumn_ = swigString2utf8bytes(szColumn);
      byte[] szKey_ = swigString2utf8bytes(szKey);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Tabattrr(szTable_, szColumn_, szKey_, out pnIerr);
      return ret;
    }

    public static void Tabattrs(string szTable, string szColumn, string szKey, out string pszValue, out int pnIerr) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      byte[] szColumn_ = swigString2utf8bytes(szColumn);
      byte[] szKey_ = swigString2utf8bytes(szKey);
      byte[] pszValue_ = new byte[1024];
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Tabattrs(szTable_, szColumn_, szKey_, pszValue_, out pnIerr);
      } finally {
        pszValue = swigUtf8bytes2string(pszValue_);
      }
    }

    public static void Tabclear(string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Tabclear(szOpt_);
    }

    /// <summary>
    /// Returns a handle for a table and column pair; Tabcolumns returns an int for a table alone.
    /// </summary>
    public static IntPtr Tabcolumn(string szTable, string szColumn) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      byte[] szColumn_ = swigString2utf8bytes(szColumn);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      IntPtr ret = Soldemex.Api.SellaNexPINVOKE.Tabcolumn(szTable_, szColumn_);
      return ret;
    }

    public static int Tabcolumns(string szTable) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Tabcolumns(szTable_);
      return ret;
    }

    public static void Tabget(string szTable, out int pnIerr) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Tabget(szTable_, out pnIerr);
    }

    public static void Tablechanged(string szTable, string szOpt, out int pnIerr) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Tablechanged(szTable_, szOpt_, out pnIerr);
    }

    public static int Tabparts(string szTable, IntPtr nList, string szOpt, out int pnIerr) {
      byte[] szTable_ = swigString2utf8bytes(szTable);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Tabparts(szTable_, nList, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// Many Top wrappers take a descriptor named nTdescr or nTd and pass it through untouched; the
    /// class never creates or releases it.
    /// </summary>
    public static void Topadd(string szName, string szFname, IntPtr nTdescr, double fTol, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szFname_ = swigString2utf8bytes(szFname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topadd(szName_, szFname_, nTdescr, fTol, szOpt_, out pnIerr);
    }

    /// <summary>
    /// pfXp, pfYp and pfZp are parallel arrays whose used length is given by nNp; nothing here
    /// compares nNp with the array lengths.
    /// </summary>
    public static void Topaddp(IntPtr nTdescr, string szName, double[] pfXp, double[] pfYp, double[] pfZp, int nNp, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topaddp(nTdescr, szName_, pfXp, pfYp, pfZp, nNp, szOpt_, out pnIerr);
    }

    public static void Toparea(IntPtr nTdescr, IntPtr nSlist, out double pfArea, out double pfCgx, out double pfCgy, out double pfCgz, out int pnIerr) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Toparea(nTdescr, nSlist, out pfArea, out pfCgx, out pfCgy, out pfCgz, out pnIerr);
    }

    public static void Topbbox(IntPtr nTdescr, IntPtr nSlist, int nInd, double[] pfLimits, out int pnIerr) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topbbox(nTdescr, nSlist, nInd, pfLimits, out pnIerr);
    }

    public static int Topconnected(IntPtr nTdescr, IntPtr nSlist, int nInd, string szFilter, IntPtr nSlistr, string szOpt, out int pnIerr) {
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topconnected(nTdescr, nSlist, nInd, szFilter_, nSlistr, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// Takes only a list handle and a selector, with no descriptor or status.
    /// </summary>
    public static int Topcount(IntPtr nSlist, int nSel) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topcount(nSlist, nSel);
      return ret;
    }

    public static void Topcurve(IntPtr nTdescr, IntPtr nSlist, int nInd, string szRname, string szOpt, out int pnIerr) {
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topcurve(nTdescr, nSlist, nInd, szRname_, szOpt_, out pnIerr);
    }

    public static int Topelements(IntPtr nTdescr, string szIfilter, string szEfilter, IntPtr nEdescr, out IntPtr pnList, string szOpt, out int pnIerr) {
      byte[] szIfilter_ = swigString2utf8bytes(szIfilter);
      byte[] szEfilter_ = swigString2utf8bytes(szEfilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topelements(nTdescr, szIfilter_, szEfilter_, nEdescr, out pnList, szOpt_, out pnIerr);
      return ret;
    }

    public static int Topfeatures(IntPtr nTdescr, IntPtr nSlist, int nInd, string szFilter, IntPtr nFlist, string szOpt, out int pnIerr) {
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topfeatures(nTdescr, nSlist, nInd, szFilter_, nFlist, szOpt_, out pnIerr);
      return ret;
    }

    public static int Topfindelement(IntPtr nTdescr, IntPtr nEdescr, int nOrnt, double fX, double fY, double fZ, string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topfindelement(nTdescr, nEdescr, nOrnt, fX, fY, fZ, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// pnIndr comes back beside the int return and pnIerr, while fK1 and fK2 go in as plain
    /// doubles.
    /// </summary>
    public static int Topfindsegment(IntPtr nTdescr, IntPtr nCurve, double fK1, double fK2, string szFilter, IntPtr nSlist, IntPtr nSlistr, out int pnIndr, string szOpt, out int pnIerr) {
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topfindsegment(nTdescr, nCurve, fK1, fK2, szFilter_, nSlist, nSlistr, out pnIndr, szOpt_, out pnIerr);
      return ret;
    }

    public static void Topfromst(string szName, string szType, IntPtr nList, IntPtr nTdescr, double fTol, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szType_ = swigString2utf8bytes(szType);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topfromst(szName_, szType_, nList, nTdescr, fTol, szOpt_, out pnIerr);
    }

    public static void Topfromsti(string szName, string szNname, string szType, string szFilter, IntPtr nTdescr, double fTol, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szNname_ = swigString2utf8bytes(szNname);
      byte[] szType_ = swigString2utf8bytes(szType);
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topfromsti(szName_, szNname_, szType_, szFilter_, nTdescr, fTol, szOpt_, out pnIerr);
    }

    public static void Topglobal(IntPtr nGdescr, IntPtr nTdescr, string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topglobal(nGdescr, nTdescr, szOpt_, out pnIerr);
    }

    public static int Topglobalnodes(IntPtr nTdescr, IntPtr nSlist, int nInd, IntPtr nNlist, IntPtr nPlist, IntPtr nTlist, string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topglobalnodes(nTdescr, nSlist, nInd, nNlist, nPlist, nTlist, szOpt_, out pnIerr);
      return ret;
    }

    public static int Topinclelement(IntPtr nTd, IntPtr nEd, IntPtr nSlist, int nInd, IntPtr nElist, string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topinclelement(nTd, nEd, nSlist, nInd, nElist, szOpt_, out pnIerr);
      return ret;
    }

    public static void Topinit(string szName, IntPtr nNset, IntPtr nTdescr, double fTol, string szOpt, out int pnIerr) {
      byte[] szName_ = swigString2utf8bytes(szName);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topinit(szName_, nNset, nTdescr, fTol, szOpt_, out pnIerr);
    }

    public static void Toplengths(IntPtr nTdescr, IntPtr nSlist, IntPtr nLrec, string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Toplengths(nTdescr, nSlist, nLrec, szOpt_, out pnIerr);
    }

    /// <summary>
    /// Has no pnIerr; its results are pnElnr and pnSegnr alone.
    /// </summary>
    public static void Topneighbor(IntPtr nTd, IntPtr nEd, IntPtr nSlist, int nInd, out int pnElnr, out int pnSegnr, string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topneighbor(nTd, nEd, nSlist, nInd, out pnElnr, out pnSegnr, szOpt_);
    }

    public static void Topnode(IntPtr nTdescr, IntPtr nSlist, int nInd, double[] pfX, double[] pfY, double[] pfZ, string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topnode(nTdescr, nSlist, nInd, pfX, pfY, pfZ, szOpt_, out pnIerr);
    }

    public static void Topnormal(IntPtr nTdescr, IntPtr nSlist, double[] pfVx, double[] pfVy, double[] pfVz, out int pnIerr) {
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topnormal(nTdescr, nSlist, pfVx, pfVy, pfVz, out pnIerr);
    }

    public static int Topobjects(IntPtr nTdescr, string szFilter, IntPtr nList, string szOpt, out int pnIerr) {
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topobjects(nTdescr, szFilter_, nList, szOpt_, out pnIerr);
      return ret;
    }

    public static int Topsection(IntPtr nTd, IntPtr nSlist, int nAxis, double fCoord, string szRname, string szOpt, out int pnIerr) {
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topsection(nTd, nSlist, nAxis, fCoord, szRname_, szOpt_, out pnIerr);
      return ret;
    }

    /// <summary>
    /// pnCurve is an out handle while pfK1 and pfK2 are caller arrays filled in place; there is no
    /// pnIerr.
    /// </summary>
    public static void Topsegpar(IntPtr nTdescr, IntPtr nSlist, int nInd, out IntPtr pnCurve, double[] pfK1, double[] pfK2, string szOpt) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topsegpar(nTdescr, nSlist, nInd, out pnCurve, pfK1, pfK2, szOpt_);
    }

    /// <summary>
    /// Returns an int and takes two list handles; it has no descriptor or options argument.
    /// </summary>
    public static int Topsegpart(IntPtr nSlist, IntPtr nSlist2, string szSel, int nInd) {
      byte[] szSel_ = swigString2utf8bytes(szSel);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topsegpart(nSlist, nSlist2, szSel_, nInd);
      return ret;
    }

    public static int Topselect(IntPtr nTdescr, string szFilter, IntPtr nSlist, string szOpt, out int pnIerr) {
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topselect(nTdescr, szFilter_, nSlist, szOpt_, out pnIerr);
      return ret;
    }

    public static int Topselecte(IntPtr nTdescr, IntPtr nSlist, string szFilter, IntPtr nSlistr, string szOpt, out int pnIerr) {
      byte[] szFilter_ = swigString2utf8bytes(szFilter);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Topselecte(nTdescr, nSlist, szFilter_, nSlistr, szOpt_, out pnIerr);
      return ret;
    }

    public static void Topsides(IntPtr nTdescr, IntPtr nSlist, int nOrnt, IntPtr nSrec, string szOpt, out int pnIerr) {
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topsides(nTdescr, nSlist, nOrnt, nSrec, szOpt_, out pnIerr);
    }

    public static void Topsurface(IntPtr nTdescr, IntPtr nSlist, string szRname, string szOpt, out int pnIerr) {
      byte[] szRname_ = swigString2utf8bytes(szRname);
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      Soldemex.Api.SellaNexPINVOKE.Topsurface(nTdescr, nSlist, szRname_, szOpt_, out pnIerr);
    }

    /// <summary>
    /// szTyp and nTdescr accompany the tolerance; the double returned is the native result
    /// unchanged.
    /// </summary>
    public static double Toptol(string szTyp, double fTol, IntPtr nTdescr) {
      byte[] szTyp_ = swigString2utf8bytes(szTyp);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Toptol(szTyp_, fTol, nTdescr);
      return ret;
    }

    public static int Vartype(string szName) {
      byte[] szName_ = swigString2utf8bytes(szName);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      int ret = Soldemex.Api.SellaNexPINVOKE.Vartype(szName_);
      return ret;
    }

    /// <summary>
    /// Takes a frame value where Fr takes a coordinate; both share the szSystem argument.
    /// </summary>
    public static double Xfr(double fFrame, string szSystem) {
      byte[] szSystem_ = swigString2utf8bytes(szSystem);
      Soldemex.Api.SellaNexUtils.CheckThreadAccess();
      double ret = Soldemex.Api.SellaNexPINVOKE.Xfr(fFrame, szSystem_);
      return ret;
    }

    /// <summary>
    /// pszLsc and pszUsc each get their own 1024-byte buffer and are decoded in finally, in that
    /// order, even if the call throws.
    /// </summary>
    public static void Gmacomp(string szSet, string szSurface, out string pszLsc, out string pszUsc, double fTol, string szOpt, out int pnIerr) {
      byte[] szSet_ = swigString2utf8bytes(szSet);
      byte[] szSurface_ = swigString2utf8bytes(szSurface);
      byte[] pszLsc_ = new byte[1024];
      byte[] pszUsc_ = new byte[1024];
      byte[] szOpt_ = swigString2utf8bytes(szOpt);
      try {
        Soldemex.Api.SellaNexUtils.CheckThreadAccess();
        Soldemex.Api.SellaNexPINVOKE.Gmacomp(szSet_, szSurface_, pszLsc_, pszUsc_, fTol, szOpt_, out pnIerr);
      } finally {
        pszLsc = swigUtf8bytes2string(pszLsc_);
        pszUsc = swigUtf8bytes2string(pszUsc_);
      }
    }

}
}
