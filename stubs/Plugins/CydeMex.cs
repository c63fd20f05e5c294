// Stand-in for the CydeMex plugin namespace, which the scripts name only in a using line.

namespace CydeMex
{
    // A namespace needs a type for a using line to resolve; nothing here is used.
    internal static class Placeholder { }
}
