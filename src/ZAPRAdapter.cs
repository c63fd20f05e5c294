/*
 * Attaches the data SDK plugin, enabling permission requests, then starts its service.
 */
using UnityEngine;

public class ZAPRAdapter : MonoBehaviour
{
    void Start()
    {
        ZaprDataSdkPlugin sdk = gameObject.AddComponent<ZaprDataSdkPlugin>();
        sdk.enableRuntimePermissionRequest(true);
        sdk.startZaprService();
    }
}
