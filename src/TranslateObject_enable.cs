/*
 * On every enable, logs this object's Text, which must exist, then translates its subtree through
 * LanguageManager.changeTextPart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TranslateObject_enable : MonoBehaviour
{
    void Start()
    {
    }

    void OnEnable()
    {
        changetext();
    }

    void changetext()
    {
        print(transform.GetComponent<UnityEngine.UI.Text>().text);
        LanguageManager._instance.changeTextPart(gameObject);
    }


    void Update()
    {

    }

}
