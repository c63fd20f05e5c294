// Stand-in for the Internet Reachability Verifier asset (InternetReachabilityVerifier, SkeletonIRVExample): the status comes from the environment.
using System;
using UnityEngine;

/// <summary>
/// Reports NetVerified unless the environment variable OFFLINE is "1", then Offline. Tests may
/// set TestStatus to force a status.
/// </summary>
public class InternetReachabilityVerifier : MonoBehaviour
{
    public enum Status { Offline, PendingVerification, NetNotAvailable, NetVerified }

    public static Status? TestStatus;

    public Status status { get { return CurrentStatus; } }

    internal static Status CurrentStatus
    {
        get
        {
            if (TestStatus.HasValue) return TestStatus.Value;
            return Environment.GetEnvironmentVariable("OFFLINE") == "1" ? Status.Offline : Status.NetVerified;
        }
    }
}

public class SkeletonIRVExample : MonoBehaviour
{
    public bool isNetVerified()
    {
        return InternetReachabilityVerifier.CurrentStatus == InternetReachabilityVerifier.Status.NetVerified;
    }
}
