/*
 * Serializable snapshot of one secondary objective's progress, stored per match and slot by
 * IPLSecondaryObjective and copied field by field.
 */
using UnityEngine;

[System.Serializable]
public class secondaryObjData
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
    public int displayStars;
    [SerializeField]
    public int iplbonus;
    [SerializeField]
    public int iplTimebonus;

    [SerializeField]
    public int timebasedStars;


}
