using UnityEngine;
using UnityEngine.SceneManagement;

public class Lobby : MonoBehaviour
{
    public GameObject quitpopup;
    // Start is called before the first frame update
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }

    public void openquitpopup()
    {
        quitpopup.SetActive(true);
        // This freezes time-scaled updates while the quit popup is open, until closepopup restores
        // 1.
        Time.timeScale = 0f;
    }
    public void closepopup()
    {
        quitpopup.SetActive(false);
        Time.timeScale = 1f;
    }
}
