using System;
using System.Collections.Generic;
using Sip;

public sealed class SipDialog
{
	private string callId;
	private string fromTag;
	private string toTag;
	private int cSeq;
	private int responseCode;
	private SipUri toUri;
	private SipUri fromUri;
	private SipUri contactUri;
	private DialogState dialogState;
	private bool isSecure;
	
	private List<SipUri> routes = new List<SipUri>();

	public SipDialog(SipRequest request, SipResponse response) {
		ArgumentGuard.RequireValidRequest(request);
		ArgumentGuard.RequireValidResponse(response);

		// This transaction is invalid if the final response is a provisional.
		if (response.Status() <= StatusCode.Trying ||
			StatusCode.IsFailure(response)) {
			throw new ArgumentException(StringTable.Get(995278894));
		}

		IsSecure(request.Uri().Secure);

		// Build our route set.
		RouteHeader[] ourRecordRouteHeaders = response.Headers().Get<RouteHeader>(StringTable.Get(995279772));
		if (ourRecordRouteHeaders != null && ourRecordRouteHeaders.Length > 0) {
			// The list of headers is given to us in reverse order. We need to
			// add these in reverse order to the route set.
			for (int index = ourRecordRouteHeaders.Length - 1; index >= 0; index--) {
				for (int j = ourRecordRouteHeaders[index].Values().Count() - 1; j >= 0; j--) {
					SipUri routeUri = ourRecordRouteHeaders[index].Values().Item(j).Uri.Clone();
						routes.Add(routeUri);
				}
			}
		}

		UpdateContactUri(response);
		CSeq(request.CSeq().Number);
		ResponseCode(-1);
		CallId(request.CallId().Value());
		FromTag(request.From().Tag);
		ToTag(response.To().Tag);
		ToUri(request.Headers().To().Uri.Clone());
		FromUri(request.Headers().From().Uri.Clone());

		DialogState((DialogState)(StatusCode.IsSuccess(response) ? 1 : 0));
	}

	public string CallId() {
		return callId;
	}

	private void CallId(string value) {
		callId = value;
	}

	public string FromTag() {
		return fromTag;
	}

	private void FromTag(string value) {
		fromTag = value;
	}

	public string ToTag() {
		return toTag;
	}

	private void ToTag(string value) {
		toTag = value;
	}

	public int CSeq() {
		return cSeq;
	}

	private void CSeq(int value) {
		cSeq = value;
	}

	public int ResponseCode() {
		return responseCode;
	}

	private void ResponseCode(int value) {
		responseCode = value;
	}

	public SipUri ToUri() {
		return toUri;
	}

	private void ToUri(SipUri value) {
		toUri = value;
	}

	public SipUri FromUri() {
		return fromUri;
	}

	private void FromUri(SipUri value) {
		fromUri = value;
	}

	public SipUri ContactUri() {
		return contactUri;
	}

	private void ContactUri(SipUri value) {
		contactUri = value;
	}

	public DialogState DialogState() {
		return dialogState;
	}

	private void DialogState(DialogState value) {
		dialogState = value;
	}

	public bool IsSecure() {
		return isSecure;
	}

	private void IsSecure(bool value) {
		isSecure = value;
	}

	public SipUri[] Routes() {
		return routes.ToArray();
	}

	public SipRequest BuildRequest(string method) {
		ArgumentGuard.RequireValidMethod(method);

		SipRequest request = null;
		if (Routes() == null ||
			Routes().Length == 0) {
			request = new SipRequest(method, ContactUri().Clone());
		}
		else if (Routes()[0].Parameters.Contains(StringTable.Get(995279787))) {
			request = new SipRequest(method, ContactUri().Clone());
			foreach (SipUri uri in Routes()) {
				request.Headers().Add(new Header[] { new RouteHeader(StringTable.Get(995279776), uri.Clone()) });
			}
		}
		else {
			request = new SipRequest(method, Routes()[0].Clone());
			request.Uri().Parameters.Remove(StringTable.Get(995279796));
			request.Uri().Headers = string.Empty;

			for (int i = 1; i < Routes().Length; i++) {
				request.Headers().Add(new Header[] { new RouteHeader(StringTable.Get(995279776), Routes()[i].Clone()) });
			}
			request.Headers().Add(new Header[] { new RouteHeader(StringTable.Get(995279776), ContactUri().Clone()) });
		}

		request.Headers().Add(new Header[] { new FromToHeader(StringTable.Get(995279817), FromUri().Clone(), FromTag()) });
		request.Headers().Add(new Header[] { new FromToHeader(StringTable.Get(995279836), ToUri().Clone(), ToTag()) });
		// Common fields.
		request.Headers().Add(new Header[] { new StringHeader(StringTable.Get(995279829), CallId()) });
		if (CSeq() == 0) {
			CSeq(IdGenerator.NewSequenceNumber());
		}

		// Avoid incrementing the CSeq if this is an ACK request.
		if (!TextMatcher.MatchesTertiaryKeyword(method) && !TextMatcher.MatchesQuaternaryKeyword(method)) {
			CSeq(CSeq() + 1);
		}
		request.Headers().Add(new Header[] { new CSeqHeader(CSeq(), method) });

		return request;
	}

	/// <summary>
	/// Checks whether the supplied response is an instance of an existing early
	/// dialog based on its From tag and Call-ID.
	/// </summary>
	/// <param name="final">The final response to check against an existing early
	/// dialog.</param>
	/// <returns>True if the given response matches an existing early
	/// dialog.</returns>
	public bool IsMatch(SipResponse final) {
		ArgumentGuard.RequireValidResponse(final);

		if (final.CallId().Value() !=
			CallId()) {
			return false;
		}

		if (final.From().Tag != FromTag()) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Sets this instance's internal state given a new response.
	/// </summary>
	/// <param name="response">The new response in the same
	/// dialog as this instance.</param>
	public void ApplyResponse(SipResponse response) {
		ArgumentGuard.RequireValidResponse(response);
		UpdateContactUri(response);
		DialogState((DialogState)(StatusCode.IsSuccess(response) ? 1 : 0));
	}

	/// <summary>
	/// Sets the remote target of this dialog from the supplied SIP message.
	/// </summary>
	/// <param name="response">The SIP response to pull the remote target
	/// from.</param>
	private void UpdateContactUri(SipResponse response) {
		if (response == null) {
			return;
		}

		ContactHeader[] headers = response.Headers().Get<ContactHeader>(StringTable.Get(995279847));
		if (headers != null &&
			headers.Length > 0) {
			ContactUri(headers[0].Uri.Clone());
		}
	}
}
