/*
 * Keeps one persistent LanguageManager that reads a language number from the Android activity at
 * startup and loads replacement sprites from four Resources folders into spriteArr and the
 * name-keyed table ht. getLanguageType turns the native number into a small type code.
 * getLanguageText looks a string up in LanguageConfig.languageArray and picks a column from that
 * code. changeTextPart walks a UI subtree to rewrite Text contents and fonts, swap Image sprites
 * by name and swap button state sprites through ht. The static methods read _instance, so Awake
 * must have run before any of them is called.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LanguageManager : MonoBehaviour {

    public static LanguageManager _instance;
    /// <summary>
    /// Raw value from the activity's getLanguageType, assigned in Awake; getLanguageType maps it to
    /// a type code before use.
    /// </summary>
    public int languagType = 1;
    public bool isChinese = false;
    public Font font;
    public bool printTextArrr = false;
    [HideInInspector] public Sprite[] spriteArr;
    public Hashtable ht;
 /// <summary>
 /// Column of LanguageConfig.languageArray that getLanguageText matches against, and the type
 /// changeTextPart treats as already shown. It is 2 unless an Awake runs with isChinese set, which
 /// makes it 1; being static, it keeps that value across scenes.
 /// </summary>
 static   int changeType=2;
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
        print("====Awake===000=");

        if (isChinese)
        {
            changeType = 1;
        }

        // ht maps a sprite name to the first sprite loaded under that name; later sprites with the
        // same name stay only in spriteArr.
        ht = new Hashtable();
        //获取语言值
        using (AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activityObject = playerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                languagType = activityObject.Call<int>("getLanguageType");
            }
        }

        string[] spritePath = { "chinese/Textures", "chinese/Textures/LevelIcon", "chinese/UI 2.0", "chinese/UI 2.0/2.0" };
        spriteArr = new Sprite[0];
        for (int i = 0; i < spritePath.Length; i++)
        {
            Object[] loadedSprites = Resources.LoadAll(spritePath[i], typeof(Sprite));
            // Each folder's sprites are appended: with 10 sprites from the first folder and 5 from
            // the second, the array grows from 10 to 15 and indices 10 to 14 take loadedSprites 0
            // to 4. Folder order therefore decides which sprite wins for a duplicated name.
            int first = spriteArr.Length;
            System.Array.Resize(ref spriteArr, first + loadedSprites.Length);
            for (int index = first; index < spriteArr.Length; index++)
            {
                spriteArr[index] = (Sprite)loadedSprites[index - first];
                string key = spriteArr[index].name;
                if (!ht.ContainsKey(key))
                {
                    ht.Add(key, spriteArr[index]);
                }
            }
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// Maps the native number to a type code: 1 gives 1, 0 gives 2, 2 gives 3, 10 gives 4, 9 gives
    /// 5, 3 gives 6, 13 gives 7, 8 gives 8, and any other value gives 2. getLanguageText uses the
    /// code directly as a column index.
    /// </summary>
    public static int getLanguageType()
    {
        if (_instance.languagType==1)
        {
            return 1;
        }
        else if (_instance.languagType == 0)
        {
            return 2;
        }
        else if (_instance.languagType == 2)
        {
            return 3;
        }
        else if (_instance.languagType == 10)
        {
            return 4;
        }
        else if (_instance.languagType == 9)
        {
            return 5;
        }
        else if (_instance.languagType == 3)
        {
            return 6;
        }
        else if (_instance.languagType == 13)
        {
            return 7;
        }
        else if (_instance.languagType == 8)
        {
            return 8;
        }
        return 2;
    }

    /// <summary>
    /// Finds the first row whose changeType column equals str exactly and returns another cell of
    /// that row; when no row matches, str comes back unchanged.
    /// </summary>
    public static  string getLanguageText(string str)
    {
        string returnStr=str;
        int   targetType = getLanguageType();
         
        for (int i = 0; i < LanguageConfig.languageArray.GetLength(0); i++)
        {
            if (str.Equals(LanguageConfig.languageArray[i,changeType]))
            {
                // With changeType 2, only type 1 reads a different column; every other type
                // returns column 2, which is the matched text itself. Example: str matches row 4
                // in column 2 and targetType is 1, so the result is languageArray[4,1].
                if (changeType == 2)
                {
                    if (targetType == 1)
                    {
                        returnStr = LanguageConfig.languageArray[i, targetType];
                    }
                    else
                    {
                        returnStr = LanguageConfig.languageArray[i, 2];
                        
                    }
                }
                else
                {
                    // With changeType 1, type 3 reads LanguageConfig.arlarr at the row index when
                    // that array is long enough, else column 2. Other types read column targetType
                    // if the table has it, so with 5 columns, type 7 falls back to column 2.
                    if (targetType == 3)
                    {
                        returnStr = i < LanguageConfig.arlarr.Length ? LanguageConfig.arlarr[i] : LanguageConfig.languageArray[i, 2];
                    }
                    else
                    {
                        returnStr = LanguageConfig.languageArray[i, targetType < LanguageConfig.languageArray.GetLength(1) ? targetType : 2];
                    }

                }

                // Stops at the first match, so a repeated source string further down the table is
                // never reached.
                break; 
            }
         }

        return returnStr;
    }
    /// <summary>
    /// 切换text，图片的语言
    /// </summary>
    public void changeText()
    {
        changeTextPart(GameObject.Find("Canvas"));
    }

    /// <summary>
    /// Returns at once when the current type equals changeType, leaving the UI as designed.
    /// Otherwise it visits gopart and every descendant, inactive ones included because of the true
    /// argument.
    /// </summary>
    public void changeTextPart(GameObject gopart)
    {
        int sourceType = 1;
        if (changeType == 2)
        {
            sourceType = 2;
        }
        print(getLanguageType()+"+"+ sourceType);
        if (getLanguageType() == sourceType)
        {
            return;
        }
        Transform[] transforms = gopart.transform.GetComponentsInChildren<Transform>(true);

        for (int i = 0; i < transforms.Length; i++)
        {
            // A node with Text gets the shared font and translated text; only nodes without Text
            // are tried as Image.
            if (transforms[i].GetComponent<Text>())
            {
                Text text = transforms[i].GetComponent<Text>();
                text.font = font;
                text.text = getLanguageText(text.text);
            }
            else if (transforms[i].GetComponent<Image>())
            {
                Image img = transforms[i].GetComponent<Image>();
                changeEnglishImage(img);
            }
            // Buttons are checked apart from the Text and Image branch, so a button node can be
            // changed by both.
            if (transforms[i].GetComponent<Button>())
            {
                Button button = transforms[i].GetComponent<Button>();
                if (button.transition == Selectable.Transition.SpriteSwap)
                {
                    // SpriteState is a struct, so the edited copy takes effect only when it is
                    // assigned back to the button below.
                    SpriteState spriteState = button.spriteState;
                    if (spriteState.highlightedSprite != null)
                    {
                        // State sprites are looked up in ht under name_width_height, so a 64 by 32
                        // sprite named btn gives btn_64_32. ht is filled with plain sprite names
                        // in Awake, so a swap happens only when a loaded sprite carries a name of
                        // that form.
                        string s = spriteState.highlightedSprite.name + "_" +
                                   spriteState.highlightedSprite.textureRect.width + "_" +
                                   spriteState.highlightedSprite.textureRect.height;

                        if (ht.Contains(s))
                        {
                            spriteState.highlightedSprite = (Sprite)ht[s];
                        }
                    }

                    if (spriteState.pressedSprite != null)
                    {
                        string s = spriteState.pressedSprite.name + "_" +
                                   spriteState.pressedSprite.textureRect.width + "_" +
                                   spriteState.pressedSprite.textureRect.height;

                        if (ht.Contains(s))
                        {

                            spriteState.pressedSprite = (Sprite)ht[s];
                        }
                    }
                    if (spriteState.disabledSprite != null)
                    {
                        string s = spriteState.disabledSprite.name + "_" +
                                   spriteState.disabledSprite.textureRect.width + "_" +
                                   spriteState.disabledSprite.textureRect.height;

                        if (ht.Contains(s))
                        {
                            spriteState.disabledSprite = (Sprite)ht[s];
                        }
                    }
                    button.spriteState = spriteState;
                }
            
            }
        }
    }
    /// <summary>
    /// 替换英文图片
    /// </summary>
    /// <param name="img"></param>
    public void changeEnglishImage(Image img)
    {
        if (img.sprite == null && img!=null)
        {
            return;
        }

        for (int i = 0; i < spriteArr.Length; i++)
        {
            if (spriteArr[i]!=null && spriteArr[i].name.Equals(img.sprite.name))
            {
                img.sprite = spriteArr[i];
                break;
            }
           
        }
     

    }

 
}
