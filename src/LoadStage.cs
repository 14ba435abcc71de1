using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadStage : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
    /// <summary>
    /// Each method loads one stage by scene name. The name must be in the build's scene list.
    /// </summary>
    public void loadstage3_1()
    {
        SceneManager.LoadScene("Stage_3_1");
    }

    public void loadstage4_1()
    {
        SceneManager.LoadScene("Stage_4_1");
    }
    public void loadstage6_1()
    {
        SceneManager.LoadScene("Stage_6_1");
    }

}
