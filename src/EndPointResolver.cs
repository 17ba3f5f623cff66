using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;

public static class EndPointResolver
{
	private static readonly Dictionary<string, IPAddress> hostCache =
		new Dictionary<string, IPAddress>();

	public static Sip.SipUri GetDestinationUri(SipRequest request) {
		ArgumentGuard.RequireNotNull(request, StringTable.Get(995269359));

		RouteHeader[] routeHeaders = request.Headers().Get<RouteHeader>(StringTable.Get(995279776));
		if (routeHeaders == null || routeHeaders.Length == 0) {
			return request.Uri();
		}

		if (routeHeaders[0].FirstUri() == null ||
			routeHeaders[0].FirstUri().Parameters == null ||
			!routeHeaders[0].FirstUri().Parameters.Contains(StringTable.Get(995279787))) {
			return request.Uri();
		}

		return routeHeaders[0].FirstUri();
	}

	public static IPEndPoint GetEndPoint(SipRequest request) {
		ArgumentGuard.RequireNotNull(request, StringTable.Get(995269359));
		
		Sip.SipUri uri = GetDestinationUri(request);
		IPAddress ipAddress = ResolveHost(uri.DestinationHost);
		
		return new IPEndPoint(ipAddress, uri.Port > 0 ? uri.Port : 5060);
	}

	private static IPAddress ResolveHost(string host) {
		if (IdGenerator.IsBlank(host)) {
			return null;
		}

		string trimmedHost = host.Trim();
		lock (hostCache) {
			if (hostCache.ContainsKey(trimmedHost)) {
				return hostCache[trimmedHost];
			}
		}

		// Avoid performing an expensive operation with the lock in effect. The
		// worst case scenario happens if two threads try to look up the same
		// value at the same time. A conditional ensures a consistent cache if
		// this occurs.
		IPAddress[] dnsEntries = Dns.GetHostAddresses(host);

		lock (hostCache) {
			if (hostCache.ContainsKey(trimmedHost)) {
				return hostCache[trimmedHost];
			}

			if (dnsEntries == null || dnsEntries.Length == 0) {
				throw new SocketException(11001);
			}

			IPAddress ipAddress = dnsEntries[0];
			if (ipAddress.AddressFamily != AddressFamily.InterNetwork) {
				foreach (IPAddress entry in dnsEntries) {
					if (entry.AddressFamily == AddressFamily.InterNetwork) {
						ipAddress = entry;
						break;
					}
				}
			}

			if (ipAddress == null) {
				throw new SocketException(11001);
			}

			hostCache.Add(trimmedHost, ipAddress);
			return ipAddress;
		}
	}
}
