// Does what a caller does first: opens an engine session with the user, folder and licence given
// on the command line, prints what the wrapper reports, and shows that without a session a further
// call is refused.
using System;
using Soldemex.Api;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <user> <folder> <licence>");
            return 2;
        }
        SellaNex.Open("", args[0], args[1], args[2], "", "", "", out string runId, out int ierr);
        Console.WriteLine($"pnIerr: {ierr}");
        Console.WriteLine($"run id: '{runId}'");
        Console.WriteLine($"IsSoldemexOpened: {SellaNexUtils.IsSoldemexOpened}");
        if (SellaNexUtils.IsSoldemexOpened)
        {
            SellaNex.Close("", out ierr);
            return ierr;
        }
        try
        {
            SellaNex.Getnvar("SHIP.LENGTH");
        }
        catch (InvalidOperationException e)
        {
            Console.WriteLine($"a further call: {e.Message}");
        }
        return ierr;
    }
}
