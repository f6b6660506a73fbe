/*
 * Read-only references to a campaign screen's GameObject, its Animation, and campaign and
 * difficulty UILabels.
 */
using UnityEngine;

interface ICampaignScreenView
{
    GameObject screenGameObject
    {
        get;
    }

    Animation screenAnimation
    {
        get;
    }

    UILabel campaignLabel
    {
        get;
    }

    UILabel difficultyLabel
    {
        get;
    }
}
