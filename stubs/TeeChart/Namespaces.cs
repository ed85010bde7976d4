// Stand-in for the Steema TeeChart Tools and Functions namespaces: plain replacement so the
// program's code runs. The program imports them but uses none of their types.
namespace Steema.TeeChart.Tools
{
    internal static class Placeholder { }
}

namespace Steema.TeeChart.Functions
{
    internal static class Placeholder { }
}
