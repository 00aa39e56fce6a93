/*
 * Shows or hides the UIClose panel, and saves game data through the GameManager before loading the
 * camp scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    public GameObject UIClose;
    public void OpenUIClose()
    {
        UIClose.SetActive(true);
    }
    public void CloseUIClose()
    {
        UIClose?.SetActive(false);
    }
    public void GoToCamp()
    {
        GameObject.Find("GameManager").GetComponent<GameManager>().SaveData();
        SceneManager.LoadScene("CampScene");
    }
}
