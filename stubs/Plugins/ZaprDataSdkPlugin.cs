// Stand-in for the Zapr data SDK plugin (ZaprDataSdkPlugin): its calls are logged.
using UnityEngine;

public class ZaprDataSdkPlugin : MonoBehaviour
{
    public void enableRuntimePermissionRequest(bool enable)
    {
        Debug.Log("ZaprDataSdkPlugin.enableRuntimePermissionRequest " + enable);
    }

    public void startZaprService()
    {
        Debug.Log("ZaprDataSdkPlugin.startZaprService");
    }
}
