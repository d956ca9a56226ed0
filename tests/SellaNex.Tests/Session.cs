using System;
using Soldemex.Api;
using Xunit;

// The engine session is process-wide, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Soldemex.Api.Tests
{
    static class Session
    {
        // The stand-in engine refuses every licence, so a test begins behind that check, in the
        // state Open leaves after the engine said yes, and ends the session on its own thread.
        public static void Run(Action body)
        {
            SellaNexUtils.IsSoldemexOpened = true;
            try
            {
                body();
            }
            finally
            {
                if (SellaNexUtils.IsSoldemexOpened)
                {
                    SellaNex.Close("", out _);
                }
            }
        }
    }
}
