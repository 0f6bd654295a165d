// Stand-in for the ConsoliAds SDK (class ConsoliAds, namespace ConsoliDLL): shows no ad, prints
// and keeps the interstitial ids that were asked for.
using System.Collections.Generic;
using UnityEngine;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();
    public readonly List<int> interstitials = new List<int>();

    public void ShowInterstitial(int sceneIndex)
    {
        Debug.Log("ConsoliAds interstitial " + sceneIndex);
        interstitials.Add(sceneIndex);
    }
}

namespace ConsoliDLL
{
    // The scripts import this namespace and call nothing in it.
    static class Namespace
    {
    }
}
