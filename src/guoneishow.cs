/*
 * Stays active only when LanguageManager.getLanguageType returns 1. loading is then shown just
 * once per run, since the static hasshow survives scene loads; otherwise loading is hidden.
 */
using UnityEngine;

public class guoneishow : MonoBehaviour {
    public GameObject loading;
    static bool hasshow = false;
	void Start () {
		if(LanguageManager.getLanguageType()==1)
        {
            this.gameObject.SetActive(true);
            if (loading&&!hasshow)
            {
                hasshow = true;
                loading.SetActive(true);
            }
        }
        else
        {
            this.gameObject.SetActive(false);
            if (loading)
            {
                loading.SetActive(false);
            }
        }
	}
	
	
}
