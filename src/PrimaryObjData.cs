/*
 * Serializable snapshot of primary objective progress. IPLPrimaryObjective.saveObjective writes it
 * and loadSavedObjective reads it back; its fields mirror the component's progress fields one to
 * one.
 */
using UnityEngine;

[System.Serializable]
public class primaryObjData
{
    [SerializeField]
    public int stars;
    [SerializeField]
    public int attempts;
    [SerializeField]
    public int points;
    [SerializeField]
    public int achieved;
    [SerializeField]
    public int starsLocked;
    [SerializeField]
    public int displayStars;
    [SerializeField]
    public int iplbonus;
    [SerializeField]
    public int iplTimebonus;

    [SerializeField]
    public int timebasedStars;
    [SerializeField]
    public int teamWon;

    [SerializeField]
    public IPLEventStates atCompleteState;
}
