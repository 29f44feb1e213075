using System;

namespace DAO.Tests
{
    // Each test makes its own rows under keys that no other test or earlier run is likely to hold.
    static class Keys
    {
        public static int New() => Random.Shared.Next(1, int.MaxValue);
    }
}
