/*
 * Hides its object when pay_noad is 1, then registers it in PayManager.noad_bind_object so a later
 * remove-ads purchase hides it.
 */
using UnityEngine;

public class bingOtherNoadBtn : MonoBehaviour
{
    void Start()
    {
        int haspaynoad = PlayerPrefs.GetInt("pay_noad");
        if (haspaynoad == 1)
        {
            this.gameObject.active = false;
        }
        print("==haspaynoad==" + haspaynoad);
        PayManager._instance.noad_bind_object.Add(this.gameObject, 1);
    }
    
}
