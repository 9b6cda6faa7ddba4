// STAND-IN: not the product services portal, which can't be had here. It stands in for a licence
// server, so it always refuses: every Login and every other call of the LicenseApi,
// LicenseUsageApi, ErrorReportApi and EndUserMessageApi clients answers 401 Unauthorized.
// IsAllowedToStart, which needs no login, answers 200 with IsAllowed false. It listens where the
// clients' UseLocalDebugServer setting points them: https://localhost:44312.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls("https://localhost:44312");

var app = builder.Build();

app.Map("/api/LicenseApi/IsAllowedToStart",
    () => Results.Json(new { ResponseCode = 0, ResponseMessage = string.Empty, IsAllowed = false }));
app.MapFallback(() => Results.Unauthorized());

app.Run();
