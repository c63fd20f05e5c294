// Stand-in for the Flurry analytics integration (FlurryIntegration): events are logged.
using UnityEngine;

public class FlurryIntegration
{
    private static FlurryIntegration sharedInstance;

    public static FlurryIntegration SharedInstance
    {
        get
        {
            if (sharedInstance == null) sharedInstance = new FlurryIntegration();
            return sharedInstance;
        }
    }

    public void LogEventsFlurry(string eventName)
    {
        Debug.Log("Flurry event: " + eventName);
    }
}
