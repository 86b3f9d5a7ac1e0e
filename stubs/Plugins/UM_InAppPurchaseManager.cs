// Stand-in for the mobile plugin's billing service (UM_InAppPurchaseManager); no store is rebuilt.
// No store is reached, so the connection fails and every purchase answers unpaid; only a test's
// own call of AnswerPaidForTest makes it answer paid.
using System;

public class UM_InAppProduct
{
	public string id;
}

public class UM_BillingConnectionResult
{
	public bool isSuccess;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_InAppProduct product;
}

public class UM_InAppPurchaseManager
{
	public static event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
	public static event Action<UM_PurchaseResult> OnPurchaseFlowFinishedAction;
	bool paid;

	public void AnswerPaidForTest() => paid = true;

	public void Init() => OnBillingConnectFinishedAction?.Invoke(new UM_BillingConnectionResult());

	public void Purchase(string id)
	{
		Console.WriteLine("[billing] " + id + (paid ? ": paid" : ": unpaid"));
		OnPurchaseFlowFinishedAction?.Invoke(new UM_PurchaseResult { isSuccess = paid, product = new UM_InAppProduct { id = id } });
	}
}
