// Stand-in for the carrier billing SDK (SMS and online pay) behind SDKService: every pay request answers unpaid; only a test's own call reports a payment.
using System;

public static class CarrierBilling
{
	static Action<bool> lastRequest;

	public static void Pay(int order, bool online, Action<bool> result)
	{
		lastRequest = result;
		result(false);
	}

	/// <summary>For tests only: the carrier reports the last request paid.</summary>
	public static void ReportPaid()
	{
		if (lastRequest != null) lastRequest(true);
	}
}
