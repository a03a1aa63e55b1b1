/*
 * Button handlers for a level-select screen. Each levelN shows LoadingPanel, loads the scene at
 * build index N + 1, then asks ADManager for an interstitial through showad. level1 maps to index
 * 2 and level30 to index 31, so build indices 2 to 31 must hold the levels in order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class level_selection : MonoBehaviour
{
    public GameObject LoadingPanel;
    void Start()
    {

    }
    /// <summary>
    /// Interstitial request shared by every level handler. It runs right after LoadScene in the
    /// same call, and Unity completes a non-async LoadScene on a later frame, so this still runs in
    /// the current scene.
    /// </summary>
    void showad()
    {
        ADManager._instance.showInsert();
    }
    
    public void level1()
    {
        // The panel is shown before LoadScene so it is visible while the load completes.
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(2);
        showad();
        // Logs the level number; the other handlers do not log.
        print(1);
    }

    public void level2()
    {
        LoadingPanel.SetActive(true);
        // Same sequence as level1 with index 3; every handler differs only in the index it loads.
        SceneManager.LoadScene(3);
        showad();
    }
    public void level3()
    {
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(4);
        showad();
    }
    public void level4()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(5);
        showad();
    }
    public void level5()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(6);
        showad();
    }
    public void level6()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(7);
        showad();
    }
    public void level7()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(8);
        showad();
    }
    public void level8()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(9);
        showad();
    }
    public void level9()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(10);
        showad();
    }
    public void level10()
    {

        LoadingPanel.SetActive(true);
        // level10 loads index 11, keeping the offset of one.
        SceneManager.LoadScene(11);
        showad();
    }
    public void level11()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(12);
        showad();
    }
    public void level12()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(13);
        showad();
    }
    public void level13()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(14);
        showad();
    }
    public void level14()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(15);
        showad();
    }
    public void level15()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(16);
        showad();
    }
    public void level16()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(17);
        showad();
    }

    public void level17()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(18);
        showad();
    }

    public void level18()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(19);
        showad();
    }
    public void level19()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(20);
        showad();
    }

    public void level20()
    {

        LoadingPanel.SetActive(true);
        // level20 loads index 21.
        SceneManager.LoadScene(21);
        showad();
    }
    public void level21()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(22);
        showad();
    }
    public void level22()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(23);
        showad();
    }
    public void level23()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(24);
        showad();
    }
    public void level24()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(25);
        showad();
    }
    public void level25()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(26);
        showad();
    }

    public void level26()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(27);
        showad();
    }
    public void level27()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(28);
        showad();
    }

    public void level28()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(29);
        showad();
    }
    public void level29()
    {

        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(30);
        showad();
    }
    public void level30()
    {

        // level30 loads index 31, the highest index any handler here uses.
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(31);
        showad();
    }
}
