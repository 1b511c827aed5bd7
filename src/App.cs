/*
 * Root component that builds its markup in code: a Router scans the assembly holding Program for
 * routable components, shows a matched page through RouteView with that route's data, and
 * otherwise writes a fixed not-found message.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace WebApplication3
{
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are constants rather than counters so the renderer can match frames
            // between renders.
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(Program).Assembly);
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => foundBuilder =>
            {
                foundBuilder.OpenComponent<RouteView>(3);
                foundBuilder.AddAttribute(4, "RouteData", routeData);
                foundBuilder.CloseComponent();
            }));
            builder.AddAttribute(5, "NotFound", (RenderFragment)(notFoundBuilder =>
            {
                notFoundBuilder.AddContent(6, "Sorry, there's nothing at this address.");
            }));
            builder.CloseComponent();
        }
    }
}
