/*
 * Keeps this object active only when ADManager reports isGuoNei, and forwards clicks to
 * ADManager.more.
 */
using UnityEngine;

public class MoreScript : MonoBehaviour {
	void Start () {
		if(!ADManager._instance.isGuoNei)
        {
            this.gameObject.SetActive(false);
        }
	}

    public void clickMore()
    {
        ADManager._instance.more();
    }
}
