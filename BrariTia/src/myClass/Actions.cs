/*
 * Declares RouteHandler, an async handler that maps a RouteContext to a RouteResult.
 */
using System.Threading.Tasks;

namespace BrariTia.myClass
{
    internal delegate Task<RouteResult> RouteHandler(RouteContext context);
}
