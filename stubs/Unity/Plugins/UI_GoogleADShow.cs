// Stands in for the AdMob rewarded-video wrapper: a video is always loaded and completes at once.
using System;
using UnityEngine;

public class UI_GoogleADShow
{
    public static readonly UI_GoogleADShow Instence = new UI_GoogleADShow();

    public bool att_rbv_loaded { get { return true; } }
    public Action att_rbv_completed_action { get; set; }

    public void ShowRewardBasedVideo()
    {
        Debug.Log("Rewarded video shown");
        Action done = att_rbv_completed_action;
        att_rbv_completed_action = null;
        if (done != null)
        {
            done();
        }
    }
}
