/*
 * Hides its object once pay_noad is 1 and registers it with PayManager; Pay buys product 0.
 */
using UnityEngine;

public class noads_pay : MonoBehaviour
{
    void Start()
    {
        int haspaynoad = PlayerPrefs.GetInt("pay_noad");
        if (haspaynoad == 1)
        {
            this.gameObject.active = false;
        }
        Debug.Log("==haspaynoad==" + haspaynoad);
        PayManager._instance.noad_bind_object.Add(this.gameObject,1);
    }

    public void Pay()
    {
        // This callback stores pay_noad and hides bound objects only; it does not touch adbtn or
        // noadtip.
        PayManager._instance.pay(0, 2.99f, "Remove advertising", () => {
            PlayerPrefs.SetInt("pay_noad", 1);
            PayManager._instance.noadSuccess();
        });

    }
}
