/*
 * Builds the web host from the EasyFlowHttpApiModule tree and initializes the modules before the
 * request pipeline is set up.
 */
using Zalvotia.Ics.EasyFlow;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<EasyFlowHttpApiModule>();
builder.Services.AddProblemDetails();

var app = builder.Build();
await application.InitializeAsync(app.Services);
// Added first so it wraps sign-in and controllers: KeyNotFoundException becomes 404 and any other
// unhandled exception becomes 500.
app.UseExceptionHandler(new ExceptionHandlerOptions { StatusCodeSelector = exception => exception is KeyNotFoundException ? 404 : 500 });
app.UseSignInStandIn();
app.MapControllers();
await app.RunAsync();
