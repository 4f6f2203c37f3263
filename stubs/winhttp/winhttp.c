/*
 * Stand-in for WinHTTP (winhttp.dll), which is part of Windows. It holds only the three functions
 * that DalbeRio's HttpProxyFactory calls, with the structure layouts that it declares. Its
 * auto-detection stands in for WPAD with the proxy this machine is set to use, the http_proxy
 * environment variable: when that is set, it is returned as lpszProxy and the call succeeds;
 * when it is unset, the call fails.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define WINHTTP_ACCESS_TYPE_NAMED_PROXY 3
#define WINHTTP_AUTOPROXY_AUTO_DETECT 0x00000001

typedef struct
{
    uint32_t dwFlags;
    uint32_t dwAutoDetectFlags;
    const uint16_t *lpszAutoConfigUrl;
    void *lpvReserved;
    uint32_t dwReserved;
    int32_t fAutoLoginIfChallenged;
} WINHTTP_AUTOPROXY_OPTIONS;

typedef struct
{
    uint32_t dwAccessType;
    uint16_t *lpszProxy;
    uint16_t *lpszProxyBypass;
} WINHTTP_PROXY_INFO;

/* The session keeps no state of its own; the handle only has to be valid until it is closed. */
void *WinHttpOpen(const uint16_t *pwszUserAgent, int32_t dwAccessType, void *pwszProxyName,
                  void *pwszProxyBypass, int32_t dwFlags)
{
    return malloc(1);
}

int32_t WinHttpCloseHandle(void *hInternet)
{
    if (hInternet == NULL)
    {
        return 0;
    }
    free(hInternet);
    return 1;
}

/* lpszProxy is UTF-16 allocated with malloc, as the caller's marshaling frees it. A proxy
   address is ASCII, so each byte widens to one UTF-16 unit. */
int32_t WinHttpGetProxyForUrl(void *hSession, const uint16_t *lpcwszUrl,
                              WINHTTP_AUTOPROXY_OPTIONS *pAutoProxyOptions,
                              WINHTTP_PROXY_INFO *pProxyInfo)
{
    const char *proxy = getenv("http_proxy");
    size_t length;
    size_t i;

    if (hSession == NULL || lpcwszUrl == NULL || proxy == NULL || *proxy == '\0'
        || !(pAutoProxyOptions->dwFlags & WINHTTP_AUTOPROXY_AUTO_DETECT))
    {
        return 0;
    }

    length = strlen(proxy);
    pProxyInfo->lpszProxy = malloc((length + 1) * sizeof(uint16_t));
    if (pProxyInfo->lpszProxy == NULL)
    {
        return 0;
    }
    for (i = 0; i <= length; i++)
    {
        pProxyInfo->lpszProxy[i] = (unsigned char)proxy[i];
    }
    pProxyInfo->dwAccessType = WINHTTP_ACCESS_TYPE_NAMED_PROXY;
    pProxyInfo->lpszProxyBypass = NULL;
    return 1;
}
