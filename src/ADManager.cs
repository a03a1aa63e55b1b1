/*
 * Keeps a single ADManager across scene loads and forwards interstitial, more-games, privacy and
 * toast requests as static calls on the Java class named by calssl.
 */
using UnityEngine;

public class ADManager : MonoBehaviour {

    public static ADManager _instance;
    public bool isGuoNei = false;//国内版本
    public string calssl;//安卓端的类名

    /// <summary>
    /// A destroyed instance compares equal to null, so after an unload the next ADManager to wake
    /// becomes _instance.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    public void showInsert()
    {
        new AndroidJavaClass(calssl).CallStatic("showInsert");
    }

    public void more()
    {
        new AndroidJavaClass(calssl).CallStatic("more");
    }

    public void yizc()
    {
        new AndroidJavaClass(calssl).CallStatic("yizc");
    }

    public void androidToast(string str)
    {
        new AndroidJavaClass(calssl).CallStatic("androidToast", str);
    }
}
