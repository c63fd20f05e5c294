// Stand-in for the Fyber SDK namespaces (Fyber, FyberPlugin, FyberLitJson, Wooga.Unity.Fyber), which the scripts name only in using lines.

namespace Fyber
{
    // A namespace needs a type for a using line to resolve; nothing here is used.
    internal static class Placeholder { }
}

namespace FyberPlugin
{
    // A namespace needs a type for a using line to resolve; nothing here is used.
    internal static class Placeholder { }
}

namespace FyberLitJson
{
    // A namespace needs a type for a using line to resolve; nothing here is used.
    internal static class Placeholder { }
}

namespace Wooga.Unity.Fyber
{
    // A namespace needs a type for a using line to resolve; nothing here is used.
    internal static class Placeholder { }
}
