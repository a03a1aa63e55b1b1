/*
 * Shows PayManager's remove-ads button while this object is enabled unless pay_noad is 1, and
 * hides it on disable. If PayManager has no instance yet, it retries once 0.01 seconds later.
 */
using UnityEngine;

public class BindPayBtnActive : MonoBehaviour {
    private void OnEnable()
    {
        if (PayManager._instance)
        {
            if (PlayerPrefs.GetInt("pay_noad")==1)
            {
                return;
            }
            PayManager._instance.showRemoveAdBt();
        }
        else
        {
            // The delayed call repeats the pay_noad check and expects PayManager._instance to
            // exist by then.
            Invoke("showRemoveAdBtLater", 0.01f);
        }
    }
    void showRemoveAdBtLater()
    {
        if (PlayerPrefs.GetInt("pay_noad") == 1)
        {
            return;
        }
        PayManager._instance.showRemoveAdBt();
    }

    private void OnDisable()
    {
        if (PayManager._instance)
        {
            PayManager._instance.adbtn.SetActive(false);
        }
    }
}
