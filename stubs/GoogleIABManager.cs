// Stand-in for the billing service (Google in-app billing). It answers unpaid: nothing in the
// program reports a purchase; only a test's own call to ReportPurchase does.
public class GooglePurchase {
	public string productId;
}

public class GoogleIABManager {

	public static event System.Action<GooglePurchase> purchaseSucceededEvent;

	public static void ReportPurchase(GooglePurchase purchase) {
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent(purchase);
	}
}
