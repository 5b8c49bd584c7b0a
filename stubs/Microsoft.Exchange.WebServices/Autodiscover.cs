// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Autodiscover),
// which is not available here. Written from its caller in AlteTiaLibrary (EOHelper, which passes
// a redirection check to ExchangeService.AutodiscoverUrl) for AlteTia on Mono.
namespace Microsoft.Exchange.WebServices.Autodiscover
{
    /// <summary>
    /// Asked whether Autodiscover may follow a redirection to the given URL.
    /// </summary>
    public delegate bool AutodiscoverRedirectionUrlValidationCallback(string redirectionUrl);
}
