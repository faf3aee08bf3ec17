using System.Collections.Generic;
using UnityEngine.Analytics;

public class AnalyticsManager : CustomUnitySingletonPersistent<AnalyticsManager> {

	public void SendEventHit(string eventName, Dictionary<string, object> eventData)
	{
		Analytics.CustomEvent(eventName, eventData);
	}
}
